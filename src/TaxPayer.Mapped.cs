using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TaxPayer.cs
    [Table("tbTaxPayer", Schema = "dbo")]
    #endif
    public partial class TaxPayer
    {
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [Display(Name = "Customer")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("CustomerCustomerFK")]
        public int CustomerFK { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Date Registered")]
        [Required]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime DateRegistered { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Date Defunct")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateDefunct { get; set; }

        [Display(Name = "Tax ID")]
        [MaxLength(50)]
        public string TaxID { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #if REPEAT // built in TaxPayer.cs
        private Customer _CustomerFK;
        #endif

        #if REPEAT // built in TaxPayer.cs
        [InverseProperty("TaxPayerCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                return _CustomerFK ?? (_CustomerFK = DTO.Customer("/*WHERET*/t0.EntryID = " + CustomerFK.ToString()).Result.FirstOrDefault());
            }
        }
        #endif

        public TaxPayer()
        {
        }

        public async virtual Task<ICollection<BenefitInKind>> BenefitInKindTaxPayerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.BenefitInKind("/*WHERET*/t0.TaxPayerFK = " + this.EntryID.ToString() + sqlFilter + ";");
        }

        public async virtual Task<ICollection<PayrollFiling>> PayrollFilingTaxPayerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.PayrollFiling("/*WHERET*/t0.TaxPayerFK = " + this.EntryID.ToString() + sqlFilter + ";");
        }

        public async virtual Task<ICollection<TaxAudit>> TaxAuditTaxPayerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.TaxAudit("/*WHERET*/t0.TaxPayerFK = " + this.EntryID.ToString() + sqlFilter + ";");
        }

        public async virtual Task<ICollection<TaxFiling>> TaxFilingTaxPayerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.TaxFiling("/*WHERET*/t0.TaxPayerFK = " + this.EntryID.ToString() + sqlFilter + ";");
        }

        public async virtual Task<ICollection<TaxNotice>> TaxNoticeTaxPayerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.TaxNotice("/*WHERET*/t0.TaxPayerFK = " + this.EntryID.ToString() + sqlFilter + ";");
        }

        public async virtual Task<ICollection<TaxPayerCategory>> TaxPayerCategoryTaxPayerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.TaxPayerCategory("/*WHERET*/t0.TaxPayerFK = " + this.EntryID.ToString() + sqlFilter + ";");
        }

        public async virtual Task<ICollection<TaxPayerIdentification>> TaxPayerIdentificationTaxPayerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.TaxPayerIdentification("/*WHERET*/t0.TaxPayerFK = " + this.EntryID.ToString() + sqlFilter + ";");
        }

        public async virtual Task<ICollection<VatFiling>> VatFilingTaxPayerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.VatFiling("/*WHERET*/t0.TaxPayerFK = " + this.EntryID.ToString() + sqlFilter + ";");
        }

        static string _SysDataSP = "" + "spSelect";

        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        #if REPEAT // built in TaxPayer.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + _SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @TableName= N'TaxPayer', @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxPayer.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + _SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowFirst=N'TaxPayer', @RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxPayer.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + _SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowLast=N'TaxPayer', @RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxPayer.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + _SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowPrevious=N'TaxPayer', @RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }
        #endif

        #if REPEAT // built in TaxPayer.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + _SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowNext=N'TaxPayer', @RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }
        #endif
    }
}
