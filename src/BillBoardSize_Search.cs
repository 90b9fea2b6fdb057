/*
 * Builds the text of an exec call to RSP_Records for BillBoardSize rows, passing the session's
 * user and session IDs, then only the filter fields that are set.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	public partial class BillBoardSize_Search
	{
		private string _SysDataSP = "RSP_Records";

		public 	BillBoardSize_Search() { }

		//Search
		public string Search()
		{
			// Each filter is appended only when it has a value, so unset fields are left out of
			// the call instead of being sent as null; SizeName_1 is checked only for null, so an
			// empty string is still passed.
			return "exec " + _SysDataSP
					+ " '" + "BillBoardSize'"
					+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
					+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
					+ (SizeName_1 == null ? "" : ",@SizeName_1=" + Utils.valNull(SizeName_1, false))
					+ (!HeightInCm_1.HasValue ? "" : ",@HeightInCm_1=" + Utils.valNull(HeightInCm_1.ToString(), true))
					+ (!HeightInCm_2.HasValue ? "" : ",@HeightInCm_2=" + Utils.valNull(HeightInCm_2.ToString(), true))
					+ (!WidthInCm_1.HasValue ? "" : ",@WidthInCm_1=" + Utils.valNull(WidthInCm_1.ToString(), true))
					+ (!WidthInCm_2.HasValue ? "" : ",@WidthInCm_2=" + Utils.valNull(WidthInCm_2.ToString(), true));
		}

	}
}
