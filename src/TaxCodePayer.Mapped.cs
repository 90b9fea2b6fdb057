using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models {
    [Table("tbTaxCodePayer", Schema = "dbo")]
    public partial class TaxCodePayer {
        private Customer _CustomerPayerFK;
        private TaxTransType _TaxTransTypeTaxTransTypeFK;
        private Employee _EmployeeReviewedBy;
        private Employee _EmployeeApprovedBy;
        #if REPEAT // built in TaxCodePayer.cs
        public TaxCodePayer() {
        }
        #endif
        #region Fields
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Payer")]
        [ForeignKey("CustomerPayerFK")]
        public int PayerFK { get; set; }
        [Display(Name = "Tax Trans Type")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int TaxTransTypeFK { get; set; }
        [MaxLength(50)]
        [Required]
        [Display(Name = "Tax Code")]
        public string TaxCode { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Reviewed By")]
        public int? ReviewedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Reviewed On")]
        public DateTime? ReviewedOn { get; set; }
        [Display(Name = "Approved By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApprovedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Approved On")]
        public DateTime? ApprovedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        #endregion
        public string _ModelName { get { return "taxCodePayer"; } }
        public string _TableName { get { return "tbTaxCodePayer"; } }
        public string _SelectSQL { get { return "select * from vwTaxCodePayer"; } }
        #if REPEAT // built in TaxCodePayer.cs
        public virtual async Task<ICollection<TaxCodePayee >> TaxCodePayeeTaxCodePayerFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            bool hasOrder = sqlFilter.Trim().ToLower().StartsWith("order by");
            if (sqlFilter.Trim() != "" && !hasOrder) sqlFilter = " and " + sqlFilter;
            return await DTO.TaxCodePayee("select * from vwTaxCodePayee where TaxCodePayerFK = " + this.EntryID.ToString() + (hasOrder ? " " + sqlFilter : sqlFilter + " order by EntryId desc"));
        }
        [ForeignKey("PayerFK")]
        [InverseProperty("TaxCodePayerPayerFKs")]
        public virtual Customer CustomerPayerFK {
            get {
                return _CustomerPayerFK != null ? _CustomerPayerFK : _CustomerPayerFK = DTO.Customer("select * from vwCustomer where EntryID=" + PayerFK.ToString()).Result.FirstOrDefault();
            }
        }
        [ForeignKey("TaxTransTypeFK")]
        [InverseProperty("TaxCodePayerTaxTransTypeFKs")]
        public virtual TaxTransType TaxTransTypeTaxTransTypeFK {
            get {
                return _TaxTransTypeTaxTransTypeFK != null ? _TaxTransTypeTaxTransTypeFK : _TaxTransTypeTaxTransTypeFK = DTO.TaxTransType("select * from vwTaxTransType where EntryID=" + TaxTransTypeFK.ToString()).Result.FirstOrDefault();
            }
        }
        [InverseProperty("TaxCodePayerReviewedBys")]
        [ForeignKey("ReviewedBy")]
        public virtual Employee EmployeeReviewedBy {
            get {
                if (_EmployeeReviewedBy == null && !ReviewedBy.HasValue) return null;
                return _EmployeeReviewedBy != null ? _EmployeeReviewedBy : _EmployeeReviewedBy = DTO.Employee("select * from vwEmployee where EntryID = " + ReviewedBy.ToString()).Result.FirstOrDefault();
            }
        }
        [InverseProperty("TaxCodePayerApprovedBys")]
        [ForeignKey("ApprovedBy")]
        public virtual Employee EmployeeApprovedBy {
            get {
                if (_EmployeeApprovedBy == null && !ApprovedBy.HasValue) return null;
                return _EmployeeApprovedBy != null ? _EmployeeApprovedBy : _EmployeeApprovedBy = DTO.Employee("select * from vwEmployee where EntryID = " + ApprovedBy.ToString()).Result.FirstOrDefault();
            }
        }
        #endif
        private static string _SysDataSP = "spTaxCodePayer";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #if REPEAT // built in TaxCodePayer.cs
        public static string ALL(string search = "", int pageNo=1, int pageSize=25) {
            return "Exec " + TaxCodePayer.SysDataSP + " @UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "") {
            return "Exec " + TaxCodePayer.SysDataSP + " @UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "") {
            return "Exec " + TaxCodePayer.SysDataSP + " @UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "") {
            return "Exec " + TaxCodePayer.SysDataSP + " @UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @CurrPK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "") {
            return "Exec " + TaxCodePayer.SysDataSP + " @UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PkNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
