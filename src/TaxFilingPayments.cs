using System.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxFilingPayments", Schema = "dbo")]
    public partial class TaxFilingPayments
    {

        public string _ModelName { get { return "TaxFilingPayments"; } }
        public string _TableName { get { return "tbTaxFilingPayments"; } }
        public string _SelectSQL { get { return "spTaxFilingPayments_SEL"; } }

        public override string ToString() { return ToStringUrlParameters().Replace("{", "%7B").Replace("}", "%7D").Replace("%3D", ""); }

        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("{", "%7B").Replace("}", "%7D").Replace("%3A", "%3D").Replace("\"", "%27").Replace("null", "%27null%27"); }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + (EntryID < 1 ? "&_EntryID=null" : "&_EntryID=" + EntryID.ToString() + "")
            + (TaxFilingFK < 1 ? "" : !withParents ? "&TaxFilingFK=" + TaxFilingFK.ToString() + "" : "&" + TaxFilingTaxFilingFK.ToStringUrlParameters(withParents))
            + (ExpectedAmount == decimal.Zero ? "&ExpectedAmount=null" : "&ExpectedAmount=" + ExpectedAmount.ToString() + "")
            + (!CurrencyFK.HasValue ? "" : withParents ? "&CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) : "&CurrencyFK=" + CurrencyFK.ToString() + "")
            + "&ExpectedDate=" + ExpectedDate + ""
            + (!RemittingBankFK.HasValue ? "" : withParents ? "&RemittingBankFK=" + BankRemittingBankFK.ToStringUrlParameters(withParents) : "&RemittingBankFK=" + RemittingBankFK.ToString() + "")
            + (!ReceivingBankFK.HasValue ? "" : withParents ? "&ReceivingBankFK=" + BankReceivingBankFK.ToStringUrlParameters(withParents) : "&ReceivingBankFK=" + ReceivingBankFK.ToString() + "")
            + (string.IsNullOrEmpty(PaymentRef) ? "&PaymentRef=null" : "&PaymentRef=" + PaymentRef + "")
            + (string.IsNullOrEmpty(ReceiptRef) ? "&ReceiptRef=null" : "&ReceiptRef=" + ReceiptRef + "")
            + (string.IsNullOrEmpty(Notes) ? "&Notes=null" : "&Notes=" + Notes + "")
            + (!AmountReceived.HasValue ? "&AmountReceived=null" : "&AmountReceived=" + AmountReceived.ToString() + "")
            + (!DateReceived.HasValue ? "&DateReceived=null" : "&DateReceived=" + DateReceived.ToString() + "")
            + (!DateConfirmed.HasValue ? "&DateConfirmed=null" : "&DateConfirmed=" + DateConfirmed.ToString() + "")
            + (!PaidBy.HasValue ? "" : withParents ? "&PaidBy=" + CustomerPaidBy.ToStringUrlParameters(withParents) : "&PaidBy=" + PaidBy.ToString() + "")
            + (!IceCheckFK.HasValue ? "" : withParents ? "&IceCheckFK=" + IceCheckIceCheckFK.ToStringUrlParameters(withParents) : "&IceCheckFK=" + IceCheckFK.ToString() + "")
            + (!CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "")
            + (!CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "")
            + (!UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
            + (!UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
            + "&IsDeleted=" + IsDeleted + ""
            + "&SysRowVersion=" + SysRowVersion + ""
            + (string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + "")
            + "&"
            ;
        }

        public string ToStringUrl() { return ToStringUrlParameters().Replace("{", "").Replace("&", "").Replace("}", ""); }






        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _TaxFilingFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _ExpectedAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _ExpectedDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AmountReceived;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaidBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateReceived;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _RemittingBankFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ReceivingBankFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IceCheckFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ReceiptRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateConfirmed;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        private TaxFiling _taxFilingTaxFilingFK = null;

        private Currency _currencyCurrencyFK = null;

        private Bank _bankRemittingBankFK = null;

        private Bank _bankReceivingBankFK = null;

        private Customer _customerPaidBy = null;

        private IceCheck _iceCheckIceCheckFK = null;

        private static string sSysDataSp = "Office";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + ".spTaxFilingPayments_SEL @MySessionID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchXML=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); }
        // The form CRUD TaxFilingPayments(SortColumnName, SortType, PageNo, PageSize) calls: the page of all rows. The
        // procedure takes no sort (an ORDER BY can't follow its EXEC), so the rows come in its own order.
        public static string ALL(string sortColumnName, string sortType, int pageNo, int pageSize) { return ALL("", pageNo, pageSize); }
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + ".spTaxFilingPayments_SEL @MySessionID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchXML=" + Utils.valNull(search) + ",@GotoRowEntryID=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + ".spTaxFilingPayments_SEL @MySessionID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchXML=" + Utils.valNull(search) + ",@GotoRowEntryID=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + ".spTaxFilingPayments_SEL @MySessionID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchXML=" + Utils.valNull(search) + ",@GotoRowEntryID=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + ".spTaxFilingPayments_SEL @MySessionID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchXML=" + Utils.valNull(search) + ",@GotoRowEntryID=" + id.ToString(CultureInfo.InvariantCulture); }




        public virtual async Task<ICollection<TaxFilingPaymentsDetails>> TaxFilingPaymentsDetailsTaxFilingPaymentsFKs(string sqlFilter = "")
        {
            return await DTO.TaxFilingPaymentsDetails(
                "Exec " + SysDataSP + ".spTaxFilingPaymentsDetails_SEL @EntryID=" + EntryID.ToString() + ", @MySessionID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + sqlFilter + ",@xmlSearch=null");
        }

        [ForeignKey("TaxFilingFK")]
        [InverseProperty("TaxFilingPaymentsTaxFilingFKs")]
        public virtual TaxFiling TaxFilingTaxFilingFK
        {
            get
            {
                if (TaxFilingFK >= 1 == true)
                {
                    if (_taxFilingTaxFilingFK == null)
                    {
                        _taxFilingTaxFilingFK = DTO.TaxFiling_X("spdTaxFiling_X @EntryID=" + TaxFilingFK.ToString()).FirstOrDefault();
                    }
                    return _taxFilingTaxFilingFK;
                }
                return null;
            }
        }

        [ForeignKey("CurrencyFK")]
        [InverseProperty("TaxFilingPaymentsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (CurrencyFK.HasValue == true)
                {
                    if (_currencyCurrencyFK == null)
                    {
                        _currencyCurrencyFK = DTO.Currency_X("spdCurrency_X @EntryID=" + CurrencyFK.ToString()).FirstOrDefault();
                    }
                    return _currencyCurrencyFK;
                }
                return null;
            }
        }

        [ForeignKey("RemittingBankFK")]
        [InverseProperty("TaxFilingPaymentsRemittingBankFKs")]
        public virtual Bank BankRemittingBankFK
        {
            get
            {
                if (RemittingBankFK.HasValue == true)
                {
                    if (_bankRemittingBankFK == null)
                    {
                        _bankRemittingBankFK = DTO.Bank_X("spdBank_X @EntryID=" + RemittingBankFK.ToString()).FirstOrDefault();
                    }
                    return _bankRemittingBankFK;
                }
                return null;
            }
        }

        [ForeignKey("ReceivingBankFK")]
        [InverseProperty("TaxFilingPaymentsReceivingBankFKs")]
        public virtual Bank BankReceivingBankFK
        {
            get
            {
                if (ReceivingBankFK.HasValue == true)
                {
                    if (_bankReceivingBankFK == null)
                    {
                        _bankReceivingBankFK = DTO.Bank_X("spdBank_X @EntryID=" + ReceivingBankFK.ToString()).FirstOrDefault();
                    }
                    return _bankReceivingBankFK;
                }
                return null;
            }
        }

        [ForeignKey("PaidBy")]
        [InverseProperty("TaxFilingPaymentsPaidBys")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                if (PaidBy.HasValue == true)
                {
                    if (_customerPaidBy == null)
                    {
                        _customerPaidBy = DTO.Customer_X("spdCustomer_X @EntryID=" + PaidBy.ToString()).FirstOrDefault();
                    }
                    return _customerPaidBy;
                }
                return null;
            }
        }

        [ForeignKey("IceCheckFK")]
        [InverseProperty("TaxFilingPaymentsIceCheckFKs")]
        public virtual IceCheck IceCheckIceCheckFK
        {
            get
            {
                if (IceCheckFK.HasValue == true)
                {
                    if (_iceCheckIceCheckFK == null)
                    {
                        _iceCheckIceCheckFK = DTO.IceCheck_X("spdIceCheck_X @EntryID=" + IceCheckFK.ToString()).FirstOrDefault();
                    }
                    return _iceCheckIceCheckFK;
                }
                return null;
            }
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal? AmountReceived { get { return _AmountReceived; } set { _AmountReceived = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
        public DateTime? DateConfirmed { get { return _DateConfirmed; } set { _DateConfirmed = value; } }
        public DateTime? DateReceived { get { return _DateReceived; } set { _DateReceived = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public decimal ExpectedAmount { get { return _ExpectedAmount; } set { _ExpectedAmount = value; } }
        public DateTime ExpectedDate { get { return _ExpectedDate; } set { _ExpectedDate = value; } }
        public int? IceCheckFK { get { return _IceCheckFK; } set { _IceCheckFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public int? PaidBy { get { return _PaidBy; } set { _PaidBy = value; } }
        public string PaymentRef { get { return _PaymentRef; } set { _PaymentRef = value; } }
        public string ReceiptRef { get { return _ReceiptRef; } set { _ReceiptRef = value; } }
        public int? ReceivingBankFK { get { return _ReceivingBankFK; } set { _ReceivingBankFK = value; } }
        public int? RemittingBankFK { get { return _RemittingBankFK; } set { _RemittingBankFK = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int TaxFilingFK { get { return _TaxFilingFK; } set { _TaxFilingFK = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get { return sSysDataSp; } set { sSysDataSp = value; } }
    }


    public partial class TaxFilingPayments_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _ExpectedAmount_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ExpectedDate_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AmountReceived_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaidBy_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateReceived_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _RemittingBankFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ReceivingBankFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IceCheckFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentRef_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ReceiptRef_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateConfirmed_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxFilingFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxFilingFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _ExpectedAmount_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ExpectedDate_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AmountReceived_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaidBy_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateReceived_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _RemittingBankFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ReceivingBankFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IceCheckFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentRef_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ReceiptRef_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateConfirmed_2;

        private string sSysDataSp = "Office";

        public TaxFilingPayments_Search()
        {
        }

        #if REPEAT // built in TaxFilingPayments_Model.search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + ".spTaxFilingPayments_SEL @MySessionID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (TaxFilingFK_1.HasValue ? ", @TaxFilingFK_1=" + Utils.valNull(TaxFilingFK_1.ToString(), true) : "") + (TaxFilingFK_2.HasValue ? ", @TaxFilingFK_2=" + Utils.valNull(TaxFilingFK_2.ToString(), true) : "") + (ExpectedAmount_1.HasValue ? ", @ExpectedAmount_1=" + Utils.valNull(ExpectedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (ExpectedAmount_2.HasValue ? ", @ExpectedAmount_2=" + Utils.valNull(ExpectedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (CurrencyFK_1.HasValue ? ", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true) : "") + (CurrencyFK_2.HasValue ? ", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true) : "") + (ExpectedDate_1.HasValue ? ", @ExpectedDate_1=" + Utils.valNull(Utils.ToDateString(ExpectedDate_1)) : "") + (ExpectedDate_2.HasValue ? ", @ExpectedDate_2=" + Utils.valNull(Utils.ToDateString(ExpectedDate_2)) : "") + (RemittingBankFK_1.HasValue ? ", @RemittingBankFK_1=" + Utils.valNull(RemittingBankFK_1.ToString(), true) : "") + (RemittingBankFK_2.HasValue ? ", @RemittingBankFK_2=" + Utils.valNull(RemittingBankFK_2.ToString(), true) : "") + (ReceivingBankFK_1.HasValue ? ", @ReceivingBankFK_1=" + Utils.valNull(ReceivingBankFK_1.ToString(), true) : "") + (ReceivingBankFK_2.HasValue ? ", @ReceivingBankFK_2=" + Utils.valNull(ReceivingBankFK_2.ToString(), true) : "") + (PaymentRef_1 == null ? "" : ", @PaymentRef_1=" + Utils.valNull(PaymentRef_1)) + (ReceiptRef_1 == null ? "" : ", @ReceiptRef_1=" + Utils.valNull(ReceiptRef_1)) + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1)) + (AmountReceived_1.HasValue ? ", @AmountReceived_1=" + Utils.valNull(AmountReceived_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (AmountReceived_2.HasValue ? ", @AmountReceived_2=" + Utils.valNull(AmountReceived_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (DateReceived_1.HasValue ? ", @DateReceived_1=" + Utils.valNull(Utils.ToDateString(DateReceived_1)) : "") + (DateReceived_2.HasValue ? ", @DateReceived_2=" + Utils.valNull(Utils.ToDateString(DateReceived_2)) : "") + (DateConfirmed_1.HasValue ? ", @DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1)) : "") + (DateConfirmed_2.HasValue ? ", @DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2)) : "") + (PaidBy_1.HasValue ? ", @PaidBy_1=" + Utils.valNull(PaidBy_1.ToString(), true) : "") + (PaidBy_2.HasValue ? ", @PaidBy_2=" + Utils.valNull(PaidBy_2.ToString(), true) : "") + (IceCheckFK_1.HasValue ? ", @IceCheckFK_1=" + Utils.valNull(IceCheckFK_1.ToString(), true) : "") + (IceCheckFK_2.HasValue ? ", @IceCheckFK_2=" + Utils.valNull(IceCheckFK_2.ToString(), true) : "");
        }
        #endif
    }
}
