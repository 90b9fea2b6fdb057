#region "Imports"
using System;
using System.Web.UI.WebControls;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
#endregion

namespace ErpWeb.Services.Models {
	/// <summary>
	/// Excluding SysDataSP from binding stops request data from choosing the procedure name, so it
	/// keeps its initial value unless code sets it.
	/// </summary>
	[Bind(Exclude = "SysDataSP")]
	public partial class RewardPoint_Search {
		/// <summary>
		/// The getter is private, so the name is read only inside this class when building the call
		/// text.
		/// </summary>
		#if REPEAT // built in RewardPoint_Search.cs
		public string SysDataSP { private get; set; } = Strings.OTWB("NIGFeuZfY/cat7AO1BB46Bmm");
		#endif
		#region "Properties"
		/// <summary>
		/// Because the pattern allows only digits, a negative ID such as -3 fails validation.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[Display(Name = "CustomerGroupFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerGroupFK_1 { get; set; }
		[Display(Name = "BillItemFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillItemFK_1 { get; set; }
		/// <summary>
		/// The amount is shown with two decimals in edit mode too, so 12.5 appears as 12.50.
		/// </summary>
		[Display(Name = "StartAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? StartAmount_1 { get; set; }
		[Display(Name = "EndAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? EndAmount_1 { get; set; }
		[Display(Name = "PointsDue"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PointsDue_1 { get; set; }
		/// <summary>
		/// The date is shown as a two-digit day, an abbreviated month name and a four-digit year,
		/// including in the edit box.
		/// </summary>
		[Display(Name = "DateStarted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateStarted_1 { get; set; }
		[Display(Name = "DateEnded")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateEnded_1 { get; set; }

		/// <summary>
		/// Each _2 property is the upper bound of the range that starts at the matching _1
		/// property. GenericCompare rejects an upper bound below its lower bound, for example
		/// EntryID_1 = 10 with EntryID_2 = 5.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		[Display(Name = "CustomerGroupFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerGroupFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CustomerGroupFK_2 { get; set; }
		[Display(Name = "BillItemFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? BillItemFK_2 { get; set; }
		/// <summary>
		/// StartAmount has its own lower and upper bound, separate from the EndAmount pair. For
		/// example, 10.00 to 50.00 matches records whose start amount falls in that range.
		/// </summary>
		[Display(Name = "StartAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "StartAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? StartAmount_2 { get; set; }
		[Display(Name = "EndAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "EndAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? EndAmount_2 { get; set; }
		[Display(Name = "PointsDue"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PointsDue_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PointsDue_2 { get; set; }
		[Display(Name = "DateStarted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateStarted_2 { get; set; }
		[Display(Name = "DateEnded")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateEnded_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateEnded_2 { get; set; }
		#endregion

		#region "Search"
		public string Search() {
			// Only the owner and session parameters are always sent. Each filter without a value
			// is left out entirely rather than passed as null. Every later parameter starts with a
			// comma, which keeps the list well formed whichever filters are set.
			return "EXEC " + SysDataSP
				+ " @RecordOwnerFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + EntryID_1.ToString().valNull(true))
				+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + EntryID_2.ToString().valNull(true))
				+ (!CustomerGroupFK_1.HasValue ? "" : ",@CustomerGroupFK_1=" + CustomerGroupFK_1.ToString().valNull(true))
				+ (!CustomerGroupFK_2.HasValue ? "" : ",@CustomerGroupFK_2=" + CustomerGroupFK_2.ToString().valNull(true))
				+ (!BillItemFK_1.HasValue ? "" : ",@BillItemFK_1=" + BillItemFK_1.ToString().valNull(true))
				+ (!BillItemFK_2.HasValue ? "" : ",@BillItemFK_2=" + BillItemFK_2.ToString().valNull(true))
				+ (!StartAmount_1.HasValue ? "" : ",@StartAmount_1=" + StartAmount_1.ToString().valNull(true))
				+ (!StartAmount_2.HasValue ? "" : ",@StartAmount_2=" + StartAmount_2.ToString().valNull(true))
				+ (!EndAmount_1.HasValue ? "" : ",@EndAmount_1=" + EndAmount_1.ToString().valNull(true))
				+ (!EndAmount_2.HasValue ? "" : ",@EndAmount_2=" + EndAmount_2.ToString().valNull(true))
				+ (!PointsDue_1.HasValue ? "" : ",@PointsDue_1=" + PointsDue_1.ToString().valNull(true))
				+ (!PointsDue_2.HasValue ? "" : ",@PointsDue_2=" + PointsDue_2.ToString().valNull(true))
				+ (!DateStarted_1.HasValue ? "" : ",@DateStarted_1=" + DateStarted_1.ToDateString().valNull())
				+ (!DateStarted_2.HasValue ? "" : ",@DateStarted_2=" + DateStarted_2.ToDateString().valNull())
				+ (!DateEnded_1.HasValue ? "" : ",@DateEnded_1=" + DateEnded_1.ToDateString().valNull())
				+ (!DateEnded_2.HasValue ? "" : ",@DateEnded_2=" + DateEnded_2.ToDateString().valNull())
				;
	}
		#endregion

	}
}
