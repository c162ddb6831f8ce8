namespace NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration {
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ESSLimitFee", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ESSLimitFee : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string amountFieldField;
        
        private string typeFieldField;
        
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
        public string amountField {
            get {
                return this.amountFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.amountFieldField, value) != true)) {
                    this.amountFieldField = value;
                    this.RaisePropertyChanged("amountField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string typeField {
            get {
                return this.typeFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.typeFieldField, value) != true)) {
                    this.typeFieldField = value;
                    this.RaisePropertyChanged("typeField");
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
