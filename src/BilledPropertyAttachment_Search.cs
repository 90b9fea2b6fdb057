/*
 * Holds optional filter values for attachments and turns them into a 'Search' EXEC command string.
 * Search reads the criteria through properties and sends them positionally after the user and
 * session ids, so inserting or moving a criterion shifts every later argument.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
namespace ErpWeb.Services.Models
{
	public partial class BilledPropertyAttachment_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BilledPropertyFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Filename_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MimeType_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AttachmentType_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CreatedOn_DateFrom;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _UpdatedOn_DateFrom;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _UpdatedOn_DateTo;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AttachmentType_2;
		string __name = "BilledPropertyAttachment"; // for debugging
		public BilledPropertyAttachment_Search() { }
		/// <summary>
		/// After the session id the order is: the EntryID pair, the BilledPropertyFK pair,
		/// Filename, the FileSize pair, MimeType, Notes and the AttachmentType pair. Numeric values
		/// go through valNull with true and text with false, and an unset number becomes null
		/// before that call, so FileSize_1 = 2048 is sent from the string '2048'.
		/// </summary>
		public string Search()
		{
			return "EXEC " + SysDataSP + " 'Search','BilledPropertyAttachment',"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," // EntryID of user (used by the database security filter @SecFilter).
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) // The session id (used for table logging).
				+ "," + Utils.valNull(EntryID_1?.ToString(), true)
				+ "," + Utils.valNull(EntryID_2?.ToString(), true)
				+ "," + Utils.valNull(BilledPropertyFK_1?.ToString(), true)
				+ "," + Utils.valNull(BilledPropertyFK_2?.ToString(), true)
				+ "," + Utils.valNull(Filename_1, false)
				+ "," + Utils.valNull(FileSize_1?.ToString(), true)
				+ "," + Utils.valNull(FileSize_2?.ToString(), true)
				+ "," + Utils.valNull(MimeType_1, false)
				+ "," + Utils.valNull(Notes_1, false)
				+ "," + Utils.valNull(AttachmentType_1?.ToString(), true)
				+ "," + Utils.valNull(AttachmentType_2?.ToString(), true);
		}
	}
}
