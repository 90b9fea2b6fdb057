/*
 * Maps a dbo.tbAuditType row to a model that renders its field values as JSON-like or URL-style
 * text and builds SQL text that calls getJsonOrDefault under the SysDataSP prefix, passing the
 * user and session ids read through Utils.GetSessionValue. Two child accessors pass DTO a filter
 * on Audit_Type_ID equal to this row's EntryID, one for FinancialAudit rows and one for TaxAudit
 * rows. AuditType_Search turns optional id bounds and a name fragment into filter text.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbAuditType", Schema = "dbo")]
    public partial class AuditType
    {
        #region Properties

        /// <summary>
        /// Prefix shared by all AuditType instances and put before .sch.getJsonOrDefault in each
        /// statement the static builders produce.
        /// </summary>
        private static String SysDataSP = "db_teldalin";

        #endregion

        #region Model

            public string _ModelName { get { return "AuditType"; } }
            public string _TableName { get { return "dbo.tbAuditType"; } }
            /// <summary>
            /// Column order matches the key order ToStringUrlParameters emits: Entry_ID,
            /// Audit_Type_Name, the audit fields, Is_Deleted, Sys_Row_Version.
            /// </summary>
            public string _SelectSQL { 
                get { 		
              		return "Entry_ID, Audit_Type_Name, Created_By, Created_On, Updated_By, Updated_On, Is_Deleted, Sys_Row_Version"; 
                }
            }
        #endregion

        #region Childrens
        /// <summary>
        /// Filter text is "Audit_Type_ID =  " plus EntryID and a space, so sqlFilter must begin
        /// with a connector such as "And".
        /// </summary>
        public virtual async Task<ICollection<FinancialAudit>> FinancialAuditAuditTypeFKs(string sqlFilter = "") {
            return await DTO.FinancialAudit("Audit_Type_ID =  " + EntryID + " " + sqlFilter);
        }
        /// <summary>
        /// Uses the same Audit_Type_ID filter as FinancialAuditAuditTypeFKs, but for TaxAudit rows.
        /// </summary>
        public virtual async Task<ICollection<TaxAudit>> TaxAuditAuditTypeFKs(string sqlFilter = "") {
            return await DTO.TaxAudit("Audit_Type_ID =  " + EntryID + " " + sqlFilter);
        }

        #endregion

        #region C.R.U.D.

            public override string ToString() {
                return ToStringUrlParameters(false).Replace("=", ":").Replace("&", ",").Replace("\"", "");
            }
            /// <summary>
            /// Turns braces into square brackets, drops quotes and collapses doubled commas into
            /// single ones.
            /// </summary>
            public string ToStringJson(bool withParents=true) {
                return ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",").Replace("\"", "").Replace("{", "[").Replace("}", "]") .Replace(",,", ",");
            }
            /// <summary>
            /// Null cases are emitted unquoted with surrounding spaces, e.g. EntryID 0 gives "
            /// Entry_ID : null, " while EntryID 4 gives "\"Entry_ID\": \"4\",". After quotes are
            /// removed, the two forms still differ in spacing. IsDeleted and SysRowVersion are
            /// always emitted as quoted values.
            /// </summary>
            public string ToStringUrlParameters(bool withParents=false) {
                return "{"
                + (EntryID < 1 ? " Entry_ID : null, " : "\"Entry_ID\": \"" + EntryID + "\",")
                + (string.IsNullOrEmpty(AuditTypeName) ? " Audit_Type_Name : null, " : "\"Audit_Type_Name\": \"" + AuditTypeName + "\",")
                + (CreatedBy == null ? " Created_By : null, " : "\"Created_By\": \"" + CreatedBy + "\",")
                + (CreatedOn == null ? " Created_On : null, " : "\"Created_On\": \"" + CreatedOn + "\",")
                + (UpdatedBy == null ? " Updated_By : null, " : "\"Updated_By\": \"" + UpdatedBy + "\",")
                + (UpdatedOn == null ? " Updated_On : null, " : "\"Updated_On\": \"" + UpdatedOn + "\",")
                + "\"Is_Deleted\": \""+ IsDeleted +"\","
                + "\"Sys_Row_Version\":\""+ SysRowVersion +"\"}";
            }
            public string ToStringUrl() {
                return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "");
            }
            /// <summary>
            /// Pages newest-first; pageNo 2 with pageSize 25 gives OFFSET 25 ROWS FETCH NEXT 25
            /// ROWS ONLY.
            /// </summary>
            public static string ALL(string search="", int pageNo=1, int pageSize=25) {
                return "Select  " + SysDataSP + ".sch.getJsonOrDefault('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', 'SELECT " + Utils.valNull(search) + " Order by  Entry_ID desc OFFSET " + ((pageNo - 1) * pageSize).ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS ONLY";
            }
            /// <summary>
            /// Appends " Where Entry_ID = id" for one exact row; the Row* builders below instead
            /// append "And" conditions, so they need search text that already ends in a WHERE
            /// condition.
            /// </summary>
            public static string RowFirst(int id, string search="") {
                return "Select  " + SysDataSP + ".sch.getJsonOrDefault('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', 'SELECT " + Utils.valNull(search) + " Where Entry_ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            public static string RowLast(int id, string search="") {
                return "Select  " + SysDataSP + ".sch.getJsonOrDefault('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', 'SELECT " + Utils.valNull(search) + " And Entry_ID < " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            public static string RowPrevious(int id, string search="") {
                return "Select  " + SysDataSP + ".sch.getJsonOrDefault('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', 'SELECT " + Utils.valNull(search) + " And Entry_ID < " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            public static string RowNext(int id, string search="") {
                return "Select  " + SysDataSP + ".sch.getJsonOrDefault('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', 'SELECT " + Utils.valNull(search) + " And Entry_ID > " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        #endregion
        public string AuditTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
        /// <summary>
        /// Model binding skips SysDataSP, so posted form data cannot change the prefix.
        /// </summary>
        [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
        public class AuditType_Search {
            public int? EntryID_1                   { get; set; }
            public int? EntryID_2                   { get; set; }
            public string AuditTypeName_1           { get; set; }
            private string _SysDataSP = "db_teldalin";

            // Constructor 
            public AuditType_Search() { }

            public string SysDataSP {
                private get { return _SysDataSP; }
                set { _SysDataSP = value; }
            }

            /// <summary>
            /// The session id's quote is closed here, and then only non-null criteria add text. The
            /// id bounds are inclusive (&gt;= and &lt;=), and the name becomes a like '%' + value +
            /// '%' match, so with all three null nothing follows the session id.
            /// </summary>
            public string Search() {
                return "Select  " + SysDataSP + ".sch.getJsonOrDefault('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                        + (EntryID_1 == null ? "" : " Entry_ID >=  " + Utils.valNull(EntryID_1.ToString(), true))
                        + ( EntryID_2 == null ? "" : " And Entry_ID <=  " + Utils.valNull(EntryID_2.ToString(), true))
                        + (AuditTypeName_1 == null ? "" : " And Audit_Type_Name like '%' + " + Utils.valNull(AuditTypeName_1, false) + " + '%'");
            }
        }
}
