/*
 * Maps a row of dbo.tbEmployeeCv and builds text from it: query-string style descriptions, SQL
 * that loads its attachments and its parent employee, and EXEC statements for a stored procedure
 * named by the static SysDataSP. EmployeeCv_Search holds paired criteria and turns those that have
 * values into a 'Search' EXEC statement. The static builders only return strings for callers to
 * run. SysDataSP is interpolated as the procedure name, so it must be assigned before any builder
 * is called.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbEmployeeCv", Schema = "dbo")]
    public partial class EmployeeCv
    {
        public int EntryID { get; set; }
        public int EmployeeFK { get; set; }
        public DateTime CvDate { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Cache behind EmployeeEmployeeFK; nothing in this class resets it when EmployeeFK
        /// changes.
        /// </summary>
        private Employee _EmployeeFkEmployee;
        public string _ModelName { get { return "EmployeeCv"; } }
        public string _TableName { get { return "tbEmployeeCv"; } }

        public string _SelectSQL { get { return @"SELECT * FROM dbo.tbEmployeeCv"; } }

        /// <summary>
        /// Makes the parameter string displayable: double quotes become single quotes, '&lt;'
        /// becomes '?', and ampersands are dropped, so "?EntryID=5&amp;IsDeleted=False&amp;" reads
        /// "?EntryID=5IsDeleted=False".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("\"", "'").Replace("<", "?").Replace("&", ""); }
        /// <summary>
        /// Includes the parent by default; backslashes are doubled, and braces are doubled so that
        /// composite formatting reads them back as single braces.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("<", "?").Replace("\\", "\\\\").Replace("}", "}}").Replace("{", "{{"); }
        /// <summary>
        /// Emits "name=value&amp;" pairs after a leading "?". Ids below 1, null nullables and null
        /// or empty strings are left out, while CvDate, IsDeleted and SysRowVersion are always
        /// written. With withParents true, the key is replaced by the parent's own string, which
        /// triggers the lazy load of EmployeeEmployeeFK.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                (EmployeeFK < 1 ? "" : !withParents ? "EmployeeFK=" + EmployeeFK.ToString() + "&" : "EmployeeEmployeeFK=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "'") +
                "CvDate=" + CvDate.ToString() + "&" +
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "";
        }
        /// <summary>
        /// Removes '?', single quotes and ampersands, leaving the name=value pairs run together.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("'", "")
                .Replace("&", "")
                ;
        }

        public virtual async Task<ICollection<EmployeeCvAttachment>> EmployeeCvAttachmentEmployeeCvFKs(string sqlFilter = "") { return DTO.EmployeeCvAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbEmployeeCvAttachment] WHERE EmployeeCvFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID))); }

        [ForeignKey("EmployeeFK")]
        [InverseProperty("EmployeeCvEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            // Returns null when EmployeeFK is below 1; otherwise returns the cached employee, or
            // looks it up by EntryID and caches the first row. If no row is found, null is stored,
            // so the next read queries again.
            get
            {
                if (EmployeeFK < 1) return null;
                else if (_EmployeeFkEmployee != null) return _EmployeeFkEmployee;
                else return _EmployeeFkEmployee = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK.ToString()).FirstOrDefault();
            }
        }

        /// <summary>
        /// Passes the 'SelectPaged' action, the session's user id and session id as quoted text,
        /// the search through valNull, then the page number and page size. The defaults ask for
        /// page 1 with 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return $"EXEC [dbo].{SysDataSP} 'SelectPaged', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {ErpWeb.Services.MyCode.Utils.valNull(search)},{pageNo},{pageSize}"; }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext have the same shape as ALL, with their own
        /// action name and the current id in place of the paging pair.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return $"EXEC [dbo].{SysDataSP} 'SelectFirst', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {ErpWeb.Services.MyCode.Utils.valNull(search)},{id}"; }
        public static string RowLast(int id, string search = "") { return $"EXEC [dbo].{SysDataSP} 'SelectLast', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {ErpWeb.Services.MyCode.Utils.valNull(search)},{id}"; }
        public static string RowPrevious(int id, string search = "") { return $"EXEC [dbo].{SysDataSP} 'SelectPrevious', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {ErpWeb.Services.MyCode.Utils.valNull(search)},{id}"; }
        public static string RowNext(int id, string search = "") { return $"EXEC [dbo].{SysDataSP} 'SelectNext', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {ErpWeb.Services.MyCode.Utils.valNull(search)},{id}"; }
        public DateTime? DateUploaded { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Because it is static, one procedure name is shared by every EmployeeCv; it is separate
        /// from the instance property on EmployeeCv_Search.
        /// </summary>
        public static string SysDataSP { get; set; }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeCv_Search
    {
        /// <summary>
        /// Each column has two criteria, suffixed _1 and _2. The Bind attribute keeps request data
        /// from setting SysDataSP, so code must assign it.
        /// </summary>
        public int? CreatedBy_1 { get; set; }
        public int? CreatedBy_2 { get; set; }
        public DateTime? CreatedOn_1 { get; set; }
        public string CreatedOn_2 { get; set; }
        public int? UpdatedBy_1 { get; set; }
        public int? UpdatedBy_2 { get; set; }
        public DateTime? UpdatedOn_1 { get; set; }
        public string UpdatedOn_2 { get; set; }

        /// <summary>
        /// After the user and session ids, only the EntryID, EmployeeFK and CvDate criteria that
        /// have values are appended, in that order. Dates pass through ToDateString before valNull.
        /// </summary>
        public string Search()
        {
            return $"EXEC [dbo].{SysDataSP} 'Search', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}"
                + (!EntryID_1.HasValue ? "" : "" + $",'{ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}")
                + (!EntryID_2.HasValue ? "" : "," + $"'{ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}")
                + (!EmployeeFK_1.HasValue ? "" : ",EmployeeFK_1" + $"'{ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), true)}")
                + (!EmployeeFK_2.HasValue ? "" : ",EmployeeFK_2" + $"'{ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), true)}")
                + (!CvDate_1.HasValue ? "" : $"'{ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CvDate_1))}")
                + (!CvDate_2.HasValue ? "" : $"'{ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CvDate_2))}")
                + "";
        }
        public DateTime? CvDate_1 { get; set; }
        public DateTime? CvDate_2 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Instance procedure name read by Search.
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
