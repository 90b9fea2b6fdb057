/*
 * Maps rows of dbo.tbEmployeeTaxAuthority, which tie an employee to a tax authority with an
 * optional tax type, start and stop dates, a tax ID and audit fields. The text serializers all
 * build on ToStringUrlParameters, which writes each field as Name={value}& and can embed related
 * records in place of their ids. Those related records load lazily through DTO queries on first
 * read and are cached per instance. Static methods build call strings that name the procedure held
 * in the shared SysDataSP and add the session user, session id and search or paging values.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbEmployeeTaxAuthority", Schema = "dbo")]
    public partial class EmployeeTaxAuthority
    {
        private static string strSearch = "";

        #region Virtual Properties

        /// <summary>
        /// Fixed names for the model, its table and its select function, returned as constants
        /// whatever the instance holds.
        /// </summary>
        public string _ModelName { get { return "EmployeeTaxAuthority"; } }
        public string _TableName { get { return "tbEmployeeTaxAuthority"; } }
        public string _SelectSQL { get { return "tbf_mvc_EmployeeTaxAuthority_Get_X"; } }

        public override string ToString()
        {
            // Foreign keys appear as plain ids here, because withParents defaults to false. Double
            // quotes become single quotes, each closing brace becomes a newline, and the ampersand
            // separators are dropped.
            return this.ToStringUrlParameters().Replace("\"", "'").Replace("}", "\n").Replace("&", "");
        }


        /// <summary>
        /// Json serializer
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            // With withParents defaulting to true, related records are embedded, which can trigger
            // their lazy queries. The output is not strict JSON; for example "{EntryID={5}&"
            // becomes "{EntryID:{5" followed by a newline.
            return this.ToStringUrlParameters(withParents).Replace("\"", "'").Replace("}", "\n").Replace("&", "").Replace("=", ":").Replace("<br>", "  ");
        }
        /// <summary>
        /// Parameters
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Key ids below 1 are left out entirely, and TaxTypeFK is left out when null. Null
            // dates, null audit ids and empty strings are still written as "Name=&", and IsDeleted
            // and SysRowVersion are always written. For example, EntryID 0 and EmployeeFK 7
            // without parents start the string as "{EmployeeFK={7}&".
            return "" +
                             "{" +
                             ((EntryID < 1) ? "" : "EntryID={" + EntryID.ToString() + "}&") +

               ((EmployeeFK < 1) ? "" : withParents ? "EmployeeFK={" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "}&" : "EmployeeFK={" + EmployeeFK.ToString() + "}&") +

               ((TaxAuthorityFK < 1) ? "" : withParents ? "TaxAuthorityFK={" + TaxAuthorityTaxAuthorityFK.ToStringUrlParameters(withParents) + "}&" : "TaxAuthorityFK={" + TaxAuthorityFK.ToString() + "}&") +

               ((TaxTypeFK == null) ? "" : withParents ? "TaxTypeFK={" + TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + "}&" : "TaxTypeFK={" + TaxTypeFK.ToString() + "}&") +

               ((DateStarted == null) ? "DateStarted=&" : "DateStarted={" + DateStarted + "}&") +

               ((DateStopped == null) ? "DateStopped=&" : "DateStopped={" + DateStopped + "}&") +

               ((string.IsNullOrEmpty(TaxID)) ? "TaxID=&" : "TaxID={" + TaxID + "}&") +

               ((CreatedBy == null) ? "CreatedBy=&" : "CreatedBy={" + CreatedBy + "}&") +

               ((CreatedOn == null) ? "CreatedOn=&" : "CreatedOn={" + CreatedOn + "}&") +

               ((UpdatedBy == null) ? "UpdatedBy=&" : "UpdatedBy={" + UpdatedBy + "}&") +

               ((UpdatedOn == null) ? "UpdatedOn=&" : "UpdatedOn={" + UpdatedOn + "}&") +

               "IsDeleted={" + IsDeleted.ToString() + "}&" +

               "SysRowVersion={" + SysRowVersion.ToString() + "}&" +

               ((string.IsNullOrEmpty(SysRef)) ? "SysRef=&" : "SysRef={" + SysRef + "}&") +

               "}";
        }

        /// <summary>
        /// Parameters
        /// </summary>
        public string ToStringUrl()
        {
            // Removing braces and ampersands leaves the pairs run together with no separator, for
            // example "EntryID=5EmployeeFK=7DateStarted=...".
            return this.ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("&", "");
        }


        /// <summary>
        /// Per-instance cache for the employee loaded from EmployeeFK.
        /// </summary>
        private Employee employee;

        /// <summary>
        /// Links this navigation to the EmployeeFK column and to the
        /// EmployeeTaxAuthorityEmployeeFKs collection on the employee side.
        /// </summary>
        [ForeignKey("EmployeeFK"), InverseProperty("EmployeeTaxAuthorityEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                // An id below 1 counts as no link, so no query runs.
                if (EmployeeFK < 1) return null;
                // The id is appended to the query text and the first match is cached. If no row
                // matches, null is stored, so the query runs again on every later read.
                return employee ?? (employee = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK).FirstOrDefault());
            }
        }

        private TaxAuthority taxauthority;

        [ForeignKey("TaxAuthorityFK"), InverseProperty("EmployeeTaxAuthorityTaxAuthorityFKs")]
        public virtual TaxAuthority TaxAuthorityTaxAuthorityFK
        {
            get
            {
                if (TaxAuthorityFK < 1) return null;
                // Follows the same rules as the employee lookup: ids below 1 skip the query, and a
                // missing row is queried again on each read.
                return taxauthority ?? (taxauthority = DTO.TaxAuthority_X("SELECT * FROM tbTaxAuthority WHERE EntryID=" + TaxAuthorityFK).FirstOrDefault());
            }
        }

        private TaxType taxtype;

        [ForeignKey("TaxTypeFK"), InverseProperty("EmployeeTaxAuthorityTaxTypeFKs")]
        public virtual TaxType TaxTypeTaxTypeFK
        {
            get
            {
                // TaxTypeFK is nullable, so only null skips the lookup; a value of 0 still runs
                // the query.
                if (TaxTypeFK == null) return null;
                return taxtype ?? (taxtype = DTO.TaxType_X("SELECT * FROM tbTaxType WHERE EntryID=" + TaxTypeFK).FirstOrDefault());
            }
        }
        #endregion


        #region Client Syntax
        /// <summary>
        /// Get ALL Rows
        /// </summary>
        /// <param name="search">Text to Search</param>
        /// <param name="pageNo">Page Number</param>
        /// <param name="pageSize">Rows Per Page</param>
        /// <returns>List of Rows satisfying the search criteria</returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Values are separated by single spaces after an opening brace, and no closing brace
            // is added. Page number and size use the invariant culture, so the server locale
            // cannot change how digits are formatted. If SysDataSP was never set, the Call value
            // comes out empty.
            return "{" +
                "Call="+ SysDataSP +" " +
                "@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + " " +
                "@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + " " +
                "@SearchText=" + Utils.valNull(search ) + " " +
                "@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " +
                "@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        /// <summary>
        /// Get First Row
        /// </summary>
        /// <param name="search">Text to Search</param>
        ///  <param name="id">Record id to start from</param>
        /// <returns>First Row</returns>
        public static string RowFirst(int id, string search = "")
        {
            // Yields exactly the same text as RowNext for the same arguments.
            return "{" +
                "Call="+ SysDataSP +" " +
                "@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + " " +
                "@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + " " +
                "@SearchText=" + Utils.valNull(search) + " " +
                "@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get Last Row
        /// </summary>
        /// <param name="search">Text to Search</param>
        ///  <param name="id">Record id to start from</param>
        /// <returns>Last Row</returns>
        public static string RowLast(int id, string search = "")
        {
            // A minus sign is put in front of the id, so id 42 sends "@Id=-42". RowPrevious
            // produces the identical string.
            return "{" +
                "Call="+ SysDataSP +" " +
                "@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + " " +
                "@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + " " +
                "@SearchText=" + Utils.valNull(search) + " " +
                "@Id=-" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get Previous Row
        /// </summary>
        /// <param name="search">Text to Search</param>
        ///  <param name="id">Record id to start from</param>
        /// <returns>Previous Row</returns>
        public static string RowPrevious(int id, string search = "")
        {
            return "{" +
                "Call="+ SysDataSP +" " +
                "@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + " " +
                "@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + " " +
                "@SearchText=" + Utils.valNull(search) + " " +
                "@Id=-" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get Next Row
        /// </summary>
        /// <param name="search">Text to Search</param>
        ///  <param name="id">Record id to start from</param>
        /// <returns>Next Row</returns>
        public static string RowNext(int id, string search = "")
        {
            // Sends the id unsigned, which distinguishes it from RowLast and RowPrevious.
            return "{" +
                "Call="+ SysDataSP +" " +
                "@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + " " +
                "@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + " " +
                "@SearchText=" + Utils.valNull(search) + " " +
                "@Id=" + id.ToString((System.Globalization.CultureInfo.InvariantCulture));
        }
        #endregion
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        /// <summary>
        /// EmployeeFK and TaxAuthorityFK are non-nullable, so 0 or a negative value stands for
        /// unset in the serializers and the navigation getters.
        /// </summary>
        public int EmployeeFK { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// This value is static, so one procedure name is shared by every instance and used by
        /// every call-string method.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int TaxAuthorityFK { get; set; }
        public string TaxID { get; set; }
        /// <summary>
        /// Nullable, unlike the other two keys, so the serializers and the getter test it for null
        /// rather than for a value below 1.
        /// </summary>
        public int? TaxTypeFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
