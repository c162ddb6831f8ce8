/*
 * Carries a repayment plan across the WCF data contract ESSLimitRepayment: a first date, an
 * instalment amount, an instalment count and two strings. ESSLimitLimitSublimitPartner embeds it
 * through repaymentField. All five data members are required elements, and three of them are
 * nullable, so a nil value maps to null. Each setter raises PropertyChanged only when the new
 * value differs, using value equality for the nullable structs and reference equality for the
 * strings.
 */
namespace NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration {
    [System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ESSLimitRepayment", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ESSLimitRepayment : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<System.DateTime> firstRepaymentDateFieldField;
        
        private System.Nullable<decimal> instalmentAmountFieldField;
        
        private System.Nullable<int> numberOfInstalmentsFieldField;
        
        private string repaymentScheduleFieldField;
        
        private string wayOfRepaymentFieldField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// This member is required and nullable. Deserialization fails if the element is missing,
        /// yet an element marked nil is accepted and stored as null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> firstRepaymentDateField {
            get {
                return this.firstRepaymentDateFieldField;
            }
            set {
                // DateTime equality compares ticks only. Changing just the Kind, say from Local to
                // Utc with the same clock value, raises no event and keeps the old Kind.
                if ((this.firstRepaymentDateFieldField.Equals(value) != true)) {
                    this.firstRepaymentDateFieldField = value;
                    this.RaisePropertyChanged("firstRepaymentDateField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<decimal> instalmentAmountField {
            get {
                return this.instalmentAmountFieldField;
            }
            set {
                // Decimal equality ignores scale. Assigning 100.0m over a stored 100.00m counts as
                // equal, so no event fires and the stored value keeps its two decimal places.
                if ((this.instalmentAmountFieldField.Equals(value) != true)) {
                    this.instalmentAmountFieldField = value;
                    this.RaisePropertyChanged("instalmentAmountField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> numberOfInstalmentsField {
            get {
                return this.numberOfInstalmentsFieldField;
            }
            set {
                // Null and 0 are different here. Moving from null to 0 raises the event, while 0
                // to 0 does not.
                if ((this.numberOfInstalmentsFieldField.Equals(value) != true)) {
                    this.numberOfInstalmentsFieldField = value;
                    this.RaisePropertyChanged("numberOfInstalmentsField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string repaymentScheduleField {
            get {
                return this.repaymentScheduleFieldField;
            }
            set {
                // Strings are compared by reference, so equal text in a new instance still raises
                // the event.
                if ((object.ReferenceEquals(this.repaymentScheduleFieldField, value) != true)) {
                    this.repaymentScheduleFieldField = value;
                    this.RaisePropertyChanged("repaymentScheduleField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string wayOfRepaymentField {
            get {
                return this.wayOfRepaymentFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.wayOfRepaymentFieldField, value) != true)) {
                    this.wayOfRepaymentFieldField = value;
                    this.RaisePropertyChanged("wayOfRepaymentField");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Handlers get the member name as serialized, for example "wayOfRepaymentField", and they
        /// run synchronously inside the setter.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The delegate is read once, so a handler that detaches during the call cannot make
            // the null check stale.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
