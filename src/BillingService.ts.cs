/*
 * Maps one row of the tbBillingService table and builds text from it: quoted name=value parameter
 * strings, escaped variants of those strings, and SQL command strings for a shared stored
 * procedure. Customer and currency lookups run a SELECT on first access and keep the result in a
 * private field. Child collections are queried again on every call. BillingService_Search turns
 * filled-in criteria into one "Search" call to the same procedure. The static SysDataSP is read
 * when each command string is built, so setting it changes every later ALL and Row call.
 */
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbBillingService", Schema = "dbo")]
    public class BillingService
    {
        /// <summary>
        /// ToStringUrlParameters writes EntryID as null when it is below 1 instead of quoting the
        /// number.
        /// </summary>
        public int EntryID { get; set; }

        /// <summary>
        /// These three read-only values are fixed text and are not stored in the row.
        /// </summary>
        public string _ModelName { get { return "Billing Service"; } }
        public string _TableName { get { return "tbBillingService"; } }
        public string _SelectSQL { get { return "Select * from [tbBillingService]"; } }

        public int BillerFK { get; set; }

        public int BilledCustomerFK { get; set; }

        public DateTime BillDate { get; set; }

        public decimal? TotalAmount { get; set; }

        public string BillRef { get; set; }

        public string BillNotes { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        public DateTime? BillDueDate { get; set; }

        /// <summary>
        /// Builds on the parameter string without parent data, then turns &amp; into &amp;amp; and
        /// " into &amp;quot;, and drops every single quote, so the surrounding quotes on each value
        /// disappear.
        /// </summary>
        public override string ToString(){
            return ToStringUrlParameters(withParents: false).Replace("&", "&amp;").Replace("\"", "&quot;").Replace("'", "");
        }

        public string ToStringJson(bool withParents = true){
            return ToStringUrlParameters(withParents: withParents).Replace("&", "&amp;").Replace("\"", "&quot;").Replace("\"", "@quot;").Replace("\'", "@squot;").Replace("\r\n", "");
        }

        /// <summary>
        /// Concatenates one "&amp;Name=value" pair per column, with values in single quotes. Null
        /// or empty values are written as the word null, but BillerFK and BilledCustomerFK below 1
        /// are left out entirely. BillDate, the decimal and the nullable dates use the current
        /// culture's formatting. For example, with EntryID 5, BillerFK 0 and BilledCustomerFK 7,
        /// the string starts "&amp;EntryID='5'&amp;BilledCustomerFK='7'&amp;BillDate='…'".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false){
            return "&EntryID=" + (EntryID < 1 ? "null" : "'" + EntryID.ToString() + "'") +
                    (BillerFK < 1 ? "" : withParents ? "&BillerFK=" + CustomerBillerFK.ToStringUrlParameters(withParents: withParents) + "" : "&BillerFK='" + BillerFK + "'") +
                    (BilledCustomerFK < 1 ? "" : withParents ? "&BilledCustomerFK=" + CustomerBilledCustomerFK.ToStringUrlParameters(withParents: withParents) + "" : "&BilledCustomerFK='" + BilledCustomerFK + "'") +
                    "&BillDate='" + BillDate.ToString() + "'" +
                    (TotalAmount == null ? "&TotalAmount=null" : "&TotalAmount='" + TotalAmount + "'") +
                    (string.IsNullOrEmpty(BillRef) ? "&BillRef=null" : "&BillRef='" + BillRef + "'") +
                    (string.IsNullOrEmpty(BillNotes) ? "&BillNotes=null" : "&BillNotes='" + BillNotes + "'") +
                    (CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy='" + CreatedBy + "'") +
                    (CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn='" + CreatedOn + "'") +
                    (UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy='" + UpdatedBy + "'") +
                    (UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn='" + UpdatedOn + "'") +
                    "&IsDeleted=" + IsDeleted.ToString() +
                    "&SysRowVersion='" + SysRowVersion.ToString() + "'" +
                    (string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef='" + SysRef + "'") +
                    (BillDueDate == null ? "&BillDueDate=null" : "&BillDueDate='" + BillDueDate + "'") +
                    "";
        }

        /// <summary>
        /// Removes the leading "&amp;EntryID=" marker, then every &amp; and single quote, so the
        /// pairs run together. With EntryID 5 and BilledCustomerFK 7, the text starts
        /// "5BilledCustomerFK=7BillDate=".
        /// </summary>
        public string ToStringUrl(){
            return ToStringUrlParameters(withParents: false).Replace("&EntryID=", "").Replace("&", "").Replace("'", "");
        }

        /// <summary>
        /// Cache fields for the two customer lookups. They are filled on the first non-null result
        /// and are not cleared when the key properties change later.
        /// </summary>
        private Customer _customerBillerFK;
        private Customer _customerBilledCustomerFK;

        [ForeignKey("BillerFK")]
        [InverseProperty("BillingServiceBillerFKs")]
        public virtual Customer CustomerBillerFK {
            // Returns null without querying when BillerFK is below 1. Otherwise it returns the
            // cached customer, or queries tbCustomer by EntryID and keeps the first row. If no row
            // is found, the cache stays null and the next access queries again.
            get {
                if(BillerFK >= 1)
                    return _customerBillerFK??(_customerBillerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + BillerFK).FirstOrDefault());
                return null;
            }
        }

        [ForeignKey("BilledCustomerFK")]
        [InverseProperty("BillingServiceBilledCustomerFKs")]
        public virtual Customer CustomerBilledCustomerFK {
            // Behaves the same as CustomerBillerFK, but keyed by BilledCustomerFK and cached
            // separately.
            get {
                if(BilledCustomerFK >= 1)
                    return _customerBilledCustomerFK??(_customerBilledCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + BilledCustomerFK).FirstOrDefault());
                return null;
            }
        }
        /// <summary>
        /// Static, so a value set here is shared by every BillingService and is read each time a
        /// command string is built. The getter is private, so outside code can only assign it.
        /// </summary>
        private static string _SysDataSP = "_NorvaRexApp_DataSP";
        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "exec " + SysDataSP + " @action='ALL',@EntryActor='" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                   + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1")
                                   + "',@search=" + Utils.valNull(search)
                                   + ",@pageNo=" + "" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                                   + ",@pageSize=" + "" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "") {
            return "exec " + SysDataSP + " @action='Row.First',@EntryActor='" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                   + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1")
                                   + "',@search=" + Utils.valNull(search)
                                   + ",@id=" + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "") {
            return "exec " + SysDataSP + " @action='Row.Last',@EntryActor='" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                   + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1")
                                   + "',@search=" + Utils.valNull(search)
                                   + ",@id=" + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "") {
            return "exec " + SysDataSP + " @action='Row.Previous',@EntryActor='" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                   + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1")
                                   + "',@search=" + Utils.valNull(search)
                                   + ",@id=" + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "") {
            return "exec " + SysDataSP + " @action='Row.Next',@EntryActor='" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                   + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1")
                                   + "',@search=" + Utils.valNull(search)
                                   + ",@id=" + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// Each child query filters on this row's EntryID and appends sqlFilter unchanged right
        /// after the number. A non-empty filter must therefore begin with a space and a clause, for
        /// example " AND IsDeleted=0". The lookup runs synchronously and a new collection is
        /// returned on every call.
        /// </summary>
        public virtual async Task<ICollection<BankTransaction>> BankTransactionBillingServiceFKs(string sqlFilter = "") {
            return (DTO.BankTransaction_X("SELECT * FROM tbBankTransaction WHERE BillingServiceFK=" + EntryID + sqlFilter));
        }

        public virtual async Task<ICollection<BillingServiceAttachment>> BillingServiceAttachmentBillingServiceFKs(string sqlFilter = "") {
            return (DTO.BillingServiceAttachment_X("SELECT * FROM tbBillingServiceAttachment WHERE BillingServiceFK=" + EntryID + sqlFilter));
        }

        public virtual async Task<ICollection<BillingServiceItem>> BillingServiceItemBillingServiceFKs(string sqlFilter = "") {
            return (DTO.BillingServiceItem_X("SELECT * FROM tbBillingServiceItem WHERE BillingServiceFK=" + EntryID + sqlFilter));
        }

        public virtual async Task<ICollection<BillingServicePayment>> BillingServicePaymentBillingServiceFKs(string sqlFilter = "") {
            return (DTO.BillingServicePayment_X("SELECT * FROM tbBillingServicePayment WHERE BillingServiceFK=" + EntryID + sqlFilter));
        }

        public virtual async Task<ICollection<BillingServicePaymentInstruction>> BillingServicePaymentInstructionBillingServiceFKs(string sqlFilter = "") {
            return (DTO.BillingServicePaymentInstruction_X("SELECT * FROM tbBillingServicePaymentInstruction WHERE BillingServiceFK=" + EntryID + sqlFilter));
        }

        public virtual async Task<ICollection<ExpectedDeposit>> ExpectedDepositBillingServiceFKs(string sqlFilter = "") {
            return (DTO.ExpectedDeposit_X("SELECT * FROM tbExpectedDeposit WHERE BillingServiceFK=" + EntryID + sqlFilter));
        }

        /// <summary>
        /// These columns are not written by ToStringUrlParameters, so they do not appear in
        /// ToString, ToStringJson or ToStringUrl.
        /// </summary>
        public decimal? AboveThresholdAmount { get; set; }
        public decimal? BelowThresholdAmount { get; set; }
        public string BillingServiceCode { get; set; }
        public string BillingServiceDescription { get; set; }
        public string BillingServiceName { get; set; }
        public decimal ChargeAmount { get; set; }
        public string ChargeBasis { get; set; }
        public int? CurrencyFK { get; set; }

        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK {
            get {
                // A null CurrencyFK compares false here, so no query runs. Results are cached in
                // _currencyCurrencyFK the same way as the customer lookups.
                if(CurrencyFK >= 1)
                    return _currencyCurrencyFK??(_currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK).FirstOrDefault());
                return null;
            }
        }
        private Currency _currencyCurrencyFK;
        public int? DebtorGlSetupObjectFK { get; set; }
        public decimal? MaxChargeAmount { get; set; }
        public int? MaxValue { get; set; }
        public decimal? MinChargeAmount { get; set; }
        public int? MinValue { get; set; }
        public int? RevenueGlSetupObjectFK { get; set; }
        public decimal? ThresholdValue { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillingService_Search{
        /// <summary>
        /// Criteria come in _1 and _2 pairs per column. Search emits only those that are not null,
        /// so an empty object produces just the action, actor and session parameters.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }

        public int? BillerFK_1 { get; set; }
        public int? BillerFK_2 { get; set; }

        public int? BilledCustomerFK_1 { get; set; }
        public int? BilledCustomerFK_2 { get; set; }

        public DateTime? BillDate_1 { get; set; }
        public DateTime? BillDate_2 { get; set; }

        public decimal? TotalAmount_1 { get; set; }
        public decimal? TotalAmount_2 { get; set; }

        public string BillRef_1{ get; set; }
        public string BillRef_2{ get; set; }

        public string BillNotes_1{ get; set; }
        public string BillNotes_2{ get; set; }

        public DateTime? BillDueDate_1 { get; set; }
        public DateTime? BillDueDate_2 { get; set; }

        /// <summary>
        /// An instance field, unlike BillingService.SysDataSP. The Bind attribute on the class
        /// keeps MVC model binding from setting it from request data.
        /// </summary>
        private string _SysDataSP = "_NorvaRexApp_DataSP";
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// Numbers go through Utils.valNull with true as the second argument, and strings with
        /// false. Dates are first formatted by Utils.ToDateString. Decimals use invariant culture,
        /// so a TotalAmount_1 of 12.5 is passed as 12.5 whatever the server culture is. Parameters
        /// follow the property order, each prefixed with a comma.
        /// </summary>
        public string Search() {
            return "exec " + SysDataSP + " @action='Search',@EntryActor='" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                   + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                + (EntryID_1 != null ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "" : "")
                + (EntryID_2 != null ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "" : "")
                + (BillerFK_1 != null ? ",@BillerFK_1=" + Utils.valNull(BillerFK_1.ToString(), true) + "" : "")
                + (BillerFK_2 != null ? ",@BillerFK_2=" + Utils.valNull(BillerFK_2.ToString(), true) + "" : "")
                + (BilledCustomerFK_1 != null ? ",@BilledCustomerFK_1=" + Utils.valNull(BilledCustomerFK_1.ToString(), true) + "" : "")
                + (BilledCustomerFK_2 != null ? ",@BilledCustomerFK_2=" + Utils.valNull(BilledCustomerFK_2.ToString(), true) + "" : "")
                + (BillDate_1 != null ? ",@BillDate_1=" + Utils.valNull(Utils.ToDateString(BillDate_1)) + "" : "")
                + (BillDate_2 != null ? ",@BillDate_2=" + Utils.valNull(Utils.ToDateString(BillDate_2)) + "" : "")
                + (TotalAmount_1 != null ? ",@TotalAmount_1=" + Utils.valNull(TotalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" : "")
                + (TotalAmount_2 != null ? ",@TotalAmount_2=" + Utils.valNull(TotalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" : "")
                + (BillRef_1 != null ? ",@BillRef_1=" + Utils.valNull(BillRef_1, false) + "" : "")
                + (BillNotes_1 != null ? ",@BillNotes_1=" + Utils.valNull(BillNotes_1, false) + "" : "")
                + (BillDueDate_1 != null ? ",@BillDueDate_1=" + Utils.valNull(Utils.ToDateString(BillDueDate_1)) + "" : "")
                + (BillDueDate_2 != null ? ",@BillDueDate_2=" + Utils.valNull(Utils.ToDateString(BillDueDate_2)) + "" : "")
                + "";
        }
    }
}
