namespace NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration {
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ESSLimitLimit", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ESSLimitLimit : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string accountOfficerFieldField;
        
        private System.Nullable<decimal> amountFieldField;
        
        private string committedFieldField;
        
        private string contractNumberFieldField;
        
        private string currencyFieldField;
        
        private System.Nullable<System.DateTime> dateOfExpiryFieldField;
        
        private long[] idCollateralsFieldField;
        
        private long[] idForbearanceFlagsFieldField;
        
        private System.Nullable<System.DateTime> lastAvailbilityDateFieldField;
        
        private string limitIdSuffixFieldField;
        
        private string limitNameFieldField;
        
        private ESSLimitLimitPartner[] listOfPartnersFieldField;
        
        private ESSLimitLimitSublimit[] listOfSublimitsFieldField;
        
        private bool multicurrencyFieldField;
        
        private bool multicustomerFieldField;
        
        private string parentAccountOfficerFieldField;
        
        private System.Nullable<System.DateTime> reviewDateFieldField;
        
        private string revolvingFieldField;
        
        private bool securedFieldField;
        
        private System.Nullable<System.DateTime> startDateFieldField;
        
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
        public string accountOfficerField {
            get {
                return this.accountOfficerFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.accountOfficerFieldField, value) != false)) {
                    return;
                }
                this.accountOfficerFieldField = value;
                this.RaisePropertyChanged("accountOfficerField");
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
        public string committedField {
            get {
                return this.committedFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.committedFieldField, value) != false)) {
                    return;
                }
                this.committedFieldField = value;
                this.RaisePropertyChanged("committedField");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string contractNumberField {
            get {
                return this.contractNumberFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.contractNumberFieldField, value) != false)) {
                    return;
                }
                this.contractNumberFieldField = value;
                this.RaisePropertyChanged("contractNumberField");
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
        public long[] idForbearanceFlagsField {
            get {
                return this.idForbearanceFlagsFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.idForbearanceFlagsFieldField, value) != false)) {
                    return;
                }
                this.idForbearanceFlagsFieldField = value;
                this.RaisePropertyChanged("idForbearanceFlagsField");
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
        public string limitIdSuffixField {
            get {
                return this.limitIdSuffixFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.limitIdSuffixFieldField, value) != false)) {
                    return;
                }
                this.limitIdSuffixFieldField = value;
                this.RaisePropertyChanged("limitIdSuffixField");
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
        public ESSLimitLimitPartner[] listOfPartnersField {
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
        public ESSLimitLimitSublimit[] listOfSublimitsField {
            get {
                return this.listOfSublimitsFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.listOfSublimitsFieldField, value) != false)) {
                    return;
                }
                this.listOfSublimitsFieldField = value;
                this.RaisePropertyChanged("listOfSublimitsField");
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
        public string parentAccountOfficerField {
            get {
                return this.parentAccountOfficerFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.parentAccountOfficerFieldField, value) != false)) {
                    return;
                }
                this.parentAccountOfficerFieldField = value;
                this.RaisePropertyChanged("parentAccountOfficerField");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> reviewDateField {
            get {
                return this.reviewDateFieldField;
            }
            set {
                if ((this.reviewDateFieldField.Equals(value) != true)) {
                    this.reviewDateFieldField = value;
                    this.RaisePropertyChanged("reviewDateField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string revolvingField {
            get {
                return this.revolvingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.revolvingFieldField, value) != false)) {
                    return;
                }
                this.revolvingFieldField = value;
                this.RaisePropertyChanged("revolvingField");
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
