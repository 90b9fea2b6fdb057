/*
 * Urgency maps a row of tbUrgency and turns it into text: a parameter-style string reused for
 * display, JSON and URLs, and exec statements for the tbUrgencySearch procedure. Each exec
 * statement starts with the session user id and session id, with "0" passed as the fallback to
 * Utils.GetSessionValue. Urgency_Search holds optional filter values and adds only the ones that
 * are set as named arguments. Apart from PickupDetailsExtraUrgencyFKs, which runs its query
 * through DTO.PickupDetailsExtra, these methods only build strings.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
  [Table("tbUrgency", Schema = "dbo")]
  public partial class Urgency {

    public string _ModelName { get { return "Urgency"; } }  
    public string _TableName { get { return "tbUrgency"; } }  
    public string _SelectSQL { get { return "select * from [tbUrgency]"; } }

    /// <summary>
    /// Static, so every exec builder below names the same procedure whatever the instance.
    /// </summary>
    static string _SysDataSP = "tbUrgencySearch";


    public override string ToString() {
      return ToStringUrlParameters().Replace(",", "_").Replace("$", "-").Replace(",", "");
    }

    /// <summary>
    /// Quotes are backslash-escaped and tabs and newlines become spaces, so the result can sit
    /// inside a JSON string literal.
    /// </summary>
    public string ToStringJson(bool withParents = true) {
      return ToStringUrlParameters(withParents).Replace(",", "_").Replace("$", "-").Replace("\"", "\\\"").Replace("\t", " ").Replace("\n", " "); ;
    }

    public string ToStringUrlParameters(bool withParents = false)
     => ""
     + "$" + ((EntryID < 1) ? "" : ", @EntryID = " + EntryID.ToString() + ",")
     + (String.IsNullOrEmpty(UrgencyName) ? "" : ", @UrgencyName = '" + UrgencyName + "',")
     + ((CreatedBy == null) ? "" : ", @CreatedBy = " + CreatedBy.ToString() + ",")
     + ((CreatedOn == null) ? "" : ", @CreatedOn = '" + CreatedOn.ToString() + "',")
     + ((UpdatedBy == null) ? "" : ", @UpdatedBy = " + UpdatedBy.ToString() + ",")
     + ((UpdatedOn == null) ? "" : ", @UpdatedOn = '" + UpdatedOn.ToString() + "',")      
     + ", @IsDeleted = " + IsDeleted.ToString() + ","
     + ", @SysRowVersion = " + SysRowVersion.ToString()
     + "";

    public string ToStringUrl() => ToStringUrlParameters().Replace("$", "").Replace(" = ","").Replace(",", ""); 


    public virtual async Task<ICollection<PickupDetailsExtra>> PickupDetailsExtraUrgencyFKs(string sqlFilter = "") {
        // The caller's filter is checked with CRUD.IsFilterCondition before it is appended, and an
        // Exception is thrown if the check fails. An empty filter adds nothing after the EntryID
        // condition.
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      return await DTO.PickupDetailsExtra(_SelectSQL +
        " where PickupDetailsExtra.UrgencyID = " + EntryID + (!String.IsNullOrEmpty(sqlFilter) ? " and " + sqlFilter : "")
      );
    }

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
     => "exec [" + _SysDataSP + "] " 
     + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" + ", " 
     + "'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
     + ", @search = " + Utils.valNull(search)
     + ", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
     + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// RowFirst, RowLast, RowPrevious and RowNext all build the same statement text from id and
    /// search.
    /// </summary>
    public static string RowFirst(int id, string search = "")
     => "exec [" + _SysDataSP + "] " 
     + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" + ", " 
     + "'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
     + ", @search = " + Utils.valNull(search)
     + ", @id = " + id.ToString(CultureInfo.InvariantCulture);

    public static string RowLast(int id, string search = "")
     => "exec [" + _SysDataSP + "] " 
     + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" + ", " 
     + "'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
     + ", @search = " + Utils.valNull(search)
     + ", @id = " + id.ToString(CultureInfo.InvariantCulture);

    public static string RowPrevious(int id, string search = "")
     => "exec [" + _SysDataSP + "] " 
     + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" + ", " 
     + "'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
     + ", @search = " + Utils.valNull(search)
     + ", @id = " + id.ToString(CultureInfo.InvariantCulture);

    public static string RowNext(int id, string search = "")
     => "exec [" + _SysDataSP + "] " 
     + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" + ", " 
     + "'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
     + ", @search = " + Utils.valNull(search)
     + ", @id = " + id.ToString(CultureInfo.InvariantCulture);
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? CreatedBy { get; set; }
      public DateTime? CreatedOn { get; set; }
      public int EntryID { get; set; }
      public bool IsDeleted { get; set; }
      public long SysRowVersion { get; set; }
      public int? UpdatedBy { get; set; }
      public DateTime? UpdatedOn { get; set; }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public string UrgencyName { get; set; }
  }


  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class Urgency_Search
  {
    /// <summary>
    /// Only code can set this value, because the class-level Bind attribute excludes it from MVC
    /// model binding. Its getter is private, so only Search reads it.
    /// </summary>
    public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }  string _SysDataSP = "tbUrgencySearch";


    /// <summary>
    /// Any "]" is doubled and the whole name is wrapped in brackets, so it stays one bracketed
    /// identifier. A null name gives "[]".
    /// </summary>
    private static string QuoteProcName(string name) => "[" + name?.Replace("]", "]]") + "]";

    public string Search() =>
    "exec " + QuoteProcName(SysDataSP) + " " + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" + "," + "'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
    (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) ) + 
    (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) ) + 
    (UrgencyName_1 == null ? "" : ", @UrgencyName_1 = " + Utils.valNull(UrgencyName_1, false) );
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? EntryID_1 { get; set; }
      public int? EntryID_2 { get; set; }
      public string UrgencyName_1 { get; set; }
  }
}
