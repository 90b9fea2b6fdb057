using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

using System.Net.Http;
using System.Web.Mvc;
 
using ErpWeb.Services;
using ErpWeb.Services.MyCode; 

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in EmailReceived.Mapped.cs
	[Table("tbEmailReceived", Schema="dbo")]
	#endif
	public partial class EmailReceived
	{
		#if REPEAT // built in EmailReceived.Mapped.cs
		public string _ModelName { get { return "EmailReceived"; } }
		public string _TableName { get { return "tbEmailReceived"; } }
		public string _SelectSQL { get { return "proc_EmailReceivedSelect"; } }
		#endif
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _NoncorporateFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailTo;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailFrom;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailCc;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailBcc;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ReceivedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Subject;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Body;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsPlaintext;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsOpened;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EmailFolderFK;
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
		private static string _SysDataSP = "proc_EmailReceivedSysData";
		#if REPEAT // built in EmailReceived.Mapped.cs
		public override string ToString()
		{
			return this.ToStringUrlParameters(withParents: false).Replace("='", ":\"").Replace("&", ", ").Replace("'", "\"");
		}
		#endif

		#if REPEAT // built in EmailReceived.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("='", ":\"").Replace("&", ", ").Replace("=", ":").Replace("'", "\"").Replace("null", "\"\"");
		}
		#endif

		#if REPEAT // built in EmailReceived.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + (NoncorporateFK < 1 ? "" : (!withParents ? "&NoncorporateFK=" + NoncorporateFK.ToString() : "&NoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents: withParents))) + "&EmailID=" + (String.IsNullOrEmpty(EmailID) ? "" : EmailID) + "&EmailTo=" + (String.IsNullOrEmpty(EmailTo) ? "" : EmailTo) + "&EmailFrom=" + (String.IsNullOrEmpty(EmailFrom) ? "" : EmailFrom) + "&EmailCc=" + (String.IsNullOrEmpty(EmailCc) ? "" : EmailCc) + "&EmailBcc=" + (String.IsNullOrEmpty(EmailBcc) ? "" : EmailBcc) + "&ReceivedOn=" + (ReceivedOn == null ? "" : ReceivedOn.ToString()) + "&Subject=" + (String.IsNullOrEmpty(Subject) ? "" : Subject) + "&Body=" + (String.IsNullOrEmpty(Body) ? "" : Body) + "&IsPlaintext=" + IsPlaintext.ToString() + "&IsOpened=" + IsOpened.ToString() + (EmailFolderFK == null ? "" : (withParents ? "&EmailFolderFK=" + EmailFolderEmailFolderFK.ToStringUrlParameters(withParents: withParents) : "&EmailFolderFK=" + EmailFolderFK.ToString())) + "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&SysRef=" + (String.IsNullOrEmpty(SysRef) ? "" : SysRef) + "&";
		}
		#endif

		#if REPEAT // built in EmailReceived.Mapped.cs
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(withParents: false).Replace("&", "").Replace("&", "");
		}
		#endif

		public virtual async Task<ICollection<EmailReceivedAttachment>> EmailReceivedAttachmentEmailReceivedFKs(string sqlFilter = "")
		{
			if (sqlFilter == "" || sqlFilter == null)
			{
				sqlFilter = " where EmailReceivedAttachment.EmailReceivedFK = '" + this.EntryID.ToString() + "' ";
			}
			else
			{
				sqlFilter += " and EmailReceivedAttachment.EmailReceivedFK = '" + this.EntryID.ToString() + "' ";
			}

			ICollection<EmailReceivedAttachment> rst = DTO.EmailReceivedAttachment_X(sqlFilter);
			return rst;
		}

		#if REPEAT // built in EmailReceived.Mapped.cs
		private Noncorporate _NoncorporateNoncorporateFK;
		[ForeignKey("NoncorporateFK"), InverseProperty("EmailReceivedNoncorporateFKs")]
		public virtual Noncorporate NoncorporateNoncorporateFK
		{
			get
			{
				if (NoncorporateFK < 1)
				{
					return null;
				}

				var rst = this._NoncorporateNoncorporateFK;
				if (rst == null)
				{
					rst = this._NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE tbNoncorporate.EntryID = " + NoncorporateFK.ToString()).FirstOrDefault();
				}

				return rst;
			}
		}
		#endif

		#if REPEAT // built in EmailReceived.Mapped.cs
		private EmailFolder _EmailFolderEmailFolderFK;
		[ForeignKey("EmailFolderFK"), InverseProperty("EmailReceivedEmailFolderFKs")]
		public virtual EmailFolder EmailFolderEmailFolderFK
		{
			get
			{
				if (EmailFolderFK == null)
				{
					return null;
				}

				var rst = this._EmailFolderEmailFolderFK;
				if (rst == null)
				{
					rst = this._EmailFolderEmailFolderFK = DTO.EmailFolder_X("SELECT * FROM tbEmailFolder WHERE tbEmailFolder.EntryID = " + EmailFolderFK.ToString()).FirstOrDefault();
				}

				return rst;
			}
		}
		#endif

		#if REPEAT // built in EmailReceived.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " 0, '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + " " + Utils.valNull(search) + ", " + " " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + " " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in EmailReceived.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " 0, '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + " " + Utils.valNull(search) + ", " + " -1, " + " 0, " + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in EmailReceived.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " 0, '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + " " + Utils.valNull(search) + ", " + " 1, " + " 0, " + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in EmailReceived.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " 0, '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + " " + Utils.valNull(search) + ", " + " -2, " + " 0, " + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in EmailReceived.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " 0, '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + " " + Utils.valNull(search) + ", " + " 2, " + " 0, " + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}	
		#endif
	}
}
