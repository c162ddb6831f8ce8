namespace NORSATIX.Isor.Common.IsorWcfServices.AsyncProcessing
{
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AsyncProcessing.IAsyncProcessingService")]
    public interface IAsyncProcessingService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAsyncProcessingService/Pokus", ReplyAction="http://tempuri.org/IAsyncProcessingService/PokusResponse")]
        bool Pokus(out string result, string text);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAsyncProcessingService/StartProcessing", ReplyAction="http://tempuri.org/IAsyncProcessingService/StartProcessingResponse")]
        bool StartProcessing(out string result, string operationCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAsyncProcessingService/StopProcessing", ReplyAction="http://tempuri.org/IAsyncProcessingService/StopProcessingResponse")]
        bool StopProcessing(out string result, string operationCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAsyncProcessingService/AddRequest", ReplyAction="http://tempuri.org/IAsyncProcessingService/AddRequestResponse")]
        AddRequestResult AddRequest(string operationCode, string contextKey, string data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAsyncProcessingService/AddStatus", ReplyAction="http://tempuri.org/IAsyncProcessingService/AddStatusResponse")]
        AddStatusResult AddStatus(long asyncItemId, string status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAsyncProcessingService/GetStatus", ReplyAction="http://tempuri.org/IAsyncProcessingService/GetStatusResponse")]
        GetStatusResult GetStatus(string operationCode, string contextKey);
    }
}
