using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
#if REPEAT // built in GatePass.Mapped.cs
[Table("tbGatePass", Schema = "dbo")]
#endif
public partial class GatePass
{
#if REPEAT // built in GatePass.Mapped.cs
private static string SysDataSP = "";
public int EntryID { get; set; }
public string GatePassID { get; set; }
public string VisitorMobile { get; set; }
public int? SerialNo { get; set; }
public DateTime ExpectedDate { get; set; }
public bool IsRevoked { get; set; }
public int? CreatedBy { get; set; }
public DateTime? CreatedOn { get; set; }
public int? UpdatedBy { get; set; }
public DateTime? UpdatedOn { get; set; }
public bool IsDeleted { get; set; }
public long SysRowVersion { get; set; }
public string _ModelName { get { return "GatePass"; } }
public string _TableName { get { return "tbGatePass"; } }
public string _SelectSQL { get { return "SELECT * FROM vwGatePass"; } }
public override string ToString() { return ToStringUrlParameters().Replace("GatePass.", "").Replace("?", "").Replace("&", ""); }
public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("GatePass.", "").Replace("?", "").Replace("=", "").Replace("true", "1").Replace("false", "0"); }
public string ToStringUrlParameters(bool withParents = false)
{
return "?"
+ (EntryID < 1 ? "EntryID=null&" : "EntryID=" + EntryID + "&")
+ (string.IsNullOrEmpty(GatePassID) ? "GatePassID=null&" : "GatePassID=" + GatePassID + "&")
+ (string.IsNullOrEmpty(VisitorMobile) ? "VisitorMobile=null&" : "VisitorMobile=" + VisitorMobile + "&")
+ (!SerialNo.HasValue ? "SerialNo=null&" : "SerialNo=" + SerialNo + "&")
+ "ExpectedDate=" + ExpectedDate + "&"
+ "IsRevoked=" + IsRevoked + "&"
+ (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy + "&")
+ (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn + "&")
+ (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy + "&")
+ (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn + "&")
+ "IsDeleted=" + IsDeleted + "&"
+ "SysRowVersion=" + SysRowVersion;
}
public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search=" + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize= " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search=" + Utils.valNull(search) + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ; }
public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search=" + Utils.valNull(search) + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search=" + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search=" + Utils.valNull(search) +  ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
#endif
}

public partial class GatePass_Search {
    private string SysDataSP = "";
#if REPEAT // built in GatePass_Search.cs
public int? EntryID_1 { get; set; }
public int? EntryID_2 { get; set; }
public string GatePassID_1 { get; set; }
public string GatePassID_2 { get; set; }
public string VisitorMobile_1 { get; set; }
public string VisitorMobile_2 { get; set; }
public int? SerialNo_1 { get; set; }
public int? SerialNo_2 { get; set; }
public DateTime? ExpectedDate_1 { get; set; }
public DateTime? ExpectedDate_2 { get; set; }
public bool? IsRevoked_1 { get; set; }
public bool? IsRevoked_2 { get; set; }
#endif

        #if REPEAT // built in GatePass_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
             + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
             + (GatePassID_1 == null ? "" : ", @GatePassID_1=" + Utils.valNull(GatePassID_1, false))
             + (VisitorMobile_1 == null ? "" : ", @VisitorMobile_1=" + Utils.valNull(VisitorMobile_1, false))
             + (SerialNo_1.HasValue ? ", @SerialNo_1=" + Utils.valNull(SerialNo_1.ToString(), true) : "")
             + (SerialNo_2.HasValue ? ", @SerialNo_2=" + Utils.valNull(SerialNo_2.ToString(), true) : "")
             + (ExpectedDate_1.HasValue ? ", @ExpectedDate_1=" + Utils.valNull(Utils.ToDateString(ExpectedDate_1)) : "")
             + (ExpectedDate_2.HasValue ? ", @ExpectedDate_2=" + Utils.valNull(Utils.ToDateString(ExpectedDate_2)) : "")
             + (IsRevoked_1.HasValue ? ", @IsRevoked_1=" + Utils.valNull(IsRevoked_1.ToString(), true) : "");
        }
        #endif
    }
}
