/*
 * Holds search criteria and turns them into EXEC text for the 'Search' action of the stored
 * procedure named by SysDataSP. The Bind attribute keeps MVC model binding from filling SysDataSP,
 * so the caller must set it before Search is called.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BilledPropertyAttachmentType_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BilledPropertyAttachmentTypeName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsRequired_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CreatedOn_DateFrom;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsDeleted_1;
		string __name = "BilledPropertyAttachmentType"; // for debugging
		public BilledPropertyAttachmentType_Search() { }
		public string Search()
		{
			return "EXEC " + SysDataSP + " 'Search','BilledPropertyAttachmentType',"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," // EntryID of user (used by the database security filter @SecFilter).
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) // The session id (used for table logging).
				+ "," + Utils.valNull(EntryID_1?.ToString(), true)
				+ "," + Utils.valNull(EntryID_2?.ToString(), true)
				+ "," + Utils.valNull(BilledPropertyAttachmentTypeName_1, false)
				+ "," + Utils.valNull(IsRequired_1?.ToString(), true);
		}
		public string BilledPropertyAttachmentTypeName_1 { get { return _BilledPropertyAttachmentTypeName_1; } set { _BilledPropertyAttachmentTypeName_1 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get; set; }
		public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
		/// <summary>
		/// Instance property here, unlike the static one on BilledPropertyAttachmentType, so each
		/// search object carries its own procedure name.
		/// </summary>
		public string SysDataSP { get; set; }
	}
}
