/*
 * Holds optional benefit-type filters and turns them into an exec command text for the stored
 * procedure named in SysDataSP, adding the current user and session IDs read from session state.
 */
using System.Data.SqlClient;
using System.Web;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BenefitType_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BenefitTypeName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BenefitTypeName_2;
		private string _SearchText="tbBenefitType";

		public BenefitType_Search() { }
		
		public string Search() {
			return "exec " + SysDataSP + " 'BenefitType_SEARCH',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) 
		 	+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true) + "")
			+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true) + "")
			+ (BenefitTypeName_1 is null? "" : ",@BenefitTypeName_1=" + Utils.valNull(BenefitTypeName_1, false) + "");
		}
		public string BenefitTypeName_1 { get { return _BenefitTypeName_1; } set { _BenefitTypeName_1 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		/// <summary>
		/// The class's Bind attribute excludes this from MVC model binding, so it is set by code
		/// rather than request data; Search puts it straight after exec.
		/// </summary>
		public string SysDataSP { get; set; }
	}
}
