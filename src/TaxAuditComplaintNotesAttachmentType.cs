/*
 * Maps the attachment-type table to an entity and renders it as text in three forms, all built
 * from ToStringUrlParameters, whose "&name=value" output ToString, ToStringJson and ToStringUrl
 * each rewrite by string replacement. It also loads the attachments that point at this type, and
 * builds stored-procedure EXEC strings for paging and record navigation. Those builders share
 * SysDataSP and the current session's user and session IDs. Nothing here runs the commands;
 * callers pass the returned text on.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbTaxAuditComplaintNotesAttachmentType", Schema="dbo")]
    public partial class TaxAuditComplaintNotesAttachmentType
    {
		public string _ModelName
		{
			get { return "TaxAuditComplaintNotesAttachmentType"; }
		}

        public string _TableName
        {
            get { return "tbTaxAuditComplaintNotesAttachmentType"; }
        }

		/// <summary>
		/// Begins with a space and has no SELECT keyword, so it only forms a query once a caller
		/// puts text in front of it.
		/// </summary>
		public string _SelectSQL
		{
			get { return " [tbTaxAuditComplaintNotesAttachmentType].* from [tbTaxAuditComplaintNotesAttachmentType]"; }
		}
		
        public override string ToString()
        {
            // Turns each "&" into "&?p=" and an empty "{}" into "{::}", then drops every comma,
            // including any inside field values.
            return this.ToStringUrlParameters().Replace("&", "&?p=").Replace("{}", "{::}").Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Existing quotes are escaped before the "&?p=" markers become quote-comma pairs, so
            // only quotes from field values get a backslash; an empty object "{}" ends up as
            // {"":""}.
            return this
                .ToStringUrlParameters(withParents)
                .Replace("&", "&?p=")
                .Replace("{}", "{::}")
                .Replace("\"", "\\\"")
                .Replace("&?p=", "\",")
                .Replace("{::}", "\"\":\"\"");
        }
		
        public string ToStringUrlParameters(bool withParents = false)
        {
            // The key appears only when EntryID is 1 or more, nullable fields only when set, and
            // the name only when non-empty, while IsRequired, IsDeleted and SysRowVersion always
            // appear; e.g. EntryID 5, name "Receipt", IsRequired true, IsDeleted false,
            // SysRowVersion 3 and the rest null give
            // "{&TaxAuditComplaintNotesAttachmentTypeID=5&TaxAuditComplaintNotesAttachmentTypeName=Receipt&IsRequired=True&IsDeleted=False&SysRowVersion=3}".
            return
                "{" +
                    // Pk field
                        (this.EntryID >= 1 ? "&TaxAuditComplaintNotesAttachmentTypeID=" + this.EntryID.ToString() + "" : "") +
                    // Fields
                        (string.IsNullOrEmpty(this.TaxAuditComplaintNotesAttachmentTypeName) ? "" : "&TaxAuditComplaintNotesAttachmentTypeName=" + this.TaxAuditComplaintNotesAttachmentTypeName + "") +
                        "&IsRequired=" + this.IsRequired.ToString() + "" +
                        (!this.CreatedBy.HasValue ? "" : "&CreatedBy=" + this.CreatedBy.ToString() + "") +
                        (!this.CreatedOn.HasValue ? "" : "&CreatedOn=" + this.CreatedOn.ToString() + "") +
                        (!this.UpdatedBy.HasValue ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "") +
                        (!this.UpdatedOn.HasValue ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "") +
                        "&IsDeleted=" + this.IsDeleted.ToString() +
                        "&SysRowVersion=" + this.SysRowVersion.ToString() + "" +
                    ""
                    + "}";
        }
		
        public string ToStringUrl()
        {
            // Strips the braces and every "&" from the form without parents, so pairs follow one
            // another with no separator, e.g.
            // "...ID=5TaxAuditComplaintNotesAttachmentTypeName=Receipt...".
            return this
                .ToStringUrlParameters()
                .Replace("{", "")
                .Replace("}", "")
                .Replace("&", "");
        }

		public virtual async Task<ICollection<TaxAuditComplaintNotesAttachment>> TaxAuditComplaintNotesAttachmentAttachmentTypes(string sqlFilter = "")
		{
			// A non-empty sqlFilter runs as its own statement, joined by ";", ahead of the SELECT
			// of attachments whose AttachmentType equals this EntryID, newest UpdatedOn first; a
			// null filter is not equal to "" and so leaves a lone ";" in front.
			return DTO.TaxAuditComplaintNotesAttachment_X(
					 (
						sqlFilter == "" ? "" : (sqlFilter + ";")
					 )
						+ "SELECT * FROM tbTaxAuditComplaintNotesAttachment WHERE AttachmentType=" + this.EntryID + " Order By UpdatedOn Desc");
		}
		



		public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            // Page number and size go in as invariant-culture integers, defaulting to the first
            // page of 25 rows.
            return "EXEC " + SysDataSP + " @Action='All', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);		}

		public static string RowFirst(int id, string search="")
			{
				// The four navigation builders differ only in @Action; each sends id as
				// @PrimaryKeyID along with the same user, session and search arguments.
				return "EXEC " + SysDataSP + " @Action='First', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PrimaryKeyID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);			}

		public static string RowLast(int id, string search="")
			{
				return "EXEC " + SysDataSP + " @Action='Last', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PrimaryKeyID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);			}

		public static string RowPrevious(int id, string search="")
			{
				return "EXEC " + SysDataSP + " @Action='Previous', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PrimaryKeyID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);			}

		public static string RowNext(int id, string search="")
			{
				return "EXEC " + SysDataSP + " @Action='Next', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PrimaryKeyID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);			}

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A value of 0 or below makes ToStringUrlParameters leave the ID out.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Written into every serialized form, even when 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string TaxAuditComplaintNotesAttachmentTypeName { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
