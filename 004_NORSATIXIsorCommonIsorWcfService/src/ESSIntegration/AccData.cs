/*
 * Carries four required values, three strings and a long, across a WCF data contract named
 * AccData; DataContractSerializer reads and writes them, keeps elements it cannot map in
 * ExtensionData, and writes those back on the next serialization. Each data member's setter stores
 * the value and raises PropertyChanged only when it differs from the stored one, so bindings
 * refresh only on real changes.
 */
namespace NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration {
    [System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AccData", Namespace="http://schemas.datacontract.org/2004/07/")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AccData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// NonSerialized keeps this bag out of [Serializable] formatter output. Only the
        /// data-contract path fills it on read and replays it on write.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string codeFieldField;
        
        private string nameFieldField;
        
        private long unitFieldField;
        
        private string valueFieldField;
        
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
        public string codeField {
            get {
                return this.codeFieldField;
            }
            set {
                // Strings are compared by reference, not by content. A new instance equal to the
                // stored "A" still raises the event, while the same instance, or null over null,
                // raises nothing.
                if ((object.ReferenceEquals(this.codeFieldField, value) != true)) {
                    this.codeFieldField = value;
                    this.RaisePropertyChanged("codeField");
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
        public long unitField {
            get {
                return this.unitFieldField;
            }
            set {
                // A long is compared by value. The field starts at 0, so setting 0 on a fresh
                // object raises no event, while changing 0 to 5 does.
                if ((this.unitFieldField.Equals(value) != true)) {
                    this.unitFieldField = value;
                    this.RaisePropertyChanged("unitField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string valueField {
            get {
                return this.valueFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.valueFieldField, value) != true)) {
                    this.valueFieldField = value;
                    this.RaisePropertyChanged("valueField");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The delegate is copied to a local first, so a subscriber that unsubscribes between
            // the null check and the call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
