/*
 * Two models that build SQL text or query related rows. SoftwareLicensePurchased_Search holds
 * optional start/end filter pairs for purchased software licenses and turns the filled ones into
 * an exec statement string for a stored procedure. XSysMenuCategory is mapped to
 * dbo.tbxSysMenuCategory and serializes its fields into parameter strings in several escaped
 * forms. It lazily loads its parent client and category rows through DTO select queries and builds
 * exec strings for paging and row navigation. The exec strings are only returned, so the caller
 * decides how to run them, and every one of them starts with the session's user and session
 * identifiers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using System.Web.Mvc;


using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The MVC binder is told to skip SysDataSP, so a posted form can't set the procedure name;
    /// only code that assigns the setter can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SoftwareLicensePurchased_Search
    {
        #region Properties

        /// <summary>
        /// Properties ending in _1 are the start of a range and the matching _2 properties are its
        /// end. Properties left null are simply omitted from the search.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "SoftwareFK")]        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SoftwareFK_1 { get; set; }

        /// <summary>
        /// MaxLength caps the typed text at 50 characters during validation.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Version")]
        public string Version_1 { get; set; }

        [Display(Name = "DistributorFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DistributorFK_1 { get; set; }

        [Display(Name = "GoodsReceivedNotesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? GoodsReceivedNotesFK_1 { get; set; }

        [Display(Name = "LicenseCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LicenseCount_1 { get; set; }
        /// <summary>
        /// ApplyFormatInEditMode makes edit fields show the dd-MMM-yyyy form as well as read-only
        /// views.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "LicenseExpiryDate")]
        public DateTime? LicenseExpiryDate_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// GenericCompare is set up to reject an end value smaller than EntryID_1, giving the range
        /// message; the other _2 numeric and date fields use the same pattern against their own _1
        /// partner.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "SoftwareFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SoftwareFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SoftwareFK_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Version")]
        public string Version_2 { get; set; }

        [Display(Name = "DistributorFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DistributorFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DistributorFK_2 { get; set; }

        [Display(Name = "GoodsReceivedNotesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "GoodsReceivedNotesFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? GoodsReceivedNotesFK_2 { get; set; }

        [Display(Name = "LicenseCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LicenseCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? LicenseCount_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "LicenseExpiryDate")]
        [GenericCompare(CompareToPropertyName = "LicenseExpiryDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? LicenseExpiryDate_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Default name of the stored procedure that Search executes; each instance keeps its own
        /// copy.
        /// </summary>
        private string _SysDataSP = "SoftwareLicensePurchased_X_SSS";
        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but cannot read it
        /// back.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endregion

        #region Methods

        /// <summary>
        /// Builds and returns exec text; nothing is executed here.
        /// </summary>
        public string Search()
        {
            // The user and session identifiers are always sent first, and each filter is appended
            // as ",@Name=value" only when its property is non-null. For example, with only
            // SoftwareFK_1 = 3 set, the text ends in ",@SoftwareFK_1=" followed by what valNull
            // returns for "3" with its flag true. An empty Version_1 is still sent because only
            // null is skipped. Dates pass through ToDateString before valNull.
            return
                            "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                                (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                                (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +

                                (SoftwareFK_1 == null ? "" : ",@SoftwareFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SoftwareFK_1.ToString(), true)) +
                                (SoftwareFK_2 == null ? "" : ",@SoftwareFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SoftwareFK_2.ToString(), true)) +

                                (Version_1 == null ? "" : ",@Version_1=" + ErpWeb.Services.MyCode.Utils.valNull(Version_1)) +
                                (DistributorFK_1 == null ? "" : ",@DistributorFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(DistributorFK_1.ToString(), true)) +
                                (DistributorFK_2 == null ? "" : ",@DistributorFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(DistributorFK_2.ToString(), true)) +

                                (GoodsReceivedNotesFK_1 == null ? "" : ",@GoodsReceivedNotesFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(GoodsReceivedNotesFK_1.ToString(), true)) +
                                (GoodsReceivedNotesFK_2 == null ? "" : ",@GoodsReceivedNotesFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(GoodsReceivedNotesFK_2.ToString(), true)) +

                                (LicenseCount_1 == null ? "" : ",@LicenseCount_1=" + ErpWeb.Services.MyCode.Utils.valNull(LicenseCount_1.ToString(), true)) +
                                (LicenseCount_2 == null ? "" : ",@LicenseCount_2=" + ErpWeb.Services.MyCode.Utils.valNull(LicenseCount_2.ToString(), true)) +

                                (LicenseExpiryDate_1 == null ? "" : ",@LicenseExpiryDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LicenseExpiryDate_1))) +
                                (LicenseExpiryDate_2 == null ? "" : ",@LicenseExpiryDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LicenseExpiryDate_2))) +

                                (Notes_1 == null ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1));
        }
                
        #endregion
    }

    /// <summary>
    /// Entity Framework maps this class to dbo.tbxSysMenuCategory.
    /// </summary>
    [Table("tbxSysMenuCategory", Schema = "dbo")]
    public class XSysMenuCategory
    {
        #region Properties

        /// <summary>
        /// The database generates this identity key; serializers treat values below 1 as unset and
        /// leave them out.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// Required client key, linked to the XSysClientxSysClientFK navigation property below.
        /// </summary>
        [Display(Name = "x Sys Client")]
        [Required]
        [ForeignKey("XSysClientxSysClientFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int xSysClientFK { get; set; }

        [Display(Name = "Category")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CategoryFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput lets the row version travel through forms without being shown for editing.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Fixed names and a select-all query for the table, exposed as read-only properties.
        /// </summary>
        public string _ModelName { get { return "XSysMenuCategory"; } }
        public string _TableName { get { return "tbxSysMenuCategory"; } }
        public string _SelectSQL { get { return "select * from dbo.tbxSysMenuCategory"; } }

        
        /// <summary>
        /// Uses the flat parameter form without parents, swaps '=' for '¬' and ',' for 'þ', and
        /// strips single quotes.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters(false).Replace("=", "¬").Replace(",", "þ").Replace("'", ""); }
        /// <summary>
        /// Unlike ToString, parents are included by default. Backslashes, single quotes and double
        /// quotes become runs of five, two and three 'Ω' characters, and backslashes are replaced
        /// first.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("=", "¬").Replace(",", "þ").Replace("\\", "ΩΩΩΩΩ").Replace("'", "ΩΩ").Replace("\"", "ΩΩΩ"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "" +
                (EntryID < 1 ? "" : "&@EntryID=" + EntryID.ToString() + "") +
                (xSysClientFK < 1 ? "" : (withParents ? "&@xSysClientFK=" + XSysClientxSysClientFK.ToStringUrlParameters(withParents) + "&" : "&@xSysClientFK=" + xSysClientFK.ToString() + "")) +
                (!CategoryFK.HasValue ? "" : (withParents ? "&@CategoryFK=" + CategoryCategoryFK.ToStringUrlParameters(withParents) + "&" : "&@CategoryFK=" + CategoryFK.ToString() + "")) +
                (!CreatedBy.HasValue ? "&@CreatedBy=null" : "&@CreatedBy=" + CreatedBy.ToString() + "") +
                (!CreatedOn.HasValue ? "&@CreatedOn=null" : "&@CreatedOn=" + CreatedOn.ToString() + "") +
                (!UpdatedBy.HasValue ? "&@UpdatedBy=null" : "&@UpdatedBy=" + UpdatedBy.ToString() + "") +
                (!UpdatedOn.HasValue ? "&@UpdatedOn=null" : "&@UpdatedOn=" + UpdatedOn.ToString() + "") +
                "&@IsDeleted=" +
                IsDeleted.ToString() +
                "&@SysRowVersion=" +
                SysRowVersion.ToString() +
                "";
        }
        public string ToStringUrl()
        {
            return
                ToStringUrlParameters(false).
                Replace("&", "").
                Replace("@", "").
                Replace("=", "/");
        }

        #endregion

        #region Parents
        /// <summary>
        /// Navigation property that EF pairs with the client's XSysMenuCategoryxSysClientFKs
        /// collection.
        /// </summary>
        [ForeignKey("xSysClientFK")]
        [InverseProperty("XSysMenuCategoryxSysClientFKs")]
        public virtual XSysClient XSysClientxSysClientFK
        {
            get
            {
                // Returns null without querying when the key is below 1. Otherwise the first row
                // from the DTO query is cached in _xSysClient and reused on later reads, even if
                // xSysClientFK changes afterwards. A query that returns no row leaves the cache
                // null, so the next read queries again.
                return xSysClientFK < 1 ? null :
                    _xSysClient ??
                    (_xSysClient = DTO.XSysClient_X("SELECT * FROM tbxSysClient WHERE EntryID = " + xSysClientFK.ToString()).FirstOrDefault());
            }
        }
        private XSysClient _xSysClient;
        
        [ForeignKey("CategoryFK")]
        [InverseProperty("XSysMenuCategoryCategoryFKs")]
        public virtual Category CategoryCategoryFK
        {
            get
            {
                // Same lazy pattern for the category: there is no query when CategoryFK has no
                // value, and a found row is cached in _category.
                return !CategoryFK.HasValue ? null :
                    _category ??
                    (_category = DTO.Category_X("SELECT * FROM tbCategory WHERE EntryID = " + CategoryFK.ToString()).FirstOrDefault());
            }
        }
        private Category _category;
        #endregion

        #region Children (collections)

        #endregion

        #region Data source api methods

        /// <summary>
        /// Static, so assigning SysDataSP changes the procedure name for every caller in the
        /// process.
        /// </summary>
        private static string _SysDataSP = "XSysMenuCategory_X_SSS";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// Builds a paged list call that defaults to page 1 with 25 rows and an empty search. The
        /// numbers are formatted with the invariant culture so the SQL text does not depend on the
        /// server's culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext differ only in the startRowIndex they send:
        /// -1, -2, -3 and -4 respectively. Each sends the current row's id so the procedure can
        /// locate the row to return.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return
                "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ",@startRowIndex=-1, @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same call shape as RowFirst, with startRowIndex -2.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return
                "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ",@startRowIndex=-2, @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same call shape as RowFirst, with startRowIndex -3.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return
                "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ",@startRowIndex=-3, @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same call shape as RowFirst, with startRowIndex -4.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return
                "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ",@startRowIndex=-4, @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
