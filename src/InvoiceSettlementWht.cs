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
    #if REPEAT // built in InvoiceSettlementWht.Mapped.cs
    [Table("tbInvoiceSettlementWht" , Schema = "dbo")]
    #endif
    public partial class InvoiceSettlementWht
    {

    
    
    
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _InvoiceSettlementFK;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _Date;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _WhtAmountSettled;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _RefRemarks;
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
    #if REPEAT // built in InvoiceSettlementWht.Mapped.cs
    private Invoice _InvoiceInvoiceFK;
    #endif
        [ForeignKey("InvoiceSettlementFK")]
        [InverseProperty("InvoiceSettlementWhtInvoiceSettlementFKs")]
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

        #if REPEAT // built in InvoiceSettlementWht.Mapped.cs
        private SettlementType _SettlementTypeSettlementTypeFK;
        #endif
        [ForeignKey("SettlementTypeFK")]
        [InverseProperty("InvoiceSettlementWhtSettlementTypeFKs")]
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

        #if REPEAT // built in InvoiceSettlementWht.Mapped.cs
        private CustomerBankAccount _CustomerBankAccountTaxAuthorityBankAccountFK;
        #endif
        [ForeignKey("TaxAuthorityBankAccountFK")]
        [InverseProperty("InvoiceSettlementWhtTaxAuthorityBankAccountFKs")]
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

        #if REPEAT // built in InvoiceSettlementWht.Mapped.cs
        private BankPayment _BankPaymentBankPaymentFK;
        #endif
        [ForeignKey("BankPaymentFK")]
        [InverseProperty("InvoiceSettlementWhtBankPaymentFKs")]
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

        #if REPEAT // built in InvoiceSettlementWht.Mapped.cs
        private BankAccount _BankAccountBankAccountFK;
        #endif
        [ForeignKey("BankAccountFK")]
        [InverseProperty("InvoiceSettlementWhtBankAccountFKs")]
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
        #if REPEAT // built in InvoiceSettlementWht.Mapped.cs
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
}
