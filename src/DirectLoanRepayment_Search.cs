/*
 * Builds the text of a stored-procedure call that searches DirectLoanRepayment records. The caller
 * sets any of the nullable filter properties, then calls Search, which adds a named parameter only
 * for each filter that has a value. The procedure name comes from SysDataSP, which MVC model
 * binding is told to skip.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models {
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class DirectLoanRepayment_Search {
		public DirectLoanRepayment_Search() { }

		/// <summary>
		/// Default procedure name, replaceable through the SysDataSP setter; its getter is private,
		/// so only this class reads it.
		/// </summary>
		private string P = "sp_DirectLoanRepayment_X";
		public string SysDataSP { private get { return P; } set { P = value; } }

		/// <summary>
		/// Get a collection of DirectLoanRepayment matching the set search fields
		/// </summary>
		/// <returns>SQL that gets a collection</returns>
		public string Search() {
			// The session user entry ID and session ID are always sent first as context. Unset
			// filters are left out rather than sent as NULL, so with only EntryID_1 = 5 the text
			// ends with ",@EntryID_1=" plus the valNull form of "5".
			return "Exec " + SysDataSP + " @ActionName='Search',@context_entryid=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@context_sesid=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
				+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true))
				+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true))
				+ (!DirectLoanRequestFK_1.HasValue ? "" : ",@DirectLoanRequestFK_1=" + Utils.valNull(DirectLoanRequestFK_1.ToString(),true))
				+ (!DirectLoanRequestFK_2.HasValue ? "" : ",@DirectLoanRequestFK_2=" + Utils.valNull(DirectLoanRequestFK_2.ToString(),true))
				+ (!IceCheckFK_1.HasValue ? "" : ",@IceCheckFK_1=" + Utils.valNull(IceCheckFK_1.ToString(),true))
				+ (!IceCheckFK_2.HasValue ? "" : ",@IceCheckFK_2=" + Utils.valNull(IceCheckFK_2.ToString(),true))
				+ (!IsPrincipalRepayment_1.HasValue ? "" : ",@IsPrincipalRepayment_1=" + Utils.valNull(IsPrincipalRepayment_1.ToString(),true))
				+ (!IsInterestRepayment_1.HasValue ? "" : ",@IsInterestRepayment_1=" + Utils.valNull(IsInterestRepayment_1.ToString(),true))
				+ (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1,false)); 
		}
		public int? DirectLoanRequestFK_1 { get; set; }
		public int? DirectLoanRequestFK_2 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? IceCheckFK_1 { get; set; }
		public int? IceCheckFK_2 { get; set; }
		public bool? IsInterestRepayment_1 { get; set; }
		public bool? IsPrincipalRepayment_1 { get; set; }
		/// <summary>
		/// Tested against null, not empty, so an empty string is still sent as a parameter.
		/// </summary>
		public string Notes_1 { get; set; }
	}
}
