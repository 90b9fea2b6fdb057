/*
 * Maps rows of tbPgActions, holding an Href and a Title plus audit columns, and builds SQL text
 * for reading them. The parameter-string method is the base from which the plain, JSON-like and
 * URL forms are made by replacements. Child PgLinks rows are queried through DTO on every call.
 * The static methods and PgActions_Search build Exec statements for the stored procedure named by
 * SysDataSP, whose first argument picks the operation.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // Table: PgActions

    [Table("tbPgActions", Schema = "dbo")]
    public partial class PgActions
    {
        #region Set Field Values
        /// <summary>
        /// _SelectSQL names the nine columns the class maps, comma separated without spaces.
        /// </summary>
        public string _ModelName { get { return "PgActions"; } }
        public string _TableName { get { return "tbPgActions"; } }
        public string _SelectSQL { get {   
            return "EntryID,Href,Title,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion"; } }
        #endregion    

        #region ToStrings    

        /// <summary>
        /// Strips every '&amp;' after decoding '+' and ':', so the pairs run together between the
        /// leading '?' and the trailing '#'.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters(false).Replace("%2b","+").Replace("%3a",":").Replace("&",""); } 
        /// <summary>
        /// withParents changes nothing here, because ToStringUrlParameters never reads it; the
        /// replacements still decode '/' and rename the _EntryID and _RequestR prefixes.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("%2b","+").Replace("%3a",":")
                .Replace("_EntryID", "EntryID").Replace("_RequestR", "RequestR").Replace("%2f","/"); }

        /// <summary>
        /// EntryID below 1 is left out; a null or empty Href or Title, like a null audit field,
        /// appears with an empty value. Example: EntryID 4, Href "/a" and Title null give
        /// "?EntryID=4&amp;Href=/a&amp;Title=&amp;CreatedBy=&amp;..." and end with
        /// "SysRowVersion=0&amp;#" for a zero version.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
          {  return "?"
           + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
            + (string.IsNullOrEmpty(Href) ? "Href=&" : "Href=" + Href + "&")
            + (string.IsNullOrEmpty(Title) ? "Title=&" : "Title=" + Title + "&")
            + (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
            + (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
            + (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion + "&"
            + "#";  }

        /// <summary>
        /// Removes '?', '#' and '&amp;', leaving the name=value pairs joined together.
        /// </summary>
        public string ToStringUrl()
        {  return ToStringUrlParameters(false).Replace("?","").Replace("#","").Replace("&",""); }
  
        #endregion

        #region Foreign Keys
        
        #endregion
    
    #region Reference Tables

    #endregion

    #region Collections tables
    
        /// <summary> 
        /// This is a child table in a ownering relationship to PgLinks  
        /// </summary>
        public virtual async Task<ICollection<PgLinks>> PgLinksPgActionsFKs(string sqlFilter = "")  
        {
            // Every call queries the tbPgLinks rows whose PgActionsFK equals EntryID; a non-empty
            // sqlFilter is joined with " And ", and an empty one leaves the WHERE clause
            // unchanged.
            return await DTO.PgLinks("SELECT * FROM tbPgLinks WHERE PgActionsFK=" + EntryID.ToString() + (!string.IsNullOrEmpty(sqlFilter) ? " And " : "") + sqlFilter);
        }
    #endregion
    
    #region Sql Procuder calls  
        // Gets all records      
        public static string SysDataSP { private get; set; } = "sp_PgActions_Json";
        /// <summary>
        /// SysDataSP is static and shared, so setting it redirects every command built here. Mode 0
        /// sends user ID, quoted session ID, search, then page number and size formatted in the
        /// invariant culture, e.g. page 1 of 25.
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
            // Modes 1 to 4 send the same session and search values followed by the record id
            // instead of paging values, so their order must match the procedure's parameters.
            return "Exec " + SysDataSP + 
            " 1, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +  
              ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +   
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowLast(int id, string search = "") { 
            // Mode 2, with the same argument layout as RowFirst.
            return "Exec " + SysDataSP + 
            " 2, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +  
              ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +   
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowPrevious(int id, string search = "") { 
            // Mode 3, with the same argument layout as RowFirst.
            return "Exec " + SysDataSP + 
            " 3, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +  
              ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +   
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowNext(int id, string search = "") { 
            // Mode 4, with the same argument layout as RowFirst.
            return "Exec " + SysDataSP + 
            " 4, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +  
              ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +   
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

    #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        /// <summary>
        /// When null, the nullable audit columns print as empty values, while IsDeleted and
        /// SysRowVersion are always printed.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string Href { get; set; }
        public string Title { get; set; }
    }
    // For Search function
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PgActions_Search {
        /// <summary>
        /// Bind(Exclude) keeps MVC model binding from filling this from the request, so only code
        /// can change the procedure name.
        /// </summary>
        public string SysDataSP { private get; set; } = "sp_PgActions_Json";

        /// <summary>
        /// Mode 0 with four filters: EntryID_1 and EntryID_2 go through valNull with true as
        /// numbers, and Href_1 and Title_1 as text. A null ID reaches valNull as null through
        /// ?.ToString().
        /// </summary>
        public string Search()  {
            return "Exec " + SysDataSP + 
              " 0, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
              ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true)
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true)
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(Href_1)
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(Title_1)
            + ""; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// EntryID_1 and EntryID_2 are passed in that order, ahead of the text filters.
        /// </summary>
        public int? EntryID_2 { get; set; }
        public string Href_1 { get; set; }
        public string Title_1 { get; set; }
    }
}
