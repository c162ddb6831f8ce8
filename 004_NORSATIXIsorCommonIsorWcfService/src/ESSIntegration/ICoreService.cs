namespace NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ESSIntegration.ICoreService")]
    public interface ICoreService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/UploadApplication", ReplyAction="http://tempuri.org/ICoreService/UploadApplicationResponse")]
        bool UploadApplication(out string Error, string Params);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/CallUploadApplicationWin", ReplyAction="http://tempuri.org/ICoreService/CallUploadApplicationWinResponse")]
        void CallUploadApplicationWin(long LimitUID, long IdLimitVersion, long idUser, string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/GetEssLimitCollaterals", ReplyAction="http://tempuri.org/ICoreService/GetEssLimitCollateralsResponse")]
        long[] GetEssLimitCollaterals(long LimitUID, long IdLimitVersion, bool IsSublimit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/GetEssLimit", ReplyAction="http://tempuri.org/ICoreService/GetEssLimitResponse")]
        NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.ESSLimit GetEssLimit(long LimitUID, long IdLimitVersion, string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/GetPartnerRating", ReplyAction="http://tempuri.org/ICoreService/GetPartnerRatingResponse")]
        string GetPartnerRating(long IdPartner, string Type, System.DateTime From);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/GetDataHeadersByYears", ReplyAction="http://tempuri.org/ICoreService/GetDataHeadersByYearsResponse")]
        NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.AccDataHeader[] GetDataHeadersByYears(long IdPartner, string[] Years);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/GetDataHeadersByIds", ReplyAction="http://tempuri.org/ICoreService/GetDataHeadersByIdsResponse")]
        NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.AccDataHeader[] GetDataHeadersByIds(long[] Ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/GetDataByDataHeaderId", ReplyAction="http://tempuri.org/ICoreService/GetDataByDataHeaderIdResponse")]
        NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.AccData[] GetDataByDataHeaderId(long IdDataHeader);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/CreateAnalysisFromCT", ReplyAction="http://tempuri.org/ICoreService/CreateAnalysisFromCTResponse")]
        long CreateAnalysisFromCT(long IdFolderCT, long IdPartner, string AnalysisProcess, string AnalysisName, long IdUser, string UserName, NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.AnalysisSimpleInfo simpleInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/CancelAnalysisFromCT", ReplyAction="http://tempuri.org/ICoreService/CancelAnalysisFromCTResponse")]
        void CancelAnalysisFromCT(long IdAnalysis, long IdUser, string UserName, string serverUrl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/SetFolderOwner", ReplyAction="http://tempuri.org/ICoreService/SetFolderOwnerResponse")]
        void SetFolderOwner(long IdFolder, long IdUser, string UserName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/GetFolders", ReplyAction="http://tempuri.org/ICoreService/GetFoldersResponse")]
        NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.FolderInfo[] GetFolders(int[] IdFolders);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/UpdateCACTRelationship", ReplyAction="http://tempuri.org/ICoreService/UpdateCACTRelationshipResponse")]
        void UpdateCACTRelationship(long OldIdFolderCT, long NewIdFolderCT, long IdAnalysisFolder, long IdUser, string UserName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/UpdateAnalysisFromCT", ReplyAction="http://tempuri.org/ICoreService/UpdateAnalysisFromCTResponse")]
        long UpdateAnalysisFromCT(long IdFolderCT, long IdAnalysis, long IdPartner, string AnalysisProcess, string AnalysisName, long IdUser, string UserName, NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.AnalysisSimpleInfo simpleInfo, string serverUrl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/GetPartnerLimits", ReplyAction="http://tempuri.org/ICoreService/GetPartnerLimitsResponse")]
        NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.LimitInfo[] GetPartnerLimits(long[] IdPartner);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/GetPartnerLimitSublimits", ReplyAction="http://tempuri.org/ICoreService/GetPartnerLimitSublimitsResponse")]
        NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.LimitInfo[] GetPartnerLimitSublimits(long[] IdPartner, long IdLimitVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/GetLimitName", ReplyAction="http://tempuri.org/ICoreService/GetLimitNameResponse")]
        string GetLimitName(long IdDocumentItem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICoreService/GetSubLimitName", ReplyAction="http://tempuri.org/ICoreService/GetSubLimitNameResponse")]
        string[] GetSubLimitName(long IdDocumentItem, long SubLimitUID);
    }
}
