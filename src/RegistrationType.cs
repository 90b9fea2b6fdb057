/*
 * Maps a registration type row in dbo.tbRegistrationType, with attributes that drive validation
 * and form display, and reads its related rows through stored procedures. Each child method sends
 * its own procedure this row's EntryID plus an optional filter. The Revenue parent is loaded
 * lazily on first read and cached on the instance. The static methods build, but do not run, exec
 * strings for paging and for first, last, previous and next row navigation. All of them name the
 * procedure held in the one static SysDataSP.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbRegistrationType", Schema = "dbo")]
    public partial class RegistrationType
    {
        /// <summary>
        /// Database-generated identity; this is the value every child method passes to its
        /// procedure.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [Display(Name = "Registration Type Name")]
        [Required, MaxLength(150)]
        public string RegistrationTypeName { get; set; }

        /// <summary>
        /// Nullable link to a Revenue row; while it is null, RevenueRevenueFK returns null without
        /// running a query.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Revenue"), ForeignKey("RevenueRevenueFK")]
        public int? RevenueFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Shown and edited as day, abbreviated month name and four-digit year.
        /// </summary>
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?"), Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput keeps the row version in the edit form, so it is posted back with the other
        /// fields.
        /// </summary>
        [HiddenInput, Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Cache behind RevenueRevenueFK; once filled it is not reloaded, even if RevenueFK changes
        /// afterwards.
        /// </summary>
        private Revenue _RevenueRevenueFK;

        /// <summary>
        /// Every child method follows the same steps. The filter must pass CRUD.IsFilterCondition
        /// or an exception stops the call. The filter is then appended after EntryID in the exec
        /// text, and rows come back through the matching DTO method.
        /// </summary>
        public async virtual Task<ICollection<Affidavit>> AffidavitAffidavitTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // A filter without a leading where gets one, so "IsDeleted=0" becomes " where
            // IsDeleted=0". A blank or whitespace-only filter is left as it is, so only EntryID
            // follows the procedure name.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = " where " + sqlFilter; }
            return await DTO.Affidavit("Exec spSys_RenriVan_Data_Affidavit_Registration_Type " + EntryID.ToString() + sqlFilter);
        }

        public async virtual Task<ICollection<Births>> BirthsRegistrationTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = " where " + sqlFilter; }
            return await DTO.Births("Exec spSys_RenriVan_Data_Births_Registration_Type " + EntryID.ToString() + sqlFilter);
        }

        public async virtual Task<ICollection<Deaths>> DeathsRegistrationTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = " where " + sqlFilter; }
            return await DTO.Deaths("Exec spSys_RenriVan_Data_Deaths_Registration_Type " + EntryID.ToString() + sqlFilter);
        }

        public async virtual Task<ICollection<Divorce>> DivorceRegistrationTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = " where " + sqlFilter; }
            return await DTO.Divorce("Exec spSys_RenriVan_Data_Divorce_Registration_Type " + EntryID.ToString() + sqlFilter);
        }

        public async virtual Task<ICollection<Probate>> ProbateProbateTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = " where " + sqlFilter; }
            return await DTO.Probate("Exec spSys_RenriVan_Data_Probate_Registration_Type " + EntryID.ToString() + sqlFilter);
        }

        public async virtual Task<ICollection<RegistryFees>> RegistryFeesRegistrationTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = " where " + sqlFilter; }
            return await DTO.RegistryFees("Exec spSys_RenriVan_Data_Registry_Fees_Registration_Type " + EntryID.ToString() + sqlFilter);
        }

        public async virtual Task<ICollection<Wedding>> WeddingRegistrationTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = " where " + sqlFilter; }
            return await DTO.Wedding("Exec spSys_RenriVan_Data_Wedding_Registration_Type " + EntryID.ToString() + sqlFilter);
        }

        /// <summary>
        /// Read-only navigation: the attributes pair it with RevenueFK and with Revenue's
        /// RegistrationTypeRevenueFKs. It has no setter, so the parent can only be chosen through
        /// RevenueFK before the first read.
        /// </summary>
        [InverseProperty("RegistrationTypeRevenueFKs"), ForeignKey("RevenueFK")]
        public virtual Revenue RevenueRevenueFK
        {
            get
            {
                // The query runs only when nothing is cached and RevenueFK has a value. If the
                // view returns no row, the field stays null and the next read queries again.
                if (_RevenueRevenueFK == null && this.RevenueFK != null)
                {            
                    // Result waits on the task, so the getter blocks until the view query
                    // completes.
                    this._RevenueRevenueFK = DTO.Revenue("select * from dbo.vzSys_Ctrl_DD_Des_vsFilter_Revenue where EntryID=" + this.RevenueFK.ToString()).Result.FirstOrDefault();
                }
                return _RevenueRevenueFK;
            }
        }

        /// <summary>
        /// Static, so a value set through SysDataSP changes the procedure for every later call to
        /// ALL and the Row methods.
        /// </summary>
        private static string _SysDataSP = "spSys_RenriVan_Data_Registration_Type";

        /// <summary>
        /// The getter is private, so other code can replace the procedure name but cannot read it.
        /// </summary>
        public static String SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #region // Control Method Functions
        /// <summary>
        /// Paging values use the invariant culture, so they carry no locale group separators. ALL()
        /// with its defaults asks for page 1 with a page size of 25.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionSysRef=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@pageno=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ",@pagesize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionSysRef=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@RowFirstID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionSysRef=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@RowLastID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionSysRef=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@RowPreviousID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionSysRef=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@RowNextID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
