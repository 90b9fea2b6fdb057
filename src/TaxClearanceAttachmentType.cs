/*
 * Maps rows of dbo.tbTaxClearanceAttachmentType and builds SQL text that reads them through the
 * function named by SysDataSP. ToStringUrlParameters renders one row as a query string. ALL
 * composes a paged SELECT for the current session.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models {
/// Types of the attachments of Tax Clearance (TaxClearanceAttachment.AttachmentType).


    [Table("tbTaxClearanceAttachmentType", Schema = "dbo")]
    public partial class TaxClearanceAttachmentType {
        // named like the SP of TaxClearanceAttachment (ussp_TaxClearanceAttachment)
        private static string _sysDataSP = "ussp_TaxClearanceAttachmentType";
        /// <summary>
        /// Static, so a set changes the function name for every later ALL call across the
        /// application. The getter is private, so only this class reads it.
        /// </summary>
        public static string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }

        /// <summary>
        /// Repeats the name in the Table attribute; keep the two in step.
        /// </summary>
        public string _TableName { get { return "tbTaxClearanceAttachmentType"; } }

        [Display(Name = "Id")]
        [Key]
        public int EntryID { get; set; }
        [Display(Name = "Tax Clearance Attachment Type Name")]
        public string TaxClearanceAttachmentTypeName { get; set; }
        [Display(Name = "Is Required")]
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        public string ToStringUrlParameters(bool withParents = false) {
            // Numbers use InvariantCulture. The four nullable audit fields are left out entirely
            // when null. For example EntryID 7, name A, IsRequired true, no audit values,
            // IsDeleted false and SysRowVersion 3 gives
            // ?EntryID=7&TaxClearanceAttachmentTypeName=A&IsRequired=True&IsDeleted=False&SysRowVersion=3.
            return "?EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)
                + "&TaxClearanceAttachmentTypeName=" + TaxClearanceAttachmentTypeName
                + "&IsRequired=" + IsRequired.ToString()
                + (CreatedBy.HasValue ? "&CreatedBy=" + CreatedBy.Value.ToString(CultureInfo.InvariantCulture) : "")
                + (CreatedOn.HasValue ? "&CreatedOn=" + CreatedOn.Value.ToString(CultureInfo.InvariantCulture) : "")
                + (UpdatedBy.HasValue ? "&UpdatedBy=" + UpdatedBy.Value.ToString(CultureInfo.InvariantCulture) : "")
                + (UpdatedOn.HasValue ? "&UpdatedOn=" + UpdatedOn.Value.ToString(CultureInfo.InvariantCulture) : "")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get all rows by Paging, and, optional "search"
        /// </summary>
        public static string ALL(string search = "", int pageNo = MyCode.Utils.PageNumberDefault, int pageSize = MyCode.Utils.PageSizeDefault) {
            // Arguments go in positional order: mode 'ALL', user id unquoted, session id inside
            // N'...', then search with an N written directly before valNull's result, then page
            // number and size. For example, pageNo 2 and pageSize 25 end the text with ,2,25).
            return
                $@"SELECT * FROM dbo.{SysDataSP}(N'ALL'," 
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",N'" 
                + MyCode.Utils.GetSessionValue(Sessions.SessionID) + $@"',N" 
                + MyCode.Utils.valNull(search) + @","
                + pageNo.ToString(CultureInfo.InvariantCulture) + @","
                + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }
    }
}
