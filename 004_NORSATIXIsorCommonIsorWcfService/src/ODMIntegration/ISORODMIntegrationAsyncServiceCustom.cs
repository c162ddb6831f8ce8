using System;
using System.ComponentModel;
using System.ServiceModel;

namespace NORSATIX.Isor.Common.IsorWcfServices.ODMIntegration
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ODMIntegrationAsyncServiceClient : System.ServiceModel.ClientBase<IODMIntegrationAsyncService>, IODMIntegrationAsyncService
    {
        public ODMIntegrationAsyncServiceClient()
        {
        }

        public ODMIntegrationAsyncServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public ODMIntegrationAsyncServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public ODMIntegrationAsyncServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public ODMIntegrationAsyncServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public CallResult Call(long asyncItemId, string value)
        {
            return base.Channel.Call(asyncItemId, value);
        }

        public CallResult WriteLimitTreeToCore(long asyncItemId, string value)
        {
            return base.Channel.WriteLimitTreeToCore(asyncItemId, value);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseResult", Namespace="http://schemas.datacontract.org/2004/07/NORSATIX.Isor.ODM.WcfLibrary")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NORSATIX.Isor.Common.IsorWcfServices.ODMIntegration.CallResult))]
    [System.SerializableAttribute()]
    public class BaseResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ResultField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true))
                {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Result
        {
            get
            {
                return this.ResultField;
            }
            set
            {
                if ((this.ResultField.Equals(value) != true))
                {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CallResult", Namespace="http://schemas.datacontract.org/2004/07/NORSATIX.Isor.ODM.WcfLibrary")]
    [System.SerializableAttribute()]
    public class CallResult : BaseResult
    {
    }
}
