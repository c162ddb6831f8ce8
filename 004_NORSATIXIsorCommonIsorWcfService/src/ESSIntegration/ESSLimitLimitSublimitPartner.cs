/*
 * Carries one partner entry across the WCF data contract ESSLimitLimitSublimitPartner: two ids, a
 * name and a company number, plus members of types ESSLimitAccount, ESSLimitInterestRate and
 * ESSLimitRepayment. DataContractSerializer reads and writes all seven members as required
 * elements and keeps unmapped elements in ExtensionData. Setters raise PropertyChanged on this
 * object only when the stored value changes. For the three object-typed members, that means
 * replacing the object; edits made inside a nested instance raise nothing here.
 */
namespace NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration {
    [System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ESSLimitLimitSublimitPartner", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ESSLimitLimitSublimitPartner : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// This member is required yet nullable. The element must be present in the message, but it
        /// may be nil, which leaves null here.
        /// </summary>
        private System.Nullable<long> CIFIDFieldField;
        
        private ESSLimitAccount accountFieldField;
        
        private string companyIndentificationNumberFieldField;
        
        /// <summary>
        /// This is a plain long, so it holds 0 until it is set.
        /// </summary>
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<long> CIFIDField {
            get {
                return this.CIFIDFieldField;
            }
            set {
                // Nullable equality treats null and null as equal and null versus a value as
                // unequal. So changing null to 7 raises the event, and 7 to 7 does not.
                if ((this.CIFIDFieldField.Equals(value) != true)) {
                    this.CIFIDFieldField = value;
                    this.RaisePropertyChanged("CIFIDField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ESSLimitAccount accountField {
            get {
                return this.accountFieldField;
            }
            set {
                // The account is compared by reference. Assigning a different object raises the
                // event even when its contents match, while changing a property inside the current
                // object raises nothing on this one.
                if ((object.ReferenceEquals(this.accountFieldField, value) != true)) {
                    this.accountFieldField = value;
                    this.RaisePropertyChanged("accountField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string companyIndentificationNumberField {
            get {
                return this.companyIndentificationNumberFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.companyIndentificationNumberFieldField, value) != true)) {
                    this.companyIndentificationNumberFieldField = value;
                    this.RaisePropertyChanged("companyIndentificationNumberField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long idPartnerField {
            get {
                return this.idPartnerFieldField;
            }
            set {
                // Since the field starts at 0, setting idPartnerField to 0 on a fresh instance
                // raises nothing.
                if ((this.idPartnerFieldField.Equals(value) != true)) {
                    this.idPartnerFieldField = value;
                    this.RaisePropertyChanged("idPartnerField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ESSLimitInterestRate interestRateField {
            get {
                return this.interestRateFieldField;
            }
            set {
                // A listener on this object that needs rate edits must also subscribe to the
                // nested ESSLimitInterestRate's own PropertyChanged. It must move that
                // subscription whenever this reference is replaced.
                if ((object.ReferenceEquals(this.interestRateFieldField, value) != true)) {
                    this.interestRateFieldField = value;
                    this.RaisePropertyChanged("interestRateField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string nameOfPartnerField {
            get {
                return this.nameOfPartnerFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.nameOfPartnerFieldField, value) != true)) {
                    this.nameOfPartnerFieldField = value;
                    this.RaisePropertyChanged("nameOfPartnerField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ESSLimitRepayment repaymentField {
            get {
                return this.repaymentFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.repaymentFieldField, value) != true)) {
                    this.repaymentFieldField = value;
                    this.RaisePropertyChanged("repaymentField");
                }
            }
        }
        
        /// <summary>
        /// The event is raised with the contract member name, such as "repaymentField", and only
        /// after the new value has been stored.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The delegate is read once into a local, which avoids a null call if the last handler
            // detaches after the check.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
