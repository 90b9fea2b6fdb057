using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Search criteria for tracked bills. Each field comes as a pair: the _1 property is the start
	/// of the range and the _2 property is the end.
	/// </summary>
	public partial class BillTracker_Search
	{

		#region Query Properties
        /// <summary>
        /// The pattern accepts digits only, so negative IDs are rejected.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillAccountFK")]
		public int? BillAccountFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillPeriodFK")]
		public int? BillPeriodFK_1 { get; set; }

		[DataType(DataType.Currency)]
        [Display(Name = "AmountDue")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? AmountDue_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateDue")]
		public DateTime? DateDue_1 { get; set; }

		[Display(Name = "Balance")]
		[DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Balance_1 { get; set; }


        /// <summary>
        /// Each _2 property is checked against its _1 partner, so the end of a range must be at
        /// least its start.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "BillAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillAccountFK")]
        public int? BillAccountFK_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "BillPeriodFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillPeriodFK")]
        public int? BillPeriodFK_2 { get; set; }


		[DataType(DataType.Currency)]
        [Display(Name = "AmountDue")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AmountDue_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? AmountDue_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "DateDue_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateDue")]
		public DateTime? DateDue_2 { get; set; }


		[Display(Name = "Balance")]
		[DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Balance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? Balance_2 { get; set; }
		#endregion


		/// <summary>
		/// The getter is private, so callers can choose which stored procedure to run but cannot
		/// read the name back. The default is BillTracker_Get.
		/// </summary>
		#if REPEAT // built in BillTrackerModels.cs
		public String SysDataSP { private get; set; } = "BillTracker_Get";
		#endif
		public string Search()
		{
			// Any "]" in the procedure name is doubled so the name stays one bracketed identifier.
			// For example, a]b becomes [a]]b]. The user and session values are always sent. Each
			// criterion is appended only when it has a value, so null fields are left out of the
			// call. Every argument is passed by name, so the order of the optional ones does not
			// matter. Dates go through ToDateString, unlike the other fields.
			string query =  
					"EXEC [" + (SysDataSP ?? "").Replace("]", "]]") + "]" + 
					" @UserEntryID=" + Utils.valNull(Utils.GetSessionValue(Sessions.UserEntryID)) +
					" ,@SessionID=" + Utils.valNull(Utils.GetSessionValue(Sessions.SessionID)) + 
					(EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
					(EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
					(BillAccountFK_1 == null ? "" : ",@BillAccountFK_1=" + Utils.valNull(BillAccountFK_1.ToString(), true)) +
					(BillAccountFK_2 == null ? "" : ",@BillAccountFK_2=" + Utils.valNull(BillAccountFK_2.ToString(), true)) +
					(BillPeriodFK_1 == null ? "" : ",@BillPeriodFK_1=" + Utils.valNull(BillPeriodFK_1.ToString(), true)) +
					(BillPeriodFK_2 == null ? "" : ",@BillPeriodFK_2=" + Utils.valNull(BillPeriodFK_2.ToString(), true)) +
					(AmountDue_1 == null ? "" : ",@AmountDue_1=" + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					(AmountDue_2 == null ? "" : ",@AmountDue_2=" + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					(DateDue_1 == null ? "" : ",@DateDue_1=" + Utils.valNull(Utils.ToDateString(DateDue_1))) +
					(DateDue_2 == null ? "" : ",@DateDue_2=" + Utils.valNull(Utils.ToDateString(DateDue_2))) +
					(Balance_1 == null ? "" : ",@Balance_1=" + Utils.valNull(Balance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					(Balance_2 == null ? "" : ",@Balance_2=" + Utils.valNull(Balance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				"";
			return query;

		}

	}
}
