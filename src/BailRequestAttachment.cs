/*
 * Maps one attachment row of a bail request and builds the command strings and text forms used for
 * it elsewhere. Static methods build "execute" calls to a SysData stored procedure for paging and
 * for first, last, previous and next navigation, and each call carries the current session's user
 * and session IDs. Instance methods flatten the row into a query-string form, which ToString,
 * ToStringJson and ToStringUrl then rewrite with plain string replacements. The two parent
 * properties load their rows through DTO on first access and keep them in private fields.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// An entity class to reference a row from 'tbBailRequestAttachment' dbo table in the dBContextApplication
    /// </summary>
    [Table("tbBailRequestAttachment", Schema = "dbo")]
    public class BailRequestAttachment
    {
        /// <summary>
        /// Cache for BailRequestBailRequestFK. It is filled by the first lookup that returns a row
        /// and is never cleared, so it keeps the old parent if BailRequestFK changes later.
        /// </summary>
        private BailRequest _BailRequest_BailRequestFK;
        /// <summary>
        /// Same caching role for BailRequestAttachmentTypeAttachmentType, keyed on AttachmentType.
        /// </summary>
        private BailRequestAttachmentType _BailRequestAttachmentType_AttachmentType;

        /// <summary>
        /// Static, so one assignment changes the procedure for every list and navigation call made
        /// through this class. The private getter makes it write-only outside the class, and the
        /// parent lookups below name their procedure literally and ignore it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "SysData_SP_TableSearch";

        /// <summary>
        /// Search all records that contains a searchable column wit a value that equals search.
        /// If search is empty, will return all records.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The search text goes through Utils.valNull, and the paging numbers are written in
            // invariant culture, so pageNo 2 and pageSize 25 end the command with "@SysPageNo=2,
            // @SysPageRows=25". Neither paging value is checked here.
            return "execute " + SysDataSP + " @SysUser=" + @ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SysUserSession=" + @ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(@ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @SysSearch=" + @ErpWeb.Services.MyCode.Utils.valNull(search) + ", @SysPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @SysPageRows=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "execute " + SysDataSP + " @SysUser=" + @ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SysUserSession=" + @ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(@ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @SysSearch=" + @ErpWeb.Services.MyCode.Utils.valNull(search) + ", @SysRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "execute " + SysDataSP + " @SysUser=" + @ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SysUserSession=" + @ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(@ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @SysSearch=" + @ErpWeb.Services.MyCode.Utils.valNull(search) + ", @SysRowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "execute " + SysDataSP + " @SysUser=" + @ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SysUserSession=" + @ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(@ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @SysSearch=" + @ErpWeb.Services.MyCode.Utils.valNull(search) + ", @SysRowPrev=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "execute " + SysDataSP + " @SysUser=" + @ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SysUserSession=" + @ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(@ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @SysSearch=" + @ErpWeb.Services.MyCode.Utils.valNull(search) + ", @SysRowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public override string ToString()
        {
            // Reuses the parameter string without parents and renames rowId to id. For EntryID 7,
            // BailRequestFK 3, Filename "a.pdf", IsDeleted false and SysRowVersion 1, the result
            // is "?id=7&BailRequestFK=3&Filename=a.pdf&IsDeleted=False&SysRowVersion=1&", trailing
            // ampersand included.
            return ToStringUrlParameters(false).Replace("rowId=", "id=").Replace("?id=0", "?").Replace("?&", "?");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Each "&" becomes a quote and comma, and each "=" becomes a colon and quote, so
            // "?rowId=7&IsDeleted=False&SysRowVersion=1&" turns into
            // ?id:"7",IsDeleted:"False",SysRowVersion:"1", and the leading "?" and trailing comma
            // stay. The last replacement removes the "?" that a nested parent string brings in
            // after its key. With withParents true, a set foreign key calls into the loaded
            // parent, which throws when that lookup found no row.
            return ToStringUrlParameters(withParents).Replace("rowId=", "id=").Replace("?id=0", "?").Replace("&", "\",").Replace("=", ":\"").Replace(":\"?", ":\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID or BailRequestFK below 1, empty strings and unset nullables are all left
            // out, but IsDeleted and SysRowVersion always appear, so the result is never just "?".
            // With withParents true, each foreign key is replaced by the parent's own parameter
            // string under an __Attribute__ key, recursively. Values are appended unencoded, and
            // dates use the default ToString of the current culture.
            return "?" + (EntryID < 1 ? "" : "rowId=" + EntryID.ToString() + "&") + (BailRequestFK < 1 ? "" : withParents ? "__Attribute__BailRequestBailRequestFK__=" + BailRequestBailRequestFK.ToStringUrlParameters(withParents) + "&" : "BailRequestFK=" + BailRequestFK.ToString() + "&") + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&") + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") + (!AttachmentType.HasValue ? "" : withParents ? "__Attribute__BailRequestAttachmentTypeAttachmentType__=" + BailRequestAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&") + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "";
        }

        public string ToStringUrl()
        {
            // Removes every "?", "&" and "rowId=", so the example above becomes
            // "7BailRequestFK=3Filename=a.pdfIsDeleted=FalseSysRowVersion=1".
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("rowId=", "");
        }

        /// <summary>
        /// Pointer to a referenced object
        /// </summary>
        [ForeignKey("BailRequestFK"), InverseProperty("BailRequestAttachmentBailRequestFKs")]
        public virtual BailRequest BailRequestBailRequestFK
        {
            get
            {
                // Returns null without a query when BailRequestFK is below 1. Otherwise it returns
                // the cached object or takes the first row from DTO.BailRequest_X. A null result
                // is not kept, so a missing parent is queried again on every access.
                return BailRequestFK < 1 ? null : _BailRequest_BailRequestFK = _BailRequest_BailRequestFK ?? DTO.BailRequest_X("execute SysData_SP_TableSearch @param_EntryID=" + BailRequestFK.ToString()).FirstOrDefault();
            }
        }

        /// <summary>
        /// Pointer to a referenced object
        /// </summary>
        [ForeignKey("AttachmentType"), InverseProperty("BailRequestAttachmentAttachmentTypes")]
        public virtual BailRequestAttachmentType BailRequestAttachmentTypeAttachmentType
        {
            get
            {
                // Same lazy pattern, keyed on AttachmentType having a value, so zero or negative
                // values are still looked up.
                return !AttachmentType.HasValue ? null : _BailRequestAttachmentType_AttachmentType = _BailRequestAttachmentType_AttachmentType ?? DTO.BailRequestAttachmentType_X("execute SysData_SP_TableSearch @param_EntryID=" + AttachmentType.ToString()).FirstOrDefault();
            }
        }


        /// <summary>
        /// PK, not NULL, int
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// FK, not NULL, int, Value:1 or more
        /// </summary>
        [ForeignKey("BailRequestBailRequestFK")]
        [Required]
        [Display(Name = "Bail Request"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int BailRequestFK { get; set; }

        /// <summary>
        /// Filename, not NULL, varchar(250)
        /// </summary>
        [Required]
        [Display(Name = "Filename"), DataType(DataType.MultilineText), MaxLength(250)]
        public string Filename { get; set; }

        /// <summary>
        /// FileSize, NULL, int
        /// </summary>
        [Display(Name = "File Size"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FileSize { get; set; }

        /// <summary>
        /// MimeType, NULL, varchar(150)
        /// </summary>
        [Display(Name = "Mime Type"), MaxLength(150)]
        public string MimeType { get; set; }

        /// <summary>
        /// Notes, NULL, varchar(150)
        /// </summary>
        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes { get; set; }

        /// <summary>
        /// FK, NULL, int
        /// </summary>
        [Display(Name = "Attachment Type"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType { get; set; }

        /// <summary>
        /// CreatedBy, NULL, int
        /// </summary>
        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        /// <summary>
        /// CreatedOn, NULL, datetime
        /// </summary>
        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get; set; }

        /// <summary>
        /// UpdatedBy, NULL, int
        /// </summary>
        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        /// <summary>
        /// UpdatedOn, NULL, datetime
        /// </summary>
        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get; set; }

        /// <summary>
        /// IsDeleted, not NULL, bit
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// SysRowVersion, not NULL, bigint
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// SysRef, NULL, varchar(150)
        /// </summary>
        [Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }        
        /// <summary>
        /// Appears in neither _SelectSQL nor the parameter string, so it exists only on the
        /// in-memory object.
        /// </summary>
        public string Base64Data { get; set; }
        public string _ModelName { get { return "BailRequestAttachment"; } }
        public string _TableName { get { return "tbBailRequestAttachment"; } }
        /// <summary>
        /// Aliases BailRequestAttachmentId to EntryID so result columns line up with property
        /// names; every mapped property except Base64Data is selected.
        /// </summary>
        public string _SelectSQL { get { return "SELECT BailRequestAttachmentId AS EntryID, BailRequestFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM dbo.tbBailRequestAttachment"; } }

    }
}
