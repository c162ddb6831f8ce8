namespace NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration {
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ESSLimitLimitSublimit", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ESSLimitLimitSublimit : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<decimal> amountFieldField;
        
        private string currencyFieldField;
        
        private System.Nullable<System.DateTime> dateOfExpiryFieldField;
        
        private long[] idCollateralsFieldField;
        
        private System.Nullable<System.DateTime> lastAvailbilityDateFieldField;
        
        private string limitNameFieldField;
        
        private ESSLimitLimitSublimitPartner[] listOfPartnersFieldField;
        
        private bool multicurrencyFieldField;
        
        private bool multicustomerFieldField;
        
        private bool securedFieldField;
        
        private long sublimitIdFieldField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<decimal> amountField {
            get {
                return this.amountFieldField;
            }
            set {
                if ((this.amountFieldField.Equals(value) != true)) {
                    this.amountFieldField = value;
                    this.RaisePropertyChanged("amountField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string currencyField {
            get {
                return this.currencyFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.currencyFieldField, value) != false)) {
                    return;
                }
                this.currencyFieldField = value;
                this.RaisePropertyChanged("currencyField");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> dateOfExpiryField {
            get {
                return this.dateOfExpiryFieldField;
            }
            set {
                if ((this.dateOfExpiryFieldField.Equals(value) != true)) {
                    this.dateOfExpiryFieldField = value;
                    this.RaisePropertyChanged("dateOfExpiryField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long[] idCollateralsField {
            get {
                return this.idCollateralsFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.idCollateralsFieldField, value) != false)) {
                    return;
                }
                this.idCollateralsFieldField = value;
                this.RaisePropertyChanged("idCollateralsField");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> lastAvailbilityDateField {
            get {
                return this.lastAvailbilityDateFieldField;
            }
            set {
                if ((this.lastAvailbilityDateFieldField.Equals(value) != true)) {
                    this.lastAvailbilityDateFieldField = value;
                    this.RaisePropertyChanged("lastAvailbilityDateField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string limitNameField {
            get {
                return this.limitNameFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.limitNameFieldField, value) != false)) {
                    return;
                }
                this.limitNameFieldField = value;
                this.RaisePropertyChanged("limitNameField");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ESSLimitLimitSublimitPartner[] listOfPartnersField {
            get {
                return this.listOfPartnersFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.listOfPartnersFieldField, value) != false)) {
                    return;
                }
                this.listOfPartnersFieldField = value;
                this.RaisePropertyChanged("listOfPartnersField");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool multicurrencyField {
            get {
                return this.multicurrencyFieldField;
            }
            set {
                if ((this.multicurrencyFieldField.Equals(value) != true)) {
                    this.multicurrencyFieldField = value;
                    this.RaisePropertyChanged("multicurrencyField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool multicustomerField {
            get {
                return this.multicustomerFieldField;
            }
            set {
                if ((this.multicustomerFieldField.Equals(value) != true)) {
                    this.multicustomerFieldField = value;
                    this.RaisePropertyChanged("multicustomerField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool securedField {
            get {
                return this.securedFieldField;
            }
            set {
                if ((this.securedFieldField.Equals(value) != true)) {
                    this.securedFieldField = value;
                    this.RaisePropertyChanged("securedField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long sublimitIdField {
            get {
                return this.sublimitIdFieldField;
            }
            set {
                if ((this.sublimitIdFieldField.Equals(value) != true)) {
                    this.sublimitIdFieldField = value;
                    this.RaisePropertyChanged("sublimitIdField");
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
