/*
 * Maps one attachment type row for bank reconciling items and turns it into strings: route-style
 * parameter text, its URL and JSON variants, and exec commands for the sp_SysData procedure.
 * ToStringUrlParameters is the single builder, and ToString, ToStringJson and ToStringUrl each
 * rewrite its output with their own character replacements. The foreign-key method loads the
 * attachments whose type column matches EntryID, so it needs a saved EntryID. The static service
 * methods read the user and session ids from session state and share one procedure name that
 * SysDataSP can change for every later call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
[Table("tbBankReconcilingItemsAttachmentType", Schema = "dbo")]
    public class BankReconcilingItemsAttachmentType
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? bank_reconcilinjg_item_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string reconcilinjg_item_name { get; set; }

        #region Generated Properties

        /// <summary>
        /// The database fills this identity on insert, so a new unsaved instance keeps 0, which
        /// ToStringUrlParameters writes as -1.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Display(Name = "Bank Reconciling Items Attachment Type Name")]
        [MaxLength(150)]
        [Required()]
        public string BankReconcilingItemsAttachmentTypeName { get; set; }

        [Display(Name = "Required?")]
        [Required()]
        public bool IsRequired { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput()]
        public Int64 SysRowVersion { get; set; }


        public string _ModelName { get { return "BankReconcilingItemsAttachmentType"; } }
        public string _TableName { get { return "tbBankReconcilingItemsAttachmentType"; } }
        /// <summary>
        /// Other code appends WHERE clauses to select text like this, as the foreign-key method
        /// below does with the attachment model's own select text.
        /// </summary>
        public string _SelectSQL { get { return "SELECT tbBankReconcilingItemsAttachmentType.* FROM tbBankReconcilingItemsAttachmentType"; } }
        #endregion Generated Properties

        #region Generated ToString
        /// <summary>
        /// Removes every ampersand, so the fields run together: EntryID 5, name Cheque, IsRequired
        /// true, IsDeleted false, no audit values and SysRowVersion 3 give
        /// ~EntryID=5BankReconcilingItemsAttachmentTypeName=ChequeIsRequired=TrueIsDeleted=FalseSysRowVersion=3.
        /// </summary>
        public override string ToString()
        {
            string s = this.ToStringUrlParameters().Replace("/", "~").Replace("?", "_").Replace("&", "");
            return s;
        }

        /// <summary>
        /// Apostrophes in values become %27 before the ampersand separators become apostrophes, so
        /// a separator can still be told apart from an apostrophe inside a name; swapping these two
        /// replacements would merge them.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("/", "~").Replace("?", "_").Replace("'", "%27").Replace("&", "'");
        }

        /// <summary>
        /// Each pair ends in an ampersand except the last, and empty text or valueless nullable
        /// fields are left out. An EntryID below 1 is written as -1 with no separator, so it runs
        /// straight into the next field. The example above gives
        /// /EntryID=5&amp;BankReconcilingItemsAttachmentTypeName=Cheque&amp;IsRequired=True&amp;IsDeleted=False&amp;SysRowVersion=3,
        /// and dates follow the current culture's format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "/" +
                (this.EntryID < 1 ? "-1" : "EntryID=" + this.EntryID.ToString() + "&") +
                (string.IsNullOrEmpty(this.BankReconcilingItemsAttachmentTypeName) ? "" : "BankReconcilingItemsAttachmentTypeName=" + this.BankReconcilingItemsAttachmentTypeName + "&") +
                "IsRequired=" + this.IsRequired.ToString() + "&" +
                (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
                (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
                (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
                "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                "SysRowVersion=" + this.SysRowVersion.ToString() +
                "";
        }

        /// <summary>
        /// Strips slashes, question marks and ampersands rather than replacing them, so a slash
        /// inside a value, such as one a culture's date format may contain, is lost as well.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("/", "").Replace("?", "").Replace("&", "");
        }

        #endregion Generated ToString

        #region Generated Foreign Keys

        /// <summary>
        /// Returns the attachments whose type id equals this EntryID, and throws when
        /// CRUD.IsFilterCondition rejects the filter.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<BankReconcilingItemsAttachment>> BankReconcilingItemsAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // The filter sits directly between WHERE and the type-id condition, so an empty filter
            // gives WHERE [BankReconcilingItemsAttachmentTypeID]=EntryID, while a non-empty one
            // must end with its own connective, such as Amount>0 AND.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Important: Set the filter parameter to 'all' to avoid any further identity lookups
            List<BankReconcilingItemsAttachment> items = DTO.BankReconcilingItemsAttachment(await ErpWeb.Services.MyCode.Utils.V(new BankReconcilingItemsAttachment()._SelectSQL + " WHERE " + sqlFilter + "[BankReconcilingItemsAttachmentTypeID]=" + this.EntryID.ToString()));

            return items;
        }

        #endregion Generated Foreign Keys

        #region Generated Services
        /// <summary>
        /// Being static, this one procedure name serves every command string the class builds, and
        /// assigning SysDataSP changes it for all later calls; the private getter leaves outside
        /// code able only to set it.
        /// </summary>
        private static string sysDataSP = "sp_SysData";
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + sysDataSP +
                " @sqlQueryObject='" + "BankReconcilingItemsAttachmentType" +
                "', @UserId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ", @search=" + MyCode.Utils.valNull(search) +
                ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + sysDataSP +
                " @sqlQueryObject='" + "BankReconcilingItemsAttachmentType" +
                "', @UserId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ", @search=" + MyCode.Utils.valNull(search) +
                ", @firstId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + sysDataSP +
                " @sqlQueryObject='" + "BankReconcilingItemsAttachmentType" +
                "', @UserId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ", @search=" + MyCode.Utils.valNull(search) +
                ", @lastId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + sysDataSP +
                " @sqlQueryObject='" + "BankReconcilingItemsAttachmentType" +
                "', @UserId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ", @search=" + MyCode.Utils.valNull(search) +
                ", @previousId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + sysDataSP +
                " @sqlQueryObject='" + "BankReconcilingItemsAttachmentType" +
                "', @UserId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ", @search=" + MyCode.Utils.valNull(search) +
                ", @nextId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion Generated Services

    }
}
