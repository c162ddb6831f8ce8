namespace NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ESSLimit", Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.SerializableAttribute()]
    public class ESSLimit : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.ESSLimitFee[] feesFieldField;
        
        private long idFieldField;
        
        private long idVersionFieldField;
        
        private NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.ESSLimitLimit limitFieldField;
        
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
        public NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.ESSLimitFee[] feesField {
            get {
                return this.feesFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.feesFieldField, value) != true)) {
                    this.feesFieldField = value;
                    this.RaisePropertyChanged("feesField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long idVersionField {
            get {
                return this.idVersionFieldField;
            }
            set {
                if ((this.idVersionFieldField.Equals(value) != true)) {
                    this.idVersionFieldField = value;
                    this.RaisePropertyChanged("idVersionField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.ESSLimitLimit limitField {
            get {
                return this.limitFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.limitFieldField, value) != true)) {
                    this.limitFieldField = value;
                    this.RaisePropertyChanged("limitField");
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
