using System.Globalization;
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Data.Entity;
using System.Diagnostics;
using System.Net.Http;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in InvoiceSettlementVat.Mapped.cs
    [Table("tbInvoiceSettlementVat" , Schema = "dbo")]
    #endif
    public partial class InvoiceSettlementVat
    {

    
    
    
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _InvoiceFK;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _Date;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _VatAmountSettled;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Ref;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _BalanceUnsettled;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _SettlementTypeFK;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _TaxAuthorityBankAccountFK;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _BankPaymentFK;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _BankAccountFK;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _BankTransferDate;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _ContraLedgerAccountFK;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _ValueDate;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _C_CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _C_CreatedDate;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isDeleted;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _RowVersion;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _XID;



        #region  _DB_Relations
    #if REPEAT // built in InvoiceSettlementVat.Mapped.cs
    private Invoice _InvoiceInvoiceFK;
    #endif
        [ForeignKey("InvoiceFK")]
        [InverseProperty("InvoiceSettlementVatInvoiceFKs")]
        public virtual Invoice InvoiceInvoiceFK
        {
            get
            {
                if (_InvoiceInvoiceFK == null)
                {

                    _InvoiceInvoiceFK = DTO.Invoice("SELECT * FROM tbInvoice WHERE EntryID=" + InvoiceFK).Result.FirstOrDefault();
                }

                return _InvoiceInvoiceFK;
            }
        }

        #if REPEAT // built in InvoiceSettlementVat.Mapped.cs
        private SettlementType _SettlementTypeSettlementTypeFK;
        #endif
        [ForeignKey("SettlementTypeFK")]
        [InverseProperty("InvoiceSettlementVatSettlementTypeFKs")]
        public virtual SettlementType SettlementTypeSettlementTypeFK
        {
            get
            {
                if (_SettlementTypeSettlementTypeFK == null && SettlementTypeFK != null)
                {

                    _SettlementTypeSettlementTypeFK = DTO.SettlementType("SELECT * FROM tbSettlementType WHERE EntryID=" + SettlementTypeFK).Result.FirstOrDefault();
                }

                return _SettlementTypeSettlementTypeFK;
            }
        }

        #if REPEAT // built in InvoiceSettlementVat.Mapped.cs
        private CustomerBankAccount _CustomerBankAccountTaxAuthorityBankAccountFK;
        #endif
        [ForeignKey("TaxAuthorityBankAccountFK")]
        [InverseProperty("InvoiceSettlementVatTaxAuthorityBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountTaxAuthorityBankAccountFK
        {
            get
            {
                if (_CustomerBankAccountTaxAuthorityBankAccountFK == null && TaxAuthorityBankAccountFK != null)
                {

                    _CustomerBankAccountTaxAuthorityBankAccountFK = DTO.CustomerBankAccount("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + TaxAuthorityBankAccountFK).Result.FirstOrDefault();
                }

                return _CustomerBankAccountTaxAuthorityBankAccountFK;
            }
        }

        #if REPEAT // built in InvoiceSettlementVat.Mapped.cs
        private BankPayment _BankPaymentBankPaymentFK;
        #endif
        [ForeignKey("BankPaymentFK")]
        [InverseProperty("InvoiceSettlementVatBankPaymentFKs")]
        public virtual BankPayment BankPaymentBankPaymentFK
        {
            get
            {
                if (_BankPaymentBankPaymentFK == null && BankPaymentFK != null)
                {

                    _BankPaymentBankPaymentFK = DTO.BankPayment("SELECT * FROM tbBankPayment WHERE EntryID=" + BankPaymentFK).Result.FirstOrDefault();
                }

                return _BankPaymentBankPaymentFK;
            }
        }

        #if REPEAT // built in InvoiceSettlementVat.Mapped.cs
        private BankAccount _BankAccountBankAccountFK;
        #endif
        [ForeignKey("BankAccountFK")]
        [InverseProperty("InvoiceSettlementVatBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                if (_BankAccountBankAccountFK == null && BankAccountFK != null)
                {

                    _BankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID=" + BankAccountFK).Result.FirstOrDefault();
                }

                return _BankAccountBankAccountFK;
            }
        }
 
  
        #endregion
      
        
        #region  ✅Table_Read
        static string XSql = " ";
        #if REPEAT // built in InvoiceSettlementVat.Mapped.cs
        public static string ALL(string search = "" , int pageNo = 1, int pageSize = 25)
        {
            return " EXEC   " + SysDataSP + "          "
            + " @UserEntryID  = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID    = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ",@Search       = " + Utils.valNull(search)
            + ",@PageNumber   = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + ",@PageSize     = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return " EXEC   " + SysDataSP + "              "
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ",@Search = " + Utils.valNull(search)
            + ",@RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return " EXEC   " + SysDataSP + "              "
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ",@Search = " + Utils.valNull(search)
            + ",@RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return " EXEC   " + SysDataSP + "              "
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ",@Search = " + Utils.valNull(search)
            + ",@RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return " EXEC   " + SysDataSP + "              "
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ",@Search = " + Utils.valNull(search)
            + ",@RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #endregion
    }


    public partial class InvoiceSettlementVat_Search
    {

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _InvoiceFK_1;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _InvoiceFK_2;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _Date_1;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _Date_2;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _VatAmountSettled_1;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _VatAmountSettled_2;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Ref_1;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Ref_2;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _BalanceUnsettled_1;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _BalanceUnsettled_2;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _SettlementTypeFK_1;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _SettlementTypeFK_2;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _TaxAuthorityBankAccountFK_1;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _TaxAuthorityBankAccountFK_2;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _BankPaymentFK_1;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _BankPaymentFK_2;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _BankAccountFK_1;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _BankAccountFK_2;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _BankTransferDate_1;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _BankTransferDate_2;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _ContraLedgerAccountFK_1;
        private string _XID = " ";
        public  string Search()
        {
            return " EXEC   " + SysDataSP + "        "
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(),true)
            + ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(),true)
            + ",@InvoiceFK_1 = " + Utils.valNull(InvoiceFK_1.ToString(),true)
            + ",@InvoiceFK_2 = " + Utils.valNull(InvoiceFK_2.ToString(),true)
            + ",@Date_1 = " + Utils.valNull(Utils.ToDateString(Date_1))
            + ",@Date_2 = " + Utils.valNull(Utils.ToDateString(Date_2))
            + ",@VatAmountSettled_1 = " + Utils.valNull(VatAmountSettled_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)
            + ",@VatAmountSettled_2 = " + Utils.valNull(VatAmountSettled_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)
            + ",@Ref = " + Utils.valNull(Ref_1,false)
            + ",@BalanceUnsettled_1 = " + Utils.valNull(BalanceUnsettled_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)
            + ",@BalanceUnsettled_2 = " + Utils.valNull(BalanceUnsettled_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)
            + ",@SettlementTypeFK_1 = " + Utils.valNull(SettlementTypeFK_1.ToString(),true)
            + ",@SettlementTypeFK_2 = " + Utils.valNull(SettlementTypeFK_2.ToString(),true)
            + ",@TaxAuthorityBankAccountFK_1 = " + Utils.valNull(TaxAuthorityBankAccountFK_1.ToString(),true)
            + ",@TaxAuthorityBankAccountFK_2 = " + Utils.valNull(TaxAuthorityBankAccountFK_2.ToString(),true)
            + ",@BankPaymentFK_1 = " + Utils.valNull(BankPaymentFK_1.ToString(),true)
            + ",@BankPaymentFK_2 = " + Utils.valNull(BankPaymentFK_2.ToString(),true)
            + ",@BankTransferDate_1 = " + Utils.valNull(Utils.ToDateString(BankTransferDate_1))
            + ",@BankTransferDate_2 = " + Utils.valNull(Utils.ToDateString(BankTransferDate_2))
            + ",@BankAccountFK_1 = " + Utils.valNull(BankAccountFK_1.ToString(),true)
            + ",@BankAccountFK_2 = " + Utils.valNull(BankAccountFK_2.ToString(),true);
        }
    }
}
