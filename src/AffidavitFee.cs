/*
 * Maps a fee row of tbAffidavitFee and builds the stored-procedure calls that read such rows. The
 * properties carry the column, key and validation rules, and the parent Affidavit is fetched
 * through DTO on first access and then kept. Each static method puts the shared SysDataSP name
 * first, adds the current session's user and session IDs, and then adds a search text with either
 * paging or a row ID.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbAffidavitFee", Schema = "dbo")]
    public class AffidavitFee
    {
        #region Properties

        /// <summary>
        /// The database assigns this identity value on insert, so a newly constructed instance
        /// holds 0 until it is set.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Names AffidavitAffidavitFK as its navigation property, and the lazy getter below uses
        /// this value to look up the parent.
        /// </summary>
        [Display(Name = "Affidavit")]
        [ForeignKey("AffidavitAffidavitFK")]
        [Required()]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int AffidavitFK { get; set; }

        [Display(Name = "Amount")]
        [Required()]
        [DataType(DataType.Currency)]
        public decimal Amount { get; set; }

        /// <summary>
        /// The dd-MMM-yyyy format also applies in edit mode, so edit fields show the day, the
        /// abbreviated month and a four-digit year instead of the culture's default pattern.
        /// </summary>
        [Display(Name = "Due Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> DueDate { get; set; }

        [MaxLength(50)]
        [Display(Name = "Web GUID")]
        public string WebGUID { get; set; }

        [MaxLength(150), Required]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input, so the value is posted back with the edit form.
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// This is a child entity, so mark the parent property as virtual. This maps to the PK of the parent
        /// in the child object.
        /// </summary>
        [InverseProperty("AffidavitFeeAffidavitFKs")]
        [ForeignKey("AffidavitFK")]
        public virtual Affidavit AffidavitAffidavitFK
        {
            // The first read runs a $filter query on EntryID, blocks on its Result and caches the
            // first match. If nothing matches, the cache stays null and every later read queries
            // again. Once cached, the parent is kept even if AffidavitFK changes afterwards.
            get
            {
                if (_AffidavitAffidavitFK == null)
                    _AffidavitAffidavitFK = DTO.Affidavit("$filter=EntryID eq " + AffidavitFK.ToString()).Result.FirstOrDefault();
                return _AffidavitAffidavitFK;
            }
        }
        private Affidavit _AffidavitAffidavitFK;

        /// <summary>
        /// Because this is static, one assignment changes the procedure name for every later call
        /// of the methods below, and only those methods can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spUtilSysDataReadSingle";

        #endregion Properties

        #region Methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP + " @pSysUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @pSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @search=" + Utils.valNull(search)
                + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP + " @pSysUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @pSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @search=" + Utils.valNull(search)
                + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return SysDataSP + " @pSysUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @pSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @search=" + Utils.valNull(search)
                + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP + " @pSysUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @pSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @search=" + Utils.valNull(search)
                + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return SysDataSP + " @pSysUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @pSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @search=" + Utils.valNull(search)
                + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion Methods

        #region Constructors

        public AffidavitFee()
        {
        }

        #endregion Constructors
    }
}
