/*
 * Maps the table dbo.tbAccountName to an entity and builds the SQL text the program runs for it.
 * The paging and browsing methods turn a request into an exec of the procedure named by SysDataSP,
 * passing the session's user id and session id. Detail selects one row by key. The instance
 * methods first check an optional extra filter, then load rows of other tables whose AccountFK
 * column holds this record's EntryID. Two properties fetch the Revenue and GLChart rows this
 * record points to on first read and keep them. All query text goes to the DTO loaders, which
 * return lists of entities.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    [Table("tbAccountName", Schema = "dbo")]
    public partial class AccountName
    {
        /// <summary>
        /// Caches for RevenueRevenueFK and GLChartAccountFK; null stands for not loaded yet, so a
        /// key that matches no row leaves it null and the lookup runs again on the next read.
        /// </summary>
        private Revenue _revenueRevenueFK;
        private GLChart _glChartAccountFK;

        public AccountName()
        {
        }

        /// <summary>
        /// Identity key set by the database on insert; Detail and the child-table methods query by
        /// this value.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = ("Please enter only numbers"))]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Required]
        [MaxLength(150)]
        [Display(Name = "Bank Account Name")]
        public string BankAccountName { get; set; }

        /// <summary>
        /// Key of the tbRevenue row; the ForeignKey attribute ties it to RevenueRevenueFK, whose
        /// getter loads the row with this value.
        /// </summary>
        [Display(Name = "Revenue")]
        [RegularExpression(@"^\d+$", ErrorMessage = ("Please enter only numbers"))]
        [Required]
        [ForeignKey("RevenueRevenueFK")]
        public int RevenueFK { get; set; }

        /// <summary>
        /// Key of the tbGLChart row that GLChartAccountFK loads.
        /// </summary>
        [Display(Name = "Account")]
        [RegularExpression(@"^\d+$", ErrorMessage = ("Please enter only numbers"))]
        [Required]
        public int AccountFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = ("Please enter only numbers"))]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Shown and edited with the pattern dd-MMM-yyyy: two-digit day, abbreviated month name,
        /// four-digit year, with no time part.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = ("Please enter only numbers"))]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input, so its value goes back to the server with the posted form.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Name of the stored procedure behind ALL and the Row methods. Only this class can read
        /// it; anyone can set it, and since it is static a new value applies to every later call on
        /// every instance.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_web_erp_crud_AccountName";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user id is written as it stands, while the session id goes through
            // SingleQuotesExceptNull; both are read from the session at the time of the call.
            return "exec " + SysDataSP + " 2, @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @TextSearch = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The select of the one record of m (CRUD.ACLRole-AccountName.cs).</summary>
        public static string Detail(AccountName m)
        {
            // Only m.EntryID is read, so m must not be null; id 12 gives ... WHERE EntryID = 12.
            return "SELECT * FROM [dbo].[tbAccountName] WHERE EntryID = " + m.EntryID.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 3 , @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @TextSearch = " + MyCode.Utils.valNull(search) + ", @CurrentRecordID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 6 , @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @TextSearch = " + MyCode.Utils.valNull(search) + ", @CurrentRecordID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 4 , @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @TextSearch = " + MyCode.Utils.valNull(search) + ", @CurrentRecordID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 5 , @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @TextSearch = " + MyCode.Utils.valNull(search) + ", @CurrentRecordID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Loads the tbBillItem rows that point to this record. The filter must pass
        /// CRUD.IsFilterCondition, or an exception is thrown before any query runs. A non-empty
        /// filter that does not already begin with and (any case, after trimming) gets " and " in
        /// front, so EntryID 12 with filter IsDeleted = 0 gives select * from dbo.tbBillItem where
        /// AccountFK = 12 and IsDeleted = 0 order by 1.
        /// </summary>
        public virtual async Task<ICollection<BillItem>> BillItemAccountNameFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            // order by 1 sorts by the table's first column; the loaded list is returned as the
            // collection.
            List<BillItem> _billitemaccountnamefks = await DTO.BillItem("select * from dbo.tbBillItem where AccountFK = " + this.EntryID + sqlFilter + " order by 1").ConfigureAwait(false);
            return _billitemaccountnamefks;
        }

        /// <summary>
        /// Same checks and filter handling as BillItemAccountNameFKs, against tbCourtFilingType.
        /// </summary>
        public virtual async Task<ICollection<CourtFilingType>> CourtFilingTypeAccountNameFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<CourtFilingType> _courtfilingtypeaccountnamefks = await DTO.CourtFilingType("select * from dbo.tbCourtFilingType where AccountFK = " + this.EntryID + sqlFilter + " order by 1").ConfigureAwait(false);
            return _courtfilingtypeaccountnamefks;
        }

        /// <summary>
        /// Same steps for tbInspectionTypeFees rows whose AccountFK is this EntryID.
        /// </summary>
        public virtual async Task<ICollection<InspectionTypeFees>> InspectionTypeFeesAccountNameFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<InspectionTypeFees> _inspectiontypefeesaccountnamefks = await DTO.InspectionTypeFees("select * from dbo.tbInspectionTypeFees where AccountFK = " + this.EntryID + sqlFilter + " order by 1").ConfigureAwait(false);
            return _inspectiontypefeesaccountnamefks;
        }

        /// <summary>
        /// Same steps for tbInvoiceItem.
        /// </summary>
        public virtual async Task<ICollection<InvoiceItem>> InvoiceItemAccountNameFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<InvoiceItem> _invoiceitemaccountnamefks = await DTO.InvoiceItem("select * from dbo.tbInvoiceItem where AccountFK = " + this.EntryID + sqlFilter + " order by 1").ConfigureAwait(false);
            return _invoiceitemaccountnamefks;
        }

        /// <summary>
        /// Same steps for tbLicensedActivityRate.
        /// </summary>
        public virtual async Task<ICollection<LicensedActivityRate>> LicensedActivityRateAccountNameFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<LicensedActivityRate> _licensedactivityrateaccountnamefks = await DTO.LicensedActivityRate("select * from dbo.tbLicensedActivityRate where AccountFK = " + this.EntryID + sqlFilter + " order by 1").ConfigureAwait(false);
            return _licensedactivityrateaccountnamefks;
        }

        /// <summary>
        /// Same steps for tbNuisanceType.
        /// </summary>
        public virtual async Task<ICollection<NuisanceType>> NuisanceTypeAccountNameFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<NuisanceType> _nuisancetypeaccountnamefks = await DTO.NuisanceType("select * from dbo.tbNuisanceType where AccountFK = " + this.EntryID + sqlFilter + " order by 1").ConfigureAwait(false);
            return _nuisancetypeaccountnamefks;
        }

        /// <summary>
        /// Same steps for tbTaxableItem, the last of the seven child lists.
        /// </summary>
        public virtual async Task<ICollection<TaxableItem>> TaxableItemAccountNameFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<TaxableItem> _taxableitemaccountnamefks = await DTO.TaxableItem("select * from dbo.tbTaxableItem where AccountFK = " + this.EntryID + sqlFilter + " order by 1").ConfigureAwait(false);
            return _taxableitemaccountnamefks;
        }

        /// <summary>
        /// On the first read, loads the tbRevenue row whose EntryID equals RevenueFK and waits on
        /// the query's Result, so the getter holds the calling thread until the query ends. The
        /// first row is kept, or null if there is none. InverseProperty pairs it with
        /// Revenue.AccountNameRevenueFKs. Changing RevenueFK later does not reload a row already
        /// cached.
        /// </summary>
        [ForeignKey("RevenueFK")]
        [InverseProperty("AccountNameRevenueFKs")]
        public virtual Revenue RevenueRevenueFK
        {
            get
            {
                if (_revenueRevenueFK == null)
                {
                    _revenueRevenueFK = DTO.Revenue("select * from dbo.tbRevenue where EntryID = " + RevenueFK.ToString()).Result.FirstOrDefault();
                }
                return _revenueRevenueFK;
            }
        }

        /// <summary>
        /// Same lazy load for the tbGLChart row keyed by AccountFK, paired with
        /// GLChart.AccountNameAccountFKs; the int's ToString writes no group separators.
        /// </summary>
        [ForeignKey("AccountFK")]
        [InverseProperty("AccountNameAccountFKs")]
        public virtual GLChart GLChartAccountFK
        {
            get
            {
                if (_glChartAccountFK == null)
                {
                    _glChartAccountFK = DTO.GLChart("select * from dbo.tbGLChart where EntryID = " + AccountFK.ToString()).Result.FirstOrDefault();
                }
                return _glChartAccountFK;
            }
        }
    }
}
