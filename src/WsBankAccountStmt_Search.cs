using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsBankAccountStmt_Search
	{
		
#if REPEAT // built in WsBankAccountStmt.generated.cs
string _SysDataSP = "mbridge";
public string SysDataSP { private get { return _SysDataSP; } set{ _SysDataSP = value; } }
#endif
	[Display(Name = "EntryID")]
				 [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
					public int? EntryID_1 {get; set;}
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
				[Display(Name = "WsBankApiFK")]
						
													public int? WsBankApiFK_1 {get; set;}
		[MaxLength(50)]
					
								[Display(Name = "BatchId")]
			public string								BatchId_1	{get; set;}
		[MaxLength(50)]
					
								[Display(Name = "CustomerId")]
			public string								CustomerId_1	{get; set;}
		[MaxLength(50)]
					
								[Display(Name = "Username")]
			public string								Username_1	{get; set;}
		[MaxLength(50)]
					
								[Display(Name = "Password")]
			public string								Password_1	{get; set;}
		[MaxLength(50)]
					
								[Display(Name = "AccountNumber")]
			public string								AccountNumber_1	{get; set;}
		 [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
				[Display(Name = "StartDate")]
						
													public DateTime? StartDate_1 {get; set;}
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
				[Display(Name = "EndDate")]
						
													public DateTime? EndDate_1 {get; set;}
		[MaxLength(250)]
					
								[Display(Name = "Hash")]
			public string								Hash_1	{get; set;}
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
				[Display(Name = "RequestDate")]
						
													public DateTime? RequestDate_1 {get; set;}
		[MaxLength(10)]
					
								[Display(Name = "Responsecode")]
			public string								Responsecode_1	{get; set;}
		[MaxLength(250)]
					
								[Display(Name = "Responsedesc")]
			public string								Responsedesc_1	{get; set;}
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
				[Display(Name = "SenderFK")]
						
													public int? SenderFK_1 {get; set;}
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
				[Display(Name = "DateConfirmed")]
						
													public DateTime? DateConfirmed_1 {get; set;}
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
				[Display(Name = "CustomerMandateFK")]
						
													public int? CustomerMandateFK_1 {get; set;}
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
				[Display(Name = "IppFundingAccountFK")]
						
													public int? IppFundingAccountFK_1 {get; set;}
		[Display(Name = "EntryID")]
				 [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		 [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
							public int? EntryID_2 {get; set;}
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsBankApiFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "WsBankApiFK")]
						
													public int? WsBankApiFK_2 {get; set;}
		[Display(Name = "BatchId")]
				[MaxLength(50)]
						 public string								BatchId_2	{get; set;}
		[Display(Name = "CustomerId")]
				[MaxLength(50)]
						 public string								CustomerId_2	{get; set;}
		[Display(Name = "Username")]
				[MaxLength(50)]
						 public string								Username_2	{get; set;}
		[Display(Name = "Password")]
				[MaxLength(50)]
						 public string								Password_2	{get; set;}
		[Display(Name = "AccountNumber")]
				[MaxLength(50)]
						 public string								AccountNumber_2	{get; set;}
		[DataType(DataType.Date)]
				[Display(Name = "StartDate")]
				[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
						 public DateTime? StartDate_2 {get; set;}
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "EndDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
				[Display(Name = "EndDate")]
						 public DateTime? EndDate_2 {get; set;}
		[Display(Name = "Hash")]
				[MaxLength(250)]
						 public string								Hash_2	{get; set;}
		[DataType(DataType.Date)]
				[Display(Name = "RequestDate")]
				[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[GenericCompare(CompareToPropertyName = "RequestDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
						 public DateTime? RequestDate_2 {get; set;}
		[Display(Name = "Responsecode")]
				[MaxLength(10)]
						 public string								Responsecode_2	{get; set;}
		[Display(Name = "Responsedesc")]
				[MaxLength(250)]
						 public string								Responsedesc_2	{get; set;}
		[Display(Name = "SenderFK")]
				[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "SenderFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
						 public int? SenderFK_2 {get; set;}
		[Display(Name = "DateConfirmed")]
				[DataType(DataType.Date)]
				[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
						 public DateTime? DateConfirmed_2 {get; set;}
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "CustomerMandateFK")]
						
													public int? CustomerMandateFK_2 {get; set;}
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "IppFundingAccountFK")]
						
													public int? IppFundingAccountFK_2 {get; set;}

				public string Search()
				{
					var sWh = "exec "+ SysDataSP + ".[SelWsBankAccountStmt] " 
					+ "@UserEntryFK =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") 
					+ ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
					+ (!EntryID_1.HasValue ? "" : " ,@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true))
+ (!EntryID_2.HasValue ? "" : " ,@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true))
+ (!WsBankApiFK_1.HasValue ? "" : " ,@WsBankApiFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(WsBankApiFK_1.ToString(),true))
+ (!WsBankApiFK_2.HasValue ? "" :" ,@WsBankApiFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(WsBankApiFK_2.ToString(),true))

+ (BatchId_1 == null ? "" : " ,@BatchId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BatchId_1))

+ (CustomerId_1 == null ? "" : " ,@CustomerId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerId_1))

+ (Username_1 == null ? "" : " ,@Username_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Username_1))

+ (Password_1 == null ? "" : " ,@Password_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Password_1))

+ (AccountNumber_1 == null ? "" : " ,@AccountNumber_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1))
+ (!StartDate_1.HasValue ? "" : " ,@StartDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(StartDate_1.ToDateString()))
+ (!StartDate_2.HasValue ? "" : " ,@StartDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(StartDate_2.ToDateString()))
+ (!EndDate_1.HasValue ? "" : " ,@EndDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EndDate_1.ToDateString()))
+ (!EndDate_2.HasValue ? "" :" ,@EndDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EndDate_2.ToDateString()))

+ (Hash_1 == null ? "" : " ,@Hash_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Hash_1))
+ (!RequestDate_1.HasValue ? "" : " ,@RequestDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(RequestDate_1.ToDateString()))
+ (!RequestDate_2.HasValue ? "" :" ,@RequestDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(RequestDate_2.ToDateString()))

+ (Responsecode_1 == null ? "" : " ,@Responsecode_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Responsecode_1))

+ (Responsedesc_1 == null ? "" : " ,@Responsedesc_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Responsedesc_1))
+ (!SenderFK_1.HasValue ? "" : " ,@SenderFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(),true))
+ (!SenderFK_2.HasValue ? "" :" ,@SenderFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(),true))
+ (!DateConfirmed_1.HasValue ? "" : " ,@DateConfirmed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DateConfirmed_1.ToDateString()))
+ (!DateConfirmed_2.HasValue ? "" :" ,@DateConfirmed_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DateConfirmed_2.ToDateString()))
+ (!CustomerMandateFK_1.HasValue ? "" : " ,@CustomerMandateFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(),true))
+ (!CustomerMandateFK_2.HasValue ? "" :" ,@CustomerMandateFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(),true))
+ (!IppFundingAccountFK_1.HasValue ? "" : " ,@IppFundingAccountFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(),true))
+ (!IppFundingAccountFK_2.HasValue ? "" :" ,@IppFundingAccountFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(),true))
;
								return sWh;
 				}

	}
}
