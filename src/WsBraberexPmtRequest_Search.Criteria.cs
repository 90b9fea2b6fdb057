using System.Globalization;
namespace ErpWeb.Services.Models
{
    #region Generated Class for entity : [dbo].[WsBraberexPmtRequest]
	// Generated on 4/3/2022 1:20:38 PM
	#pragma warning disable CS8073
    public partial class WsBraberexPmtRequest_Search
    {
        
		string _SysDataSP = $"sp_s_EWorkFlowIni";
        #region Value Properties

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		public int? EntryID_1{get; set;}
       
        [System.ComponentModel.DataAnnotations.Display(Name = "WsBraberexApiFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsBraberexApiFK_1{get; set;}
       
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
		[System.ComponentModel.DataAnnotations.Display(Name = "ReqDirection")]
        public string ReqDirection_1{get; set;}

		[System.ComponentModel.DataAnnotations.Display(Name = "ReqAction")]
		[System.ComponentModel.DataAnnotations.MaxLength(10)]
		public string ReqAction_1{get; set;}
       
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
		[System.ComponentModel.DataAnnotations.Display(Name = "ReqId")]
        public string ReqId_1{get; set;}

		[System.ComponentModel.DataAnnotations.Display(Name = "terminalId")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string terminalId_1{get; set;}
       
        [System.ComponentModel.DataAnnotations.Display(Name = "transactionID")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string transactionID_1{get; set;}

		[System.ComponentModel.DataAnnotations.Display(Name = "companyName")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string companyName_1{get; set;}
       
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
		[System.ComponentModel.DataAnnotations.Display(Name = "EncryptedPin")]
        public string EncryptedPin_1{get; set;}
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString =  "{0:0.00}",ApplyFormatInEditMode = true),System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
		public decimal? Amount_1{get; set;}
       
        [System.ComponentModel.DataAnnotations.Display(Name = "ReferenceId")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string ReferenceId_1{get; set;}

		[System.ComponentModel.DataAnnotations.Display(Name = "SenderName")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string SenderName_1{get; set;}

		[System.ComponentModel.DataAnnotations.Display(Name = "EndPoint")]
		[System.ComponentModel.DataAnnotations.MaxLength(10)]
		public string EndPoint_1{get; set;}
       
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Terminalcard")]
        public string Terminalcard_1{get; set;}
       
        [System.ComponentModel.DataAnnotations.Display(Name = "SenderFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SenderFK_1{get; set;}
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString =  "{0:0.00}",ApplyFormatInEditMode = true),System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.Display(Name = "totalFailed")]
		public decimal? totalFailed_1{get; set;}
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString =  "{0:0.00}",ApplyFormatInEditMode = true),System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.Display(Name = "totalSuccess")]
		public decimal? totalSuccess_1{get; set;}

		[System.ComponentModel.DataAnnotations.Display(Name = "error")]
		[System.ComponentModel.DataAnnotations.MaxLength(10)]
		public string error_1{get; set;}
       
        [System.ComponentModel.DataAnnotations.Display(Name = "message")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string message_1{get; set;}
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.Display(Name = "DateConfirmed")]
		public System.DateTime? DateConfirmed_1{get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerMandateFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerMandateFK_1{get; set;}
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString =  "{0:0.00}",ApplyFormatInEditMode = true),System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.Display(Name = "ProcessingCharge")]
		public decimal? ProcessingCharge_1{get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name = "ProcessingBankAccountFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ProcessingBankAccountFK_1{get; set;}
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString =  "{0:0.00}",ApplyFormatInEditMode = true),System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.Display(Name = "AggregatorCharge")]
		public decimal? AggregatorCharge_1{get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name = "AggregatorBankAccountFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AggregatorBankAccountFK_1{get; set;}
        
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "IppFundingAccountFK")]
		public int? IppFundingAccountFK_1{get; set;}
         
        [System.ComponentModel.DataAnnotations.Display(Name = "IceCheckFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IceCheckFK_1{get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name = "IcePaymentFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IcePaymentFK_1{get; set;}
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName =  "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		public int? EntryID_2{get; set;}
        
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName =  "WsBraberexApiFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), System.ComponentModel.DataAnnotations.Display(Name = "WsBraberexApiFK")]
		public int? WsBraberexApiFK_2{get; set;}

		[System.ComponentModel.DataAnnotations.Display(Name = "ReqDirection")]
		[System.ComponentModel.DataAnnotations.MaxLength(10)]
		public string ReqDirection_2{get; set;}
       
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
		[System.ComponentModel.DataAnnotations.Display(Name = "ReqAction")]
        public string ReqAction_2{get; set;}

		[System.ComponentModel.DataAnnotations.Display(Name = "ReqId")]
		[System.ComponentModel.DataAnnotations.MaxLength(10)]
		public string ReqId_2{get; set;}
       
        [System.ComponentModel.DataAnnotations.Display(Name = "terminalId")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string terminalId_2{get; set;}

		[System.ComponentModel.DataAnnotations.Display(Name = "transactionID")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string transactionID_2{get; set;}
       
        [System.ComponentModel.DataAnnotations.Display(Name = "companyName")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string companyName_2{get; set;}

		[System.ComponentModel.DataAnnotations.Display(Name = "EncryptedPin")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string EncryptedPin_2{get; set;}
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString =  "{0:0.00}",ApplyFormatInEditMode = true),System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[GenericCompare(CompareToPropertyName =  "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
		public decimal? Amount_2{get; set;}
       
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
		[System.ComponentModel.DataAnnotations.Display(Name = "ReferenceId")]
        public string ReferenceId_2{get; set;}
       
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name = "SenderName")] 
        public string SenderName_2{get; set;}
       
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
		[System.ComponentModel.DataAnnotations.Display(Name = "EndPoint")]
        public string EndPoint_2{get; set;}
       
        [System.ComponentModel.DataAnnotations.Display(Name = "Terminalcard")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string Terminalcard_2{get; set;}
       
        [System.ComponentModel.DataAnnotations.Display(Name = "SenderFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName =  "SenderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? SenderFK_2{get; set;}
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString =  "{0:0.00}",ApplyFormatInEditMode = true),System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[GenericCompare(CompareToPropertyName =  "totalFailed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), System.ComponentModel.DataAnnotations.Display(Name = "totalFailed")]
		public decimal? totalFailed_2{get; set;}
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString =  "{0:0.00}",ApplyFormatInEditMode = true),System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[GenericCompare(CompareToPropertyName =  "totalSuccess_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), System.ComponentModel.DataAnnotations.Display(Name = "totalSuccess")]
		public decimal? totalSuccess_2{get; set;}

		[System.ComponentModel.DataAnnotations.Display(Name = "error")]
		[System.ComponentModel.DataAnnotations.MaxLength(10)]
		public string error_2{get; set;}
       
        [System.ComponentModel.DataAnnotations.Display(Name = "message")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string message_2{get; set;}
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[GenericCompare(CompareToPropertyName =  "DateConfirmed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), System.ComponentModel.DataAnnotations.Display(Name = "DateConfirmed")]
		public System.DateTime? DateConfirmed_2{get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerMandateFK")]
		[GenericCompare(CompareToPropertyName =  "CustomerMandateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerMandateFK_2{get; set;}
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString =  "{0:0.00}",ApplyFormatInEditMode = true),System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[GenericCompare(CompareToPropertyName =  "ProcessingCharge_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), System.ComponentModel.DataAnnotations.Display(Name = "ProcessingCharge")]
		public decimal? ProcessingCharge_2{get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name = "ProcessingBankAccountFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName =  "ProcessingBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ProcessingBankAccountFK_2{get; set;}
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString =  "{0:0.00}",ApplyFormatInEditMode = true),System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[GenericCompare(CompareToPropertyName =  "AggregatorCharge_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), System.ComponentModel.DataAnnotations.Display(Name = "AggregatorCharge")]
		public decimal? AggregatorCharge_2{get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name = "AggregatorBankAccountFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName =  "AggregatorBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AggregatorBankAccountFK_2{get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name = "IppFundingAccountFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName =  "IppFundingAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? IppFundingAccountFK_2{get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name = "IceCheckFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName =  "IceCheckFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? IceCheckFK_2{get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name = "IcePaymentFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName =  "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? IcePaymentFK_2{get; set;}
		#endregion
		
		#if REPEAT // built in WsBraberexPmtRequest_Search.cs
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		#endif
		/// <summary>
		/// Builds SQL simple search condition
		/// </summary>
		public string Search()
		{
		    
			return $"sp_s_WsBraberexPmtRequest @SysDataSP =" + ErpWeb.Services.MyCode.Utils.valNull(this.SysDataSP, false)  
			+ $",@SessUserEntryID ={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")}" 
			+ $",@SessSessionID ={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))}" 
			+ (this.EntryID_1.HasValue? ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true):"" )
			+ (this.EntryID_2.HasValue? ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true):"" )
			+ (this.WsBraberexApiFK_1.HasValue? ",@WsBraberexApiFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.WsBraberexApiFK_1.ToString(), true):"" )
			+ (this.WsBraberexApiFK_2.HasValue? ",@WsBraberexApiFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.WsBraberexApiFK_2.ToString(), true):"" )
			+ (this.ReqDirection_1 == null? "": ",@ReqDirection_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ReqDirection_1, false))
			+ (this.ReqAction_1 == null? "": ",@ReqAction_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ReqAction_1, false))
			+ (this.ReqId_1 == null? "": ",@ReqId_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ReqId_1, false))
			+ (this.terminalId_1 == null? "": ",@terminalId_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.terminalId_1, false))
			+ (this.transactionID_1 == null? "": ",@transactionID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.transactionID_1, false))
			+ (this.companyName_1 == null? "": ",@companyName_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.companyName_1, false))
			+ (this.EncryptedPin_1 == null? "": ",@EncryptedPin_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EncryptedPin_1, false))
			+ (this.Amount_1.HasValue? ",@Amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true):"" )
			+ (this.Amount_2.HasValue? ",@Amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true):"" )
			+ (this.ReferenceId_1 == null? "": ",@ReferenceId_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ReferenceId_1, false))
			+ (this.SenderName_1 == null? "": ",@SenderName_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.SenderName_1, false))
			+ (this.EndPoint_1 == null? "": ",@EndPoint_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EndPoint_1, false))
			+ (this.Terminalcard_1 == null? "": ",@Terminalcard_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.Terminalcard_1, false))
			+ (this.SenderFK_1.HasValue? ",@SenderFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.SenderFK_1.ToString(), true):"" )
			+ (this.SenderFK_2.HasValue? ",@SenderFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.SenderFK_2.ToString(), true):"" )
			+ (this.totalFailed_1.HasValue? ",@totalFailed_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.totalFailed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true):"" )
			+ (this.totalFailed_2.HasValue? ",@totalFailed_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.totalFailed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true):"" )
			+ (this.totalSuccess_1.HasValue? ",@totalSuccess_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.totalSuccess_1?.ToString(CultureInfo.InvariantCulture) ?? "", true):"" )
			+ (this.totalSuccess_2.HasValue? ",@totalSuccess_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.totalSuccess_2?.ToString(CultureInfo.InvariantCulture) ?? "", true):"" )
			+ (this.error_1 == null? "": ",@error_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.error_1, false))
			+ (this.message_1 == null? "": ",@message_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.message_1, false))
			+ (this.DateConfirmed_1.HasValue? ",@DateConfirmed_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.DateConfirmed_1.ToDateString()):"" )
			+ (this.DateConfirmed_2.HasValue? ",@DateConfirmed_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.DateConfirmed_2.ToDateString()):"" )
			+ (this.CustomerMandateFK_1.HasValue? ",@CustomerMandateFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerMandateFK_1.ToString(), true):"" )
			+ (this.CustomerMandateFK_2.HasValue? ",@CustomerMandateFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerMandateFK_2.ToString(), true):"" )
			+ (this.ProcessingCharge_1.HasValue? ",@ProcessingCharge_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ProcessingCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "", true):"" )
			+ (this.ProcessingCharge_2.HasValue? ",@ProcessingCharge_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.ProcessingCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "", true):"" )
			+ (this.ProcessingBankAccountFK_1.HasValue? ",@ProcessingBankAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ProcessingBankAccountFK_1.ToString(), true):"" )
			+ (this.ProcessingBankAccountFK_2.HasValue? ",@ProcessingBankAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.ProcessingBankAccountFK_2.ToString(), true):"" )
			+ (this.AggregatorCharge_1.HasValue? ",@AggregatorCharge_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.AggregatorCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "", true):"" )
			+ (this.AggregatorCharge_2.HasValue? ",@AggregatorCharge_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.AggregatorCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "", true):"" )
			+ (this.AggregatorBankAccountFK_1.HasValue? ",@AggregatorBankAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.AggregatorBankAccountFK_1.ToString(), true):"" )
			+ (this.AggregatorBankAccountFK_2.HasValue? ",@AggregatorBankAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.AggregatorBankAccountFK_2.ToString(), true):"" )
			+ (this.IppFundingAccountFK_1.HasValue? ",@IppFundingAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IppFundingAccountFK_1.ToString(), true):"" )
			+ (this.IppFundingAccountFK_2.HasValue? ",@IppFundingAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.IppFundingAccountFK_2.ToString(), true):"" )
			+ (this.IceCheckFK_1.HasValue? ",@IceCheckFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IceCheckFK_1.ToString(), true):"" )
			+ (this.IceCheckFK_2.HasValue? ",@IceCheckFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.IceCheckFK_2.ToString(), true):"" )
			+ (this.IcePaymentFK_1.HasValue? ",@IcePaymentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IcePaymentFK_1.ToString(), true):"" )
			+ (this.IcePaymentFK_2.HasValue? ",@IcePaymentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.IcePaymentFK_2.ToString(), true):"" );
		}
	}
	#pragma warning restore CS8073
	#endregion
}
