/*
 * Maps rows of tbDateRequestq and builds the SQL text that reads them. Each instance writes its
 * columns into a query-string form, and the plain, JSON-like and URL forms are made from it by
 * character replacements. The parent Requestq row is fetched lazily through DTO and cached on the
 * instance, while child ProcessorDateq rows are queried again on every call. The static methods
 * and DateRequestq_Search build Exec statements for one stored procedure, whose first argument
 * selects the operation.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // Table: DateRequestq

    [Table("tbDateRequestq", Schema = "dbo")]
    public partial class DateRequestq
    {
        #region Set Field Values
        /// <summary>
        /// _SelectSQL lists the ten columns the class maps, comma separated without spaces.
        /// </summary>
        public string _ModelName { get { return "DateRequestq"; } }
        public string _TableName { get { return "tbDateRequestq"; } }
        public string _SelectSQL { get {   
            return "EntryID,RequestDate,RequestqFK,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef"; } }
        #endregion    

        #region ToStrings    

        /// <summary>
        /// Takes the withParents=false parameter string, turns encoded '+' and ':' back, and strips
        /// every '&amp;', so fields run together, e.g. "?EntryID=5RequestDate=..."; the leading '?'
        /// and trailing '#' remain.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters(false).Replace("%2b","+").Replace("%3a",":").Replace("&",""); } 
        /// <summary>
        /// Includes the parent by default; unlike ToString it keeps the '&amp;' separators, and it
        /// also decodes '%2f' to '/' and renames the _EntryID and _RequestR prefixes.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("%2b","+").Replace("%3a",":")
                .Replace("_EntryID", "EntryID").Replace("_RequestR", "RequestR").Replace("%2f","/"); }

        /// <summary>
        /// Emits fields in a fixed order, each as name=value followed by '&amp;', and closes with
        /// '#'. EntryID is dropped when below 1, and null nullables give an empty value
        /// ("CreatedBy=&amp;"). With withParents true, a positive RequestqFK becomes _RequestqR=
        /// plus the parent's own string and '#', recursing through RequestqRequestqFK. Example:
        /// EntryID 0, RequestqFK 3 and withParents false give
        /// "?RequestDate=...&amp;RequestqFK=3&amp;CreatedBy=&amp;...#".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
          {  return "?"
           + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
            + "RequestDate=" + RequestDate + "&"
            + (RequestqFK < 1 ? "" : (!withParents ? ("RequestqFK=" + RequestqFK.ToString() + "&")
            : ("_RequestqR=" + RequestqRequestqFK.ToStringUrlParameters(withParents) + "#"))) 
            + (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
            + (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
            + (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion + "&"
            + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
            + "#";  }

        /// <summary>
        /// Removes '?', '#' and '&amp;' from the string without parents, leaving the name=value
        /// pairs joined together.
        /// </summary>
        public string ToStringUrl()
        {  return ToStringUrlParameters(false).Replace("?","").Replace("#","").Replace("&",""); }
  
        #endregion

        #region Foreign Keys
        
        /// <summary>
        /// Lazy parent navigation: a key below 1 gives null without a query; otherwise the first
        /// tbRequestq row with that EntryID is stored in _RequestqFK and reused. When no row is
        /// found the cache stays null, so the next read queries again.
        /// </summary>
        [InverseProperty("DateRequestqRequestqFKs")]
        [ForeignKey("RequestqFK")]
        public virtual Requestq RequestqRequestqFK { 
            get {  
            return RequestqFK < 1 ? null :
            _RequestqFK ?? (_RequestqFK = DTO.Requestq_X("SELECT * FROM tbRequestq WHERE EntryID=" + RequestqFK.ToString()).FirstOrDefault()) ; } }
            private Requestq _RequestqFK;

        #endregion
    
    #region Reference Tables

    #endregion

    #region Collections tables
    
        /// <summary> 
        /// This is a child table in a ownering relationship to ProcessorDateq  
        /// </summary>
        public virtual async Task<ICollection<ProcessorDateq>> ProcessorDateqDateRequestqFKs(string sqlFilter = "")  
        {
            // The filter is appended after " And " only when non-empty, e.g. EntryID 7 and
            // "IsDeleted=0" give "... WHERE DateRequestqFK=7 And IsDeleted=0"; nothing is cached,
            // so every call runs a new query.
            return await DTO.ProcessorDateq("SELECT * FROM tbProcessorDateq WHERE DateRequestqFK=" + EntryID.ToString() + (!string.IsNullOrEmpty(sqlFilter) ? " And " : "") + sqlFilter);
        }
    #endregion
    
    #region Sql Procuder calls  
        // Gets all records      
        public static string SysDataSP { private get; set; } = "sp_DateRequestq_Json";
        /// <summary>
        /// SysDataSP is static, so its value is shared by every caller and heads each command. Mode
        /// 0 passes the user ID, the quoted session ID, the search, then the page number and size
        /// in the invariant culture, e.g. "Exec sp_DateRequestq_Json 0, &lt;user&gt;,
        /// &lt;session&gt;, &lt;search&gt;, 1, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { 
            return "Exec " + SysDataSP + 
              " 0, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
              ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +  
              ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +   
              ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
              ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); 
        }
 
        // Gets referential list and record data
        public static string RowFirst(int id, string search = "") { 
            // Modes 1 to 4 share one argument layout: the same session and search values, then the
            // record id in place of the paging values; the positions must match the procedure's
            // parameters.
            return "Exec " + SysDataSP + 
            " 1, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +  
              ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +   
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowLast(int id, string search = "") { 
            // Mode 2, with the same argument order as RowFirst.
            return "Exec " + SysDataSP + 
            " 2, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +  
              ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +   
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowPrevious(int id, string search = "") { 
            // Mode 3, with the same argument order as RowFirst.
            return "Exec " + SysDataSP + 
            " 3, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +  
              ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +   
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowNext(int id, string search = "") { 
            // Mode 4, with the same argument order as RowFirst.
            return "Exec " + SysDataSP + 
            " 4, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +  
              ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +   
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

    #endregion
        /// <summary>
        /// When null, the nullable audit columns serialize as empty values, while RequestDate,
        /// IsDeleted and SysRowVersion are always emitted.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime RequestDate { get; set; }
        /// <summary>
        /// A value of zero or below means no parent: the navigation property returns null and the
        /// parameter string leaves the key out.
        /// </summary>
        public int RequestqFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
    // For Search function
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DateRequestq_Search {
        /// <summary>
        /// Bind(Exclude) stops MVC model binding from setting this from request data, so the
        /// procedure name keeps its default unless code sets it.
        /// </summary>
        public string SysDataSP { private get; set; } = "sp_DateRequestq_Json";

        /// <summary>
        /// Uses mode 0 like ALL, but replaces search and paging with six filter values in pairs.
        /// Numeric values go through valNull with true, dates are first formatted by ToDateString,
        /// and a null ID reaches valNull as null through ?.ToString().
        /// </summary>
        public string Search()  {
            return "Exec " + SysDataSP + 
              " 0, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
              ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true)
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true)
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_1))
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_2))
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(RequestqFK_1?.ToString(), true)
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(RequestqFK_2?.ToString(), true)
            + ""; }
        /// <summary>
        /// Each column contributes its _1 value and then its _2 value, in the order Search passes
        /// them.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public DateTime? RequestDate_1 { get; set; }
        public DateTime? RequestDate_2 { get; set; }
        public int? RequestqFK_1 { get; set; }
        public int? RequestqFK_2 { get; set; }
    }
}
