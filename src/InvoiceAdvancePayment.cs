using System.Linq;
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Collections.Generic;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbInvoiceAdvancePayment", Schema = "dbo")]
    public class InvoiceAdvancePayment
    {
        public int EntryID { get; set; }
        public int InvoiceRequestFK { get; set; }
        public decimal AdvanceAmount { get; set; }
        public int? CustomerRecipientFK { get; set; }
        public int? EmployeeRecipientFK { get; set; }
        public int? CustomerRecipientAccountFK { get; set; }
        public int? EmployeeRecipientAccountFK { get; set; }
        public byte? DueDays { get; set; }
        public int? PostingChartFK { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public string PaymentRef { get; set; }
        public DateTime? DatePaid { get; set; }

        public string _ModelName => "InvoiceAdvancePayment";
        public string _TableName => "tbInvoiceAdvancePayment";
        public string _SelectSQL => "SELECT * FROM [dbo].[tbInvoiceAdvancePayment]";

        public override string ToString() => ToStringUrlParameters().Replace("{", "{{").Replace("}", "}}").Replace("\"", "");

        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("{", "{{").Replace("}", "}}").Replace("'", "\\'").Replace("&", "&amp;").Replace("{{", "{");
        public string ToStringUrlParameters(bool withParents = false) => "{" +
                                "\"EntryID\": " + (EntryID < 1 ? "null" : EntryID.ToString()) + ", " +
                                "\"InvoiceRequestFK\": " + (InvoiceRequestFK < 1 ? "null" : withParents ? " {" + InvoiceRequestInvoiceRequestFK.ToStringUrlParameters(withParents) + "} " : InvoiceRequestFK.ToString()) + ", " +
                                "\"AdvanceAmount\": " + (AdvanceAmount == 0 ? "null" : AdvanceAmount.ToString()) + ", " +
                                "\"CustomerRecipientFK\": " + (CustomerRecipientFK == null ? "null" : withParents ? " {" + CustomerCustomerRecipientFK.ToStringUrlParameters(withParents) + "} " : CustomerRecipientFK.ToString()) + ", " +
                                "\"EmployeeRecipientFK\": " + (EmployeeRecipientFK == null ? "null" : withParents ? " {" + EmployeeEmployeeRecipientFK.ToStringUrlParameters(withParents) + "} " : EmployeeRecipientFK.ToString()) + ", " +
                                "\"CustomerRecipientAccountFK\": " + (CustomerRecipientAccountFK == null ? "null" : withParents ? " {" + CustomerBankAccountCustomerRecipientAccountFK.ToStringUrlParameters(withParents) + "} " : CustomerRecipientAccountFK.ToString()) + ", " +
                                "\"EmployeeRecipientAccountFK\": " + (EmployeeRecipientAccountFK == null ? "null" : withParents ? " {" + EmployeeBankAccountEmployeeRecipientAccountFK.ToStringUrlParameters(withParents) + "} " : EmployeeRecipientAccountFK.ToString()) + ", " +
                                "\"DueDays\": " + (DueDays == null ? "null" : DueDays.ToString()) + ", " +
                                "\"PostingChartFK\": " + (PostingChartFK == null ? "null" : withParents ? " {" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "} " : PostingChartFK.ToString()) + ", " +
                                "\"Notes\": " + (string.IsNullOrEmpty(Notes) ? "null" : "\"" + Notes + "\"") + ", " +
                                "\"CreatedBy\": " + (CreatedBy == null ? "null" : CreatedBy.ToString()) + ", " +
                                "\"CreatedOn\": " + (CreatedOn == null ? "null" : CreatedOn.ToString()) + ", " +
                                "\"UpdatedBy\": " + (UpdatedBy == null ? "null" : UpdatedBy.ToString()) + ", " +
                                "\"UpdatedOn\": " + (UpdatedOn == null ? "null" : UpdatedOn.ToString()) + ", " +
                                "\"IsDeleted\": " + IsDeleted.ToString().ToLower() + ", " +
                                "\"SysRowVersion\": " + SysRowVersion.ToString() + ", " +
                                "\"SysRef\": " + (string.IsNullOrEmpty(SysRef) ? "null" : "\"" + SysRef + "\"") + ", " +
                                "\"PaymentRef\": " + (string.IsNullOrEmpty(PaymentRef) ? "null" : "\"" + PaymentRef + "\"") + ", " +
                                "\"DatePaid\": " + (DatePaid == null ? "null" : DatePaid.ToString()) + ", " +
                                "}";
        public string ToStringUrl() => ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");

        
        ///////
        /////// RELATIONS
        ///////
		        [InverseProperty("InvoiceAdvancePaymentInvoiceRequestFKs"), ForeignKey("InvoiceRequestFK")]
        public virtual InvoiceRequest InvoiceRequestInvoiceRequestFK => InvoiceRequestFK < 1 ? null : _InvoiceRequestInvoiceRequestFK ?? ( _InvoiceRequestInvoiceRequestFK = DTO.InvoiceRequest_X("SELECT * FROM tbInvoiceRequest WHERE EntryID = " + InvoiceRequestFK.ToString() ).FirstOrDefault() );
        InvoiceRequest _InvoiceRequestInvoiceRequestFK = null;
        [ForeignKey("CustomerRecipientFK"), InverseProperty("InvoiceAdvancePaymentCustomerRecipientFKs")]
        public virtual Customer CustomerCustomerRecipientFK => (CustomerRecipientFK == null) ? null :  _CustomerCustomerRecipientFK ?? ( _CustomerCustomerRecipientFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerRecipientFK.ToString()).FirstOrDefault() );
        Customer _CustomerCustomerRecipientFK = null;
        [ForeignKey("EmployeeRecipientFK"), InverseProperty("InvoiceAdvancePaymentEmployeeRecipientFKs")]
        public virtual Employee EmployeeEmployeeRecipientFK => (EmployeeRecipientFK == null) ? null :  _EmployeeEmployeeRecipientFK ?? ( _EmployeeEmployeeRecipientFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeRecipientFK.ToString()).FirstOrDefault() );
        Employee _EmployeeEmployeeRecipientFK = null;
        [InverseProperty("InvoiceAdvancePaymentCustomerRecipientAccountFKs"), ForeignKey("CustomerRecipientAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerRecipientAccountFK => (CustomerRecipientAccountFK == null) ? null :  _CustomerBankAccountCustomerRecipientAccountFK ?? ( _CustomerBankAccountCustomerRecipientAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerRecipientAccountFK.ToString()).FirstOrDefault() );
        CustomerBankAccount _CustomerBankAccountCustomerRecipientAccountFK = null;
        [ForeignKey("EmployeeRecipientAccountFK"), InverseProperty("InvoiceAdvancePaymentEmployeeRecipientAccountFKs")]
        public virtual EmployeeBankAccount EmployeeBankAccountEmployeeRecipientAccountFK => (EmployeeRecipientAccountFK == null) ? null :  _EmployeeBankAccountEmployeeRecipientAccountFK ?? ( _EmployeeBankAccountEmployeeRecipientAccountFK = DTO.EmployeeBankAccount_X("SELECT * FROM tbEmployeeBankAccount WHERE EntryID = " + EmployeeRecipientAccountFK.ToString()).FirstOrDefault() );
        EmployeeBankAccount _EmployeeBankAccountEmployeeRecipientAccountFK = null;
        [ForeignKey("PostingChartFK"), InverseProperty("InvoiceAdvancePaymentPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK => (PostingChartFK == null) ? null :  _PostingChartPostingChartFK ?? ( _PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK.ToString()).FirstOrDefault() );
        PostingChart _PostingChartPostingChartFK = null;
        public virtual async Task<ICollection<InvoiceAdvancePaymentSettlement>> InvoiceAdvancePaymentSettlementInvoiceAdvancePaymentFKs(string sqlFilter = "") { return await DataHelper.ObjectListAsync<InvoiceAdvancePaymentSettlement>(null, "InvoiceAdvancePaymentFK", EntryID, sqlFilter); }
    

        ///////
        /////// UTILS
        ///////

        private static string _sysDataSP = Utils.SysDataSP;
        public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => @"USE [" + SysDataSP + @"]; " +
            "EXEC [" + Utils.SysSchema + @"].[dso_InvoiceAdvancePayment]  " +
            "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
            "@SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
            "@Search_tx = " + Utils.valNull(search) + ", " +
            "@PageNo_int = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
            "@PageSize_int = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        public static string RowFirst(int id, string search = "") => @"USE [" + SysDataSP + @"]; " +
            "EXEC [" + Utils.SysSchema + @"].[dso_InvoiceAdvancePayment]  " +
            "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
            "@SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
            "@Search_tx = " + Utils.valNull(search) + ", " +
            "@CurrentRowFirst_int = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        public static string RowLast(int id, string search = "") => @"USE [" + SysDataSP + @"]; " +
            "EXEC [" + Utils.SysSchema + @"].[dso_InvoiceAdvancePayment]  " +
            "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
            "@SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
            "@Search_tx = " + Utils.valNull(search) + ", " +
            "@CurrentRowLast_int = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        public static string RowPrevious(int id, string search = "") => @"USE [" + SysDataSP + @"]; " +
            "EXEC [" + Utils.SysSchema + @"].[dso_InvoiceAdvancePayment]  " +
            "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
            "@SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
            "@Search_tx = " + Utils.valNull(search) + ", " +
            "@CurrentRowPrevious_int = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        public static string RowNext(int id, string search = "") => @"USE [" + SysDataSP + @"]; " +
            "EXEC [" + Utils.SysSchema + @"].[dso_InvoiceAdvancePayment]  " +
            "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
            "@SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
            "@Search_tx = " + Utils.valNull(search) + ", " +
            "@CurrentRowNext_int = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
    }
}



namespace ErpWeb.Services.Models
{
    public partial class InvoiceAdvancePayment_Search
    {
        #if REPEAT // built in InvoiceAdvancePayment_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? InvoiceRequestFK_1 { get; set; }
        public int? InvoiceRequestFK_2 { get; set; }
        public decimal? AdvanceAmount_1 { get; set; }
        public decimal? AdvanceAmount_2 { get; set; }
        public int? CustomerRecipientFK_1 { get; set; }
        public int? CustomerRecipientFK_2 { get; set; }
        public int? EmployeeRecipientFK_1 { get; set; }
        public int? EmployeeRecipientFK_2 { get; set; }
        public int? CustomerRecipientAccountFK_1 { get; set; }
        public int? CustomerRecipientAccountFK_2 { get; set; }
        public int? EmployeeRecipientAccountFK_1 { get; set; }
        public int? EmployeeRecipientAccountFK_2 { get; set; }
        public byte? DueDays_1 { get; set; }
        public byte? DueDays_2 { get; set; }
        public int? PostingChartFK_1 { get; set; }
        public int? PostingChartFK_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public string PaymentRef_1 { get; set; }
        public string PaymentRef_2 { get; set; }
        public DateTime? DatePaid_1 { get; set; }
        public DateTime? DatePaid_2 { get; set; }
        #endif

        private string _sysDataSP = Utils.SysDataSP;
        #if REPEAT // built in InvoiceAdvancePayment_Search.cs
        public string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        #if REPEAT // built in InvoiceAdvancePayment_Search.cs
        public string Search()
        {
            return @"USE [" + SysDataSP + @"]; " +
            "EXEC [" + Utils.SysSchema + @"].[dso_InvoiceAdvancePayment_Search]  " +
            "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
            "@SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
            (InvoiceRequestFK_1 == null ? "" : ", @InvoiceRequestFK_1 = " + Utils.valNull(InvoiceRequestFK_1.ToString(), true)) +
            (InvoiceRequestFK_2 == null ? "" : ", @InvoiceRequestFK_2 = " + Utils.valNull(InvoiceRequestFK_2.ToString(), true)) +
            (AdvanceAmount_1 == null ? "" : ", @AdvanceAmount_1 = " + Utils.valNull(AdvanceAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (AdvanceAmount_2 == null ? "" : ", @AdvanceAmount_2 = " + Utils.valNull(AdvanceAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (CustomerRecipientFK_1 == null ? "" : ", @CustomerRecipientFK_1 = " + Utils.valNull(CustomerRecipientFK_1.ToString(), true)) +
            (CustomerRecipientFK_2 == null ? "" : ", @CustomerRecipientFK_2 = " + Utils.valNull(CustomerRecipientFK_2.ToString(), true)) +
            (EmployeeRecipientFK_1 == null ? "" : ", @EmployeeRecipientFK_1 = " + Utils.valNull(EmployeeRecipientFK_1.ToString(), true)) +
            (EmployeeRecipientFK_2 == null ? "" : ", @EmployeeRecipientFK_2 = " + Utils.valNull(EmployeeRecipientFK_2.ToString(), true)) +
            (CustomerRecipientAccountFK_1 == null ? "" : ", @CustomerRecipientAccountFK_1 = " + Utils.valNull(CustomerRecipientAccountFK_1.ToString(), true)) +
            (CustomerRecipientAccountFK_2 == null ? "" : ", @CustomerRecipientAccountFK_2 = " + Utils.valNull(CustomerRecipientAccountFK_2.ToString(), true)) +
            (EmployeeRecipientAccountFK_1 == null ? "" : ", @EmployeeRecipientAccountFK_1 = " + Utils.valNull(EmployeeRecipientAccountFK_1.ToString(), true)) +
            (EmployeeRecipientAccountFK_2 == null ? "" : ", @EmployeeRecipientAccountFK_2 = " + Utils.valNull(EmployeeRecipientAccountFK_2.ToString(), true)) +
            (DueDays_1 == null ? "" : ", @DueDays_1 = " + Utils.valNull(DueDays_1.ToString(), true)) +
            (DueDays_2 == null ? "" : ", @DueDays_2 = " + Utils.valNull(DueDays_2.ToString(), true)) +
            (PostingChartFK_1 == null ? "" : ", @PostingChartFK_1 = " + Utils.valNull(PostingChartFK_1.ToString(), true)) +
            (PostingChartFK_2 == null ? "" : ", @PostingChartFK_2 = " + Utils.valNull(PostingChartFK_2.ToString(), true)) +
            (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false)) +
            (PaymentRef_1 == null ? "" : ", @PaymentRef_1 = " + Utils.valNull(PaymentRef_1, false)) +
            (DatePaid_1 == null ? "" : ", @DatePaid_1 = " + Utils.valNull(Utils.ToDateString(DatePaid_1))) +
            (DatePaid_2 == null ? "" : ", @DatePaid_2 = " + Utils.valNull(Utils.ToDateString(DatePaid_2)));
        }
        #endif

    }
}
