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
  #if REPEAT // built in WeightRange.Mapped.cs
  [Table("tbWeightRange", Schema = "dbo")]
  #endif
  public partial class WeightRange {

    #if REPEAT // built in WeightRange.Mapped.cs
    public string _ModelName { get { return "WeightRange"; } }  
    public string _TableName { get { return "tbWeightRange"; } }  
    public string _SelectSQL { get { return "select * from [tbWeightRange]"; } }
    #endif

    #if REPEAT // built in WeightRange.Mapped.cs
    static string _SysDataSP = "tbWeightRangeSearch";
    #endif


    #if REPEAT // built in WeightRange.Mapped.cs
    public override string ToString() {
      return ToStringUrlParameters().Replace(",", "_").Replace("$", "-").Replace(",", "");
    }
    #endif

    #if REPEAT // built in WeightRange.Mapped.cs
    public string ToStringJson(bool withParents = true) {
      return ToStringUrlParameters(withParents).Replace(",", "_").Replace("$", "-").Replace("\"", "\\\"").Replace("\t", " ").Replace("\n", " "); ;
    }
    #endif

    #if REPEAT // built in WeightRange.Mapped.cs
    public string ToStringUrlParameters(bool withParents = false)
     => ""
     + "$" + ((EntryID < 1) ? "" : ", @EntryID = " + EntryID.ToString() + ",")
     + (String.IsNullOrEmpty(WeightRangeName) ? "" : ", @WeightRangeName = '" + WeightRangeName + "',")
     + ((StartWeightGm == null) ? "" : ", @StartWeightGm = " + StartWeightGm.ToString() + ",")
     + ((EndWeightGm == null) ? "" : ", @EndWeightGm = " + EndWeightGm.ToString() + ",")
     + ((CreatedBy == null) ? "" : ", @CreatedBy = " + CreatedBy.ToString() + ",")
     + ((CreatedOn == null) ? "" : ", @CreatedOn = '" + CreatedOn.ToString() + "',")
     + ((UpdatedBy == null) ? "" : ", @UpdatedBy = " + UpdatedBy.ToString() + ",")
     + ((UpdatedOn == null) ? "" : ", @UpdatedOn = '" + UpdatedOn.ToString() + "',")      
     + ", @IsDeleted = " + IsDeleted.ToString() + ","
     + ", @SysRowVersion = " + SysRowVersion.ToString()
     + "";
    #endif

    #if REPEAT // built in WeightRange.Mapped.cs
    public string ToStringUrl() => ToStringUrlParameters().Replace("$", "").Replace(" = ","").Replace(",", ""); 
    #endif


    #if REPEAT // built in WeightRange.Mapped.cs
    public virtual async Task<ICollection<PickupDetailsExtra>> PickupDetailsExtraWeightRangeFKs(string sqlFilter = "") {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      return await MyEntitySQLDB<int, PickupDetailsExtra, PickupDetailsExtraMapper>.FindBySqlAsync(STT.con, new PickupDetailsExtra()._SelectSQL +
        " AND WeightRangeFK = " + EntryID + (!String.IsNullOrEmpty(sqlFilter) ? " and " + sqlFilter : "")
      );
    }
    #endif

    #if REPEAT // built in WeightRange.Mapped.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
     => "exec [" + _SysDataSP + "] " 
     + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" + ", " 
     + "'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
     + ", @search = " + Utils.valNull(search)
     + ", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
     + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
    #endif

    #if REPEAT // built in WeightRange.Mapped.cs
    public static string RowFirst(int id, string search = "")
     => "exec [" + _SysDataSP + "] " 
     + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" + ", " 
     + "'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
     + ", @search = " + Utils.valNull(search)
     + ", @id = " + id.ToString(CultureInfo.InvariantCulture);
    #endif

    #if REPEAT // built in WeightRange.Mapped.cs
    public static string RowLast(int id, string search = "")
     => "exec [" + _SysDataSP + "] " 
     + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" + ", " 
     + "'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
     + ", @search = " + Utils.valNull(search)
     + ", @id = " + id.ToString(CultureInfo.InvariantCulture);
    #endif

    #if REPEAT // built in WeightRange.Mapped.cs
    public static string RowPrevious(int id, string search = "")
     => "exec [" + _SysDataSP + "] " 
     + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" + ", " 
     + "'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
     + ", @search = " + Utils.valNull(search)
     + ", @id = " + id.ToString(CultureInfo.InvariantCulture);
    #endif

    #if REPEAT // built in WeightRange.Mapped.cs
    public static string RowNext(int id, string search = "")
     => "exec [" + _SysDataSP + "] " 
     + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" + ", " 
     + "'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
     + ", @search = " + Utils.valNull(search)
     + ", @id = " + id.ToString(CultureInfo.InvariantCulture);
    #endif
  }


  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class WeightRange_Search
  {
    public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }  string _SysDataSP = "tbWeightRangeSearch";


    private static string QuoteProcName(string name) => "[" + name?.Replace("]", "]]") + "]";

    #if REPEAT // built in WeightRange_Search.cs
    public string Search() =>
    "exec " + QuoteProcName(SysDataSP) + " " + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" + "," + "'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
    (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) ) + 
    (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) ) + 
    (WeightRangeName_1 == null ? "" : ", @WeightRangeName_1 = " + Utils.valNull(WeightRangeName_1, false) ) +
    (StartWeightGm_1 == null ? "" : ", @StartWeightGm_1 = " + Utils.valNull(StartWeightGm_1.ToString(), true) ) + 
    (StartWeightGm_2 == null ? "" : ", @StartWeightGm_2 = " + Utils.valNull(StartWeightGm_2.ToString(), true) ) + 
    (EndWeightGm_1 == null ? "" : ", @EndWeightGm_1 = " + Utils.valNull(EndWeightGm_1.ToString(), true) ) + 
    (EndWeightGm_2 == null ? "" : ", @EndWeightGm_2 = " + Utils.valNull(EndWeightGm_2.ToString(), true) );
    #endif
  }
}
