using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in HealthInsurancePayments.Mapped.cs
    [Table("tbHealthInsurancePayments", Schema = "dbo")]
    #endif
    public partial class HealthInsurancePayments
    {
        #if REPEAT // built in HealthInsurancePayments.Mapped.cs
        private HealthInsurance _HealthInsuranceHealthInsuranceFK;
        private BankAccount _BankAccountBankAccountFK;
        private Currency _CurrencyCurrencyFK;
        private Customer _CustomerPaidBy;
        #endif

        [InverseProperty("HealthInsurancePaymentsHealthInsuranceFKs")]
        [ForeignKey(nameof(HealthInsuranceFK))]
        public virtual HealthInsurance HealthInsuranceHealthInsuranceFK
        {
            get
            {
                if (_HealthInsuranceHealthInsuranceFK == null)
                    _HealthInsuranceHealthInsuranceFK = DTO.HealthInsurance("SELECT * FROM tbHealthInsurance WHERE EntryID=" + HealthInsuranceFK.ToString()).Result.FirstOrDefault();
                return _HealthInsuranceHealthInsuranceFK;
            }
        }

        [ForeignKey(nameof(BankAccountFK))]
        [InverseProperty("HealthInsurancePaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                if (_BankAccountBankAccountFK == null)
                    _BankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID=" + BankAccountFK.ToString()).Result.FirstOrDefault();
                return _BankAccountBankAccountFK;
            }
        }

        [ForeignKey(nameof(CurrencyFK))]
        [InverseProperty("HealthInsurancePaymentsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (_CurrencyCurrencyFK == null && CurrencyFK != null)
                    _CurrencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).Result.FirstOrDefault();
                return _CurrencyCurrencyFK;
            }
        }

        [InverseProperty("HealthInsurancePaymentsPaidBys")]
        [ForeignKey(nameof(PaidBy))]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                if (_CustomerPaidBy == null && PaidBy != null)
                    _CustomerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID=" + PaidBy.ToString()).Result.FirstOrDefault();
                return _CustomerPaidBy;
            }
        }

        #if REPEAT // built in HealthInsurancePayments.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
                "'" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', " + Utils.valNull(search) +
                ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in HealthInsurancePayments.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                "'" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', " + Utils.valNull(search) +
                ", 1, -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in HealthInsurancePayments.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                "'" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', " + Utils.valNull(search) +
                ", -1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in HealthInsurancePayments.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                "'" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', " + Utils.valNull(search) +
                ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in HealthInsurancePayments.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                "'" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', " + Utils.valNull(search) +
                ", 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        [JsonIgnore]
        [NotMapped]
        public string _ModelName
        {
            get
            {
                return "HealthInsurancePayments";
            }
        }

        [JsonIgnore]
        [NotMapped]
        public string _TableName
        {
            get
            {
                return "tbHealthInsurancePayments";
            }
        }

        [JsonIgnore]
        [NotMapped]
        public string _SelectSQL
        {
            get
            {
                return @"SELECT * 
                        FROM dbo.tbHealthInsurancePayments ";
            }
        }

        private static string PrivateSqlFilter = "";
        public int? AmountPaidCurrencyFK { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? CurrencyRateFK { get; set; }
        public int HealthInsurancePlanFK { get; set; }
        public System.DateTime PaymentDate { get; set; }
        public string Remarks { get; set; }
    }

    public partial class HealthInsurancePayments_Search
    {
        private string PrivateSqlFilter = "";

        public HealthInsurancePayments_Search()
        {
        }

        public string Search()
        {
            return "EXEC " + SysDataSP +
                "'" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @EntryID1 = '" + Utils.valNull(EntryID_1.ToString(), true) +
                "', @EntryID2 = '" + Utils.valNull(EntryID_2.ToString(), true) +
                "', @HealthInsuranceFK1 = '" + Utils.valNull(HealthInsuranceFK_1.ToString(), true) +
                "', @HealthInsuranceFK2 = '" + Utils.valNull(HealthInsuranceFK_2.ToString(), true) +
                "', @TransDate1 = " + Utils.valNull(Utils.ToDateString(TransDate_1)) +
                ", @TransDate2 = " + Utils.valNull(Utils.ToDateString(TransDate_2)) +
                ", @ValueDate1 = " + Utils.valNull(Utils.ToDateString(ValueDate_1)) +
                ", @ValueDate2 = " + Utils.valNull(Utils.ToDateString(ValueDate_2)) +
                ", @BankAccountFK1 = '" + Utils.valNull(BankAccountFK_1.ToString(), true) +
                "', @BankAccountFK2 = '" + Utils.valNull(BankAccountFK_2.ToString(), true) +
                "', @Amount1 = '" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                "', @Amount2 = '" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                "', @PaymentRef = N" + Utils.valNull(PaymentRef_1, false) +
                ", @ReceiptRef = N" + Utils.valNull(ReceiptRef_1, false) +
                ", @CurrencyFK1 = '" + Utils.valNull(CurrencyFK_1.ToString(), true) +
                "', @CurrencyFK2 = '" + Utils.valNull(CurrencyFK_2.ToString(), true) +
                "', @PaidBy1 = '" + Utils.valNull(PaidBy_1.ToString(), true) +
                "', @PaidBy2 = " + Utils.valNull(PaidBy_2.ToString(), true) +
            "";
        }
    }
}
