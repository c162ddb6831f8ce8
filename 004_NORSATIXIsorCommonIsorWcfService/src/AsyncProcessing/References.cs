namespace NORSATIX.Isor.Common.IsorWcfServices.AsyncProcessing {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseResult", Namespace="http://schemas.datacontract.org/2004/07/NORSATIX.Isor.Integration.AsyncProcessi" +
        "ngWcfLibrary")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AddStatusResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetStatusResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AddRequestResult))]
    [System.SerializableAttribute()]
    public class BaseResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ResultField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Result {
            get {
                return this.ResultField;
            }
            set {
                if ((this.ResultField.Equals(value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddStatusResult", Namespace="http://schemas.datacontract.org/2004/07/NORSATIX.Isor.Integration.AsyncProcessi" +
        "ngWcfLibrary")]
    [System.SerializableAttribute()]
    public class AddStatusResult : BaseResult {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetStatusResult", Namespace="http://schemas.datacontract.org/2004/07/NORSATIX.Isor.Integration.AsyncProcessi" +
        "ngWcfLibrary")]
    [System.SerializableAttribute()]
    public class GetStatusResult : BaseResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Status {
            get {
                return this.StatusField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusField, value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddRequestResult", Namespace="http://schemas.datacontract.org/2004/07/NORSATIX.Isor.Integration.AsyncProcessi" +
        "ngWcfLibrary")]
    [System.SerializableAttribute()]
    public class AddRequestResult : BaseResult {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AsyncProcessingServiceClient : System.ServiceModel.ClientBase<IAsyncProcessingService>, IAsyncProcessingService {
        
        public AsyncProcessingServiceClient() {
        }
        
        public AsyncProcessingServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AsyncProcessingServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AsyncProcessingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AsyncProcessingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool Pokus(out string result, string text) {
            return base.Channel.Pokus(out result, text);
        }
        
        public bool StartProcessing(out string result, string operationCode) {
            return base.Channel.StartProcessing(out result, operationCode);
        }
        
        public bool StopProcessing(out string result, string operationCode) {
            return base.Channel.StopProcessing(out result, operationCode);
        }
        
        public NORSATIX.Isor.Common.IsorWcfServices.AsyncProcessing.AddRequestResult AddRequest(string operationCode, string contextKey, string data) {
            return base.Channel.AddRequest(operationCode, contextKey, data);
        }
        
        public NORSATIX.Isor.Common.IsorWcfServices.AsyncProcessing.AddStatusResult AddStatus(long asyncItemId, string status) {
            return base.Channel.AddStatus(asyncItemId, status);
        }
        
        public NORSATIX.Isor.Common.IsorWcfServices.AsyncProcessing.GetStatusResult GetStatus(string operationCode, string contextKey) {
            return base.Channel.GetStatus(operationCode, contextKey);
        }
    }
}
