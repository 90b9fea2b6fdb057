using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	 [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	 public partial class LucRate_Search 
    {
		 #if REPEAT // built in LucRate.cs
		 string _SysDataSP = "SP_LUCRATE";
		 #endif

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
 [Display(Name = "EntryID")]
 public int? EntryID_1 { get; set; }
		[Display(Name = "AddressStreetFk")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
 public int? AddressStreetFk_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
 [Display(Name = "PropertyUsageFK")]
 public int? PropertyUsageFK_1 { get; set; }
		[DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
 [Display(Name = "RatePerSquareMeter")]
 public decimal? RatePerSquareMeter_1 { get; set; }
		[Display(Name = "StartDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
 [DataType(DataType.Date)]
 public DateTime? StartDate_1 { get; set; }
		[Display(Name = "EndDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
 [DataType(DataType.Date)]
 public DateTime? EndDate_1 { get; set; }
		[Display(Name = "FrequencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
 public int? FrequencyFK_1 { get; set; }
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
 [Display(Name = "EntryID")]
 [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
 public int? EntryID_2 { get; set; }
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressStreetFk_1", ErrorMessage = "End value must be greater than or equal to start value")]
 [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
 [Display(Name = "AddressStreetFk")]
 public int? AddressStreetFk_2 { get; set; }
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PropertyUsageFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
 [Display(Name = "PropertyUsageFK")]
 [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
 public int? PropertyUsageFK_2 { get; set; }
		[Display(Name = "RatePerSquareMeter")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "RatePerSquareMeter_1", ErrorMessage = "End value must be greater than or equal to start value")]
 [DataType(DataType.Currency)]
 [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
 public decimal? RatePerSquareMeter_2 { get; set; }
		[DataType(DataType.Date)]
 [Display(Name = "StartDate")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
 [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
 public DateTime? StartDate_2 { get; set; }
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
 [Display(Name = "EndDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
 [DataType(DataType.Date)]
 public DateTime? EndDate_2 { get; set; }
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
 [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
 [Display(Name = "FrequencyFK")]
 public int? FrequencyFK_2 { get; set; }

public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

		#if REPEAT // built in LucRate.cs
		public string Search()
        {
            string sQL =
                     " EXEC " + SysDataSP +
                     " @UserEntryID = " +Utils.GetSessionValue(Sessions.UserEntryID) +
                     " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
 + (EntryID_1 != null ? " ,@EntryID_1 = "+Utils.valNull(EntryID_1.ToString(), true) : "") //[EntryID] 
		 + (EntryID_2 != null ? " ,@EntryID_2 = "+Utils.valNull(EntryID_2.ToString(), true) : "") //[EntryID] 
		 + (AddressStreetFk_1 != null ? " ,@AddressStreetFk_1 = "+Utils.valNull(AddressStreetFk_1.ToString(), true) : "") //[AddressStreetFk] 
		 + (AddressStreetFk_2 != null ? " ,@AddressStreetFk_2 = "+Utils.valNull(AddressStreetFk_2.ToString(), true) : "") //[AddressStreetFk] 
		 + (PropertyUsageFK_1 != null ? " ,@PropertyUsageFK_1 = "+Utils.valNull(PropertyUsageFK_1.ToString(), true) : "") //[PropertyUsageFK] 
		 + (PropertyUsageFK_2 != null ? " ,@PropertyUsageFK_2 = "+Utils.valNull(PropertyUsageFK_2.ToString(), true) : "") //[PropertyUsageFK] 
		 + (RatePerSquareMeter_1 != null ? " ,@RatePerSquareMeter_1 = "+Utils.valNull(RatePerSquareMeter_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") //[RatePerSquareMeter] 
		 + (RatePerSquareMeter_2 != null ? " ,@RatePerSquareMeter_2 = "+Utils.valNull(RatePerSquareMeter_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") //[RatePerSquareMeter] 
		 + (StartDate_1 != null ? " ,@StartDate_1 = "+Utils.valNull(Utils.ToDateString( StartDate_1)) : "") //[StartDate] 
		 + (StartDate_2 != null ? " ,@StartDate_2 = "+Utils.valNull(Utils.ToDateString( StartDate_2)) : "") //[StartDate] 
		 + (EndDate_1 != null ? " ,@EndDate_1 = "+Utils.valNull(Utils.ToDateString( EndDate_1)) : "") //[EndDate] 
		 + (EndDate_2 != null ? " ,@EndDate_2 = "+Utils.valNull(Utils.ToDateString( EndDate_2)) : "") //[EndDate] 
		 + (FrequencyFK_1 != null ? " ,@FrequencyFK_1 = "+Utils.valNull(FrequencyFK_1.ToString(), true) : "") //[FrequencyFK] 
		 + (FrequencyFK_2 != null ? " ,@FrequencyFK_2 = "+Utils.valNull(FrequencyFK_2.ToString(), true) : "") //[FrequencyFK] 
 
                ;

            return sQL;
        } 
		#endif
    }
}
