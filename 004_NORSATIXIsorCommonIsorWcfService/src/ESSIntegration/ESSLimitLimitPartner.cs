namespace NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration {
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ESSLimitLimitPartner", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ESSLimitLimitPartner : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<long> CIFIDFieldField;
        
        private ESSLimitAccount accountFieldField;
        
        private System.Nullable<decimal> amountFieldField;
        
        private string companyIndentificationNumberFieldField;
        
        private string currencyFieldField;
        
        private long idPartnerFieldField;
        
        private ESSLimitInterestRate interestRateFieldField;
        
        private string nameOfPartnerFieldField;
        
        private ESSLimitRepayment repaymentFieldField;
        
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
        public System.Nullable<long> CIFIDField {
            get {
                return this.CIFIDFieldField;
            }
            set {
                if ((this.CIFIDFieldField.Equals(value) != true)) {
                    this.CIFIDFieldField = value;
                    this.RaisePropertyChanged("CIFIDField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ESSLimitAccount accountField {
            get {
                return this.accountFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.accountFieldField, value) != false)) {
                    return;
                }
                this.accountFieldField = value;
                this.RaisePropertyChanged("accountField");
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
        public string companyIndentificationNumberField {
            get {
                return this.companyIndentificationNumberFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.companyIndentificationNumberFieldField, value) != false)) {
                    return;
                }
                this.companyIndentificationNumberFieldField = value;
                this.RaisePropertyChanged("companyIndentificationNumberField");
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
        public long idPartnerField {
            get {
                return this.idPartnerFieldField;
            }
            set {
                if ((this.idPartnerFieldField.Equals(value) != true)) {
                    this.idPartnerFieldField = value;
                    this.RaisePropertyChanged("idPartnerField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ESSLimitInterestRate interestRateField {
            get {
                return this.interestRateFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.interestRateFieldField, value) != false)) {
                    return;
                }
                this.interestRateFieldField = value;
                this.RaisePropertyChanged("interestRateField");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string nameOfPartnerField {
            get {
                return this.nameOfPartnerFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.nameOfPartnerFieldField, value) != false)) {
                    return;
                }
                this.nameOfPartnerFieldField = value;
                this.RaisePropertyChanged("nameOfPartnerField");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ESSLimitRepayment repaymentField {
            get {
                return this.repaymentFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.repaymentFieldField, value) != false)) {
                    return;
                }
                this.repaymentFieldField = value;
                this.RaisePropertyChanged("repaymentField");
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
