using System.Linq;
using System;
using System.Net.Http;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {
#region Model
/// <summary>
/// Model for tbOnlineJobReportAttachment
/// </summary>
#if REPEAT // built in tbOnlineJobReportAttachment.cs
[Table("tbOnlineJobReportAttachment", Schema = "dbo")]
#endif
public partial class OnlineJobReportAttachment {
private OnlineJobReport _OnlineJobReportOnlineJobReportFK;
private OnlineJobReportAttachmentType _OnlineJobReportAttachmentTypeAttachmentType;
#if REPEAT // built in tbOnlineJobReportAttachment.cs
public OnlineJobReportAttachment() {
}
#endif
static private string _SysDataSP = global::A.OTWB.B(1335989);
#if REPEAT // built in tbOnlineJobReportAttachment.cs
public string _ModelName {
get { return global::A.OTWB.B(1335506); }
}
public string _TableName {
get { return global::A.OTWB.B(1335557); }
}
public string _SelectSQL {
get { return global::A.OTWB.B(1335612); }
}
public override string ToString() {
return ToStringUrlParameters(false).Replace("rr='", "rr=").Replace(global::A.OTWB.B(15062), "{").Replace("'·", "");
}
public string ToStringJson(bool withParents = true) {
return ToStringUrlParameters(withParents).Replace("rr='", "rr=").Replace(global::A.OTWB.B(15062), "{").Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
}
public string ToStringUrlParameters(bool withParents = false) {
return "{"
 + (EntryID < 1  ?  global::A.OTWB.B(15109) : "EntryID='" + EntryID.ToString() + "'·")
 + (OnlineJobReportFK < 1  ?  "" : withParents ?  "OnlineJobReportOnlineJobReportFK='" + OnlineJobReportOnlineJobReportFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : "OnlineJobReportFK='" + OnlineJobReportFK.ToString() + "'·")
 + (String.IsNullOrEmpty(Filename)  ?  "Filename=''·" : "Filename='" + Filename + "'·")
 + (FileSize == null  ?  "FileSize=''·" : "FileSize='" + FileSize.ToString() + "'·")
 + (String.IsNullOrEmpty(MimeType)  ?  "MimeType=''·" : "MimeType='" + MimeType + "'·")
 + (String.IsNullOrEmpty(Notes)  ?  "Notes=''·" : "Notes='" + Notes + "'·")
 + (AttachmentType == null  ?  "" : withParents ?  "OnlineJobReportAttachmentTypeAttachmentType='" + OnlineJobReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : "AttachmentType='" + AttachmentType.ToString() + "'·")
 + (CreatedBy == null  ?  "CreatedBy=''·" : "CreatedBy='" + CreatedBy.ToString() + "'·")
 + (CreatedOn == null  ?  "CreatedOn=''·" : "CreatedOn='" + CreatedOn.ToString() + "'·")
 + (UpdatedBy == null  ?  "UpdatedBy=''·" : "UpdatedBy='" + UpdatedBy.ToString() + "'·")
 + (UpdatedOn == null  ?  "UpdatedOn=''·" : "UpdatedOn='" + UpdatedOn.ToString() + "'·")
 + ("IsDeleted='" + IsDeleted.ToString() + "'·")
 + ("SysRowVersion='" + SysRowVersion.ToString() + "'·")
 + (String.IsNullOrEmpty(SysRef)  ?  "SysRef=''·" : "SysRef='" + SysRef + "'·")
 + "}";
}
public string ToStringUrl() {
return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("'·", "");
}
#endif
[InverseProperty("OnlineJobReportAttachmentOnlineJobReportFKs")]
[ForeignKey("OnlineJobReportFK")]
public virtual OnlineJobReport OnlineJobReportOnlineJobReportFK {
get {
if (OnlineJobReportFK < 1) {
return null;
}
return _OnlineJobReportOnlineJobReportFK = _OnlineJobReportOnlineJobReportFK ?? DTO.OnlineJobReport_X(global::A.OTWB.B(1335795) + OnlineJobReportFK.ToString()).FirstOrDefault();
}
}
[InverseProperty("OnlineJobReportAttachmentAttachmentTypes")]
[ForeignKey("AttachmentType")]
public virtual OnlineJobReportAttachmentType OnlineJobReportAttachmentTypeAttachmentType {
get {
if (AttachmentType == null) {
return null;
}
return _OnlineJobReportAttachmentTypeAttachmentType = _OnlineJobReportAttachmentTypeAttachmentType ?? DTO.OnlineJobReportAttachmentType_X(global::A.OTWB.B(1335904) + AttachmentType.ToString()).FirstOrDefault();
}
}
#if REPEAT // built in tbOnlineJobReportAttachment.cs
public static string SysDataSP {
private get { return _SysDataSP; }
set { _SysDataSP = value; }
}
public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
public static string RowFirst(int id, string search = "") {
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
#endif
}

/// <summary>
/// Simple search model of tbOnlineJobReportAttachment
/// </summary>
public partial class OnlineJobReportAttachment_Search {
public OnlineJobReportAttachment_Search() {
}
string _SysDataSP = global::A.OTWB.B(1335989);
#if REPEAT // built in tbOnlineJobReportAttachment.cs
public string SysDataSP {
private get { return _SysDataSP; }
set { _SysDataSP = value; }
}
public string Search() {
 return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1 == null  ?  "" : global::A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(),true))
 + (EntryID_2 == null  ?  "" : global::A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(),true))
 + (OnlineJobReportFK_1 == null  ?  "" : global::A.OTWB.B(1336052) + MyCode.Utils.valNull(OnlineJobReportFK_1.ToString(),true))
 + (OnlineJobReportFK_2 == null  ?  "" : global::A.OTWB.B(1336103) + MyCode.Utils.valNull(OnlineJobReportFK_2.ToString(),true))
 + (Filename_1 == null  ?  "" : global::A.OTWB.B(24225) + MyCode.Utils.valNull(Filename_1))
 + (FileSize_1 == null  ?  "" : global::A.OTWB.B(24258) + MyCode.Utils.valNull(FileSize_1.ToString(),true))
 + (FileSize_2 == null  ?  "" : global::A.OTWB.B(24291) + MyCode.Utils.valNull(FileSize_2.ToString(),true))
 + (MimeType_1 == null  ?  "" : global::A.OTWB.B(24324) + MyCode.Utils.valNull(MimeType_1))
 + (Notes_1 == null  ?  "" : global::A.OTWB.B(17503) + MyCode.Utils.valNull(Notes_1))
 + (AttachmentType_1 == null  ?  "" : global::A.OTWB.B(24357) + MyCode.Utils.valNull(AttachmentType_1.ToString(),true))
 + (AttachmentType_2 == null  ?  "" : global::A.OTWB.B(24402) + MyCode.Utils.valNull(AttachmentType_2.ToString(),true));
}
#endif
}
#endregion
}
