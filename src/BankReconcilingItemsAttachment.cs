/*
 * Maps one attachment row of a bank reconciling item and builds text from it: a query-string form
 * of its fields, URL- and JSON-style variants of that string, and the EXEC statements the list and
 * row-navigation screens send to a stored procedure. ToStringUrlParameters is the core that
 * ToString, ToStringJson and ToStringUrl post-process with Replace chains. When parents are
 * requested, it reads the two lazy navigation properties, which load the parent rows on first
 * access and cache them per instance. The static SysDataSP name is shared by every instance and by
 * all five static EXEC builders.
 */
using System.Linq;
using System;
using System.Data.SqlClient;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity for the dbo table named in the attribute; validation attributes drive MVC form
    /// checks, and the string builders below ignore the NotMapped lookup fields and Base64Data.
    /// </summary>
    [Table("tbBankReconcilingItemsAttachment", Schema = "dbo")]
    public class BankReconcilingItemsAttachment
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? bank_reconcilinjg_item_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.DateTime? expiry_date { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.DateTime? issued_date { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string reconcilinjg_item_name { get; set; }

        public BankReconcilingItemsAttachment()
        {
        }

        /// <summary>
        /// Static, so a value set through SysDataSP changes the procedure name for every later ALL
        /// and Row call in the process, not just for one object.
        /// </summary>
        private static string SysDataSP_ = "wBankReconcilingItemsAttachment";

        /// <summary>
        /// Identity key; the string builders treat any value below 1 as unsaved and emit an empty
        /// EntryID value.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute names the navigation property rather than a column, pairing
        /// this id with BankReconcilingItemsBankReconcilingItemsFK below.
        /// </summary>
        [Display(Name = "Bank Reconciling Items")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("BankReconcilingItemsBankReconcilingItemsFK")]
        public int BankReconcilingItemsFK { get; set; }

        [Display(Name = "Filename")]
        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Hidden on forms but always written by ToStringUrlParameters, even when 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// No validation attributes, and none of the string builders include it.
        /// </summary>
        public string Base64Data { get; set; }



        public string _ModelName { get { return "BankReconcilingItemsAttachment"; } }
        public string _TableName { get { return "tbBankReconcilingItemsAttachment"; } }
        /// <summary>
        /// The trailing space matters: ToString splices this text directly before the first field,
        /// giving "...vBankReconcilingItemsAttachments EntryID=...".
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM vBankReconcilingItemsAttachments "; } }


        /// <summary>
        /// Parent ids stay flat here because withParents defaults to false. For EntryID 5, FK 0,
        /// IsDeleted false and SysRowVersion 3, the base string
        /// "?EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=3&amp;" becomes "?SelectSQL=SELECT *
        /// FROM vBankReconcilingItemsAttachments
        /// EntryID=5+%26+IsDeleted=False+%26+SysRowVersion=3+%26+".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "?SelectSQL=" + _SelectSQL).Replace(@"&", @"+%26+").Replace("''", "'");
        }


        /// <summary>
        /// Replace order matters: "&amp;" first becomes "+%26+", then "%" becomes "%25" giving
        /// "+%2526+", then "+" becomes "%2B" giving "%2B%2526%2B". The "%" step runs before the "+"
        /// step, so the new "%2B" is not escaped again. withParents defaults to true, which
        /// triggers the parent loads.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "?SelectSQL=" + _SelectSQL).Replace(@"&", @"+%26+").Replace(@"%", @"%25").Replace(@"+", @"%2B").Replace(@"#", @"%23");
        }


        /// <summary>
        /// Always emits EntryID, IsDeleted and SysRowVersion. Each other field is skipped when
        /// null, empty or, for BankReconcilingItemsFK, below 1. With withParents, each parent id is
        /// replaced by that parent's own string, built with the same flag and wrapped in braces.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
             + "?" + ("EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&")
             + (BankReconcilingItemsFK < 1 ? "" : withParents ? "BankReconcilingItemsBankReconcilingItemsFK={" + BankReconcilingItemsBankReconcilingItemsFK.ToStringUrlParameters(withParents) + "}&" : "BankReconcilingItemsFK=" + BankReconcilingItemsFK.ToString() + "&")
             + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
             + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&")
             + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
             + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
             + (!AttachmentType.HasValue ? "" : withParents ? "BankReconcilingItemsAttachmentTypeAttachmentType={" + BankReconcilingItemsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}&" : "AttachmentType=" + AttachmentType.ToString() + "&")
             + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
             + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
             + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
             + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
             + ("IsDeleted=" + IsDeleted.ToString() + "&")
             + ("SysRowVersion=" + SysRowVersion.ToString() + "&")
             + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
