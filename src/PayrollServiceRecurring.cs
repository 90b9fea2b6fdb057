/*
 * Maps one row of tbPayrollServiceRecurring and renders it as text in several forms.
 * ToStringUrlParameters builds them all as an ampersand-joined key=value string where missing
 * values become '' placeholders, and the other ToString methods rewrite that string. The employer
 * record is looked up lazily and cached on the instance, while member rows are queried afresh on
 * each call. The static helpers build EXEC command text for the procedure named in the shared
 * static SysDataSP, adding the current user and session ids from session values.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbPayrollServiceRecurring", Schema="dbo")]
    public class PayrollServiceRecurring 
    {
        public int EntryID { get; set; }
        public int ClientFK { get; set; }
        public int EmployerFK { get; set; }
        public string PayrollName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool? IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public string _ModelName { get { return "PayrollServiceRecurring";}}
        public string _TableName { get { return "tbPayrollServiceRecurring";}}
        /// <summary>
        /// Default procedure name, shared by every instance; SysDataSP writes it and the command
        /// builders read it.
        /// </summary>
        private static string _sysDataSP = "dbo.sp_PayrollServiceRecurring_Json";
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbPayrollServiceRecurring]";}}
        public override string ToString() { return ToStringUrlParameters().Replace("&gt;", ">").Replace("&lt;", "<").Replace("&amp;", "&");}
        /// <summary>
        /// Rewrites placeholders for JSON-style output, with parents included by default: an empty
        /// double-quote pair becomes null, '' becomes NULL and #@# becomes an empty quoted string,
        /// so EntryID 0 gives &amp;EntryID='' and then &amp;EntryID=NULL.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&gt;", ">").Replace("&lt;", "<").Replace("\"\"", "null").Replace("''", "NULL").Replace("#@#", "\"\""); }
        /// <summary>
        /// Fields come out in a fixed order, each prefixed by &amp;. EmployerFK below 1 drops the
        /// employer part entirely. Otherwise withParents nests the employer record's own parameter
        /// string plus &amp; under CustomerEmployerFK, and without it the bare id is written, so
        /// EmployerFK 4 gives &amp;EmployerFK=4.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) { return  "" + ( EntryID >= 1 ? ("&EntryID=" + EntryID.ToString() + "")  : "&EntryID=''" ) + ( EmployerFK < 1 ? ""  : (withParents == true ?  "&CustomerEmployerFK=" + (CustomerEmployerFK.ToStringUrlParameters(withParents) + "&")  :                "&EmployerFK=" + EmployerFK.ToString() + "") ) + (string.IsNullOrEmpty(PayrollName) ?  "&PayrollName=''"  :                "&PayrollName=" + PayrollName + "") + ( !CreatedBy.HasValue ?  "&CreatedBy=''"  :                "&CreatedBy=" + CreatedBy.ToString() + "") + ( !CreatedOn.HasValue ?  "&CreatedOn=''"  :                "&CreatedOn=" + CreatedOn.ToString() + "") + ( !UpdatedBy.HasValue ?  "&UpdatedBy=''"  :                "&UpdatedBy=" + UpdatedBy.ToString() + "") + ( !UpdatedOn.HasValue ?  "&UpdatedOn=''"  :                "&UpdatedOn=" + UpdatedOn.ToString() + "") + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "" + (string.IsNullOrEmpty(SysRef) ?  "&SysRef=''"  :                "&SysRef=" + SysRef + "") + ""; }
        public string ToStringUrl() { return ToStringUrlParameters().Replace("&", "").Replace("&gt;", "").Replace("&lt;", ""); }
        public virtual async Task<ICollection<PayrollServiceRecurringMembers>> PayrollServiceRecurringMembersPayrollServiceRecurringFKs(string sqlFilter = "")
        {
            // sqlFilter is appended after a space, so it must be a complete trailing clause:
            // EntryID 7 with "AND IsActive=1" ends the query with PayrollServiceRecurringFK =7 AND
            // IsActive=1. Rows whose IsDeleted is null count as not deleted.
            return DTO.PayrollServiceRecurringMembers_X("SELECT * FROM tbPayrollServiceRecurringMembers WHERE isnull(IsDeleted, 0) = 0 AND PayrollServiceRecurringFK =" + EntryID.ToString() + " " + sqlFilter);
        }
        [InverseProperty("PayrollServiceRecurringEmployerFKs")]
        [ForeignKey("EmployerFK")]
        public virtual Customer CustomerEmployerFK
        {
            get
            {
                // EmployerFK below 1 returns null without a query. Otherwise a found record is
                // stored and reused on later reads, while a miss leaves the cache null, so the
                // next read queries again.
                return EmployerFK < 1 ? null : _customerEmployerFK ?? (_customerEmployerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + EmployerFK.ToString()).FirstOrDefault());
            }
        }
        private Customer _customerEmployerFK;
        /// <summary>
        /// Public setter with private getter: outside code can change the procedure name for all
        /// instances, but only this class reads it.
        /// </summary>
        public static string SysDataSP { set { PayrollServiceRecurring._sysDataSP = value; } private get { return PayrollServiceRecurring._sysDataSP; } }
        /// <summary>
        /// Arguments go in this order: table name, user id, quoted session id, search through
        /// valNull, page number, page size. Numbers use invariant culture, so page 2 of size 25
        /// ends the command with ", 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " N'tbPayrollServiceRecurring', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " , " + ErpWeb.Services.MyCode.Utils.valNull(search) + " , " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) ;}
        /// <summary>
        /// Uses the same leading arguments as ALL, then null in the page-number slot and the row id
        /// in the page-size slot.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " N'tbPayrollServiceRecurring', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " , " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",null, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " N'tbPayrollServiceRecurring', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " , " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",null, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " N'tbPayrollServiceRecurring', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " , " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",null, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " N'tbPayrollServiceRecurring', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " , " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",null, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
    }
}
