using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Web;


namespace ErpWeb.Services.Models
{
#if REPEAT // built in CacNameReservation.Mapped.cs
[System.ComponentModel.DataAnnotations.Schema.Table("tbCacNameReservation", Schema = "dbo")]
#endif
public partial class CacNameReservation
{
#if REPEAT // built in CacNameReservation.Mapped.cs
public int EntryID { get; set; }
public int CacNameReservationAppnFK { get; set; }
public string CompanyName { get; set; }
public byte? NameCount { get; set; }
public int? CacCompanyFK { get; set; }
public int? CreatedBy { get; set; }
public DateTime? CreatedOn { get; set; }
public int? UpdatedBy { get; set; }
public DateTime? UpdatedOn { get; set; }
public bool IsDeleted { get; set; }
public long SysRowVersion { get; set; }
public string SysRef { get; set; }
#endif
private CacNameReservationAppn CacNameReservationAppnCacNameReservationAppnFK_;
private CacCompany CacNameReservationCacCompanyFK_;
#if REPEAT // built in CacNameReservation.Mapped.cs
public CacNameReservation() {}
#endif
#region SysData
#if REPEAT // built in CacNameReservation.Mapped.cs
public string _ModelName { get { return "CacNameReservation"; } }
public string _TableName { get { return "tbCacNameReservation"; } }
public string _SelectSQL { get { return @"SELECT * FROM dbo.tbCacNameReservation "; } }
public static string SysDataSP {private get; set;} = "App_CacNameReservation";
#endif
public override string ToString() { 
	return this.ToStringUrlParameters(false).
		Replace(@"&$orderby=EntryID", @"").
		Replace(@"?$orderby=EntryID", @"").
		Replace(@"&$filter=", @"");
}
public string ToStringJson(bool withParents = true) { 
	return this.ToStringUrlParameters(withParents).
		Replace(@"&$orderby=EntryID", @"").
		Replace(@"?$orderby=EntryID", @"").
		Replace(@"&amp;", @"&").
		Replace(@"&lt;=", @"<=").
		Replace(@"&gt;=", @">=");
}
public string ToStringUrlParameters(bool withParents = false) { 
	return 
	@"?$orderby=EntryID" + 
	(EntryID < 1 ? @"" : @"&$filter=EntryID eq " + EntryID.ToString() + @"") +
	(CacNameReservationAppnFK < 1 ? @"" : withParents ? @"&$expand=CacNameReservationAppnCacNameReservationAppnFK" + CacNameReservationAppnCacNameReservationAppnFK.ToStringUrlParameters(withParents) + @"&amp;$select=*" : @"&$filter=CacNameReservationAppnFK eq " + CacNameReservationAppnFK.ToString() + @"") +
	(string.IsNullOrEmpty(CompanyName) ? @"" : @"&$filter=CompanyName eq " + CompanyName + @"") +
	(!NameCount.HasValue ? @"" : @"&$filter=NameCount eq " + NameCount.ToString() + @"") +
	(!CacCompanyFK.HasValue ? @"" : withParents ? @"&$expand=CacCompanyCacCompanyFK" + CacCompanyCacCompanyFK.ToStringUrlParameters(withParents) + @"&amp;$select=*" : @"&$filter=CacCompanyFK eq " + CacCompanyFK.ToString() + @"") +
	(!CreatedBy.HasValue ? @"" : @"&$filter=CreatedBy eq " + CreatedBy.ToString() + @"") +
	(!CreatedOn.HasValue ? @"" : @"&$filter=CreatedOn eq " + CreatedOn.ToString() + @"") +
	(!UpdatedBy.HasValue ? @"" : @"&$filter=UpdatedBy eq " + UpdatedBy.ToString() + @"") +
	(!UpdatedOn.HasValue ? @"" : @"&$filter=UpdatedOn eq " + UpdatedOn.ToString() + @"") +
	@"&$filter=IsDeleted eq " + IsDeleted.ToString() +
	@"&$filter=SysRowVersion eq " + SysRowVersion.ToString() + @"" +
	(string.IsNullOrEmpty(SysRef) ? @"&$filter=null" : @"&$filter=SysRef eq " + SysRef + @"") +
	@"";
}
/// <summary>Removes &$orderby, &$filter and &$select.</summary>
#if REPEAT // built in CacNameReservation.Mapped.cs
public string ToStringUrl() { return this.ToStringUrlParameters().Replace("?$orderby=EntryID","").Replace(@"&$select=*","").Replace(@"&$filter=",""); }
public virtual async Task<ICollection<CacRegistrationAppn>> CacRegistrationAppnCacNameReservationFKs(string sqlFilter = "")
{
	return (
		await Task.Run(() => DTO.CacRegistrationAppn_X(" EXEC App_CacRegistrationAppn @CacNameReservationFK = " + EntryID + sqlFilter))
	);
}
#endif
#endregion
[ForeignKey("CacNameReservationAppnFK")]
[InverseProperty("CacNameReservationCacNameReservationAppnFKs")]
public virtual CacNameReservationAppn CacNameReservationAppnCacNameReservationAppnFK
{
	get {
		if (this.CacNameReservationAppnFK < 1) { return null; } else {
			if (CacNameReservationAppnCacNameReservationAppnFK_ == null) {
				CacNameReservationAppnCacNameReservationAppnFK_ = DTO.CacNameReservationAppn_X(@"SELECT * FROM dbo.tbCacNameReservationAppn WHERE EntryID = " + this.CacNameReservationAppnFK.ToString()).FirstOrDefault();
			}
			return CacNameReservationAppnCacNameReservationAppnFK_;
		}
	}
}

[ForeignKey("CacCompanyFK")]
[InverseProperty("CacNameReservationCacCompanyFKs")]
public virtual CacCompany CacCompanyCacCompanyFK
{
	get {
		if (this.CacCompanyFK == null) { return null; } else {
			if (CacNameReservationCacCompanyFK_ == null) {
				CacNameReservationCacCompanyFK_ = DTO.CacCompany_X(@"SELECT * FROM dbo.tbCacCompany WHERE EntryID = " + this.CacCompanyFK.ToString()).FirstOrDefault();
			}
			return CacNameReservationCacCompanyFK_;
		}
	}
}


public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return @"exec " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "int") + 
@", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "int") + 
@", @Search = " + Utils.valNull(search) + 
@", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + 
@", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + 
@""; }
public static string RowFirst(int id, string search = "") { return @"exec " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "int") + 
@", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "int") + 
@", @Search = " + Utils.valNull(search) + 
@", @IDFirst = " + id.ToString(CultureInfo.InvariantCulture) +
@""; }
public static string RowLast(int id, string search = "") { return @"exec " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "int") + 
@", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "int") + 
@", @Search = " + Utils.valNull(search) + 
@", @IDLast = " + id.ToString(CultureInfo.InvariantCulture) +
@""; }
public static string RowPrevious(int id, string search = "") { return @"exec " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "int") + 
@", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "int") + 
@", @Search = " + Utils.valNull(search) + 
@", @IDPrevious = " + id.ToString(CultureInfo.InvariantCulture) +
@""; }
public static string RowNext(int id, string search = "") { return @"exec " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "int") + 
@", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "int") + 
@", @Search = " + Utils.valNull(search) + 
@", @IDNext = " + id.ToString(CultureInfo.InvariantCulture) +
@""; }
}
}
