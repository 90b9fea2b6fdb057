/*
 * Represents one tbPayrollServicePayment row: an amount paid toward a payroll service, optionally
 * through a payment gateway, with request and completion dates and a success flag.
 * ToStringUrlParameters builds a name=value string of the row, which ToString, ToStringJson and
 * ToStringUrl reshape by replacing characters. The parent PayrollService and PaymentGateway load
 * through DTO queries on first read and are cached in private fields. The static builders combine
 * the static SysDataSP with session values and their arguments to form command text.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbPayrollServicePayment", Schema = "dbo")]
    public class PayrollServicePayment
    {
        // Column read by PaymentGateway.cs (its customers by payment gateway) that no file declared.
        public int? CustomerFK { get; set; }
        public PayrollServicePayment() { }

        public string _ModelName => "PayrollServicePayment";
        public string _TableName => "tbPayrollServicePayment";
        public string _SelectSQL => "SELECT * FROM myLocal.PayrollServiceItem";


        // overrides

        public override string ToString()
        {
            // Removes "?" and every "=", and turns each "&" into "&amp;", so "&IsDeleted=False"
            // becomes "&amp;IsDeletedFalse".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "&amp;").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Uses parents by default, so parent rows may be loaded. "=" becomes ":", "&" becomes
            // "&amp;", and each "," and "/" gains spaces.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "&amp;").Replace("=", ":").Replace(",", ", ").Replace("/", " / ");
        }

        /// <summary>
        /// EntryID below 1 is written as -1, and unset keys, a zero AmountPaid, an empty
        /// GatewayReference and null dates are left out. IsCompletedOk is always written, wrapped
        /// as "%IsCompletedOk=False%" when false. With withParents, each set key becomes the
        /// parent's own string plus "%".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return String.Concat(
             "?"
            , EntryID < 1 ? "EntryID=-1" : "EntryID=" + EntryID + ""
            , PayrollServiceFK < 1 ? "" : withParents ? "PayrollService_X=" + PayrollServicePayrollServiceFK.ToStringUrlParameters(withParents) + "%" : "PayrollServiceFK=" + PayrollServiceFK + ""
            , AmountPaid == 0 ? "" : "AmountPaid=" + AmountPaid + ""
            , !PaymentGatewayFK.HasValue ? "" : withParents ? "PaymentGateway_X=" + PaymentGatewayPaymentGatewayFK.ToStringUrlParameters(withParents) + "%" : "PaymentGatewayFK=" + PaymentGatewayFK + ""
            , string.IsNullOrEmpty(GatewayReference) ? "" : "GatewayReference=" + GatewayReference + ""
            , !DateRequested.HasValue ? "" : "DateRequested=" + DateRequested + ""
            , !DateCompleted.HasValue ? "" : "DateCompleted=" + DateCompleted + ""
            , "%IsCompletedOk="
            , IsCompletedOk + "%"
            , !CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + ""
            , !CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + ""
            , !UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + ""
            , !UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + ""
            , "&IsDeleted="
            , IsDeleted + ""
            , "&SysRowVersion="
            , SysRowVersion + ""
            , "&SysRef="
            , string.IsNullOrEmpty(SysRef) ? "" : "" + SysRef + ""
            , "%"
            );
        }
        /// <summary>
        /// Strips "?", "%" and "&amp;", so "%IsCompletedOk=True%" is left as "IsCompletedOk=True"
        /// joined to its neighbours.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("%", "").Replace("&", "");
        }

        /// <summary>
        /// Null when the key is below 1. Otherwise it returns the cached row, or the first
        /// tbPayrollService row with that EntryID, which is cached only when found.
        /// </summary>
        [ForeignKey(nameof(PayrollServiceFK))]
        [InverseProperty(nameof(PayrollService.PayrollServicePaymentPayrollServiceFKs))]
        virtual public PayrollService PayrollServicePayrollServiceFK => !(PayrollServiceFK >= 1) ? null : payrollService ?? (payrollService = DTO.PayrollService_X("SELECT * FROM tbPayrollService WHERE EntryID = " + PayrollServiceFK).FirstOrDefault());
        /// <summary>
        /// Unlike the key above, any non-null value, including 0 or a negative one, runs the
        /// tbPaymentGateway query.
        /// </summary>
        [InverseProperty(nameof(PaymentGateway.PayrollServicePaymentPaymentGatewayFKs))]
        [ForeignKey(nameof(PaymentGatewayFK))]
        virtual public PaymentGateway PaymentGatewayPaymentGatewayFK => !PaymentGatewayFK.HasValue ? null : paymentGateway ?? (paymentGateway = DTO.PaymentGateway_X("SELECT * FROM tbPaymentGateway WHERE EntryID = " + PaymentGatewayFK).FirstOrDefault());

        // static function for mode independent code
        public static string SysDataSP { private get; set; } = "ErpWeb.DTO"; // replace with your sql service

        /// <summary>
        /// Builds command text from the static SysDataSP, the session user and session IDs, the
        /// search, and the page number and size, with numbers in invariant culture; the defaults
        /// are page 1 of 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @p1=" + Utils.valNull(search) + ", @p2=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @p3=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowFirst(int id, string search = "") => SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @p1=" + Utils.valNull(search) + ", @p2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // (PKID)
        public static string RowLast(int id, string search = "") => SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @p1=" + Utils.valNull(search) + ", @p2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // (PKID)
        public static string RowPrevious(int id, string search = "") => SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @p1=" + Utils.valNull(search) + ", @p2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // (PKID)
        public static string RowNext(int id, string search = "") => SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @p1=" + Utils.valNull(search) + ", @p2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // (PKID)

        public int EntryID { get; set; }

        public int PayrollServiceFK { get; set; }

        public decimal AmountPaid { get; set; }

        /// <summary>
        /// Nullable, unlike PayrollServiceFK, so a payment may carry no gateway key at all.
        /// </summary>
        public int? PaymentGatewayFK { get; set; }

        public string GatewayReference { get; set; }
        public DateTime? DateRequested { get; set; }
        public DateTime? DateCompleted { get; set; }
        public bool IsCompletedOk { get; set; }

        // sys fields
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }


        /// <summary>
        /// Caches for the two navigation properties; a lookup that finds no row leaves them null.
        /// </summary>
        PayrollService payrollService;
        PaymentGateway paymentGateway;
    }
}
