using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in PropertyInsurancePayments.Mapped.cs
    [Table("tbPropertyInsurancePayments", Schema = "dbo")]
    #endif
    public partial class PropertyInsurancePayments
    { //PropertyInsurancePayments


        #region Generated Properties

        [ForeignKey("PropertyInsuranceFK")]
        [InverseProperty("PropertyInsurancePaymentsPropertyInsuranceFKs")]
        public virtual PropertyInsurance PropertyInsurancePropertyInsuranceFK
        {
            get
            {
                if (PropertyInsurancePropertyInsuranceFK_P == null)
                    PropertyInsurancePropertyInsuranceFK_P = DTO.PropertyInsurance("&Search_EntryID_1=" + this.PropertyInsuranceFK.ToString()).Result.FirstOrDefault();
                return PropertyInsurancePropertyInsuranceFK_P;
            }
        }
        private PropertyInsurance PropertyInsurancePropertyInsuranceFK_P;

        [ForeignKey("BankAccountFK")]
        [InverseProperty("PropertyInsurancePaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                if (BankAccountBankAccountFK_P == null)
                    BankAccountBankAccountFK_P = DTO.BankAccount("&Search_EntryID_1=" + this.BankAccountFK.ToString()).Result.FirstOrDefault();
                return BankAccountBankAccountFK_P;
            }
        }
        private BankAccount BankAccountBankAccountFK_P;

        [ForeignKey("CurrencyFK")]
        [InverseProperty("PropertyInsurancePaymentsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (CurrencyCurrencyFK_P == null && this.CurrencyFK != null)
                    CurrencyCurrencyFK_P = DTO.Currency("&Search_EntryID_1=" + this.CurrencyFK.ToString()).Result.FirstOrDefault();
                return CurrencyCurrencyFK_P;
            }
        }
        private Currency CurrencyCurrencyFK_P;

        [ForeignKey("PaidBy")]
        [InverseProperty("PropertyInsurancePaymentsPaidBys")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                if (CustomerPaidBy_P == null && this.PaidBy != null)
                    CustomerPaidBy_P = DTO.Customer("&Search_EntryID_1=" + this.PaidBy.ToString()).Result.FirstOrDefault();
                return CustomerPaidBy_P;
            }
        }
        private Customer CustomerPaidBy_P;

        #endregion

        #region Static

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @PageIndex=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        } //ALL

        #if REPEAT // built in PropertyInsurancePayments.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @FirstID=" + id.ToString(CultureInfo.InvariantCulture);
        } //RowFirst
        #endif

        #if REPEAT // built in PropertyInsurancePayments.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @LastID=" + id.ToString(CultureInfo.InvariantCulture);
        } //RowLast
        #endif

        #if REPEAT // built in PropertyInsurancePayments.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @PreviousID=" + id.ToString(CultureInfo.InvariantCulture);
        } //RowPrevious
        #endif

        #if REPEAT // built in PropertyInsurancePayments.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @NextID=" + id.ToString(CultureInfo.InvariantCulture);
        } //RowNext
        #endif

        #endregion

    } //PropertyInsurancePayments

    public partial class PropertyInsurancePayments_Search
    { //Search
        #region Var

        #region Range: int EntryID 

        #if REPEAT // built in PropertyInsurancePayments_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        #endif

        #endregion

        #region Range: int PropertyInsuranceFK 

        #if REPEAT // built in PropertyInsurancePayments_Search.cs
        public int? PropertyInsuranceFK_1 { get; set; }
        public int? PropertyInsuranceFK_2 { get; set; }
        #endif

        #endregion

        #region Range: DateTime TransDate 

        #if REPEAT // built in PropertyInsurancePayments_Search.cs
        public DateTime? TransDate_1 { get; set; }
        public DateTime? TransDate_2 { get; set; }
        #endif

        #endregion

        #region Range: DateTime ValueDate 

        #if REPEAT // built in PropertyInsurancePayments_Search.cs
        public DateTime? ValueDate_1 { get; set; }
        public DateTime? ValueDate_2 { get; set; }
        #endif

        #endregion

        #region Range: int BankAccountFK 

        #if REPEAT // built in PropertyInsurancePayments_Search.cs
        public int? BankAccountFK_1 { get; set; }
        public int? BankAccountFK_2 { get; set; }
        #endif

        #endregion

        #region Range: decimal Amount 

        #if REPEAT // built in PropertyInsurancePayments_Search.cs
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        #endif

        #endregion

        #region string PaymentRef

        #if REPEAT // built in PropertyInsurancePayments_Search.cs
        public string PaymentRef_1 { get; set; }
        public string PaymentRef_2 { get; set; }
        #endif

        #endregion

        #region string ReceiptRef

        #if REPEAT // built in PropertyInsurancePayments_Search.cs
        public string ReceiptRef_1 { get; set; }
        public string ReceiptRef_2 { get; set; }
        #endif

        #endregion

        #region Range: int CurrencyFK 

        #if REPEAT // built in PropertyInsurancePayments_Search.cs
        public int? CurrencyFK_1 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        #endif

        #endregion

        #region Range: int PaidBy 

        #if REPEAT // built in PropertyInsurancePayments_Search.cs
        public int? PaidBy_1 { get; set; }
        public int? PaidBy_2 { get; set; }
        #endif

        #endregion
        #endregion // End of Var

        public string Search()
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            #region EntryID
                + ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)
                + ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)
            #endregion

            #region PropertyInsuranceFK
                + ", @PropertyInsuranceFK_1=" + Utils.valNull(PropertyInsuranceFK_1.ToString(), true)
                + ", @PropertyInsuranceFK_2=" + Utils.valNull(PropertyInsuranceFK_2.ToString(), true)
            #endregion

            #region TransDate
                + ", @TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1))
                + ", @TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2))
            #endregion

            #region ValueDate
                + ", @ValueDate_1=" + Utils.valNull(Utils.ToDateString(ValueDate_1))
                + ", @ValueDate_2=" + Utils.valNull(Utils.ToDateString(ValueDate_2))
            #endregion

            #region BankAccountFK
                + ", @BankAccountFK_1=" + Utils.valNull(BankAccountFK_1.ToString(), true)
                + ", @BankAccountFK_2=" + Utils.valNull(BankAccountFK_2.ToString(), true)
            #endregion

            #region Amount
                + ", @Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + ", @Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
            #endregion

            #region PaymentRef
                + ", @PaymentRef_1=" + Utils.valNull(PaymentRef_1)
            #endregion

            #region ReceiptRef
                + ", @ReceiptRef_1=" + Utils.valNull(ReceiptRef_1)
            #endregion

            #region CurrencyFK
                + ", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true)
                + ", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true)
            #endregion

            #region PaidBy
                + ", @PaidBy_1=" + Utils.valNull(PaidBy_1.ToString(), true)
                + ", @PaidBy_2=" + Utils.valNull(PaidBy_2.ToString(), true)
            #endregion
                ;
        }
    } //PropertyInsurancePayments_Search

} //Models
