using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TaxAuditComplaintNotesAttachment.Mapped.cs
    [Table("tbTaxAuditComplaintNotesAttachment", Schema="dbo")]
    #endif
    public partial class TaxAuditComplaintNotesAttachment
    {
		public string _ModelName
		{
			get { return "TaxAuditComplaintNotesAttachment"; }
		}

        public string _TableName
        {
            get { return "tbTaxAuditComplaintNotesAttachment"; }
        }

		public string _SelectSQL
		{
			get { return " [tbTaxAuditComplaintNotesAttachment].* from [tbTaxAuditComplaintNotesAttachment]"; }
		}
		
        #if REPEAT // built in TaxAuditComplaintNotesAttachment.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&", "&?p=").Replace("{}", "{::}").Replace(",", "");
        }
        #endif

        public string ToStringJson(bool withParents = true)
        {
            return this
                .ToStringUrlParameters(withParents)
                .Replace("&", "&?p=")
                .Replace("{}", "{::}")
                .Replace("\"", "\\\"")
                .Replace("&?p=", "\",")
                .Replace("{::}", "\"\":\"\"");
        }
		
        #if REPEAT // built in TaxAuditComplaintNotesAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "{" +
                    // Pk field
                        (this.EntryID >= 1 ? "&TaxAuditComplaintNotesAttachmentID=" + this.EntryID.ToString() + "" : "") +
                    // Fields
                        (this.TaxAuditComplaintNotesFK < 1 ? "" : withParents ? "&TaxAuditComplaintNotes=" + this.TaxAuditComplaintNotesTaxAuditComplaintNotesFK.ToStringUrlParameters(withParents) : "&TaxAuditComplaintNotesFK=" + this.TaxAuditComplaintNotesFK.ToString() + "") +
                        (string.IsNullOrEmpty(this.Filename) ? "" : "&Filename=" + this.Filename + "") +
                        (!this.FileSize.HasValue ? "" : "&FileSize=" + this.FileSize.ToString() + "") +
                        (string.IsNullOrEmpty(this.MimeType) ? "" : "&MimeType=" + this.MimeType + "") +
                        (string.IsNullOrEmpty(this.Notes) ? "" : "&Notes=" + this.Notes + "") +
                        (!this.AttachmentType.HasValue ? "" : withParents ? "&TaxAuditComplaintNotesAttachmentType=" + this.TaxAuditComplaintNotesAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) : "&AttachmentType=" + this.AttachmentType.ToString() + "") +
                        (!this.CreatedBy.HasValue ? "" : "&CreatedBy=" + this.CreatedBy.ToString() + "") +
                        (!this.CreatedOn.HasValue ? "" : "&CreatedOn=" + this.CreatedOn.ToString() + "") +
                        (!this.UpdatedBy.HasValue ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "") +
                        (!this.UpdatedOn.HasValue ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "") +
                        "&IsDeleted=" + this.IsDeleted.ToString() +
                        "&SysRowVersion=" + this.SysRowVersion.ToString() + "" +
                        (string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef + "") +
                    ""
                    + "}";
        }
        #endif
		
        public string ToStringUrl()
        {
            return this
                .ToStringUrlParameters()
                .Replace("{", "")
                .Replace("}", "")
                .Replace("&", "");
        }

		#if REPEAT // built in TaxAuditComplaintNotesAttachment.Mapped.cs
		private TaxAuditComplaintNotes _TaxAuditComplaintNotesTaxAuditComplaintNotesFK;
		[ForeignKey("TaxAuditComplaintNotesFK")]
		[InverseProperty("TaxAuditComplaintNotesAttachmentTaxAuditComplaintNotesFKs")]
		public virtual TaxAuditComplaintNotes TaxAuditComplaintNotesTaxAuditComplaintNotesFK
		{
			
			get
			{
				if (this.TaxAuditComplaintNotesFK >= 1)
				{
					return _TaxAuditComplaintNotesTaxAuditComplaintNotesFK ?? (_TaxAuditComplaintNotesTaxAuditComplaintNotesFK = DTO.TaxAuditComplaintNotes_X("SELECT * FROM tbTaxAuditComplaintNotes WHERE EntryID = " + this.TaxAuditComplaintNotesFK.ToString()).FirstOrDefault());
				}
				else
				{
					return null;
				}
			}
			
		}
		#endif
		
		
		#if REPEAT // built in TaxAuditComplaintNotesAttachment.Mapped.cs
		private TaxAuditComplaintNotesAttachmentType _TaxAuditComplaintNotesAttachmentTypeAttachmentType;
		[ForeignKey("AttachmentType")]
		[InverseProperty("TaxAuditComplaintNotesAttachmentAttachmentTypes")]
		public virtual TaxAuditComplaintNotesAttachmentType TaxAuditComplaintNotesAttachmentTypeAttachmentType
		{
			
			get
			{
				if (this.AttachmentType.HasValue)
				{
					return _TaxAuditComplaintNotesAttachmentTypeAttachmentType ?? (_TaxAuditComplaintNotesAttachmentTypeAttachmentType = DTO.TaxAuditComplaintNotesAttachmentType_X("SELECT * FROM tbTaxAuditComplaintNotesAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault());
				}
				else
				{
					return null;
				}
			}
			
		}
		#endif
		



		#if REPEAT // built in TaxAuditComplaintNotesAttachment.Mapped.cs
		public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @Action='All', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);		}
		#endif

		#if REPEAT // built in TaxAuditComplaintNotesAttachment.Mapped.cs
		public static string RowFirst(int id, string search="")
			{
				return "EXEC " + SysDataSP + " @Action='First', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PrimaryKeyID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);			}
		#endif

		#if REPEAT // built in TaxAuditComplaintNotesAttachment.Mapped.cs
		public static string RowLast(int id, string search="")
			{
				return "EXEC " + SysDataSP + " @Action='Last', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PrimaryKeyID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);			}
		#endif

		#if REPEAT // built in TaxAuditComplaintNotesAttachment.Mapped.cs
		public static string RowPrevious(int id, string search="")
			{
				return "EXEC " + SysDataSP + " @Action='Previous', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PrimaryKeyID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);			}
		#endif

		#if REPEAT // built in TaxAuditComplaintNotesAttachment.Mapped.cs
		public static string RowNext(int id, string search="")
			{
				return "EXEC " + SysDataSP + " @Action='Next', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PrimaryKeyID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);			}
		#endif

    }
}
