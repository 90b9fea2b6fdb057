/*
 * Holds one row of dbo.tbCorrespondence, loads its related rows on demand, and renders the row as
 * text or as SQL. Every text form starts from ToStringUrlParameters, which joins name=value pairs,
 * and ToString, ToStringUrl and ToStringJson only rewrite its separators. Each navigation property
 * runs a SELECT through DTO the first time it is read and keeps the result. With parents enabled,
 * the serializer nests those related rows recursively. The static SQL builders read the shared
 * static SysDataSP and the current session's user and session ids, so SysDataSP must be assigned
 * before they are called.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Web;
using Newtonsoft.Json.Converters;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbCorrespondence", Schema = "dbo")]
	public partial class Correspondence // tbCorrespondence
	{
		private static string LM = "\r\n";

		public String _ModelName { get { return "Correspondence"; } }

		public String _TableName { get { return "dbo.tbCorrespondence"; } }

		public String _SelectSQL { get { return "SELECT * FROM dbo.tbCorrespondence"; } }

		public override string ToString()
		{		
			// Drops every "?" and "=" and turns each "&" into "&quot;", so
			// "?EntryID=5&Subject=Hi&" becomes "EntryID5&quot;SubjectHi&quot;".
			return ToStringUrlParameters()
			.Replace("?", "")
			.Replace("&", "&quot;")
			.Replace("=", "")
			;
		}

		/// <summary>
		/// Parents are nested by default here, unlike in ToStringUrlParameters.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			// The order of replacements matters. Existing double quotes are escaped before new
			// ones are added as delimiters, and "null" becomes "undefined" before the "=" and "&"
			// passes run. So "Subject=Hi&DateReceived=null&" ends as
			// 'Subject:"Hi",DateReceived:"undefined",'.
			return ToStringUrlParameters(withParents)
				.Replace("?", "")
				.Replace("\"", "&quot;")
				.Replace("null", "undefined")
				.Replace("=null&", ":\" \",")
				.Replace("=", ":\"")
				.Replace("&", "\",")
			;
		}

		/// <summary>
		/// Foreign keys without a value, and an EntryID below 1, are left out entirely, while empty
		/// strings and unset nullable values are written as "=null". A record with EntryID 5,
		/// Subject "Hi" and no keys yields
		/// "?EntryID=5&amp;CorrespondenceDate=...&amp;DateReceived=null&amp;Subject=Hi&amp;Content=null&amp;...".
		/// When withParents is true, each set key is replaced by the related row's own full string,
		/// including its "?" and "&amp;". That row is loaded through its navigation property if
		/// needed, and withParents is passed on, so nesting continues down every chain.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return
				"?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
				(!SentBy.HasValue ? "" : (withParents ? ("SentBy=" + CustomerSentBy.ToStringUrlParameters(withParents) + "&") : ("SentBy=" + SentBy.ToString() + "&"))) +
				(!SentTo.HasValue ? "" : (withParents ? ("SentTo=" + CustomerSentTo.ToStringUrlParameters(withParents) + "&") : ("SentTo=" + SentTo.ToString() + "&"))) +
				(!CorrespondenceModeFK.HasValue ? "" : (withParents ? ("CorrespondenceModeFK=" + CorrespondenceModeCorrespondenceModeFK.ToStringUrlParameters(withParents) + "&") : ("CorrespondenceModeFK=" + CorrespondenceModeFK.ToString() + "&"))) +
				"CorrespondenceDate=" + CorrespondenceDate.ToString() + "&" +
				(!DateReceived.HasValue ? "DateReceived=null&" : "DateReceived=" + DateReceived.ToString() + "&") +
				(string.IsNullOrEmpty(Subject) ? "Subject=null&" : "Subject=" + Subject + "&") +
				(string.IsNullOrEmpty(Content) ? "Content=null&" : "Content=" + Content + "&") +
				(string.IsNullOrEmpty(Reference) ? "Reference=null&" : "Reference=" + Reference + "&") +
				(!ParentFK.HasValue ? "" : (withParents ? ("ParentFK=" + CorrespondenceParentFK.ToStringUrlParameters(withParents) + "&") : ("ParentFK=" + ParentFK.ToString() + "&"))) +
				(!ProjectFK.HasValue ? "" : (withParents ? ("ProjectFK=" + ProjectProjectFK.ToStringUrlParameters(withParents) + "&") : ("ProjectFK=" + ProjectFK.ToString() + "&"))) +
				"IsResponseRequired=" + IsResponseRequired.ToString() + "&" +
				(!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
				(!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
				(!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
				(!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"IsDeleted=" + IsDeleted.ToString() + "&" +
				"SysRowVersion=" + SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&") +
				""
			;
		}

		/// <summary>
		/// Strips "?" and "&amp;", so the pairs run together, as in
		/// "EntryID=5CorrespondenceDate=...".
		/// </summary>
		public string ToStringUrl()
		{
			return 
				ToStringUrlParameters()
				.Replace("?", "")
				.Replace("&", "")
			;
		}

		/// <summary>
		/// Builds the query from this record's EntryID and, when sqlFilter is not empty, appends
		/// the filter wrapped in parentheses. The synchronous DTO call runs on a thread-pool thread
		/// through Task.Run and is awaited.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<ICollection<Correspondence>> CorrespondenceParentFKs(string sqlFilter = "")
		{
			return await System.Threading.Tasks.Task.Run(() => DTO.Correspondence_X("SELECT * FROM tbCorrespondence WHERE ParentFK=" + EntryID.ToString() + (sqlFilter != "" ? "  &  ( " + sqlFilter + " ) " : "")));
		}

		/// <summary>
		/// Same pattern as CorrespondenceParentFKs, matching rows of tbCorrespondenceAttachment by
		/// CorrespondenceFK.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<ICollection<CorrespondenceAttachment>> CorrespondenceAttachmentCorrespondenceFKs(string sqlFilter = "")
		{
			return await System.Threading.Tasks.Task.Run(() => DTO.CorrespondenceAttachment_X("SELECT * FROM tbCorrespondenceAttachment WHERE CorrespondenceFK=" + EntryID.ToString() + (sqlFilter != "" ? "  &  ( " + sqlFilter + " ) " : "")));
		}

		/// <summary>
		/// Same pattern as CorrespondenceParentFKs, matching rows of tbCorrespondenceContacts by
		/// CorrespondenceFK.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<ICollection<CorrespondenceContacts>> CorrespondenceContactsCorrespondenceFKs(string sqlFilter = "")
		{
			return await System.Threading.Tasks.Task.Run(() => DTO.CorrespondenceContacts_X("SELECT * FROM tbCorrespondenceContacts WHERE CorrespondenceFK=" + EntryID.ToString() + (sqlFilter != "" ? "  &  ( " + sqlFilter + " ) " : "")));
		}

		/// <summary>
		/// Cache for CustomerSentBy, filled on the first read and then kept for the life of this
		/// object, whatever SentBy is later set to.
		/// </summary>
		private Customer _CustomerSentBy;
		[ForeignKey("SentBy")]
		[InverseProperty("CorrespondenceSentBys")]
		public virtual Customer CustomerSentBy
		{
			get
			{
				// Without a SentBy key nothing is queried and null is returned.
				if (!SentBy.HasValue)
				{
					return null;
				}
				else
				{
					// Only a null cache triggers the query. If no tbCustomer row matches,
					// FirstOrDefault yields null, the cache stays empty, and every later read
					// queries again.
					if (_CustomerSentBy == null)
					{
						_CustomerSentBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + SentBy.ToString()).FirstOrDefault();
					}
					return _CustomerSentBy;
				}
			}
		}

		/// <summary>
		/// Same lazy pattern as CustomerSentBy, keyed by SentTo.
		/// </summary>
		private Customer _CustomerSentTo;
		[ForeignKey("SentTo")]
		[InverseProperty("CorrespondenceSentTos")]
		public virtual Customer CustomerSentTo
		{
			get
			{
				if (!SentTo.HasValue)
				{
					return null;
				}
				else
				{
					if (_CustomerSentTo == null)
					{
						_CustomerSentTo = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + SentTo.ToString()).FirstOrDefault();
					}
					return _CustomerSentTo;
				}
			}
		}

		/// <summary>
		/// Same lazy pattern, reading tbCorrespondenceMode by CorrespondenceModeFK.
		/// </summary>
		private CorrespondenceMode _CorrespondenceModeCorrespondenceModeFK;
		[ForeignKey("CorrespondenceModeFK")]
		[InverseProperty("CorrespondenceCorrespondenceModeFKs")]
		public virtual CorrespondenceMode CorrespondenceModeCorrespondenceModeFK
		{
			get
			{
				if (!CorrespondenceModeFK.HasValue)
				{
					return null;
				}
				else
				{
					if (_CorrespondenceModeCorrespondenceModeFK == null)
					{
						_CorrespondenceModeCorrespondenceModeFK = DTO.CorrespondenceMode_X("SELECT * FROM tbCorrespondenceMode WHERE EntryID=" + CorrespondenceModeFK.ToString()).FirstOrDefault();
					}
					return _CorrespondenceModeCorrespondenceModeFK;
				}
			}
		}

		/// <summary>
		/// Same lazy pattern, reading from this table itself. Each loaded parent can load its own
		/// parent, which is how nested serialization walks the ParentFK chain.
		/// </summary>
		private Correspondence _CorrespondenceParentFK;
		[ForeignKey("ParentFK")]
		[InverseProperty("CorrespondenceParentFKs")]
		public virtual Correspondence CorrespondenceParentFK
		{
			get
			{
				if (!ParentFK.HasValue)
				{
					return null;
				}
				else
				{
					if (_CorrespondenceParentFK == null)
					{
						_CorrespondenceParentFK = DTO.Correspondence_X("SELECT * FROM tbCorrespondence WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault();
					}
					return _CorrespondenceParentFK;
				}
			}
		}

		/// <summary>
		/// Same lazy pattern, reading tbProject by ProjectFK.
		/// </summary>
		private Project _ProjectProjectFK;
		[ForeignKey("ProjectFK")]
		[InverseProperty("CorrespondenceProjectFKs")]
		public virtual Project ProjectProjectFK
		{
			get
			{
				if (!ProjectFK.HasValue)
				{
					return null;
				}
				else
				{
					if (_ProjectProjectFK == null)
					{
						_ProjectProjectFK = DTO.Project_X("SELECT * FROM tbProject WHERE EntryID=" + ProjectFK.ToString()).FirstOrDefault();
					}
					return _ProjectProjectFK;
				}
			}
		}

		////////////////////  Stored Procedures "SelectLists"

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Produces a SELECT over the function named by SysDataSP, with the arguments user id,
			// quoted session id, search, page number and page size. Numbers are formatted with the
			// invariant culture so they stay plain digits; with pageNo 2 and pageSize 25, the text
			// ends in ",2,25)". If SysDataSP is unset, its null joins as an empty string, giving
			// "dbo.(".
			return "SELECT * FROM dbo." + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
			Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"
			;
		}

		/// <summary>
		/// Passes the search and the row id as the last two arguments. RowLast, RowPrevious and
		/// RowNext build identical text, so they differ only by the SysDataSP value in effect when
		/// they are called.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "SELECT * FROM dbo." + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
			Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"
			;
		}

		public static string RowLast(int id, string search = "")
		{
			return "SELECT * FROM dbo." + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
			Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"
			;
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "SELECT * FROM dbo." + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
			Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"
			;
		}

		public static string RowNext(int id, string search = "")
		{
			return "SELECT * FROM dbo." + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
			Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"
			;
		}

		//////////////////// Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		/// <summary>
		/// DebuggerBrowsable Never hides these backing fields, so the debugger shows only the
		/// matching properties.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SentBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SentTo;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CorrespondenceModeFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _CorrespondenceDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateReceived;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Subject;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Content;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ProjectFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsResponseRequired;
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
		/// <summary>
		/// This auto-property, like ContactMethodFK, CorrespondenceTypeFK, EnquiryFK, URL, Phone
		/// and CorrespondenceSourceTarget, has no backing field and is never written by
		/// ToStringUrlParameters.
		/// </summary>
		public string Body { get; set; }
		public int? ContactMethodFK { get; set; }
		public string Content { get { return _Content; } set { _Content = value; } }
		public DateTime CorrespondenceDate { get { return _CorrespondenceDate; } set { _CorrespondenceDate = value; } }
		public int? CorrespondenceModeFK { get { return _CorrespondenceModeFK; } set { _CorrespondenceModeFK = value; } }
		public int? CorrespondenceTypeFK { get; set; }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public DateTime? DateReceived { get { return _DateReceived; } set { _DateReceived = value; } }
		public int? EnquiryFK { get; set; }
		/// <summary>
		/// ToStringUrlParameters omits values below 1, while the child-collection queries use the
		/// value as it stands, so an unsaved record with 0 asks for children keyed by 0.
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		// Read by BusinessLogic.Correspondence.BegForCorrespondenceNotifications.cs; not columns of this table
		public string CorrespondenceSourceTarget { get; set; }
		public string URL { get; set; }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsResponseRequired { get { return _IsResponseRequired; } set { _IsResponseRequired = value; } }
		public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
		public decimal? Phone { get; set; }
		public int? ProjectFK { get { return _ProjectFK; } set { _ProjectFK = value; } }
		public string Reference { get { return _Reference; } set { _Reference = value; } }
		public int? SentBy { get { return _SentBy; } set { _SentBy = value; } }
		public int? SentTo { get { return _SentTo; } set { _SentTo = value; } }
		public string Subject { get { return _Subject; } set { _Subject = value; } }
		/// <summary>
		/// Because this property is static, one value is shared by every instance and thread and
		/// read by all of the SQL builders above.
		/// </summary>
		public static string SysDataSP { get; set; }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
}
