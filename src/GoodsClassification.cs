using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
[Table("tbGoodsClassification", Schema = "dbo")]
public partial class GoodsClassification
{
#if REPEAT // built in GoodsClassification.Mapped.cs
private GoodsClassification _goodsClassificationParentFK;
private static string SysDataSP = "";
public int EntryID { get; set; }
public int? ParentFK { get; set; }
public string Description { get; set; }
public string CustomCode1 { get; set; }
public string CustomCode2 { get; set; }
public string CustomCode3 { get; set; }
public string CustomCode4 { get; set; }
public int? CreatedBy { get; set; }
public DateTime? CreatedOn { get; set; }
public int? UpdatedBy { get; set; }
public DateTime? UpdatedOn { get; set; }
public bool IsDeleted { get; set; }
public long SysRowVersion { get; set; }
public string SysRef { get; set; }
public string _ModelName { get { return "GoodsClassification"; } }
public string _TableName { get { return "tbGoodsClassification"; } }
public string _SelectSQL { get { return "SELECT * FROM vwGoodsClassification"; } }
public override string ToString() { return ToStringUrlParameters().Replace("GoodsClassification.", "").Replace("?", "").Replace("&", ""); }
public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("GoodsClassification.", "").Replace("?", "").Replace("=", "").Replace("true", "1").Replace("false", "0"); }
public string ToStringUrlParameters(bool withParents = false)
{
return "?"
+ (EntryID < 1 ? "EntryID=null&" : "EntryID=" + EntryID + "&")
+ (!ParentFK.HasValue ? "" : withParents ? "GoodsClassificationParentFK=" + GoodsClassificationParentFK.ToStringUrlParameters(withParents) + "&" : "ParentFK=" + ParentFK + "&")
+ (string.IsNullOrEmpty(Description) ? "Description=null&" : "Description=" + Description + "&")
+ (string.IsNullOrEmpty(CustomCode1) ? "CustomCode1=null&" : "CustomCode1=" + CustomCode1 + "&")
+ (string.IsNullOrEmpty(CustomCode2) ? "CustomCode2=null&" : "CustomCode2=" + CustomCode2 + "&")
+ (string.IsNullOrEmpty(CustomCode3) ? "CustomCode3=null&" : "CustomCode3=" + CustomCode3 + "&")
+ (string.IsNullOrEmpty(CustomCode4) ? "CustomCode4=null&" : "CustomCode4=" + CustomCode4 + "&")
+ (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy + "&")
+ (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn + "&")
+ (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy + "&")
+ (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn + "&")
+ "IsDeleted=" + IsDeleted + "&"
+ "SysRowVersion=" + SysRowVersion + "&"
+ (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&")
;
}
public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
[ForeignKey("ParentFK"), InverseProperty("GoodsClassificationParentFKs")]
public virtual GoodsClassification GoodsClassificationParentFK { get { return !ParentFK.HasValue ? null : _goodsClassificationParentFK ?? (_goodsClassificationParentFK = DTO.GoodsClassification_X("SELECT * FROM tbGoodsClassification WHERE EntryID=" + ParentFK).FirstOrDefault()); } }
public virtual async Task<ICollection<CustomsDutyRate>> CustomsDutyRateGoodsClassificationFKs(string sqlFilter = "")
{
return await MyApp.OpenConnectionAsync(async (SqlConnection gdb) => (await gdb.QueryAsync<CustomsDutyRate>("SELECT * FROM tbCustomsDutyRate WHERE GoodsClassificationFK=" + EntryID + (sqlFilter != "" ? " AND (" + sqlFilter + ")" : "") + " ORDER BY EntryID")).ToList());
}
public virtual async Task<ICollection<GoodsClassification>> GoodsClassificationParentFKs(string sqlFilter = "")
{
return await MyApp.OpenConnectionAsync(async (SqlConnection gdb) => (await gdb.QueryAsync<GoodsClassification>("SELECT * FROM tbGoodsClassification WHERE ParentFK=" + EntryID + (sqlFilter != "" ? " AND (" + sqlFilter + ")" : "") + " ORDER BY EntryID")).ToList());
}
public virtual async Task<ICollection<TalviniaWaiver>> TalviniaWaiverGoodsClassificationFKs(string sqlFilter = "")
{
return await MyApp.OpenConnectionAsync(async (SqlConnection gdb) => (await gdb.QueryAsync<TalviniaWaiver>("SELECT * FROM tbTalviniaWaiver WHERE GoodsClassificationFK=" + EntryID + (sqlFilter != "" ? " AND (" + sqlFilter + ")" : "") + " ORDER BY EntryID")).ToList());
}
public virtual async Task<ICollection<ShipmentItems>> ShipmentItemsGoodsClassificationFKs(string sqlFilter = "")
{
return await MyApp.OpenConnectionAsync(async (SqlConnection gdb) => (await gdb.QueryAsync<ShipmentItems>("SELECT * FROM vwShipmentItems WHERE GoodsClassificationFK=" + EntryID + (sqlFilter != "" ? " AND (" + sqlFilter + ")" : "") + " ORDER BY EntryID")).ToList());
}
public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search=" + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize= " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search=" + Utils.valNull(search) + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ; }
public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search=" + Utils.valNull(search) + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search=" + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search=" + Utils.valNull(search) +  ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
#endif
}
}
