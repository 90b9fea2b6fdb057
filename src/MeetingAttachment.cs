using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
		#if REPEAT // built in MeetingAttachment.Mapped.cs
		[Table("tbMeetingAttachment", Schema = "dbo")]
		#endif
		public partial class MeetingAttachment
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int _EntryID;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int _MeetingFK;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _Filename;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _FileSize;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _MimeType;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _Notes;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _AttachmentType;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _CreatedBy;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private DateTime? _CreatedOn;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _UpdatedBy;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private DateTime? _UpdatedOn;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private bool _IsDeleted;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private long _SysRowVersion;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _SysRef;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _Data;

			private Meeting _MyMeetingMeetingFK;
			private MeetingAttachmentType _MyMeetingAttachmentTypeAttachmentType;

			#if REPEAT // built in MeetingAttachment.Mapped.cs
			public string _ModelName { get { return "MeetingAttachment"; } }
			public string _TableName { get { return "tbMeetingAttachment"; } }
			public string _SelectSQL { get { return "SELECT * FROM tbMeetingAttachment WITH (NOLOCK)"; } }
			#endif

			#if REPEAT // built in MeetingAttachment.Mapped.cs
			public override string ToString()
			{
				return this.ToStringUrlParameters(false).Replace("Model=MeetingAttachment&", "MeetingAttachment =new MeetingAttachment{ ").Replace("&", ",").Replace("&", "");
			}
			#endif

			#if REPEAT // built in MeetingAttachment.Mapped.cs
			public string ToStringJson(bool withParents = true)
			{
				return this.ToStringUrlParameters(withParents).Replace("Model=MeetingAttachment&", "MeetingAttachment =new MeetingAttachment{ ").Replace("&", ",").Replace("=", " = ").Replace("Prop: ", "Prop: \"").Replace("<BR>", " ,");
			}
			#endif

			#if REPEAT // built in MeetingAttachment.Mapped.cs
			public string ToStringUrlParameters(bool withParents = false)
			{
				return
					"" +
					"Model=MeetingAttachment&" +
					((EntryID < 1) ? "" : "EntryID=" + EntryID + "&") +
(MeetingFK<1 ? "" : (!withParents? "MeetingFK=" + MeetingFK + "&" : MeetingMeetingFK.ToStringUrlParameters(withParents) + "&")) +
					(string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") +
					((FileSize != null) ? "FileSize=" + FileSize + "&" : "") +
					(string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") +
					(string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
(AttachmentType == null ? "" : (!withParents? "AttachmentType=" + AttachmentType + "&" : MeetingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&")) +
					((CreatedBy != null) ? "CreatedBy=" + CreatedBy + "&" : "") +
					((CreatedOn != null) ? "CreatedOn=" + CreatedOn + "&" : "") +
					((UpdatedBy != null) ? "UpdatedBy=" + UpdatedBy + "&" : "") +
					((UpdatedOn != null) ? "UpdatedOn=" + UpdatedOn + "&" : "") +
					"" +
					"IsDeleted=" + IsDeleted + "&" +
					"" +
					"SysRowVersion=" + SysRowVersion + "&" +
					((string.IsNullOrEmpty(SysRef)) ? "" : "SysRef=" + SysRef) + "&" +
					"";
			}
			#endif

			#if REPEAT // built in MeetingAttachment.Mapped.cs
			public string ToStringUrl()
			{
				return this.ToStringUrlParameters(false).Replace("Model=MeetingAttachment&", "").Replace("&", "");
			}
			#endif


			#if REPEAT // built in MeetingAttachment.Mapped.cs
			[ForeignKey("MeetingFK")]
			[InverseProperty("MeetingAttachmentMeetingFKs")]
			public virtual Meeting MeetingMeetingFK{
			get{
					return this.MeetingFK < 1 ? null : (_MyMeetingMeetingFK ?? (_MyMeetingMeetingFK = DTO.Meeting_X("SELECT * FROM tbMeeting WHERE EntryID=" + this.MeetingFK).FirstOrDefault()));
					}
			}
			[InverseProperty("MeetingAttachmentAttachmentTypes")]
			[ForeignKey("AttachmentType")]
			public virtual MeetingAttachmentType MeetingAttachmentTypeAttachmentType{
			get{
					return !this.AttachmentType.HasValue ? null : (_MyMeetingAttachmentTypeAttachmentType ?? (_MyMeetingAttachmentTypeAttachmentType = DTO.MeetingAttachmentType_X("SELECT * FROM tbMeetingAttachmentType WHERE EntryID=" + this.AttachmentType).FirstOrDefault()));
					}
			}
			#endif



			private static string _SysDataSP = "API_SYS_Load_Data"; // name of sp
			#if REPEAT // built in MeetingAttachment.Mapped.cs
			public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
			#endif

			public static String ALL(string search = "", int pageNo = 1, int pageSize = 25)
			{
				String cmd =
								"EXEC [" + SysDataSP + "] " +
								"@LoggedIn_UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
								"@LoggedIn_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
								"@ModelName = 'MeetingAttachment', " +
								"@search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
								"@pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
								"@pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
							return cmd;
					}
			public static String RowFirst(int id, string search = "")
			{
				String cmd =
								"EXEC [" + SysDataSP + "] " +
								"@LoggedIn_UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
								"@LoggedIn_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
								"@ModelName = 'MeetingAttachment', " +
								"@search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
								"@firstEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
							return cmd;
					}
			public static String RowLast(int id, string search = "")
			{
				String cmd =
								"EXEC [" + SysDataSP + "] " +
								"@LoggedIn_UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
								"@LoggedIn_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
								"@ModelName = 'MeetingAttachment', " +
								"@search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
								"@lastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
							return cmd;
					}
			public static String RowPrevious(int id, string search = "")
			{
				String cmd =
								"EXEC [" + SysDataSP + "] " +
								"@LoggedIn_UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
								"@LoggedIn_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
								"@ModelName = 'MeetingAttachment', " +
								"@search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
								"@basisEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
								"@navigationDirection = 'Previous'";
							return cmd;
					}
			public static String RowNext(int id, string search = "")
			{
				String cmd =
								"EXEC [" + SysDataSP + "] " +
								"@LoggedIn_UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
								"@LoggedIn_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
								"@ModelName = 'MeetingAttachment', " +
								"@search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
								"@basisEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
								"@navigationDirection = 'Next'";
							return cmd;
					}

	}
}
