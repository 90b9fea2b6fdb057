using System.Linq;
using ErpWeb.Services.Models;
using System;
using System.Dynamic;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tbInvoiceSettlement", Schema = "dbo")]
    public partial class InvoiceSettlement
    {
        /// <summary>
        /// Each backing field caches one related row so the lookup behind its property runs at most
        /// once per instance; a null field means "not loaded yet".
        /// </summary>
        #if REPEAT // built in InvoiceSettlement.cs
        private Invoice _InvoiceInvoiceFK;
        private SettlementType _SettlementTypeSettlementTypeFK;
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
        private BankPayment _BankPaymentBankPaymentFK;
        private BankAccount _BankAccountBankAccountFK;
        #endif

        // A 4 Invoice (Many To One)
        [ForeignKey("InvoiceFK")]
        [InverseProperty("InvoiceSettlementInvoiceFKs")]
        public virtual Invoice InvoiceInvoiceFK
        {
            get
            {
                // Only null triggers a load, so once cached the value is not refreshed when
                // InvoiceFK later changes on this instance.
                if (null == _InvoiceInvoiceFK)
                {
                    // Loaded on first read by asking DTO for the row at InvoiceFK and taking
                    // element 0 of Result. An empty Result throws here and leaves the field null,
                    // so the next read queries again.
                    _InvoiceInvoiceFK = DTO.Invoice("rowFirst:" + this.InvoiceFK.ToString()).Result.FirstOrDefault();
                }
                return _InvoiceInvoiceFK;
            }
        }

        // B 5 SettlementType (Many To One)
        [InverseProperty("InvoiceSettlementSettlementTypeFKs")]
        [ForeignKey("SettlementTypeFK")]
        public virtual SettlementType SettlementTypeSettlementTypeFK
        {
            get
            {
                if (null == _SettlementTypeSettlementTypeFK && this.SettlementTypeFK != null)
                {
                    // Same lazy pattern as the invoice: fetched once through DTO keyed by
                    // SettlementTypeFK, first element of Result kept.
                    _SettlementTypeSettlementTypeFK = DTO.SettlementType("rowFirst:" + this.SettlementTypeFK.ToString()).Result.FirstOrDefault();
                }
                return _SettlementTypeSettlementTypeFK;
            }
        }

        // C 6 CustomerBankAccount (Many To One)
        [InverseProperty("InvoiceSettlementCustomerBankAccountFKs")]
        [ForeignKey("CustomerBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                if (null == _CustomerBankAccountCustomerBankAccountFK && this.CustomerBankAccountFK != null)
                {
                    // Keyed by CustomerBankAccountFK; an empty Result throws on index 0 rather
                    // than returning null.
                    _CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount("rowFirst:" + this.CustomerBankAccountFK.ToString()).Result.FirstOrDefault();
                }
                return _CustomerBankAccountCustomerBankAccountFK;
            }
        }

        // D 7 BankPayment (Many To One)
        [InverseProperty("InvoiceSettlementBankPaymentFKs")]
        [ForeignKey("BankPaymentFK")]
        public virtual BankPayment BankPaymentBankPaymentFK
        {
            get
            {
                if (null == _BankPaymentBankPaymentFK && this.BankPaymentFK != null)
                {
                    // Keyed by BankPaymentFK and cached after the first successful read.
                    _BankPaymentBankPaymentFK = DTO.BankPayment("rowFirst:" + this.BankPaymentFK.ToString()).Result.FirstOrDefault();
                }
                return _BankPaymentBankPaymentFK;
            }
        }

        // E 8 BankAccount (Many To One)
        [ForeignKey("BankAccountFK")]
        [InverseProperty("InvoiceSettlementBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                if (null == _BankAccountBankAccountFK && this.BankAccountFK != null)
                {
                    // Keyed by BankAccountFK; the cached row is kept for the life of this
                    // instance.
                    _BankAccountBankAccountFK = DTO.BankAccount("rowFirst:" + this.BankAccountFK.ToString()).Result.FirstOrDefault();
                }
                return _BankAccountBankAccountFK;
            }
        }

        /// <summary>
        /// Builds a paged request string that carries the current user's entry ID and session ID
        /// from session state, so each call reflects whoever is logged in at that moment. Numbers
        /// use the invariant culture so page values never pick up locale grouping; for example
        /// pageNo 2 and pageSize 25 give ",pageNo : 2,pageSize : 25".
        /// </summary>
        #if REPEAT // built in InvoiceSettlement.cs
        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
            return "{ rawSelect : " + SysDataSP + ",entryID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",sessionID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",search : " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",pageNo : " + pageNo.ToString(CultureInfo.InvariantCulture) + ",pageSize : " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Same request header as ALL, but with a row position key instead of paging; the id is
        /// written in the invariant culture.
        /// </summary>
        #if REPEAT // built in InvoiceSettlement.cs
        public static string RowFirst(int id, string search = "")
        {
            return "{ rawSelect : " + SysDataSP + ",entryID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",sessionID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",search : " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",rowFirst : " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in InvoiceSettlement.cs
        public static string RowLast(int id, string search = "")
        {
            return "{ rawSelect : " + SysDataSP + ",entryID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",sessionID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",search : " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",rowLast : " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in InvoiceSettlement.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "{ rawSelect : " + SysDataSP + ",entryID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",sessionID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",search : " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",rowPrevious : " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in InvoiceSettlement.cs
        public static string RowNext(int id, string search = "")
        {
            return "{ rawSelect : " + SysDataSP + ",entryID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",sessionID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",search : " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",rowNext : " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    } // InvoiceSettlement

    public partial class InvoiceSettlement_Search
    {
        /// <summary>
        /// Each searchable column has a _1/_2 pair sent as the two ends of a range, except Ref,
        /// which has only Ref_1. Numeric values go through valNull with the second argument true,
        /// while dates are first turned into text by ToDateString and then pass through valNull
        /// without it, so the two kinds are handled differently.
        /// </summary>
        #if REPEAT // built in InvoiceSettlement_Search.cs
        public String Search()
        {
            return "{ rawSelect : " + SysDataSP + ",entryID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",sessionID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",search : {" + "EntryID_1 : " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + ",EntryID_2 : " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + ",InvoiceFK_1 : " + ErpWeb.Services.MyCode.Utils.valNull(InvoiceFK_1.ToString(), true) + ",InvoiceFK_2 : " + ErpWeb.Services.MyCode.Utils.valNull(InvoiceFK_2.ToString(), true) + ",Date_1 : " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Date_1)) + ",Date_2 : " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Date_2)) + ",AmountSettled_1 : " + ErpWeb.Services.MyCode.Utils.valNull(AmountSettled_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ",AmountSettled_2 : " + ErpWeb.Services.MyCode.Utils.valNull(AmountSettled_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ",WhtDeducted_1 : " + ErpWeb.Services.MyCode.Utils.valNull(WhtDeducted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ",WhtDeducted_2 : " + ErpWeb.Services.MyCode.Utils.valNull(WhtDeducted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ",Ref_1 : " + ErpWeb.Services.MyCode.Utils.valNull(Ref_1) + ",BalanceUnsettled_1 : " + ErpWeb.Services.MyCode.Utils.valNull(BalanceUnsettled_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ",BalanceUnsettled_2 : " + ErpWeb.Services.MyCode.Utils.valNull(BalanceUnsettled_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ",SettlementTypeFK_1 : " + ErpWeb.Services.MyCode.Utils.valNull(SettlementTypeFK_1.ToString(), true) + ",SettlementTypeFK_2 : " + ErpWeb.Services.MyCode.Utils.valNull(SettlementTypeFK_2.ToString(), true) + ",CustomerBankAccountFK_1 : " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true) + ",CustomerBankAccountFK_2 : " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true) + ",BankPaymentFK_1 : " + ErpWeb.Services.MyCode.Utils.valNull(BankPaymentFK_1.ToString(), true) + ",BankPaymentFK_2 : " + ErpWeb.Services.MyCode.Utils.valNull(BankPaymentFK_2.ToString(), true) + ",BankTransferDate_1 : " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BankTransferDate_1)) + ",BankTransferDate_2 : " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BankTransferDate_2)) + ",BankAccountFK_1 : " + ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_1.ToString(), true) + ",BankAccountFK_2 : " + ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_2.ToString(), true);
        }
        #endif
    }
}
