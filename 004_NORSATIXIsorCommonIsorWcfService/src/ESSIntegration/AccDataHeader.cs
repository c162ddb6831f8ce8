namespace NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration {
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AccDataHeader", Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AccDataHeader : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string certificateAuthorityFieldField;
        
        private string codeFieldField;
        
        private string contentTypeFieldField;
        
        private System.Nullable<System.DateTime> createdAtFieldField;
        
        private string createdByFieldField;
        
        private string currencyFieldField;
        
        private System.Nullable<System.DateTime> endDateFieldField;
        
        private long idFieldField;
        
        private string naceFieldField;
        
        private string nameFieldField;
        
        private string sourceTypeFieldField;
        
        private System.Nullable<System.DateTime> startDateFieldField;
        
        private string stateFieldField;
        
        private string statementFormatFieldField;
        
        private string statementTypeFieldField;
        
        private long unitFieldField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string certificateAuthorityField {
            get {
                return this.certificateAuthorityFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.certificateAuthorityFieldField, value) != true)) {
                    this.certificateAuthorityFieldField = value;
                    this.RaisePropertyChanged("certificateAuthorityField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string codeField {
            get {
                return this.codeFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.codeFieldField, value) != true)) {
                    this.codeFieldField = value;
                    this.RaisePropertyChanged("codeField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string contentTypeField {
            get {
                return this.contentTypeFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.contentTypeFieldField, value) != true)) {
                    this.contentTypeFieldField = value;
                    this.RaisePropertyChanged("contentTypeField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> createdAtField {
            get {
                return this.createdAtFieldField;
            }
            set {
                if ((this.createdAtFieldField.Equals(value) != true)) {
                    this.createdAtFieldField = value;
                    this.RaisePropertyChanged("createdAtField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string createdByField {
            get {
                return this.createdByFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.createdByFieldField, value) != true)) {
                    this.createdByFieldField = value;
                    this.RaisePropertyChanged("createdByField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string currencyField {
            get {
                return this.currencyFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.currencyFieldField, value) != true)) {
                    this.currencyFieldField = value;
                    this.RaisePropertyChanged("currencyField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> endDateField {
            get {
                return this.endDateFieldField;
            }
            set {
                if ((this.endDateFieldField.Equals(value) != true)) {
                    this.endDateFieldField = value;
                    this.RaisePropertyChanged("endDateField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long idField {
            get {
                return this.idFieldField;
            }
            set {
                if ((this.idFieldField.Equals(value) != true)) {
                    this.idFieldField = value;
                    this.RaisePropertyChanged("idField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string naceField {
            get {
                return this.naceFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.naceFieldField, value) != true)) {
                    this.naceFieldField = value;
                    this.RaisePropertyChanged("naceField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string nameField {
            get {
                return this.nameFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.nameFieldField, value) != true)) {
                    this.nameFieldField = value;
                    this.RaisePropertyChanged("nameField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string sourceTypeField {
            get {
                return this.sourceTypeFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.sourceTypeFieldField, value) != true)) {
                    this.sourceTypeFieldField = value;
                    this.RaisePropertyChanged("sourceTypeField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> startDateField {
            get {
                return this.startDateFieldField;
            }
            set {
                if ((this.startDateFieldField.Equals(value) != true)) {
                    this.startDateFieldField = value;
                    this.RaisePropertyChanged("startDateField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string stateField {
            get {
                return this.stateFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.stateFieldField, value) != true)) {
                    this.stateFieldField = value;
                    this.RaisePropertyChanged("stateField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string statementFormatField {
            get {
                return this.statementFormatFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.statementFormatFieldField, value) != true)) {
                    this.statementFormatFieldField = value;
                    this.RaisePropertyChanged("statementFormatField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string statementTypeField {
            get {
                return this.statementTypeFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.statementTypeFieldField, value) != true)) {
                    this.statementTypeFieldField = value;
                    this.RaisePropertyChanged("statementTypeField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long unitField {
            get {
                return this.unitFieldField;
            }
            set {
                if ((this.unitFieldField.Equals(value) != true)) {
                    this.unitFieldField = value;
                    this.RaisePropertyChanged("unitField");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
