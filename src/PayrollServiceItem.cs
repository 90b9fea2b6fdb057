/*
 * Represents one tbPayrollServiceItem row, which links a payroll service to a pay item with an
 * amount. ToStringUrlParameters builds a "?"-led name=value string of the row, and ToString,
 * ToStringJson and ToStringUrl each reshape that string by replacing characters. The two parent
 * properties load their rows on first read through DTO queries keyed by the foreign keys, then
 * keep them in private fields. The static builders combine the shared static SysDataSP with
 * session values and their arguments to form command text.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Schema attributes map this class to dbo.tbPayrollServiceItem and tie each navigation
    /// property to its key column and the parent's collection.
    /// </summary>
    [Table("tbPayrollServiceItem", Schema = "dbo")]
    public class PayrollServiceItem
    {
        public PayrollServiceItem() { }

        public string _ModelName => "PayrollServiceItem";
        public string _TableName => "tbPayrollServiceItem";
        public string _SelectSQL => "SELECT * FROM myLocal.PayrollService";


        // overrides

        public override string ToString()
        {
            // Drops "=", so names and values run together. For EntryID 5 with all else unset,
            // "?EntryID=5&IsDeleted=False&SysRowVersion=0&SysRef=%" becomes
            // "EntryID5&amp;IsDeletedFalse&amp;SysRowVersion0&amp;SysRef%".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "&amp;").Replace("=", "");
        }

        /// <summary>
        /// Also drops "?" and pads each "," and "/" with spaces, so a value "1/2" shows as "1 / 2".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Turns "=" into ":" and "&" into "&amp;" for display. Parents are included by
            // default, so each call may load linked rows.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "&amp;").Replace("=", ":").Replace(",", ", ").Replace("/", " / ");
        }

        /// <summary>
        /// Any EntryID below 1 is written as -1, and foreign keys below 1, a zero ItemAmount and
        /// null audit fields are left out. With withParents, each set key is replaced by the
        /// parent's own parameter string, built with the same flag and closed by an extra "%".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return String.Concat(
             "?"
            , EntryID < 1 ? "EntryID=-1" : "EntryID=" + EntryID + ""
            , PayrollServiceFK < 1 ? "" : withParents ? "PayrollService_X=" + PayrollServicePayrollServiceFK.ToStringUrlParameters(withParents) + "%" : "PayrollServiceFK=" + PayrollServiceFK + ""
            , PayItemFK < 1 ? "" : withParents ? "PayItem_X=" + PayItemPayItemFK.ToStringUrlParameters(withParents) + "%" : "PayItemFK=" + PayItemFK + ""
            , ItemAmount == 0 ? "" : "ItemAmount=" + ItemAmount + ""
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
        /// Strips "?", "%" and "&amp;" but keeps "=", so the example string at ToString becomes
        /// "EntryID=5IsDeleted=FalseSysRowVersion=0SysRef=".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("%", "").Replace("&", "");
        }

        /// <summary>
        /// Returns null for keys below 1. Otherwise it returns the cached parent, or runs a SELECT
        /// on tbPayrollService by EntryID and caches the first row. A lookup that finds no row
        /// yields null, which is not cached, so the next read queries again.
        /// </summary>
        [InverseProperty(nameof(PayrollService.PayrollServiceItemPayrollServiceFKs))]
        [ForeignKey(nameof(PayrollServiceFK))]
        virtual public PayrollService PayrollServicePayrollServiceFK => !(PayrollServiceFK >= 1) ? null : payrollService ?? (payrollService = DTO.PayrollService_X("SELECT * FROM tbPayrollService WHERE EntryID = " + PayrollServiceFK).FirstOrDefault());
        /// <summary>
        /// Same lazy load as the property above, reading tbPayItem by PayItemFK.
        /// </summary>
        [InverseProperty(nameof(PayItem.PayrollServiceItemPayItemFKs))]
        [ForeignKey(nameof(PayItemFK))]
        virtual public PayItem PayItemPayItemFK => !(PayItemFK >= 1) ? null : payItem ?? (payItem = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID = " + PayItemFK).FirstOrDefault());

        // static function for mode independent code
        public static string SysDataSP { private get; set; } = "ErpWeb.DTO"; // replace with your sql service

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @p1=" + Utils.valNull(search) + ", @p2=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @p3=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowFirst(int id, string search = "") => SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @p1=" + Utils.valNull(search) + ", @p2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // (PKID)
        public static string RowLast(int id, string search = "") => SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @p1=" + Utils.valNull(search) + ", @p2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // (PKID)
        public static string RowPrevious(int id, string search = "") => SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @p1=" + Utils.valNull(search) + ", @p2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // (PKID)
        public static string RowNext(int id, string search = "") => SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @p1=" + Utils.valNull(search) + ", @p2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // (PKID)

        public int EntryID { get; set; }

        public int PayrollServiceFK { get; set; }

        public int PayItemFK { get; set; }

        public decimal ItemAmount { get; set; }

        // sys fields
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }


        /// <summary>
        /// Per-instance caches behind the navigation properties, filled on the first lookup that
        /// finds a row.
        /// </summary>
        PayrollService payrollService;
        PayItem payItem;
    }
}
