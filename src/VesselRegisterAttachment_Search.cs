/*
 * Puts together the text of a stored-procedure call that searches vessel attachment rows, which
 * the caller then runs. The procedure comes from SysDataSP, and every call starts with the
 * session's user and session values. Each non-null filter property adds one named argument in a
 * fixed order. Properties left null are not sent.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using Microsoft.CSharp;
using System.Net.Http;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VesselRegisterAttachment_Search
    {
				/// <summary>
				/// Each column has a _1 and a _2 slot. Only the slots that Search reads can reach
				/// the procedure.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private int? _EntryID_1;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private int? _VesselRegisterFK_1;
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
				private int? _EntryID_2;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private int? _VesselRegisterFK_2;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _Filename_2;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private int? _FileSize_2;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _MimeType_2;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _Notes_2;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private int? _AttachmentType_2;
				/// <summary>
				/// Procedure used unless code sets SysDataSP.
				/// </summary>
				private string _SysDataSP = "spVesselRegisterAttachmentSearch";
				public VesselRegisterAttachment_Search()
				{
				}
				/// <summary>
				/// MVC binding never fills this property because of the Bind exclusion on the
				/// class. Its private getter means outside code can only write it.
				/// </summary>
				public string SysDataSP
				{
				    private get
				    {
				        return _SysDataSP;
				    }
				    set
				    {
				        _SysDataSP = value;
				    }
				}

    
			    public string Search()
			    {
			        // Numbers go to valNull as their ToString text with true. Strings go in
			        // unchanged with false and an N before them, so a quoted result reads as a
			        // Unicode literal in SQL Server. For example, with VesselRegisterFK_1 = 3 and
			        // Filename_1 = "a.pdf", the call gets ", @VesselRegisterFK_1=" then
			        // valNull("3", true), and then ", @Filename_1=N" then valNull("a.pdf", false).
			        return
			            "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
							+ (this.EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
				            + (this.EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
				            + (this.VesselRegisterFK_1 == null ? "" : ", @VesselRegisterFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.VesselRegisterFK_1.ToString(), true))
				            + (this.VesselRegisterFK_2 == null ? "" : ", @VesselRegisterFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.VesselRegisterFK_2.ToString(), true))
				            + (this.Filename_1 == null ? "" : ", @Filename_1=N" + ErpWeb.Services.MyCode.Utils.valNull(this.Filename_1, false))
				            + (this.FileSize_1 == null ? "" : ", @FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.FileSize_1.ToString(), true))
				            + (this.FileSize_2 == null ? "" : ", @FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.FileSize_2.ToString(), true))
				            + (this.MimeType_1 == null ? "" : ", @MimeType_1=N" + ErpWeb.Services.MyCode.Utils.valNull(this.MimeType_1, false))
				            + (this.Notes_1 == null ? "" : ", @Notes_1=N" + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false))
				            + (this.AttachmentType_1 == null ? "" : ", @AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.AttachmentType_1.ToString(), true))
				            + (this.AttachmentType_2 == null ? "" : ", @AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.AttachmentType_2.ToString(), true))
			                ;
			    }
    }
}
