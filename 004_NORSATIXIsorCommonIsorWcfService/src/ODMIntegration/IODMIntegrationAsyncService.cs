namespace NORSATIX.Isor.Common.IsorWcfServices.ODMIntegration {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ODMIntegration.IODMIntegrationAsyncService")]
    public interface IODMIntegrationAsyncService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IODMIntegrationAsyncService/Call", ReplyAction="http://tempuri.org/IODMIntegrationAsyncService/CallResponse")]
        NORSATIX.Isor.Common.IsorWcfServices.ODMIntegration.CallResult Call(long asyncItemId, string value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IODMIntegrationAsyncService/WriteLimitTreeToCore", ReplyAction="http://tempuri.org/IODMIntegrationAsyncService/WriteLimitTreeToCoreResponse")]
        NORSATIX.Isor.Common.IsorWcfServices.ODMIntegration.CallResult WriteLimitTreeToCore(long asyncItemId, string value);
    }
}
