using System.Globalization;
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TrafficViolationPayments.Mapped.cs
    [Table("tbTrafficViolationPayments", Schema = "dbo")]
    #endif
    public partial class TrafficViolationPayments
    {
        #if REPEAT // built in TrafficViolationPayments.Mapped.cs
        static string SysDataSP = "SYSDATA_TRAFFICVIOLATIONPAYMENTS";
        #endif
        #region "Properties"
        #if REPEAT // built in TrafficViolationPayments.Mapped.cs
        public int EntryID { get; set; }
        public int TrafficViolationFK { get; set; }
        public DateTime TransDate { get; set; }
        public DateTime? ValueDate { get; set; }
        public int BankAccountFK { get; set; }
        public decimal Amount { get; set; }
        public string PaymentRef { get; set; }
        public string ReceiptRef { get; set; }
        public int? CurrencyFK { get; set; }
        public int? PaidBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endif
        public string Notes { get; set; }

        #if REPEAT // built in TrafficViolationPayments.Mapped.cs
        [ForeignKey("TrafficViolationFK")]
        [InverseProperty("TrafficViolationPaymentsTrafficViolationFKs")]
        public virtual TrafficViolation TrafficViolationTrafficViolationFK
        {
            get { return _TrafficViolationTrafficViolationFK ??= DTO.TrafficViolation($"tbTrafficViolation_EntryID={this.TrafficViolationFK}").Result.FirstOrDefault(); }
        }
        #endif
        TrafficViolation _TrafficViolationTrafficViolationFK;

        #if REPEAT // built in TrafficViolationPayments.Mapped.cs
        [ForeignKey("BankAccountFK")]
        [InverseProperty("TrafficViolationPaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get { return _BankAccountBankAccountFK ??= DTO.BankAccount($"tbBankAccount_EntryID={this.BankAccountFK}").Result.FirstOrDefault(); }
        }
        #endif
        BankAccount _BankAccountBankAccountFK;

        #if REPEAT // built in TrafficViolationPayments.Mapped.cs
        [ForeignKey("CurrencyFK")]
        [InverseProperty("TrafficViolationPaymentsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get { return this.CurrencyFK == null ? null : (_CurrencyCurrencyFK ??= DTO.Currency($"tbCurrency_EntryID={this.CurrencyFK}").Result.FirstOrDefault()); }
        }
        #endif
        Currency _CurrencyCurrencyFK;

        #if REPEAT // built in TrafficViolationPayments.Mapped.cs
        [ForeignKey("PaidBy")]
        [InverseProperty("TrafficViolationPaymentsPaidBys")]
        public virtual Customer CustomerPaidBy
        {
            get { return this.PaidBy == null ? null : (_CustomerPaidBy ??= DTO.Customer($"tbCustomer_EntryID={this.PaidBy}").Result.FirstOrDefault()); }
        }
        #endif
        Customer _CustomerPaidBy;
        #endregion
        #region "Parameters"
        #if REPEAT // built in TrafficViolationPayments.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"dbo.{SysDataSP}_SP '{{'\"Parameters\"':[{{'\"Name\"':'\"UserEntryID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.UserEntryID)}'}},{{'\"Name\"':'\"SessionID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.SessionID)}'}},{{'\"Name\"':'\"_Search\"','\"Value\"':'{Utils.valNull(search)}'}},{{'\"Name\"':'\"_PageNo\"','\"Value\"':'{pageNo}'}},{{'\"Name\"':'\"_PageSize\"','\"Value\"':'{pageSize}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"dbo.{SysDataSP}_SP '{{'\"Parameters\"':[{{'\"Name\"':'\"UserEntryID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.UserEntryID)}'}},{{'\"Name\"':'\"SessionID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.SessionID)}'}},{{'\"Name\"':'\"_Search\"','\"Value\"':'{Utils.valNull(search)}'}},{{'\"Name\"':'\"_Change\"','\"Value\"':'<<<First>>>'}},{{'\"Name\"':'\"_CurrentID\"','\"Value\"':'{id}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"dbo.{SysDataSP}_SP '{{'\"Parameters\"':[{{'\"Name\"':'\"UserEntryID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.UserEntryID)}'}},{{'\"Name\"':'\"SessionID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.SessionID)}'}},{{'\"Name\"':'\"_Search\"','\"Value\"':'{Utils.valNull(search)}'}},{{'\"Name\"':'\"_Change\"','\"Value\"':'<<<Last>>>'}},{{'\"Name\"':'\"_CurrentID\"','\"Value\"':'{id}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"dbo.{SysDataSP}_SP '{{'\"Parameters\"':[{{'\"Name\"':'\"UserEntryID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.UserEntryID)}'}},{{'\"Name\"':'\"SessionID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.SessionID)}'}},{{'\"Name\"':'\"_Search\"','\"Value\"':'{Utils.valNull(search)}'}},{{'\"Name\"':'\"_Change\"','\"Value\"':'<<<Previous>>>'}},{{'\"Name\"':'\"_CurrentID\"','\"Value\"':'{id}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"dbo.{SysDataSP}_SP '{{'\"Parameters\"':[{{'\"Name\"':'\"UserEntryID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.UserEntryID)}'}},{{'\"Name\"':'\"SessionID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.SessionID)}'}},{{'\"Name\"':'\"_Search\"','\"Value\"':'{Utils.valNull(search)}'}},{{'\"Name\"':'\"_Change\"','\"Value\"':'<<<Next>>>'}},{{'\"Name\"':'\"_CurrentID\"','\"Value\"':'{id}";
        }
        #endif
        #endregion
    }
    public partial class TrafficViolationPayments_Search
    {
        string SysDataSP = "SYSDATA_TRAFFICVIOLATIONPAYMENTS";
        #region "Properties"
        #if REPEAT // built in TrafficViolationPayments_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? TrafficViolationFK_1 { get; set; }
        public int? TrafficViolationFK_2 { get; set; }
        public DateTime? TransDate_1 { get; set; }
        public DateTime? TransDate_2 { get; set; }
        public DateTime? ValueDate_1 { get; set; }
        public DateTime? ValueDate_2 { get; set; }
        public int? BankAccountFK_1 { get; set; }
        public int? BankAccountFK_2 { get; set; }
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        public string PaymentRef_1 { get; set; }
        public string PaymentRef_2 { get; set; }
        public string ReceiptRef_1 { get; set; }
        public string ReceiptRef_2 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public int? PaidBy_1 { get; set; }
        public int? PaidBy_2 { get; set; }
        #endif
        #endregion
        #region "Parameters"
        public string Search()
        {
            return
                $"dbo.{SysDataSP}_SP " +
                $"'{{'\"Parameters\"':[" +
                $"{{'\"Name\"':'\"UserEntryID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.UserEntryID)}'}}," +
                $"{{'\"Name\"':'\"SessionID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.SessionID)}'}}," +
                $"{{'\"Name\"':'\"_EntryID_1\"','\"Value\"':'{Utils.valNull(this.EntryID_1.ToString(), true)}'}}," +
                $"{{'\"Name\"':'\"_EntryID_2\"','\"Value\"':'{Utils.valNull(this.EntryID_2.ToString(), true)}'}}," +
                $"{{'\"Name\"':'\"_TrafficViolationFK_1\"','\"Value\"':'{Utils.valNull(this.TrafficViolationFK_1.ToString(), true)}'}}," +
                $"{{'\"Name\"':'\"_TrafficViolationFK_2\"','\"Value\"':'{Utils.valNull(this.TrafficViolationFK_2.ToString(), true)}'}}," +
                $"{{'\"Name\"':'\"_TransDate_1\"','\"Value\"':'{Utils.valNull(Utils.ToDateString(this.TransDate_1))}'}}," +
                $"{{'\"Name\"':'\"_TransDate_2\"','\"Value\"':'{Utils.valNull(Utils.ToDateString(this.TransDate_2))}'}}," +
                $"{{'\"Name\"':'\"_ValueDate_1\"','\"Value\"':'{Utils.valNull(Utils.ToDateString(this.ValueDate_1))}'}}," +
                $"{{'\"Name\"':'\"_ValueDate_2\"','\"Value\"':'{Utils.valNull(Utils.ToDateString(this.ValueDate_2))}'}}," +
                $"{{'\"Name\"':'\"_BankAccountFK_1\"','\"Value\"':'{Utils.valNull(this.BankAccountFK_1.ToString(), true)}'}}," +
                $"{{'\"Name\"':'\"_BankAccountFK_2\"','\"Value\"':'{Utils.valNull(this.BankAccountFK_2.ToString(), true)}'}}," +
                $"{{'\"Name\"':'\"_Amount_1\"','\"Value\"':'{Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}'}}," +
                $"{{'\"Name\"':'\"_Amount_2\"','\"Value\"':'{Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}'}}," +
                $"{{'\"Name\"':'\"_PaymentRef_1\"','\"Value\"':'{Utils.valNull(this.PaymentRef_1, false)}'}}," +
                $"{{'\"Name\"':'\"_ReceiptRef_1\"','\"Value\"':'{Utils.valNull(this.ReceiptRef_1, false)}'}}," +
                $"{{'\"Name\"':'\"_CurrencyFK_1\"','\"Value\"':'{Utils.valNull(this.CurrencyFK_1.ToString(), true)}'}}," +
                $"{{'\"Name\"':'\"_CurrencyFK_2\"','\"Value\"':'{Utils.valNull(this.CurrencyFK_2.ToString(), true)}'}}," +
                $"{{'\"Name\"':'\"_PaidBy_1\"','\"Value\"':'{Utils.valNull(this.PaidBy_1.ToString(), true)}'}}," +
                $"{{'\"Name\"':'\"_PaidBy_2\"','\"Value\"':'{Utils.valNull(this.PaidBy_2.ToString(), true)}";
        }
        #endregion
    }
}
