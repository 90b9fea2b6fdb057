/*
 * Maps one row of dbo.tbJobAdvancePayment, an advance payment against a job with amount, due days,
 * optional currency and optional settlement and cost-allocation job keys. The entity flattens
 * itself into an ampersand-separated key=value string, and the ToString variants reshape that
 * text. Parent Job and Currency records load on first access through DTO queries and are then
 * cached per instance. Static builders return SELECT text for a data function whose name is shared
 * process-wide, filled with the current session's user and session id; they build the text but
 * never run it.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using ErpWeb.Services.Models;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbJobAdvancePayment", Schema = "dbo")]
    public class JobAdvancePayment
    {
        public JobAdvancePayment()
        {
        }

        public System.Int32 EntryID { get; set; }
        /// <summary>
        /// Not nullable, so a value below 1 stands for no job: the parent getter returns null and
        /// the serializer leaves out the key entirely.
        /// </summary>
        public System.Int32 JobFK { get; set; }
        /// <summary>
        /// A byte, so only 0 to 255 fits; 0 is written as an empty value.
        /// </summary>
        public System.Byte DueDays { get; set; }
        public System.Decimal Amount { get; set; }
        public System.Int32? CurrencyFK { get; set; }
        public System.DateTime TransDate { get; set; }
        public System.String Reference { get; set; }
        public System.String Notes { get; set; }
        public System.Int32? SettlementJobFK { get; set; }
        public System.Int32? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public System.Int32? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
        public System.Boolean IsDeleted { get; set; }
        public System.Int64 SysRowVersion { get; set; }
        /// <summary>
        /// Written out under the key MyRef rather than SysRef.
        /// </summary>
        public System.String SysRef { get; set; }
        public System.Int32? CostAllocation { get; set; }
        public System.Int32? ItemCount { get; set; }

        #region ISP
        /// <summary>
        /// Static, so setting SysDataSP on the class changes the source used by every later ALL and
        /// Row* call across all requests in the process.
        /// </summary>
        static string _SysDataSP = "Sys_Data_P";
        public static string SysDataSP
        {
            // The getter is private, so only this class can read the name back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endregion

        #region LINQ

        #region 1# String of Model/Table

        public string _ModelName { get { return "JobAdvancePayment"; } }
        public string _TableName { get { return "tbJobAdvancePayment"; } }
        public string _SelectSQL { get { return "Ac_JobAdvancePayment_f"; } }

        #endregion 1# String of Model/Table

        #region 2# ToString()

        /// <summary>
        /// Uses the flat form, with no parent expansion, then applies text replacements to the
        /// result.
        /// </summary>
        public override string ToString() { return this.ToStringUrlParameters().Replace("(,", "(").Replace(",)", ")").Replace("&IsDeleted=0&", ""); }
        /// <summary>
        /// withParents defaults to true here, so each set foreign key inlines its parent's own
        /// parameter string, which can run one database query per parent not yet loaded.
        /// </summary>
        public string ToStringJson(Boolean withParents = true) { return this.ToStringUrlParameters(withParents).Replace("(,", "(").Replace(",)", ")").Replace("&SysRowVersion=", ", SysRowVersion=").Replace("&MyRef=", ", MyRef=").Replace("  =", " = " + ""); }

        /// <summary>
        /// Scalar keys always appear, with an empty value when unset, while foreign-key keys appear
        /// only when set. For example, EntryID 0, JobFK 7 and withParents false give
        /// "&amp;EntryID=&amp;JobFK=7&amp;DueDays=…". Amount and the dates use the current
        /// culture's default formatting, and ExchRate is always empty.
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return ""
                + "&EntryID=" + (EntryID < 1 ? "" : EntryID + "")
                + (JobFK < 1 ? "" : (withParents ? "&JobJobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "&": "&JobFK=" + JobFK + ""))
                + "&DueDays=" + (DueDays < 1 ? "" : DueDays + "")
                + "&Amount=" + (Amount == 0 ? "" : Amount + "")
                + (CurrencyFK == null ? "" : (withParents ? "&CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&": "&CurrencyFK=" + CurrencyFK + ""))
                + "&ExchRate="
                + "&TransDate=" + TransDate
                + "&Reference=" + (string.IsNullOrEmpty(Reference) ? "" : Reference + "")
                + "&Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes + "")
                + (SettlementJobFK == null ? "" : (withParents ? "&JobSettlementJobFK=" + JobSettlementJobFK.ToStringUrlParameters(withParents) + "&": "&SettlementJobFK=" + SettlementJobFK + ""))
                + "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy + "")
                + "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn + "")
                + "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy + "")
                + "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn + "")
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion
                + "&MyRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "")
                + (CostAllocation == null ? "" : (withParents ? "&JobCostAllocation=" + JobCostAllocation.ToStringUrlParameters(withParents) + "&": "&CostAllocation=" + CostAllocation + ""))
                + "&ItemCount=" + (ItemCount == null ? "" : ItemCount + "")
                + "";
        }
        /// <summary>
        /// Dropping every ampersand runs the pairs together, so EntryID 5 and JobFK 7 give
        /// "EntryID=5JobFK=7DueDays=…", and the MyRef label is removed so SysRef's value stands
        /// alone.
        /// </summary>
        public string ToStringUrl() { return this.ToStringUrlParameters().Replace("&", "").Replace("MyRef=", ""); }

        #endregion 2# ToString()

        #region 3# Parents Collections

        /// <summary>
        /// A null cache means not yet loaded. A lookup that finds no row stores null again, so that
        /// query is repeated on every later access.
        /// </summary>
        private Job Prt_JobJobFK_InEdmx;
        [ForeignKey("JobFK")]
        [InverseProperty("JobAdvancePaymentJobFKs")]
        public virtual Job JobJobFK
        {
            get
            {
                if (JobFK < 1) return null;
                // The cache is never cleared, so changing JobFK after the first read still returns
                // the previously loaded job.
                return Prt_JobJobFK_InEdmx ?? (Prt_JobJobFK_InEdmx = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + JobFK).FirstOrDefault()); // lazy loading
            }
        }

        private Currency Prt_CurrencyCurrencyFK_InEdmx;
        [ForeignKey("CurrencyFK")]
        [InverseProperty("JobAdvancePaymentCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // A null CurrencyFK returns null without a query, and an earlier cached currency
                // is then ignored.
                if (CurrencyFK == null) return null;
                return Prt_CurrencyCurrencyFK_InEdmx ?? (Prt_CurrencyCurrencyFK_InEdmx = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK).FirstOrDefault()); // lazy loading
            }

        }

        private Job Prt_JobSettlementJobFK_InEdmx;
        [ForeignKey("SettlementJobFK")]
        [InverseProperty("JobAdvancePaymentSettlementJobFKs")]
        public virtual Job JobSettlementJobFK
        {
            get
            {
                // Settlement and cost-allocation parents cache in their own fields even when both
                // keys name the same job, so each runs its own query.
                if (SettlementJobFK == null) return null;
                return Prt_JobSettlementJobFK_InEdmx ?? (Prt_JobSettlementJobFK_InEdmx = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + SettlementJobFK).FirstOrDefault()); // lazy loading
            }
        }

        private Job Prt_JobCostAllocation_InEdmx;
        [ForeignKey("CostAllocation")]
        [InverseProperty("JobAdvancePaymentCostAllocations")]
        public virtual Job JobCostAllocation
        {
            get
            {
                if (CostAllocation == null) return null;
                return Prt_JobCostAllocation_InEdmx ?? (Prt_JobCostAllocation_InEdmx = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + CostAllocation).FirstOrDefault()); // lazy loading
            }
        }

        #endregion 3# Parents Collections

        #endregion LINQ

        #region Construction Instructions

        /// <summary>
        /// The argument list is 0, the session user id, the session id in single quotes unless
        /// null, the search term through valNull, then page number and page size. Numbers are
        /// formatted with the invariant culture so the SQL text does not depend on the server
        /// locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + JobAdvancePayment.SysDataSP + "(" + "0" + "," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + "" + Utils.valNull(search) + "" + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Same call as ALL, but the page-number slot holds the literal 2 and the page-size slot
        /// holds id. RowLast, RowPrevious and RowNext differ only in that literal: 3, 4 and 5.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + JobAdvancePayment.SysDataSP + "(" + "0" + "," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + "" + Utils.valNull(search) + "" + "," + "2," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + JobAdvancePayment.SysDataSP + "(" + "0" + "," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + "" + Utils.valNull(search) + "" + "," + "3," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + JobAdvancePayment.SysDataSP + "(" + "0" + "," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + "" + Utils.valNull(search) + "" + "," + "4," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + JobAdvancePayment.SysDataSP + "(" + "0" + "," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + "" + Utils.valNull(search) + "" + "," + "5," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        #endregion
        public int CustomerBankAccountFK { get; set; }
        public int Iid { get; set; }
        public bool IsPopup { get; set; }
        public string MailerBaseUrl { get; set; }
        public string RequestUrl { get; set; }
        public string TestAppReplAt { get; set; }
        public string TestAppUrl { get; set; }
    }
}