;
        }


        /// <summary>
        /// Removes every "?" and "&amp;", so pairs run together with no separator, for example
        /// "EntryID=5IsDeleted=FalseSysRowVersion=3".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }


        /// <summary>
        /// Cache for the parent row; filled on the first read of the property below.
        /// </summary>
        BankReconcilingItems BankReconcilingItemsBankReconcilingItemsFK_;
        [ForeignKey("BankReconcilingItemsFK")]
        [InverseProperty("BankReconcilingItemsAttachmentBankReconcilingItemsFKs")]
        public virtual BankReconcilingItems BankReconcilingItemsBankReconcilingItemsFK
        {
            get
            {
                // Returns null without querying while the FK is below 1. Otherwise the first read
                // runs the lookup and stores the result. Later reads return the stored object even
                // if the FK has since changed to another value of 1 or more.
                return BankReconcilingItemsFK >= 1 ? BankReconcilingItemsBankReconcilingItemsFK_ ?? (BankReconcilingItemsBankReconcilingItemsFK_ =
                    DTO.BankReconcilingItems_X("SELECT * FROM tbBankReconcilingItems WHERE EntryID=" + BankReconcilingItemsFK.ToString()).FirstOrDefault()) : null;
            }
        }

        BankReconcilingItemsAttachmentType BankReconcilingItemsAttachmentTypeAttachmentType_;
        [ForeignKey("AttachmentType")]
        [InverseProperty("BankReconcilingItemsAttachmentAttachmentTypes")]
        public virtual BankReconcilingItemsAttachmentType BankReconcilingItemsAttachmentTypeAttachmentType
        {
            get
            {
                // Same lazy pattern keyed on AttachmentType: null when it has no value, otherwise
                // queried once and cached.
                return AttachmentType.HasValue ? BankReconcilingItemsAttachmentTypeAttachmentType_ ?? (BankReconcilingItemsAttachmentTypeAttachmentType_ =
                    DTO.BankReconcilingItemsAttachmentType_X("SELECT * FROM tbBankReconcilingItemsAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault()) : null;
            }
        }


        /// <summary>
        /// Write-only from outside; only this class's builders read the name.
        /// </summary>
        public static string SysDataSP
        {
            private get { return SysDataSP_; }
            set { SysDataSP_ = value; }
        }

        /// <summary>
        /// Arguments in order: the code 'a', the session user id, the session id, the search text,
        /// then page number and page size as quoted invariant-culture numbers. For example, ALL("",
        /// 2, 25) ends with ",'2','25'".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC [" + SysDataSP + "] 'a', "
                + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", "
                + Utils.valNull(search) + ","
                + "'" + pageNo.ToString(CultureInfo.InvariantCulture) + "',"
                + "'" + pageSize.ToString(CultureInfo.InvariantCulture) + "\'"
            ;
        }

        /// <summary>
        /// Same prefix as ALL but with the code 'af'; the last argument is the current row id,
        /// quoted, with no paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] 'af', "
                + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", "
                + Utils.valNull(search) + ","
                + "'" + id.ToString(CultureInfo.InvariantCulture) + "\'"
            ;
        }

        /// <summary>
        /// Identical to RowFirst except that it passes the code 'al'.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] 'al', "
                + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", "
                + Utils.valNull(search) + ","
                + "'" + id.ToString(CultureInfo.InvariantCulture) + "\'"
            ;
        }

        /// <summary>
        /// Identical to RowFirst except that it passes the code 'ap'.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] 'ap', "
                + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", "
                + Utils.valNull(search) + ","
                + "'" + id.ToString(CultureInfo.InvariantCulture) + "\'"
            ;
        }

        /// <summary>
        /// Identical to RowFirst except that it passes the code 'an'.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] 'an', "
                + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", "
                + Utils.valNull(search) + ","
                + "'" + id.ToString(CultureInfo.InvariantCulture) + "\'"
            ;
        }

	}

}
