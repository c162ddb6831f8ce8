/*
 * Carries four required string values for an interest rate across the WCF data contract
 * ESSLimitInterestRate, and ESSLimitLimitSublimitPartner embeds it through its interestRateField
 * member. DataContractSerializer fills the properties and keeps unmapped elements in ExtensionData
 * so they can be emitted again. Each of the four data-member setters raises PropertyChanged only
 * when the assigned string is a different reference from the stored one.
 */
namespace NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration {
    [System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ESSLimitInterestRate", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ESSLimitInterestRate : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string codeFieldField;
        
        private string drawingPeriodFieldField;
        
        private string fixedFieldField;
        
        private string rateFieldField;
        
        /// <summary>
        /// Browsable(false) hides the unknown-element bag from property grids. Unlike the data
        /// members, its setter raises no PropertyChanged.
        /// </summary>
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
        /// IsRequired makes deserialization fail when the codeField element is absent. An element
        /// that is present but marked nil still yields null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string codeField {
            get {
                return this.codeFieldField;
            }
            set {
                // Because this is a reference comparison, a content-equal string built separately,
                // such as "5" read twice from input, still counts as a change and notifies.
                if ((object.ReferenceEquals(this.codeFieldField, value) != true)) {
                    this.codeFieldField = value;
                    this.RaisePropertyChanged("codeField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string drawingPeriodField {
            get {
                return this.drawingPeriodFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.drawingPeriodFieldField, value) != true)) {
                    this.drawingPeriodFieldField = value;
                    this.RaisePropertyChanged("drawingPeriodField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string fixedField {
            get {
                return this.fixedFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.fixedFieldField, value) != true)) {
                    this.fixedFieldField = value;
                    this.RaisePropertyChanged("fixedField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string rateField {
            get {
                return this.rateFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.rateFieldField, value) != true)) {
                    this.rateFieldField = value;
                    this.RaisePropertyChanged("rateField");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Listeners receive the contract member name, for example "rateField", which is the same
        /// as the property name.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy guards against the last subscriber detaching between the null test
            // and the invocation.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
