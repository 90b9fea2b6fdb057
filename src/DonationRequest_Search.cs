using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class DonationRequest_Search
	{
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { set; get; }
		[Display(Name = "RequestedBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? RequestedBy_1 { set; get; }
		[Display(Name = "DonationPurposeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DonationPurposeFK_1 { set; get; }
		[Display(Name = "TargetAmount")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? TargetAmount_1 { set; get; }
		[Display(Name = "MinAmountPerDonor")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? MinAmountPerDonor_1 { set; get; }
		[Display(Name = "MaxAmountPerDonor")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? MaxAmountPerDonor_1 { set; get; }
		[Display(Name = "DonationFrequency")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DonationFrequency_1 { set; get; }
		[Display(Name = "CanExceedTarget")]
		public bool? CanExceedTarget_1 { set; get; }
		[Display(Name = "StartDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? StartDate_1 { set; get; }
		[Display(Name = "StopDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? StopDate_1 { set; get; }
		[Display(Name = "TargetGroupFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TargetGroupFK_1 { set; get; }
		[Display(Name = "TrackExpenditure")]
		public bool? TrackExpenditure_1 { set; get; }
		[Display(Name = "CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1 { set; get; }
		
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? EntryID_2 { set; get; }
		
		[Display(Name = "RequestedBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="RequestedBy_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? RequestedBy_2 { set; get; }
		
		[Display(Name = "DonationPurposeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="DonationPurposeFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? DonationPurposeFK_2 { set; get; }
		
		[Display(Name = "TargetAmount")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName="TargetAmount_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public decimal? TargetAmount_2 { set; get; }
			
		[Display(Name = "MinAmountPerDonor")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName="MinAmountPerDonor_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public decimal? MinAmountPerDonor_2 { set; get; }
			
		[Display(Name = "MaxAmountPerDonor")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName="MaxAmountPerDonor_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public decimal? MaxAmountPerDonor_2 { set; get; }
			
		[Display(Name = "DonationFrequency")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="DonationFrequency_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? DonationFrequency_2 { set; get; }
		
		[Display(Name = "CanExceedTarget")]
		public bool? CanExceedTarget_2 { set; get; }
		
		[Display(Name = "StartDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName="StartDate_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public DateTime? StartDate_2 { set; get; }
			
		[Display(Name = "StopDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName="StopDate_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public DateTime? StopDate_2 { set; get; }
			
		[Display(Name = "TargetGroupFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="TargetGroupFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? TargetGroupFK_2 { set; get; }
		
		[Display(Name = "TrackExpenditure")]
		public bool? TrackExpenditure_2 { set; get; }
		
		[Display(Name = "CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="CurrencyFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? CurrencyFK_2 { set; get; }
		
		private string _SysDataSP = "GetData_DonationRequest_PagingSort_Search";
		public string SysDataSP
		{
			set { _SysDataSP = value; }
			private get { return _SysDataSP; }
		}
        
		#if REPEAT // built in DonationRequest.cs
		public string Search()
		{
		    return SysDataSP + " @First=-1, @Last=-1"
				+ ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ",@PageID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) 
				+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) 
				+ (!RequestedBy_1.HasValue ? "" : ",@FK_IND_ErpWeb_DonationRequest_Users_1=" + MyCode.Utils.valNull(RequestedBy_1.ToString(), true)) 
				+ (!RequestedBy_2.HasValue ? "" : ",@FK_IND_ErpWeb_DonationRequest_Users_2=" + MyCode.Utils.valNull(RequestedBy_2.ToString(), true)) 
				+ (!DonationPurposeFK_1.HasValue ? "" : ",@DonationPurposeFK_1=" + MyCode.Utils.valNull(DonationPurposeFK_1.ToString(), true)) 
				+ (!DonationPurposeFK_2.HasValue ? "" : ",@DonationPurposeFK_2=" + MyCode.Utils.valNull(DonationPurposeFK_2.ToString(), true)) 
				+ (!TargetAmount_1.HasValue ? "" : ",@TargetAmount_1=" + MyCode.Utils.valNull(TargetAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ (!TargetAmount_2.HasValue ? "" : ",@TargetAmount_2=" + MyCode.Utils.valNull(TargetAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ (!MinAmountPerDonor_1.HasValue ? "" : ",@MinAmountPerDonor_1=" + MyCode.Utils.valNull(MinAmountPerDonor_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ (!MinAmountPerDonor_2.HasValue ? "" : ",@MinAmountPerDonor_2=" + MyCode.Utils.valNull(MinAmountPerDonor_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ (!MaxAmountPerDonor_1.HasValue ? "" : ",@MaxAmountPerDonor_1=" + MyCode.Utils.valNull(MaxAmountPerDonor_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ (!MaxAmountPerDonor_2.HasValue ? "" : ",@MaxAmountPerDonor_2=" + MyCode.Utils.valNull(MaxAmountPerDonor_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ (!DonationFrequency_1.HasValue ? "" : ",@DonationFrequency_1=" + MyCode.Utils.valNull(DonationFrequency_1.ToString(), true)) 
				+ (!DonationFrequency_2.HasValue ? "" : ",@DonationFrequency_2=" + MyCode.Utils.valNull(DonationFrequency_2.ToString(), true)) 
				+ (!CanExceedTarget_1.HasValue ? "" : ",@CanExceedTarget_1=" + MyCode.Utils.valNull(CanExceedTarget_1.ToString(), true)) 
				+ (!StartDate_1.HasValue ? "" : ",@StartDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_1))) 
				+ (!StartDate_2.HasValue ? "" : ",@StartDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_2))) 
				+ (!StopDate_1.HasValue ? "" : ",@StopDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StopDate_1))) 
				+ (!StopDate_2.HasValue ? "" : ",@StopDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StopDate_2))) 
				+ (!TargetGroupFK_1.HasValue ? "" : ",@TargetGroupFK_1=" + MyCode.Utils.valNull(TargetGroupFK_1.ToString(), true)) 
				+ (!TargetGroupFK_2.HasValue ? "" : ",@TargetGroupFK_2=" + MyCode.Utils.valNull(TargetGroupFK_2.ToString(), true)) 
				+ (!TrackExpenditure_1.HasValue ? "" : ",@TrackExpenditure_1=" + MyCode.Utils.valNull(TrackExpenditure_1.ToString(), true)) 
				+ (!CurrencyFK_1.HasValue ? "" : ",@CurrencyFK_1=" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) 
				+ (!CurrencyFK_2.HasValue ? "" : ",@CurrencyFK_2=" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) 
				;
        }
		#endif
		
	}
}
