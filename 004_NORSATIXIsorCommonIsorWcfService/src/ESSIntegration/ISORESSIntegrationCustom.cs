using System;
using System.ComponentModel;
using System.ServiceModel;

namespace NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CoreServiceClient : System.ServiceModel.ClientBase<ICoreService>, ICoreService
    {
        public CoreServiceClient()
        {
        }

        public CoreServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public CoreServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public CoreServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public CoreServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public bool UploadApplication(out string Error, string Params)
        {
            return base.Channel.UploadApplication(out Error, Params);
        }

        public void CallUploadApplicationWin(long LimitUID, long IdLimitVersion, long idUser, string userName)
        {
            base.Channel.CallUploadApplicationWin(LimitUID, IdLimitVersion, idUser, userName);
        }

        public long[] GetEssLimitCollaterals(long LimitUID, long IdLimitVersion, bool IsSublimit)
        {
            return base.Channel.GetEssLimitCollaterals(LimitUID, IdLimitVersion, IsSublimit);
        }

        public NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.ESSLimit GetEssLimit(long LimitUID, long IdLimitVersion, string userName)
        {
            return base.Channel.GetEssLimit(LimitUID, IdLimitVersion, userName);
        }

        public string GetPartnerRating(long IdPartner, string Type, DateTime From)
        {
            return base.Channel.GetPartnerRating(IdPartner, Type, From);
        }

        public AccDataHeader[] GetDataHeadersByYears(long IdPartner, string[] Years)
        {
            return base.Channel.GetDataHeadersByYears(IdPartner, Years);
        }

        public AccDataHeader[] GetDataHeadersByIds(long[] Ids)
        {
            return base.Channel.GetDataHeadersByIds(Ids);
        }

        public AccData[] GetDataByDataHeaderId(long IdDataHeader)
        {
            return base.Channel.GetDataByDataHeaderId(IdDataHeader);
        }

        public long CreateAnalysisFromCT(long IdFolderCT, long IdPartner, string AnalysisProcess, string AnalysisName, long IdUser, string UserName, NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.AnalysisSimpleInfo simpleInfo)
        {
            return base.Channel.CreateAnalysisFromCT(IdFolderCT, IdPartner, AnalysisProcess, AnalysisName, IdUser, UserName, simpleInfo);
        }

        public void CancelAnalysisFromCT(long IdAnalysis, long IdUser, string UserName, string serverUrl)
        {
            base.Channel.CancelAnalysisFromCT(IdAnalysis, IdUser, UserName, serverUrl);
        }

        public void SetFolderOwner(long IdFolder, long IdUser, string UserName)
        {
            base.Channel.SetFolderOwner(IdFolder, IdUser, UserName);
        }

        public NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.FolderInfo[] GetFolders(int[] IdFolders)
        {
            return base.Channel.GetFolders(IdFolders);
        }

        public void UpdateCACTRelationship(long OldIdFolderCT, long NewIdFolderCT, long IdAnalysisFolder, long IdUser, string UserName)
        {
            base.Channel.UpdateCACTRelationship(OldIdFolderCT, NewIdFolderCT, IdAnalysisFolder, IdUser, UserName);
        }

        public long UpdateAnalysisFromCT(long IdFolderCT, long IdAnalysis, long IdPartner, string AnalysisProcess, string AnalysisName, long IdUser, string UserName, NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.AnalysisSimpleInfo simpleInfo, string serverUrl)
        {
            return base.Channel.UpdateAnalysisFromCT(IdFolderCT, IdAnalysis, IdPartner, AnalysisProcess, AnalysisName, IdUser, UserName, simpleInfo, serverUrl);
        }

        public NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.LimitInfo[] GetPartnerLimits(long[] IdPartner)
        {
            return base.Channel.GetPartnerLimits(IdPartner);
        }

        public NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.LimitInfo[] GetPartnerLimitSublimits(long[] IdPartner, long IdLimitVersion)
        {
            return base.Channel.GetPartnerLimitSublimits(IdPartner, IdLimitVersion);
        }

        public string GetLimitName(long IdDocumentItem)
        {
            return base.Channel.GetLimitName(IdDocumentItem);
        }

        public string[] GetSubLimitName(long IdDocumentItem, long SubLimitUID)
        {
            return base.Channel.GetSubLimitName(IdDocumentItem, SubLimitUID);
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnalysisSimpleInfo", Namespace="http://schemas.datacontract.org/2004/07/cz.belletix.ISRCorporateBase")]
    [System.SerializableAttribute()]
    public struct AnalysisSimpleInfo : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CollateralWcvField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FinancialReportDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FinancialReportDateYField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FinancialReportDateY1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> IndebtednessField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> LiquidityYField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> LiquidityY1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> LoanMaturityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PlsOver30ActualField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PlsOver30YField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PregradingField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RatingModelField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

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
        public System.Nullable<decimal> CollateralWcv
        {
            get
            {
                return this.CollateralWcvField;
            }
            set
            {
                if ((this.CollateralWcvField.Equals(value) != true))
                {
                    this.CollateralWcvField = value;
                    this.RaisePropertyChanged("CollateralWcv");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinancialReportDate
        {
            get
            {
                return this.FinancialReportDateField;
            }
            set
            {
                if ((object.ReferenceEquals(this.FinancialReportDateField, value) != true))
                {
                    this.FinancialReportDateField = value;
                    this.RaisePropertyChanged("FinancialReportDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinancialReportDateY
        {
            get
            {
                return this.FinancialReportDateYField;
            }
            set
            {
                if ((object.ReferenceEquals(this.FinancialReportDateYField, value) != true))
                {
                    this.FinancialReportDateYField = value;
                    this.RaisePropertyChanged("FinancialReportDateY");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinancialReportDateY1
        {
            get
            {
                return this.FinancialReportDateY1Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.FinancialReportDateY1Field, value) != true))
                {
                    this.FinancialReportDateY1Field = value;
                    this.RaisePropertyChanged("FinancialReportDateY1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Indebtedness
        {
            get
            {
                return this.IndebtednessField;
            }
            set
            {
                if ((this.IndebtednessField.Equals(value) != true))
                {
                    this.IndebtednessField = value;
                    this.RaisePropertyChanged("Indebtedness");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> LiquidityY
        {
            get
            {
                return this.LiquidityYField;
            }
            set
            {
                if ((this.LiquidityYField.Equals(value) != true))
                {
                    this.LiquidityYField = value;
                    this.RaisePropertyChanged("LiquidityY");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> LiquidityY1
        {
            get
            {
                return this.LiquidityY1Field;
            }
            set
            {
                if ((this.LiquidityY1Field.Equals(value) != true))
                {
                    this.LiquidityY1Field = value;
                    this.RaisePropertyChanged("LiquidityY1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> LoanMaturity
        {
            get
            {
                return this.LoanMaturityField;
            }
            set
            {
                if ((this.LoanMaturityField.Equals(value) != true))
                {
                    this.LoanMaturityField = value;
                    this.RaisePropertyChanged("LoanMaturity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> PlsOver30Actual
        {
            get
            {
                return this.PlsOver30ActualField;
            }
            set
            {
                if ((this.PlsOver30ActualField.Equals(value) != true))
                {
                    this.PlsOver30ActualField = value;
                    this.RaisePropertyChanged("PlsOver30Actual");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> PlsOver30Y
        {
            get
            {
                return this.PlsOver30YField;
            }
            set
            {
                if ((this.PlsOver30YField.Equals(value) != true))
                {
                    this.PlsOver30YField = value;
                    this.RaisePropertyChanged("PlsOver30Y");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Pregrading
        {
            get
            {
                return this.PregradingField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PregradingField, value) != true))
                {
                    this.PregradingField = value;
                    this.RaisePropertyChanged("Pregrading");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RatingModel
        {
            get
            {
                return this.RatingModelField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RatingModelField, value) != true))
                {
                    this.RatingModelField = value;
                    this.RaisePropertyChanged("RatingModel");
                }
            }
        }

        private void RaisePropertyChanged(string propertyName)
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
    [System.Runtime.Serialization.DataContractAttribute(Name="FolderInfo", Namespace="http://schemas.datacontract.org/2004/07/cz.belletix.ISRCorporateBase")]
    [System.SerializableAttribute()]
    public struct FolderInfo : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdFolderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.PartnerInfo[] PartnersField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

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
        public string Code
        {
            get
            {
                return this.CodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CodeField, value) != true))
                {
                    this.CodeField = value;
                    this.RaisePropertyChanged("Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdFolder
        {
            get
            {
                return this.IdFolderField;
            }
            set
            {
                if ((this.IdFolderField.Equals(value) != true))
                {
                    this.IdFolderField = value;
                    this.RaisePropertyChanged("IdFolder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NameField, value) != true))
                {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration.PartnerInfo[] Partners
        {
            get
            {
                return this.PartnersField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PartnersField, value) != true))
                {
                    this.PartnersField = value;
                    this.RaisePropertyChanged("Partners");
                }
            }
        }

        private void RaisePropertyChanged(string propertyName)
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
    [System.Runtime.Serialization.DataContractAttribute(Name="PartnerInfo", Namespace="http://schemas.datacontract.org/2004/07/cz.belletix.ISRCorporateBase")]
    [System.SerializableAttribute()]
    public struct PartnerInfo : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdPartnerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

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
        public int IdPartner
        {
            get
            {
                return this.IdPartnerField;
            }
            set
            {
                if ((this.IdPartnerField.Equals(value) != true))
                {
                    this.IdPartnerField = value;
                    this.RaisePropertyChanged("IdPartner");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ident
        {
            get
            {
                return this.IdentField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IdentField, value) != true))
                {
                    this.IdentField = value;
                    this.RaisePropertyChanged("Ident");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NameField, value) != true))
                {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        private void RaisePropertyChanged(string propertyName)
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
    [System.Runtime.Serialization.DataContractAttribute(Name="LimitInfo", Namespace="http://schemas.datacontract.org/2004/07/cz.belletix.ISRCorporateBase")]
    [System.SerializableAttribute()]
    public struct LimitInfo : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdLimitVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsFrameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LimitCurrencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LimitNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal LimitValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartnerNameField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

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
        public long IdLimit
        {
            get
            {
                return this.IdLimitField;
            }
            set
            {
                if ((this.IdLimitField.Equals(value) != true))
                {
                    this.IdLimitField = value;
                    this.RaisePropertyChanged("IdLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IdLimitVersion
        {
            get
            {
                return this.IdLimitVersionField;
            }
            set
            {
                if ((this.IdLimitVersionField.Equals(value) != true))
                {
                    this.IdLimitVersionField = value;
                    this.RaisePropertyChanged("IdLimitVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFrame
        {
            get
            {
                return this.IsFrameField;
            }
            set
            {
                if ((this.IsFrameField.Equals(value) != true))
                {
                    this.IsFrameField = value;
                    this.RaisePropertyChanged("IsFrame");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LimitCurrency
        {
            get
            {
                return this.LimitCurrencyField;
            }
            set
            {
                if ((object.ReferenceEquals(this.LimitCurrencyField, value) != true))
                {
                    this.LimitCurrencyField = value;
                    this.RaisePropertyChanged("LimitCurrency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LimitName
        {
            get
            {
                return this.LimitNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.LimitNameField, value) != true))
                {
                    this.LimitNameField = value;
                    this.RaisePropertyChanged("LimitName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal LimitValue
        {
            get
            {
                return this.LimitValueField;
            }
            set
            {
                if ((this.LimitValueField.Equals(value) != true))
                {
                    this.LimitValueField = value;
                    this.RaisePropertyChanged("LimitValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartnerName
        {
            get
            {
                return this.PartnerNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PartnerNameField, value) != true))
                {
                    this.PartnerNameField = value;
                    this.RaisePropertyChanged("PartnerName");
                }
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
