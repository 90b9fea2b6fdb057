/*
 * Holds the filter values of a revenue search form and turns them into one text command for a
 * stored procedure call. Filters come as pairs: the _1 property is a start or single value, and
 * the _2 property is an end value. Attributes check lengths and digits, and check that each
 * numeric end is not below its start. Search adds the session's user and session IDs, then a
 * parameter for each filter that is set.
 */
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Revenue_Search
	{






		/// <summary>
		/// Start of the EntryID range; GenericCompare on EntryID_2 requires the end to be greater
		/// than or equal to this value.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? EntryID_1 { get; set; }








		[MaxLength(150)]
		[Display(Name = "RevenueName")]
			public string RevenueName_1 { get; set; }








		[Display(Name = "AgencyCode")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? AgencyCode_1 { get; set; }








		[MaxLength(50)]
		[Display(Name = "RevenueCode")]
			public string RevenueCode_1 { get; set; }








		[Display(Name = "AltCode")]
		[MaxLength(50)]
			public string AltCode_1 { get; set; }








		[Display(Name = "AccountChartFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? AccountChartFK_1 { get; set; }














		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "EntryID")]
			public int? EntryID_2 { get; set; }








		[MaxLength(150)]
		[Display(Name = "RevenueName")]
			public string RevenueName_2 { get; set; }








		[Display(Name = "AgencyCode")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AgencyCode_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			public int? AgencyCode_2 { get; set; }








		[MaxLength(50)]
		[Display(Name = "RevenueCode")]
			public string RevenueCode_2 { get; set; }








		[Display(Name = "AltCode")]
		[MaxLength(50)]
			public string AltCode_2 { get; set; }








		[GenericCompare(CompareToPropertyName = "AccountChartFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AccountChartFK")]
			public int? AccountChartFK_2 { get; set; }


		/// <summary>
		/// The class's Bind attribute excludes this property from model binding, so a posted form
		/// cannot replace its value. The getter is private, so only Search reads it.
		/// </summary>
		public string SysDataSP { private get; set; } = global::A.OTWB.B(572437);





		public string Search()
			{
			// SysDataSP is wrapped in single quotes, and the two session parameters are always
			// present; every other parameter is added only when its property is not null. For
			// example, if only EntryID_1 = 5 is set, the text ends with ",@Search1EntryID="
			// followed by valNull("5", true). Numeric fields pass true to valNull, while text
			// fields use its one-argument form.
			return "'" + SysDataSP + "'@SessionUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
			+ (EntryID_1 != null ? ",@Search1EntryID=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
			+ (EntryID_2   != null ? ",@Search2EntryID=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
			+ (RevenueName_1 != null ? ",@Search1RevenueName=" + MyCode.Utils.valNull(RevenueName_1) : "")
			+ (AgencyCode_1 != null ? ",@Search1AgencyCode=" + MyCode.Utils.valNull(AgencyCode_1.ToString(), true) : "")
			+ (AgencyCode_2   != null ? ",@Search2AgencyCode=" + MyCode.Utils.valNull(AgencyCode_2.ToString(), true) : "")
			+ (RevenueCode_1 != null ? ",@Search1RevenueCode=" + MyCode.Utils.valNull(RevenueCode_1) : "")
			+ (AltCode_1 != null ? ",@Search1AltCode=" + MyCode.Utils.valNull(AltCode_1) : "")
			+ (AccountChartFK_1 != null ? ",@Search1AccountChartFK=" + MyCode.Utils.valNull(AccountChartFK_1.ToString(), true) : "")
			+ (AccountChartFK_2   != null ? ",@Search2AccountChartFK=" + MyCode.Utils.valNull(AccountChartFK_2.ToString(), true) : "")
			;
			}
	}
}
