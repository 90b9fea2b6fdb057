using System.Globalization;
using System;
using System.Web.UI;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	public partial class JobAirfare_Search
	{
		public JobAirfare_Search ()
		{
		}


        [Display(Name="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name="JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1 { get; set; }

        [Display(Name="NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }

        [Display(Name="AirlineFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AirlineFK_1 { get; set; }

        [Display(Name="StartLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StartLocationFK_1 { get; set; }

        [Display(Name="EndLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EndLocationFK_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name="Amount")]
        public decimal? Amount_1 { get; set; }

        [Display(Name="CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        [Display(Name="TransDate")]
        public DateTime? TransDate_1 { get; set; }

        [MaxLength(50)]
        [Display(Name="Reference")]
        public string Reference_1 { get; set; }

        [MaxLength(800)]
        [Display(Name="Notes")]
        public string Notes_1 { get; set; }

        [Display(Name="CostAllocation")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_1 { get; set; }

        [Display(Name="ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1 { get; set; }

        [Display(Name="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name="JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? JobFK_2 { get; set; }

        [Display(Name="NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NoncorporateFK_2 { get; set; }

        [Display(Name="AirlineFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AirlineFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AirlineFK_2 { get; set; }

        [Display(Name="StartLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StartLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? StartLocationFK_2 { get; set; }

        [Display(Name="EndLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EndLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EndLocationFK_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name="Amount")]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }

        [Display(Name="CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        [Display(Name="TransDate")]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get; set; }

        [MaxLength(50)]
        [Display(Name="Reference")]
        public string Reference_2 { get; set; }

        [MaxLength(800)]
        [Display(Name="Notes")]
        public string Notes_2 { get; set; }

        [Display(Name="CostAllocation")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CostAllocation_2 { get; set; }

        [Display(Name="ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ItemCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ItemCount_2 { get; set; }


		#if REPEAT // built in JobAirfare_Search.cs
		public string SysDataSP{ private get; set;} = Globals.GetStoredProcedureName ("JobAirfare");
		#endif

		public string Search ()
		{
			string sp = SysDataSP + " " + Utils.GetSessionValue (Sessions.UserEntryID) + ", " + Utils.GetSessionValue (Sessions.SessionID);

				sp +=  EntryID_1.HasValue ? (", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true)) : "";
				sp +=  EntryID_2.HasValue ? (", @EntryID_To=" + Utils.valNull(EntryID_2.ToString(), true)) : "";
				sp +=  JobFK_1.HasValue ? (", @JobFK=" + Utils.valNull(JobFK_1.ToString(), true)) : "";
				sp +=  JobFK_2.HasValue ? (", @JobFK_To=" + Utils.valNull(JobFK_2.ToString(), true)) : "";
				sp +=  NoncorporateFK_1.HasValue ? (", @NoncorporateFK=" + Utils.valNull(NoncorporateFK_1.ToString(), true)) : "";
				sp +=  NoncorporateFK_2.HasValue ? (", @NoncorporateFK_To=" + Utils.valNull(NoncorporateFK_2.ToString(), true)) : "";
				sp +=  AirlineFK_1.HasValue ? (", @AirlineFK=" + Utils.valNull(AirlineFK_1.ToString(), true)) : "";
				sp +=  AirlineFK_2.HasValue ? (", @AirlineFK_To=" + Utils.valNull(AirlineFK_2.ToString(), true)) : "";
				sp +=  StartLocationFK_1.HasValue ? (", @StartLocationFK=" + Utils.valNull(StartLocationFK_1.ToString(), true)) : "";
				sp +=  StartLocationFK_2.HasValue ? (", @StartLocationFK_To=" + Utils.valNull(StartLocationFK_2.ToString(), true)) : "";
				sp +=  EndLocationFK_1.HasValue ? (", @EndLocationFK=" + Utils.valNull(EndLocationFK_1.ToString(), true)) : "";
				sp +=  EndLocationFK_2.HasValue ? (", @EndLocationFK_To=" + Utils.valNull(EndLocationFK_2.ToString(), true)) : "";
				sp +=  Amount_1.HasValue ? (", @Amount=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "";
				sp +=  Amount_2.HasValue ? (", @Amount_To=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "";
				sp +=  CurrencyFK_1.HasValue ? (", @CurrencyFK=" + Utils.valNull(CurrencyFK_1.ToString(), true)) : "";
				sp +=  CurrencyFK_2.HasValue ? (", @CurrencyFK_To=" + Utils.valNull(CurrencyFK_2.ToString(), true)) : "";
				sp +=  TransDate_1.HasValue ? (", @TransDate=" + Utils.valNull(Utils.ToDateString(TransDate_1))) : "";
				sp +=  TransDate_2.HasValue ? (", @TransDate_To=" + Utils.valNull(Utils.ToDateString(TransDate_2))) : "";
				sp +=  Reference_1 != null ? (", @Reference=" + Utils.valNull(Reference_1, false)) : "";
				sp +=  Notes_1 != null ? (", @Notes=" + Utils.valNull(Notes_1, false)) : "";
				sp +=  CostAllocation_1.HasValue ? (", @CostAllocation=" + Utils.valNull(CostAllocation_1.ToString(), true)) : "";
				sp +=  CostAllocation_2.HasValue ? (", @CostAllocation_To=" + Utils.valNull(CostAllocation_2.ToString(), true)) : "";
				sp +=  ItemCount_1.HasValue ? (", @ItemCount=" + Utils.valNull(ItemCount_1.ToString(), true)) : "";
				sp +=  ItemCount_2.HasValue ? (", @ItemCount_To=" + Utils.valNull(ItemCount_2.ToString(), true)) : "";

			return sp;
		}

	}
}
