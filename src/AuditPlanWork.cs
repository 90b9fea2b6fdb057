/*
 * Maps one row of dbo.tbAuditPlanWork for Entity Framework and MVC forms, with display and
 * validation attributes on its columns. Three navigation properties load their parent rows on
 * first read through DTO query helpers and keep them in private fields, so later reads reuse the
 * same object. ToStringUrlParameters builds an ampersand-separated key=value string, and ToString,
 * ToStringJson and ToStringUrl each reshape that string. The static methods only build SQL text
 * against a table-valued function in the schema held by the shared SysDataSP setting; running that
 * text is left to the caller.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	[Table("tbAuditPlanWork", Schema = "dbo")]
	public class AuditPlanWork
	{
		/// <summary>
		/// Cache for AuditPlanAuditPlanFK. It is not cleared when AuditPlanFK changes, so a later
		/// change to the key does not reload the parent.
		/// </summary>
		private AuditPlan _auditPlanAuditPlanFK;
		/// <summary>
		/// Cache for TaxAuditTaxAuditFK. It is not cleared when TaxAuditFK changes.
		/// </summary>
		private TaxAudit _taxAuditTaxAuditFK;
		/// <summary>
		/// Cache for TaxAuditTeamStaffTaxAuditTeamStaffFK. It is not cleared when
		/// TaxAuditTeamStaffFK changes.
		/// </summary>
		private TaxAuditTeamStaff _taxAuditTeamStaffTaxAuditTeamStaffFK;

		/// <summary>
		/// The database assigns this identity value, so it stays 0 on a new unsaved object.
		/// ToStringUrlParameters leaves out entryID while the value is below 1.
		/// </summary>
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[Display(Name = "Id")]
		public int EntryID { get; set; }

		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Audit Plan")]
		[ForeignKey("AuditPlanAuditPlanFK")]
		public int AuditPlanFK { get; set; }

		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Tax Audit")]
		public int TaxAuditFK { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Target Start Date")]
		public DateTime? TargetStartDate { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Target Completion Date")]
		public DateTime? TargetCompletionDate { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Actual Start Date")]
		public DateTime? ActualStartDate { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Actual Completion Date")]
		public DateTime? ActualCompletionDate { get; set; }

		/// <summary>
		/// Optional link to a staff member. When it is null, the matching navigation property
		/// returns null and no query runs.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Tax Audit Team Staff")]
		public int? TaxAuditTeamStaffFK { get; set; }

		/// <summary>
		/// AllowHtml lets MVC model binding accept markup in this field without request validation
		/// rejecting it.
		/// </summary>
		[DataType(DataType.MultilineText)]
		[MaxLength(2500)]
		[AllowHtml]
		[Display(Name = "Notes")]
		public string Notes { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Rendered as a hidden field so that the value makes the round trip through edit forms
		/// unchanged.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		public string _ModelName { get { return "AuditPlanWork"; } }
		public string _TableName { get { return "tbAuditPlanWork"; } }
		/// <summary>
		/// Lists every mapped column by name, with no WHERE clause, so the query returns all rows,
		/// deleted ones included.
		/// </summary>
		public string _SelectSQL { get { return "SELECT entryid, auditplanfk, taxauditfk, targetstartdate, targetcompletiondate, actualstartdate, actualcompletiondate, taxauditteamstafffk, notes, createdby, createdon, updatedby, updatedon, isDeleted, sysrowversion, sysref FROM dbo.tbAuditPlanWork"; } }

		/// <summary>
		/// Uses the parameter string without parents, turns braces into %7B and %7D, and removes
		/// every ampersand. For example, "&amp;entryID=5&amp;auditPlanFK=3&amp;..." becomes
		/// "entryID=5auditPlanFK=3...".
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().
				Replace("{", "%7B").
				Replace("}", "%7D").
				Replace("&", "");
		}

		/// <summary>
		/// Includes parents by default, so each parent's own parameter string is nested inside this
		/// one. It also doubles backslashes, turns double quotes into %5C%22 and newlines into
		/// %5Cn, so the text can sit inside a JSON string.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).
				Replace("{", "%7B").
				Replace("}", "%7D").
				Replace(@"\", @"\\").
				Replace("\"", "%5C%22").
				Replace("\n", "%5Cn");
		}

		/// <summary>
		/// Starts with "&amp;" and ends with "&amp;&amp;". Keys are left out when below 1, or null
		/// for the staff key. Dates, notes, audit fields and sysref are always written, with an
		/// empty value when null. Dates use the current culture's default format. For example, with
		/// AuditPlanFK 7, TaxAuditFK 2, everything else unset, IsDeleted false and SysRowVersion 1,
		/// the result is
		/// "&amp;auditPlanFK=7&amp;taxAuditFK=2&amp;targetStartDate=&amp;...&amp;isDeleted=False&amp;sysrowversion=1&amp;sysref=&amp;&amp;".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return
				"&" +
						(EntryID < 1 ? "" : "entryID=" + EntryID.ToString() + "&") +
						(AuditPlanFK < 1 ? "" : withParents ? "auditPlan=" + AuditPlanAuditPlanFK.ToStringUrlParameters(withParents) + "&" : "auditPlanFK=" + AuditPlanFK.ToString() + "&") +
						(TaxAuditFK < 1 ? "" : withParents ? "taxAudit=" + TaxAuditTaxAuditFK.ToStringUrlParameters(withParents) + "&" : "taxAuditFK=" + TaxAuditFK.ToString() + "&") +
						(TargetStartDate == null ? "targetStartDate=&" : "targetStartDate=" + TargetStartDate.ToString() + "&") +
						(TargetCompletionDate == null ? "targetCompletionDate=&" : "targetCompletionDate=" + TargetCompletionDate.ToString() + "&") +
						(ActualStartDate == null ? "actualStartDate=&" : "actualStartDate=" + ActualStartDate.ToString() + "&") +
						(ActualCompletionDate == null ? "actualCompletionDate=&" : "actualCompletionDate=" + ActualCompletionDate.ToString() + "&") +
						(TaxAuditTeamStaffFK == null ? "" : withParents ? "taxAuditTeamStaff=" + TaxAuditTeamStaffTaxAuditTeamStaffFK.ToStringUrlParameters(withParents) + "&" : "taxAuditTeamStaffFK=" + TaxAuditTeamStaffFK.ToString() + "&") +
						(string.IsNullOrEmpty(Notes) ? "notes=&" : "notes=" + Notes + "&") +
						(CreatedBy == null ? "createdBy=&" : "createdBy=" + CreatedBy.ToString() + "&") +
						(CreatedOn == null ? "createdOn=&" : "createdOn=" + CreatedOn.ToString() + "&") +
						(UpdatedBy == null ? "updatedBy=&" : "updatedBy=" + UpdatedBy.ToString() + "&") +
						(UpdatedOn == null ? "updatedOn=&" : "updatedOn=" + UpdatedOn.ToString() + "&") +
						"isDeleted=" +
						IsDeleted.ToString() +
						"&sysrowversion=" +
						SysRowVersion.ToString() +
						"&" +
						(string.IsNullOrEmpty(SysRef) ? "sysref=&" : "sysref=" + SysRef + "&") + "&";
		}

		/// <summary>
		/// Returns the parameter string with every ampersand removed. Unlike ToString, it leaves
		/// braces unchanged.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().
				Replace("&", "").
				Replace("&", "").
				Replace("&", "");
		}

		[ForeignKey("AuditPlanFK")]
		[InverseProperty("AuditPlanWorkAuditPlanFKs")]
		public virtual AuditPlan AuditPlanAuditPlanFK
		{
			// Returns null for keys below 1. Otherwise it takes the first row of the lookup. If no
			// row is found, null is returned and not cached, so each later read runs the query
			// again.
			get
			{
				return AuditPlanFK < 1 ? null : _auditPlanAuditPlanFK ?? (_auditPlanAuditPlanFK = DTO.AuditPlan_X("SELECT * FROM tbAuditPlan WHERE entryID=" + AuditPlanFK.ToString()).FirstOrDefault());
			}
		}

		[ForeignKey("TaxAuditFK")]
		[InverseProperty("AuditPlanWorkTaxAuditFKs")]
		public virtual TaxAudit TaxAuditTaxAuditFK
		{
			get
			{
				return TaxAuditFK < 1 ? null : _taxAuditTaxAuditFK ?? (_taxAuditTaxAuditFK = DTO.TaxAudit_X("SELECT * FROM tbTaxAudit WHERE entryID=" + TaxAuditFK.ToString()).FirstOrDefault());
			}
		}

		[ForeignKey("TaxAuditTeamStaffFK")]
		[InverseProperty("AuditPlanWorkTaxAuditTeamStaffFKs")]
		public virtual TaxAuditTeamStaff TaxAuditTeamStaffTaxAuditTeamStaffFK
		{
			get
			{
				return TaxAuditTeamStaffFK == null ? null : _taxAuditTeamStaffTaxAuditTeamStaffFK ?? (_taxAuditTeamStaffTaxAuditTeamStaffFK = DTO.TaxAuditTeamStaff_X("SELECT * FROM tbTaxAuditTeamStaff WHERE entryID=" + TaxAuditTeamStaffFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Selects the attachment rows whose AuditPlanWorkFK equals this EntryID, which is bound as
		/// a parameter. A non-empty sqlFilter is appended inside parentheses, so an OR in the
		/// filter cannot widen the match beyond this record.
		/// </summary>
		public virtual async Task<ICollection<AuditPlanWorkAttachment>> AuditPlanWorkAttachmentAuditPlanWorkFKs(string sqlFilter = "")
		{
			return DTO.AuditPlanWorkAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbAuditPlanWorkAttachment] WHERE AuditPlanWorkFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Static, so one schema name is shared by every instance and every request. Setting it
		/// changes the schema in all SQL that is built afterwards.
		/// </summary>
		private static string _SysDataSP = "SysDataSP";

		public static string SysDataSP
		{
			set { _SysDataSP = value; }
			private get { return _SysDataSP; }
		}

		/// <summary>
		/// Doubles each single quote so the text can sit inside a T-SQL quoted literal, and returns
		/// null unchanged. For example, O'Neil becomes O''Neil.
		/// </summary>
		private static string SqlLiteralText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Only builds the query text. It passes the session's user id and session id as quoted
		/// strings, then the search text, page number and page size in invariant culture. For
		/// example, pageNo 2 and pageSize 25 end the call with ", 2, 25)".
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "SELECT * FROM " + SysDataSP + ".AuditPlanWork_ALL('" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(SqlLiteralText(search)) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
		}

		/// <summary>
		/// Calls the same function as ALL, with 1 in the page-number slot and the id in the
		/// page-size slot.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "SELECT * FROM " + SysDataSP + ".AuditPlanWork_ALL('" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(SqlLiteralText(search)) + ", 1, " + id.ToString(CultureInfo.InvariantCulture) + ")";
		}

		/// <summary>
		/// Same as RowFirst, but passes 2 in the page-number slot.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "SELECT * FROM " + SysDataSP + ".AuditPlanWork_ALL('" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(SqlLiteralText(search)) + ", 2, " + id.ToString(CultureInfo.InvariantCulture) + ")";
		}

		/// <summary>
		/// Same as RowFirst, but passes 3 in the page-number slot.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "SELECT * FROM " + SysDataSP + ".AuditPlanWork_ALL('" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(SqlLiteralText(search)) + ", 3, " + id.ToString(CultureInfo.InvariantCulture) + ")";
		}

		/// <summary>
		/// Same as RowFirst, but passes 4 in the page-number slot.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "SELECT * FROM " + SysDataSP + ".AuditPlanWork_ALL('" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(SqlLiteralText(search)) + ", 4, " + id.ToString(CultureInfo.InvariantCulture) + ")";
		}
	}
}
