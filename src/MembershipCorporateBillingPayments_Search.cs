using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// 'MembershipCorporateBillingPayments_Search' table object.
    /// </summary>
    public partial class MembershipCorporateBillingPayments_Search
    {
        #if REPEAT // built in MembershipCorporateBillingPayments_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? MembershipCorporateBillingFK_1 { get; set; }
        public DateTime? TransDate_1 { get; set; }
        public DateTime? ValueDate_1 { get; set; }
        public int? BankAccountFK_1 { get; set; }
        public decimal? Amount_1 { get; set; }
        public string PaymentRef_1 { get; set; }
        public string ReceiptRef_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? PaidBy_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? MembershipCorporateBillingFK_2 { get; set; }
        public DateTime? TransDate_2 { get; set; }
        public DateTime? ValueDate_2 { get; set; }
        public int? BankAccountFK_2 { get; set; }
        public decimal? Amount_2 { get; set; }
        public string PaymentRef_2 { get; set; }
        public string ReceiptRef_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public int? PaidBy_2 { get; set; }
        string SysDataSP = "BRAROTEC_Service_Membership";
        #endif

        /// <summary>
        /// Search. Returns the SQL scripts. Use it on db.Database.SqlQuery 
        /// </summary>
        /// <returns></returns>
        public string Search()
        {
            string s;
            s = "EXEC [" + SysDataSP + "].spMembershipCorporateBillingPayments_Search " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " +
                "@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + ", " +
                "@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + ", " +
                "@MembershipCorporateBillingFK_1 = " + Utils.valNull(MembershipCorporateBillingFK_1.ToString(), true) + ", " +
                "@MembershipCorporateBillingFK_2 = " + Utils.valNull(MembershipCorporateBillingFK_2.ToString(), true) + ", " +
                "@TransDate_1 = " + Utils.valNull(Utils.ToDateString(TransDate_1)) + ", " +
                "@TransDate_2 = " + Utils.valNull(Utils.ToDateString(TransDate_2)) + ", " +
                "@ValueDate_1 = " + Utils.valNull(Utils.ToDateString(ValueDate_1)) + ", " +
                "@ValueDate_2 = " + Utils.valNull(Utils.ToDateString(ValueDate_2)) + ", " +
                "@BankAccountFK_1 = " + Utils.valNull(BankAccountFK_1.ToString(), true) + ", " +
                "@BankAccountFK_2 = " + Utils.valNull(BankAccountFK_2.ToString(), true) + ", " +
                "@Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", " +
                "@Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", " +
                "@PaymentRef_1 = " + Utils.valNull(PaymentRef_1, false) + ", " +
                "@ReceiptRef_1 = " + Utils.valNull(ReceiptRef_1, false) + ", " +
                "@CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true) + ", " +
                "@CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true) + ", " +
                "@PaidBy_1 = " + Utils.valNull(PaidBy_1.ToString(), true) + ", " +
                "@PaidBy_2 = " + Utils.valNull(PaidBy_2.ToString(), true);

            return s;
        }
    }
}
