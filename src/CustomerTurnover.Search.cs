using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Range search form: each _1 field is the start of a range and the matching _2 field its end.
	/// </summary>
	public partial class CustomerTurnover_Search
	{
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CustomerFK")]
		public int? CustomerFK_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "pYear")]
		public short? pYear_1 { get; set; }

		/// <summary>
		/// No digits-only pattern here, since the amount may carry decimals.
		/// </summary>
		[Display(Name = "AnnualTurnOver")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		[DataType(DataType.Currency)]
		public decimal? AnnualTurnOver_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ActivityFK")]
		public int? ActivityFK_1 { get; set; }

		[MaxLength(500)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }

		/// <summary>
		/// End must be greater than or equal to start. The same rule is repeated on each numeric _2
		/// field below.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "CustomerFK")]
		public int? CustomerFK_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "pYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "pYear")]
		public short? pYear_2 { get; set; }

		[Display(Name = "AnnualTurnOver")]
		[GenericCompare(CompareToPropertyName = "AnnualTurnOver_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		[DataType(DataType.Currency)]
		public decimal? AnnualTurnOver_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ActivityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "ActivityFK")]
		public int? ActivityFK_2 { get; set; }

		/// <summary>
		/// Text has no ordering rule, so Notes_2 carries only the length limit.
		/// </summary>
		[MaxLength(500)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }

		/// <summary>
		/// Per instance, unlike the static one on CustomerTurnover, so changing it affects only
		/// this search.
		/// </summary>
		#if REPEAT // built in CustomerTurnover.cs
		public string SysDataSP { private get; set; } = "dbo.CustomerTurnover_X";
		#endif

		/// <summary>
		/// Only non-null criteria are appended, so an empty form sends just the procedure and
		/// session values. Number text follows the current culture. Notes_1 passes false to valNull
		/// where the numbers pass true. Example: pYear_1 = 2020 alone adds one "&amp;pYear_1="
		/// pair.
		/// </summary>
		#if REPEAT // built in CustomerTurnover.cs
		public string Search()
		{
		return "?SysDataSP=" + SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + (EntryID_1 != null ? "&EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2 != null ? "&EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + (CustomerFK_1 != null ? "&CustomerFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true) : "") + (CustomerFK_2 != null ? "&CustomerFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true) : "") + (pYear_1 != null ? "&pYear_1=" + ErpWeb.Services.MyCode.Utils.valNull(pYear_1.ToString(), true) : "") + (pYear_2 != null ? "&pYear_2=" + ErpWeb.Services.MyCode.Utils.valNull(pYear_2.ToString(), true) : "") + (AnnualTurnOver_1 != null ? "&AnnualTurnOver_1=" + ErpWeb.Services.MyCode.Utils.valNull(AnnualTurnOver_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (AnnualTurnOver_2 != null ? "&AnnualTurnOver_2=" + ErpWeb.Services.MyCode.Utils.valNull(AnnualTurnOver_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (ActivityFK_1 != null ? "&ActivityFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ActivityFK_1.ToString(), true) : "") + (ActivityFK_2 != null ? "&ActivityFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ActivityFK_2.ToString(), true) : "") + (Notes_1 != null ? "&Notes_1=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) : "");
		}
		#endif
	}

}
