using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model: PayrollFilingAttachment_Search
	/// </summary>

	public partial class PayrollFilingAttachment_Search
    {

		#region Private Fields
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _PayrollFilingFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _PayrollFilingFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Filename_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Filename_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _FileSize_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _FileSize_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MimeType_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MimeType_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _AttachmentType_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _AttachmentType_2;

		private string _ClassName = "PayrollFilingAttachment";

		#endregion

		/// <summary>
		/// Constructor: PayrollFilingAttachment_Search
		/// </summary>
		#if REPEAT // built in PayrollFilingAttachment_Search.Criteria.cs
		public PayrollFilingAttachment_Search()
        {
        }
		#endif

        
		#region Methods

        #if REPEAT // built in PayrollFilingAttachment_Search.Criteria.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @Command='search_PayrollFilingAttachment', " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +

                (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (PayrollFilingFK_1.HasValue ? ", @PayrollFilingFK_1=" + Utils.valNull(PayrollFilingFK_1.ToString(), true) : "") +
                (PayrollFilingFK_2.HasValue ? ", @PayrollFilingFK_2=" + Utils.valNull(PayrollFilingFK_2.ToString(), true) : "") +
                (Filename_1 != null ? ", @Filename_1=" + Utils.valNull(Filename_1, false) : "") +
                (FileSize_1.HasValue ? ", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true) : "") +
                (FileSize_2.HasValue ? ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true) : "") +
                (MimeType_1 != null ? ", @MimeType_1=" + Utils.valNull(MimeType_1, false) : "") +
                (Notes_1 != null ? ", @Notes_1=" + Utils.valNull(Notes_1, false) : "") +
                (AttachmentType_1.HasValue ? ", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true) : "") +
                (AttachmentType_2.HasValue ? ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true) : "");
        }
        #endif

		#endregion
    }
}
