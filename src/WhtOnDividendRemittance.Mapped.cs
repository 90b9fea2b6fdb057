using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbWhtOnDividendRemittance", Schema = "dbo")]
    public partial class WhtOnDividendRemittance
    {

        #region ctor
        public WhtOnDividendRemittance() { }
        #endregion

        #region Prop



        public static string SysDataSP { private get; set; } = "SysDataList";

        #endregion

        #if REPEAT // built in WhtOnDividendRemittance.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"Exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, WhtOnDividendRemittance, null, {Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        #endif

        #if REPEAT // built in WhtOnDividendRemittance.cs
        public static string RowFirst(int id, string search = "") => $"Exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, WhtOnDividendRemittance, null, null, {Utils.valNull(search)}, null, null, 'first|{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}'";
        #endif



        #if REPEAT // built in WhtOnDividendRemittance.cs
        public static string RowLast(int id, string search = "") => $"Exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, WhtOnDividendRemittance, null, null, {Utils.valNull(search)}, null, null, 'last|{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}'";
        #endif

        #if REPEAT // built in WhtOnDividendRemittance.cs
        public static string RowPrevious(int id, string search = "") => $"Exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, WhtOnDividendRemittance, null, null, {Utils.valNull(search)}, null, null, 'previous|{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}'";
        #endif

        #if REPEAT // built in WhtOnDividendRemittance.cs
        public static string RowNext(int id, string search = "") => $"Exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, WhtOnDividendRemittance, null, null, {Utils.valNull(search)}, null, null, 'next|{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}'";
        #endif



        #region prop
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get;
            set;
        }





        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("WhtOnDividendWhtOnDividendFK")]
        [Required]
        [Display(Name = "Wht On Dividend")]
        public int WhtOnDividendFK { get; set; }


        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Tax Authority")]
        public int TaxAuthorityFK { get; set; }


        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount Paid")]
        [Required]
        public decimal AmountPaid { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Currency")]
        public Nullable<int> CurrencyFK { get; set; }


        [Required]
        [Display(Name = "Trans Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime TransDate { get; set; }


        [Display(Name = "Value Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> ValueDate { get; set; }


        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Bank Account")]
        public int BankAccountFK { get; set; }


        [Required]
        [MaxLength(50)]
        [Display(Name = "Payment Ref")]
        public string PaymentRef { get; set; }


        [MaxLength(50)]
        [Display(Name = "Receipt Ref")]
        public string ReceiptRef { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Paid By")]
        public Nullable<int> PaidBy { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<int> CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public Nullable<DateTime> CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public Nullable<DateTime> UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get;
            set;
        }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get;
            set;
        }
        #endregion


        #region virtual
        [InverseProperty("WhtOnDividendRemittanceWhtOnDividendFKs")]
        [ForeignKey("WhtOnDividendFK")]
        public virtual ErpWeb.Services.Models.WhtOnDividend WhtOnDividendWhtOnDividendFK
        {
            get
            {

                return __WhtOnDividendWhtOnDividendFK ?? (__WhtOnDividendWhtOnDividendFK = ErpWeb.Services.Models.DTO.WhtOnDividend($"SELECT * FROM tbWhtOnDividend WHERE EntryID = {WhtOnDividendFK}").Result.FirstOrDefault());

            }
        }
        private ErpWeb.Services.Models.WhtOnDividend __WhtOnDividendWhtOnDividendFK;






        [InverseProperty("WhtOnDividendRemittanceTaxAuthorityFKs")]
        [ForeignKey("TaxAuthorityFK")]
        public virtual ErpWeb.Services.Models.TaxAuthority TaxAuthorityTaxAuthorityFK
        {
            get
            {

                return __TaxAuthorityTaxAuthorityFK ?? (__TaxAuthorityTaxAuthorityFK = ErpWeb.Services.Models.DTO.TaxAuthority($"SELECT * FROM tbTaxAuthority WHERE EntryID = {TaxAuthorityFK}").Result.FirstOrDefault());

            }
        }
        private ErpWeb.Services.Models.TaxAuthority __TaxAuthorityTaxAuthorityFK;






        [InverseProperty("WhtOnDividendRemittanceCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual ErpWeb.Services.Models.Currency CurrencyCurrencyFK
        {
            get
            {

                return CurrencyFK == null ? null : __CurrencyCurrencyFK ?? (__CurrencyCurrencyFK = ErpWeb.Services.Models.DTO.Currency($"SELECT * FROM tbCurrency WHERE EntryID = {CurrencyFK}").Result.FirstOrDefault());

            }
        }
        private ErpWeb.Services.Models.Currency __CurrencyCurrencyFK;






        [InverseProperty("WhtOnDividendRemittanceBankAccountFKs")]
        [ForeignKey("BankAccountFK")]
        public virtual ErpWeb.Services.Models.BankAccount BankAccountBankAccountFK
        {
            get
            {

                return __BankAccountBankAccountFK ?? (__BankAccountBankAccountFK = ErpWeb.Services.Models.DTO.BankAccount($"SELECT * FROM tbBankAccount WHERE EntryID = {BankAccountFK}").Result.FirstOrDefault());

            }
        }
        private ErpWeb.Services.Models.BankAccount __BankAccountBankAccountFK;






        [InverseProperty("WhtOnDividendRemittancePaidBys")]
        [ForeignKey("PaidBy")]
        public virtual ErpWeb.Services.Models.Customer CustomerPaidBy
        {
            get
            {

                return PaidBy == null ? null : __CustomerPaidBy ?? (__CustomerPaidBy = ErpWeb.Services.Models.DTO.Customer($"SELECT * FROM tbCustomer WHERE EntryID = {PaidBy}").Result.FirstOrDefault());

            }
        }
        private ErpWeb.Services.Models.Customer __CustomerPaidBy;

        #endregion


        #region IC
        public virtual async Task<ICollection<WhtOnDividendBeneficiaries>> WhtOnDividendBeneficiariesWhtOnDividendRemittanceFKs(string sqlFilter = "")
        {

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = $" and ( {sqlFilter} )";
            }

            var row = await ErpWeb.Services.Models.DTO.WhtOnDividendBeneficiaries($"where WhtOnDividendRemittanceFK = {EntryID}{sqlFilter}");

            return row;
        }

        #endregion

    }

}
