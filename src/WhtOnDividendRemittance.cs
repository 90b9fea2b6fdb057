using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in WhtOnDividendRemittance.Mapped.cs
    [Table("tbWhtOnDividendRemittance", Schema="dbo")]
    #endif
    public partial class WhtOnDividendRemittance
    {
        #if REPEAT // built in WhtOnDividendRemittance.Mapped.cs
        public int EntryID { get; set; }
        public int WhtOnDividendFK { get; set; }
        public int TaxAuthorityFK { get; set; }
        public decimal AmountPaid { get; set; }
        public int? CurrencyFK { get; set; }
        public DateTime TransDate { get; set; }
        public DateTime? ValueDate { get; set; }
        public int BankAccountFK { get; set; }
        public string PaymentRef { get; set; }
        public string ReceiptRef { get; set; }
        public int? PaidBy { get; set; }
        public int? CreatedBy { get; set; }
        #endif
        public DateTime? CreatedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        #if REPEAT // built in WhtOnDividendRemittance.Mapped.cs
        public bool IsDeleted { get; set; }
        #endif
        public long ID { get; set; }
        public string Remarks { get; set; }

        private WhtOnDividend _WhtOnDividend;
        private TaxAuthority _TaxAuthority;
        private Currency _Currency;
        private BankAccount _BankAccount;
        private Customer _Customer;

        #if REPEAT // built in WhtOnDividendRemittance.Mapped.cs
        private static string SysDataSP = "spWhtOnDividendRemittance";
        public virtual async Task<ICollection<WhtOnDividendBeneficiaries>> WhtOnDividendBeneficiariesWhtOnDividendRemittanceFKs(string sqlFilter = "")
        {
            return await DTO.WhtOnDividendBeneficiaries($" WhtOnDividendRemittanceFK == {ID} " + ((string.IsNullOrEmpty(sqlFilter)) ? "" : " and (" + sqlFilter + ")"));
        }
        [InverseProperty("WhtOnDividendRemittanceWhtOnDividendFKs")]
        [ForeignKey("WhtOnDividendFK")]
        public virtual WhtOnDividend WhtOnDividendWhtOnDividendFK
        {
            get
            {
                return _WhtOnDividend ?? (_WhtOnDividend = DTO.WhtOnDividend($" ID == {WhtOnDividendFK}").Result.FirstOrDefault());
            }
        }
        [InverseProperty("WhtOnDividendRemittanceTaxAuthorityFKs")]
        [ForeignKey("TaxAuthorityFK")]
        public virtual TaxAuthority TaxAuthorityTaxAuthorityFK
        {
            get
            {
                return _TaxAuthority ?? (_TaxAuthority = DTO.TaxAuthority($" ID == {TaxAuthorityFK}").Result.FirstOrDefault());
            }
        }
        [InverseProperty("WhtOnDividendRemittanceCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                return CurrencyFK == null ? null : _Currency ?? (_Currency = DTO.Currency($" ID == {CurrencyFK}").Result.FirstOrDefault());
            }
        }
        [InverseProperty("WhtOnDividendRemittanceBankAccountFKs")]
        [ForeignKey("BankAccountFK")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                return _BankAccount ?? (_BankAccount = DTO.BankAccount($" ID == {BankAccountFK}").Result.FirstOrDefault());
            }
        }
        [InverseProperty("WhtOnDividendRemittancePaidBys")]
        [ForeignKey("PaidBy")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                return PaidBy == null ? null : _Customer ?? (_Customer = DTO.Customer($"SELECT * FROM tbCustomer WHERE EntryID = {PaidBy}").Result.FirstOrDefault());
            }
        }
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25){
            return @"EXEC " + SysDataSP + @" null,
					@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Guest") + @",
					@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Guest") + @"',
					@Search = " + MyCode.Utils.valNull(search) + @",
					@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @",
					@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" null,
					@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Guest") + @",
					@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Guest") + @"',
					@Search = " + MyCode.Utils.valNull(search) + @",
					@Id = " + id.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" null,
					@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Guest") + @",
					@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Guest") + @"',
					@Search = " + MyCode.Utils.valNull(search) + @",
					@RowLast = " + id.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" null,
					@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Guest") + @",
					@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Guest") + @"',
					@Search = " + MyCode.Utils.valNull(search) + @",
					@RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" null,
					@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Guest") + @",
					@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Guest") + @"',
					@Search = " + MyCode.Utils.valNull(search) + @",
					@RowNext = " + id.ToString(CultureInfo.InvariantCulture);
		}
    }

    public partial class WhtOnDividendRemittance_Search
    {
        #if REPEAT // built in WhtOnDividendRemittance_Search.cs
        public int? EntryID_1 { get; set; }
        public int? WhtOnDividendFK_1 { get; set; }
        public int? TaxAuthorityFK_1 { get; set; }
        public decimal? AmountPaid_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public DateTime? TransDate_1 { get; set; }
        public DateTime? ValueDate_1 { get; set; }
        public int? BankAccountFK_1 { get; set; }
        public string PaymentRef_1 { get; set; }
        public string ReceiptRef_1 { get; set; }
        public int? PaidBy_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WhtOnDividendFK_2 { get; set; }
        public int? TaxAuthorityFK_2 { get; set; }
        public decimal? AmountPaid_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public DateTime? TransDate_2 { get; set; }
        public DateTime? ValueDate_2 { get; set; }
        public int? BankAccountFK_2 { get; set; }
        public string PaymentRef_2 { get; set; }
        public string ReceiptRef_2 { get; set; }
        public int? PaidBy_2 { get; set; }
        #endif

        #if REPEAT // built in WhtOnDividendRemittance_Search.cs
        private string SysDataSP = "spWhtOnDividendRemittance";
        #endif
        public WhtOnDividendRemittance_Search() { }

        public string Search()
        {
            return @"EXEC " + SysDataSP + @" null,
					@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Guest") + @",
					@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Guest") + @"',
					@EntryIDFrom = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) + @",
					@EntryIDTo = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) + @",
					@WhtOnDividendFKFrom = " + MyCode.Utils.valNull(WhtOnDividendFK_1.ToString(), true) + @",
					@WhtOnDividendFKTo = " + MyCode.Utils.valNull(WhtOnDividendFK_2.ToString(), true) + @",
					@TaxAuthorityFKFrom = " + MyCode.Utils.valNull(TaxAuthorityFK_1.ToString(), true) + @",
					@TaxAuthorityFKTo = " + MyCode.Utils.valNull(TaxAuthorityFK_2.ToString(), true) + @",
					@AmountPaidFrom = " + MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @",
					@AmountPaidTo = " + MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @",
					@CurrencyFKFrom = " + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) + @",
					@CurrencyFKTo = " + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) + @",
					@TransDateFrom = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1)) + @",
					@TransDateTo = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2)) + @",
					@ValueDateFrom = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_1)) + @",
					@ValueDateTo = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_2)) + @",
					@BankAccountFKFrom = " + MyCode.Utils.valNull(BankAccountFK_1.ToString(), true) + @",
					@BankAccountFKTo = " + MyCode.Utils.valNull(BankAccountFK_2.ToString(), true) + @",
					@PaymentRef = " + MyCode.Utils.valNull(PaymentRef_1, false) + @",
					@ReceiptRef = " + MyCode.Utils.valNull(ReceiptRef_1, false) + @",
					@PaidByFrom = " + MyCode.Utils.valNull(PaidBy_1.ToString(), true) + @",
					@PaidByTo = " + MyCode.Utils.valNull(PaidBy_2.ToString(), true);
        }
    }
}
