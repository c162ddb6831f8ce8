namespace NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration {
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ESSLimitAccount", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ESSLimitAccount : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string drawingPeriodFieldField;
        
        private System.Nullable<System.DateTime> finalMaturityDateFieldField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> finalMaturityDateField {
            get {
                return this.finalMaturityDateFieldField;
            }
            set {
                if ((this.finalMaturityDateFieldField.Equals(value) != true)) {
                    this.finalMaturityDateFieldField = value;
                    this.RaisePropertyChanged("finalMaturityDateField");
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
