/*
 * Collects range bounds for a support knowledge-base search and turns them into an exec string for
 * a stored procedure. Search adds a parameter only for bounds that have a value, after the session
 * user and session id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace  ErpWeb.Services.Models
{
	/// <summary>
	/// Keeps model binding from setting the procedure name from posted form or query values.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class SupportKb_Search
	{
		
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		
		[Display(Name = "ErrorMessage")]
		[MaxLength(800)]
		public string ErrorMessage_1 { get; set; }
		
		[Display(Name = "ErrorMessageDetail")]
		[MaxLength(2000)]
		public string ErrorMessageDetail_1 { get; set; }
		
		[Display(Name = "Resolution")]
		public string Resolution_1 { get; set; }
		
		/// <summary>
		/// Validated as the upper bound: it must be greater than or equal to EntryID_1.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1"
		, ErrorMessage="End value must be greater than or equal to start value"
		, OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		
		[Display(Name = "ErrorMessage")]
		[MaxLength(800)]
		public string ErrorMessage_2 { get; set; }
		
		[Display(Name = "ErrorMessageDetail")]
		[MaxLength(2000)]
		public string ErrorMessageDetail_2 { get; set; }
		
		[Display(Name = "Resolution")]
		public string Resolution_2 { get; set; }
		
		/// <summary>
		/// Per instance, unlike the static field in SupportKb, so changing it affects only this
		/// search object.
		/// </summary>
		private string sysDataSP = "up_BizSupportKb";

		public string SysDataSP {
			private get {
				return sysDataSP;
			}
			set {
				sysDataSP = value;
			}
		}

		public string Search() {
			string SQL;
			SQL = @"exec [" + (SysDataSP ?? "").Replace("]", "]]") + "] " +
			 @"  @UserNo = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
			 @", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
			 ((EntryID_1.HasValue) ? @", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) + "" : "") +
			 ((!EntryID_2.HasValue ) ? "" : @", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) + "") +
			 ((ErrorMessage_1 == null ) ? "" : @", @ErrorMessage_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErrorMessage_1,false));
			return SQL;
		}
	}
}
