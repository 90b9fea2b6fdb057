/*
 * Describes one row of the dbo.tbOnlineJobReportAttachmentType table and builds text around it.
 * The entity turns its columns into a braced key='value'· list, which ToString, ToStringJson and
 * ToStringUrl then rewrite. It also passes its EntryID to DTO.OnlineJobReportAttachment_X to get
 * related attachments. Its static ALL and Row* methods, like Search on the companion search class,
 * join a SysDataSP value, the session's user entry ID and session ID, and the caller's arguments
 * into one string. The entity's SysDataSP is static and shared by all callers, while each search
 * object holds its own.
 */
using System;
using System.Net.Http;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {
#region Model
/// <summary>
/// Model for tbOnlineJobReportAttachmentType
/// </summary>
[Table("tbOnlineJobReportAttachmentType", Schema = "dbo")]
public partial class OnlineJobReportAttachmentType {
public OnlineJobReportAttachmentType() {
}
/// <summary>
/// Static, so one assignment through SysDataSP changes the text used by every later ALL, RowFirst,
/// RowLast, RowPrevious and RowNext call in the process.
/// </summary>
static private string _SysDataSP = global::A.OTWB.B(1336533);
public string _ModelName {
get { return global::A.OTWB.B(1336154); }
}
public string _TableName {
get { return global::A.OTWB.B(1336213); }
}
public string _SelectSQL {
get { return global::A.OTWB.B(1336276); }
}
public override string ToString() {
// Parents are never requested here. The last replacement strips each '· pair, so the separators
// and the closing quotes go together.
return ToStringUrlParameters(false).Replace("rr='", "rr=").Replace(global::A.OTWB.B(15062), "{").Replace("'·", "");
}
public string ToStringJson(bool withParents = true) {
// Applies the same first two replacements as ToString but keeps the '· pairs. It passes
// withParents through, and the remaining swaps use pieces from B lookups.
return ToStringUrlParameters(withParents).Replace("rr='", "rr=").Replace(global::A.OTWB.B(15062), "{").Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
}
public string ToStringUrlParameters(bool withParents = false) {
// Each column adds key='value'· in a fixed order, and a null or empty value becomes key=''·. An
// EntryID below 1 adds a B lookup piece instead. Example: EntryID 5, name Photo and IsRequired
// true start
// {EntryID='5'·OnlineJobReportAttachmentTypeName='Photo'·IsRequired='True'·CreatedBy=''·.
return "{"
 + (EntryID < 1  ?  global::A.OTWB.B(15109) : "EntryID='" + EntryID.ToString() + "'·")
 + (String.IsNullOrEmpty(OnlineJobReportAttachmentTypeName)  ?  "OnlineJobReportAttachmentTypeName=''·" : "OnlineJobReportAttachmentTypeName='" + OnlineJobReportAttachmentTypeName + "'·")
 + ("IsRequired='" + IsRequired.ToString() + "'·")
 + (CreatedBy == null  ?  "CreatedBy=''·" : "CreatedBy='" + CreatedBy.ToString() + "'·")
 + (CreatedOn == null  ?  "CreatedOn=''·" : "CreatedOn='" + CreatedOn.ToString() + "'·")
 + (UpdatedBy == null  ?  "UpdatedBy=''·" : "UpdatedBy='" + UpdatedBy.ToString() + "'·")
 + (UpdatedOn == null  ?  "UpdatedOn=''·" : "UpdatedOn='" + UpdatedOn.ToString() + "'·")
 + ("IsDeleted='" + IsDeleted.ToString() + "'·")
 + ("SysRowVersion='" + SysRowVersion.ToString() + "'·")
 + "}";
}
public string ToStringUrl() {
return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("'·", "");
}
public virtual async Task<ICollection<OnlineJobReportAttachment>> OnlineJobReportAttachmentAttachmentTypes(string sqlFilter = "") {
// Joins the UUNN result for a fixed date with this row's EntryID. Only when sqlFilter is non-empty
// does it add ',·SqlFilter=' and the filter, so EntryID 7 with filter x ends in 7',·SqlFilter='x.
// The method has no await, so it runs synchronously.
return DTO.OnlineJobReportAttachment_X(NJUS.AJRBD.UUNN(new DateTime(1940, 7, 7)) + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : "',·SqlFilter='" + sqlFilter));
}
/// <summary>
/// Outside code can only set this value, and the private getter feeds the static builders below.
/// </summary>
public static string SysDataSP {
private get { return _SysDataSP; }
set { _SysDataSP = value; }
}
public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
// Reads the user entry ID and session ID from the current session on every call. Page values are
// formatted with the invariant culture, so the text does not depend on thread culture. The
// defaults ask for page 1 with 25 rows.
return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
public static string RowFirst(int id, string search = "") {
// Uses the same prefix as ALL, then appends the id after its own B piece instead of paging values.
// RowLast, RowPrevious and RowNext differ only in that piece.
return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
public static string RowLast(int id, string search = "") {
return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
public static string RowPrevious(int id, string search = "") {
return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
public static string RowNext(int id, string search = "") {
return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
	public int? CreatedBy { get; set; }
	public DateTime? CreatedOn { get; set; }
	public int EntryID { get; set; }
	public bool IsDeleted { get; set; }
	public long SysRowVersion { get; set; }
	public int? UpdatedBy { get; set; }
	public DateTime? UpdatedOn { get; set; }
	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
	public string OnlineJobReportAttachmentTypeName { get; set; }
	public bool IsRequired { get; set; }
}

/// <summary>
/// Simple search model of tbOnlineJobReportAttachmentType
/// </summary>
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class OnlineJobReportAttachmentType_Search {
public OnlineJobReportAttachmentType_Search() {
}
/// <summary>
/// An instance field, so each search object carries its own value. The class-level Bind exclusion
/// stops MVC model binding from filling SysDataSP from request data.
/// </summary>
string _SysDataSP = global::A.OTWB.B(1336533);
public string SysDataSP {
private get { return _SysDataSP; }
set { _SysDataSP = value; }
}
public string Search() {
 // Adds a criterion only for filters that are not null, so an empty name string is still sent.
 // Example: with only IsRequired_1 set to false, the result is the prefix, the IsRequired piece
 // and False.
 return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1 == null  ?  "" : global::A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(),true))
 + (EntryID_2 == null  ?  "" : global::A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(),true))
 + (OnlineJobReportAttachmentTypeName_1 == null  ?  "" : global::A.OTWB.B(1336604) + MyCode.Utils.valNull(OnlineJobReportAttachmentTypeName_1))
 + (IsRequired_1 == null  ?  "" : global::A.OTWB.B(25044) + MyCode.Utils.valNull(IsRequired_1.ToString(),true));
}
	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
	public int? EntryID_1 { get; set; }
	/// <summary>
	/// Has its own key, separate from EntryID_1, and either one can be set alone.
	/// </summary>
	public int? EntryID_2 { get; set; }
	public string OnlineJobReportAttachmentTypeName_1 { get; set; }
	/// <summary>
	/// Nullable, so leaving it unset omits the criterion instead of searching for false.
	/// </summary>
	public bool? IsRequired_1 { get; set; }
}
#endregion
}
