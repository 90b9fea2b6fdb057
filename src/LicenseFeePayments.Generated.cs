using System.Linq;
using System;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A_GEN_CLASS
    /// </summary>
    [Table("tbLicenseFeePayments", Schema = "dbo")]
    public partial class LicenseFeePayments
    {
        #region Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _LicenseFeeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _TransDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BankAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _Amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ReceiptRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaidBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UserAdd;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateAdd;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UserUpd;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateUpd;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _WebLocked;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _RowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _WebGUID;
        private static string _SysDataSP = "";
        #endregion

        #region Generated Relationships

        /// <summary>
        /// FK
        /// </summary>
        [InverseProperty("LicenseFeePaymentsLicenseFeeFKs")]
        [ForeignKey("LicenseFeeFK")]
        public virtual LicenseFee LicenseFeeLicenseFeeFK
        {
            get
            {
                if (_LicenseFeeLicenseFeeFK == null)
                {
                    _LicenseFeeLicenseFeeFK = DTO.LicenseFee(@"SELECT * FROM tbLicenseFee WHERE EntryID=" + LicenseFeeFK).Result.FirstOrDefault();
                }
                return _LicenseFeeLicenseFeeFK;
            }
        }
        private LicenseFee _LicenseFeeLicenseFeeFK;

        /// <summary>
        /// FK
        /// </summary>
        [ForeignKey("BankAccountFK")]
        [InverseProperty("LicenseFeePaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                if (_BankAccountBankAccountFK == null)
                {
                    _BankAccountBankAccountFK = DTO.BankAccount(@"SELECT * FROM tbBankAccount WHERE EntryID=" + BankAccountFK).Result.FirstOrDefault();
                }
                return _BankAccountBankAccountFK;
            }
        }
        private BankAccount _BankAccountBankAccountFK;

        /// <summary>
        /// FK
        /// </summary>
        [InverseProperty("LicenseFeePaymentsCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (_CurrencyCurrencyFK == null && CurrencyFK != null)
                {
                    _CurrencyCurrencyFK = DTO.Currency(@"SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK).Result.FirstOrDefault();
                }
                return _CurrencyCurrencyFK;
            }
        }
        private Currency _CurrencyCurrencyFK;

        /// <summary>
        /// FK
        /// </summary>
        [ForeignKey("PaidBy")]
        [InverseProperty("LicenseFeePaymentsPaidBys")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                if (_CustomerPaidBy == null && PaidBy != null)
                {
                    _CustomerPaidBy = DTO.Customer(@"SELECT * FROM tbCustomer WHERE EntryID=" + PaidBy).Result.FirstOrDefault();
                }
                return _CustomerPaidBy;
            }
        }
        private Customer _CustomerPaidBy;
        #endregion

        #region Generated SP

        /// <summary>
        /// ALL
        /// </summary>
        public static string ALL(
            string search = ""
            , int pageNo = 1
            , int pageSize = 25
            )
        {
            return @"exec " + SysDataSP + @" @Fld='ALL_LicenseFeePayments'" +
                                            @" , @CompanyFK=" + GetSessionValue(Sessions.UserEntryID) +
                                            @" , @UserLogID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                                            @" , @Search=" + valNull(search) +
                                            @" , @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                                            @" , @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
                                            ;
        }

        /// <summary>
        /// ROW_FIRST
        /// </summary>
        public static string RowFirst(
            int id
            , string search = ""
            )
        {
            return @"exec " + SysDataSP + @" @Fld='ROW_FIRST_LicenseFeePayments'" +
                                            @" , @CompanyFK=" + GetSessionValue(Sessions.UserEntryID) +
                                            @" , @UserLogID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                                            @" , @Search=" + valNull(search) +
                                            @" , @PageNo=" + id.ToString(CultureInfo.InvariantCulture)
                                            ;
        }

        /// <summary>
        /// ROW_LAST
        /// </summary>
        public static string RowLast(
            int id
            , string search = ""
            )
        {
            return @"exec " + SysDataSP + @" @Fld='ROW_LAST_LicenseFeePayments'" +
                                            @" , @CompanyFK=" + GetSessionValue(Sessions.UserEntryID) +
                                            @" , @UserLogID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                                            @" , @Search=" + valNull(search) +
                                            @" , @PageNo=" + id.ToString(CultureInfo.InvariantCulture)
                                            ;
        }

        /// <summary>
        /// ROW_PREVIOUS
        /// </summary>
        public static string RowPrevious(
            int id
            , string search = ""
            )
        {
            return @"exec " + SysDataSP + @" @Fld='ROW_PREVIOUS_LicenseFeePayments'" +
                                            @" , @CompanyFK=" + GetSessionValue(Sessions.UserEntryID) +
                                            @" , @UserLogID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                                            @" , @Search=" + valNull(search) +
                                            @" , @PageNo=" + id.ToString(CultureInfo.InvariantCulture)
                                            ;
        }

        /// <summary>
        /// ROW_NEXT
        /// </summary>
        public static string RowNext(
            int id
            , string search = ""
            )
        {
            return @"exec " + SysDataSP + @" @Fld='ROW_NEXT_LicenseFeePayments'" +
                                            @" , @CompanyFK=" + GetSessionValue(Sessions.UserEntryID) +
                                            @" , @UserLogID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                                            @" , @Search=" + valNull(search) +
                                            @" , @PageNo=" + id.ToString(CultureInfo.InvariantCulture)
                                            ;
        }
        #endregion
    }

    public partial class LicenseFeePayments_Search
    {
        #region Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _LicenseFeeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _LicenseFeeFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BankAccountFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Amount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentRef_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ReceiptRef_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaidBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BankAccountFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Amount_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentRef_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ReceiptRef_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaidBy_2;
        private string _WebGUID_1 = "";
        #endregion

    #if REPEAT // built in LicenseFeePayments_Search.cs
    public string Search()
    {
        return @"exec " + SysDataSP + @" @Fld='Search_LicenseFeePayments'" +
                                        @" , @CompanyFK=" + GetSessionValue(Sessions.UserEntryID) +
                                        @" , @UserLogID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                                        @" , @EntryID_1=" + valNull(EntryID_1.ToString(), true) +
                                        @" , @EntryID_2=" + valNull(EntryID_2.ToString(), true) +
                                        @" , @LicenseFeeFK_1=" + valNull(LicenseFeeFK_1.ToString(), true) +
                                        @" , @LicenseFeeFK_2=" + valNull(LicenseFeeFK_2.ToString(), true) +
                                        @" , @TransDate_1=" + valNull(ToDateString(TransDate_1)) +
                                        @" , @TransDate_2=" + valNull(ToDateString(TransDate_2)) +
                                        @" , @ValueDate_1=" + valNull(ToDateString(ValueDate_1)) +
                                        @" , @ValueDate_2=" + valNull(ToDateString(ValueDate_2)) +
                                        @" , @BankAccountFK_1=" + valNull(BankAccountFK_1.ToString(), true) +
                                        @" , @BankAccountFK_2=" + valNull(BankAccountFK_2.ToString(), true) +
                                        @" , @Amount_1=" + valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                                        @" , @Amount_2=" + valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                                        @" , @PaymentRef_1=" + valNull(PaymentRef_1, false) +
                                        @" , @ReceiptRef_1=" + valNull(ReceiptRef_1, false) +
                                        @" , @CurrencyFK_1=" + valNull(CurrencyFK_1.ToString(), true) +
                                        @" , @CurrencyFK_2=" + valNull(CurrencyFK_2.ToString(), true) +
                                        @" , @PaidBy_1=" + valNull(PaidBy_1.ToString(), true) +
                                        @" , @PaidBy_2=" + valNull(PaidBy_2.ToString(), true)
                                        ;
                    }
    #endif
    }
}
