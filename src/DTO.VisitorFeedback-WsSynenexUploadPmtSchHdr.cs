using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
/// <summary>
/// Builds one VisitorFeedback per row. An empty result set gives an empty list; null is returned
/// only when the reader itself is null. Every column named below must be in the query's select
/// list, because rdr["name"] throws IndexOutOfRangeException for a missing column.
/// </summary>
public static List<VisitorFeedback> VisitorFeedback(SqlDataReader rdr)
{
 // The using block disposes the reader on every exit: the null return, the normal return, and an
 // exception thrown while mapping a row. The caller must not use the reader after this call. A
 // using block over a null reference is legal in C#, which is why the null check can sit inside
 // it.
 using (rdr) {
 if (rdr == null) return null;
 var outList = new List<VisitorFeedback>();
 while (rdr.Read()) {
 // Nullable database columns map to nullable properties through the ...Null helpers. The others
 // take an explicit fallback (0, "", false), so a value of 0 or "" here may also mean the column
 // was NULL.
 var vmObj = new VisitorFeedback {
EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
Visitor = Utils.GetDBInt32(rdr["Visitor"],0),
VisitedMda = Utils.GetDBInt32Null(rdr["VisitedMda"]),
VisitedEmployee = Utils.GetDBInt32Null(rdr["VisitedEmployee"]),
VisitDate = Utils.GetDBDateTime(rdr["VisitDate"]),
OnAppointment = Utils.GetDBBool(rdr["OnAppointment"],false),
Purpose = Utils.GetDBString(rdr["Purpose"],""),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion =Utils.GetDBInt64(rdr["SysRowVersion"],0),
SysRef =Utils.GetDBString(rdr["SysRef"],""),
 };
outList.Add(vmObj);}
return outList;
} }
/// <summary>
/// This method is marked async but awaits nothing, so it runs synchronously and hands back a
/// completed task. The reader from DB.Query is closed by the overload it is passed to.
/// </summary>
#if REPEAT // built in DTO.VisitorFeedbackAttachment-WsElvedorApiUploadTrans.cs
public static async Task<List<VisitorFeedbackAttachment>> VisitorFeedbackAttachment(string sql)
{
 var rdr = DB.Query(sql); return VisitorFeedbackAttachment(rdr); }
#endif
/// <summary>
/// This variant obtains its reader through Utils.W instead of DB.Query, then maps the rows in the
/// same way.
/// </summary>
public static List<VisitorFeedbackAttachment> VisitorFeedbackAttachment_X(string sql)
{
return VisitorFeedbackAttachment(Utils.W(sql)); }
/// <summary>
/// Attachment rows link to their feedback entry through VisitorFeedbackFK. FileSize and
/// AttachmentType can come back null.
/// </summary>
public static List<VisitorFeedbackAttachment> VisitorFeedbackAttachment(SqlDataReader rdr)
{
 using (rdr) {
 if (rdr == null) return null;
 var outList = new List<VisitorFeedbackAttachment>();
 while (rdr.Read()) {
 var vmObj = new VisitorFeedbackAttachment {
EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
VisitorFeedbackFK = Utils.GetDBInt32(rdr["VisitorFeedbackFK"],0),
Filename = Utils.GetDBString(rdr["Filename"],""),
FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
MimeType = Utils.GetDBString(rdr["MimeType"],""),
Notes = Utils.GetDBString(rdr["Notes"],""),
AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion =Utils.GetDBInt64(rdr["SysRowVersion"],0),
SysRef =Utils.GetDBString(rdr["SysRef"],""),
 };
outList.Add(vmObj);}
return outList;
} }
#if REPEAT // built in DTO.VisitorFeedbackAttachment-WsElvedorApiUploadTrans.cs
public static async Task<List<VisitorFeedbackAttachmentType>> VisitorFeedbackAttachmentType(string sql)
{
 var rdr = DB.Query(sql); return VisitorFeedbackAttachmentType(rdr); }
#endif
public static List<VisitorFeedbackAttachmentType> VisitorFeedbackAttachmentType_X(string sql)
{
return VisitorFeedbackAttachmentType(Utils.W(sql)); }
/// <summary>
/// The type name column is read as VehicleAttachmentTypeName, and the query must return it under
/// that name. This row has no SysRef column, so a select list copied from the other tables must
/// drop it.
/// </summary>
public static List<VisitorFeedbackAttachmentType> VisitorFeedbackAttachmentType(SqlDataReader rdr)
{
 using (rdr) {
 if (rdr == null) return null;
 var outList = new List<VisitorFeedbackAttachmentType>();
 while (rdr.Read()) {
 var vmObj = new VisitorFeedbackAttachmentType {
EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
VehicleAttachmentTypeName = Utils.GetDBString(rdr["VehicleAttachmentTypeName"],""),
IsRequired = Utils.GetDBBool(rdr["IsRequired"],false),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion =Utils.GetDBInt64(rdr["SysRowVersion"],0),
 };
outList.Add(vmObj);}
return outList;
} }
#if REPEAT // built in DTO.VisitorFeedbackAttachment-WsElvedorApiUploadTrans.cs
public static async Task<List<VisitorFeedbackDetails>> VisitorFeedbackDetails(string sql)
{
 var rdr = DB.Query(sql); return VisitorFeedbackDetails(rdr); }
#endif
public static List<VisitorFeedbackDetails> VisitorFeedbackDetails_X(string sql)
{
return VisitorFeedbackDetails(Utils.W(sql)); }
/// <summary>
/// One row per rating of a feedback item. Rating falls back to 0, so a stored 0 and a NULL rating
/// look the same here.
/// </summary>
public static List<VisitorFeedbackDetails> VisitorFeedbackDetails(SqlDataReader rdr)
{
 using (rdr) {
 if (rdr == null) return null;
 var outList = new List<VisitorFeedbackDetails>();
 while (rdr.Read()) {
 var vmObj = new VisitorFeedbackDetails {
EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
VisitorFeedbackFK = Utils.GetDBInt32(rdr["VisitorFeedbackFK"],0),
FeedbackItemFK = Utils.GetDBInt32(rdr["FeedbackItemFK"],0),
Rating = Utils.GetDBInt32(rdr["Rating"],0),
Notes = Utils.GetDBString(rdr["Notes"],""),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion =Utils.GetDBInt64(rdr["SysRowVersion"],0),
SysRef =Utils.GetDBString(rdr["SysRef"],""),
 };
outList.Add(vmObj);}
return outList;
 }
 }
/// <summary>
/// Each row holds the endpoint, HTTP method and XML root names for one payment-platform call,
/// looked up by FunctionName. The query must also return HttpResponseEndPoint.
/// </summary>
#if REPEAT // built in DTO.VisitorFeedbackAttachment-WsElvedorApiUploadTrans.cs
public static async Task<List<WsNibssppApi>> WsNibssppApi(string sql)
{
 var rdr = DB.Query(sql); return WsNibssppApi(rdr); }
#endif
public static List<WsNibssppApi> WsNibssppApi_X(string sql)
{
return WsNibssppApi(Utils.W(sql)); }
public static List<WsNibssppApi> WsNibssppApi(SqlDataReader rdr)
{
 using (rdr) {
 if (rdr == null) return null;
 var outList = new List<WsNibssppApi>();
 while (rdr.Read()) {
 var vmObj = new WsNibssppApi {
EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
FunctionName = Utils.GetDBString(rdr["FunctionName"],""),
HttpEndPoint = Utils.GetDBString(rdr["HttpEndPoint"],""),
HttpMethod = Utils.GetDBString(rdr["HttpMethod"],""),
XmlRoot = Utils.GetDBString(rdr["XmlRoot"],""),
XmlRootHdr = Utils.GetDBString(rdr["XmlRootHdr"],""),
XmlRootIn = Utils.GetDBString(rdr["XmlRootIn"],""),
XmlRootOut = Utils.GetDBString(rdr["XmlRootOut"],""),
Notes = Utils.GetDBString(rdr["Notes"],""),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion =Utils.GetDBInt64(rdr["SysRowVersion"],0),
HttpResponseEndPoint =Utils.GetDBString(rdr["HttpResponseEndPoint"],""),
 };
outList.Add(vmObj);}
return outList;
 }
 }
#if REPEAT // built in DTO.VisitorFeedbackAttachment-WsElvedorApiUploadTrans.cs
public static async Task<List<WsSynenexUploadDocumentHdr>> WsSynenexUploadDocumentHdr(string sql)
{
 var rdr = DB.Query(sql); return WsSynenexUploadDocumentHdr(rdr); }
#endif
public static List<WsSynenexUploadDocumentHdr> WsSynenexUploadDocumentHdr_X(string sql)
{
return WsSynenexUploadDocumentHdr(Utils.W(sql)); }
/// <summary>
/// The upload header points to its API row through WsNibssppApiFK. The last four columns are
/// nullable and must all be present in the select list.
/// </summary>
public static List<WsSynenexUploadDocumentHdr> WsSynenexUploadDocumentHdr(SqlDataReader rdr)
{
 using (rdr) {
 if (rdr == null) return null;
 var outList = new List<WsSynenexUploadDocumentHdr>();
 while (rdr.Read()) {
 var vmObj = new WsSynenexUploadDocumentHdr {
EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
WsNibssppApiFK = Utils.GetDBInt32(rdr["WsNibssppApiFK"],0),
HashValue = Utils.GetDBString(rdr["HashValue"],""),
ScheduleId = Utils.GetDBString(rdr["ScheduleId"],""),
ClientId = Utils.GetDBString(rdr["ClientId"],""),
Status = Utils.GetDBString(rdr["Status"],""),
SenderName = Utils.GetDBString(rdr["SenderName"],""),
SenderId = Utils.GetDBString(rdr["SenderId"],""),
SenderFK = Utils.GetDBInt32(rdr["SenderFK"],0),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion =Utils.GetDBInt64(rdr["SysRowVersion"],0),
SysRef =Utils.GetDBString(rdr["SysRef"],""),
IcePaymentFK =Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
DateConfirmed =Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
CustomerMandateFK =Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),
IppFundingAccountFK =Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]),
 };
outList.Add(vmObj);}
return outList;
 }
 }
#if REPEAT // built in DTO.VisitorFeedbackAttachment-WsElvedorApiUploadTrans.cs
public static async Task<List<WsSynenexUploadDocumentIn>> WsSynenexUploadDocumentIn(string sql)
{
 var rdr = DB.Query(sql); return WsSynenexUploadDocumentIn(rdr); }
#endif
public static List<WsSynenexUploadDocumentIn> WsSynenexUploadDocumentIn_X(string sql)
{
return WsSynenexUploadDocumentIn(Utils.W(sql)); }
/// <summary>
/// Each line belongs to a header through WsSynenexUploadDocumentHdrFK. AmountPayable is a decimal
/// that falls back to 0, and InvoiceDate stays null when it is unset.
/// </summary>
public static List<WsSynenexUploadDocumentIn> WsSynenexUploadDocumentIn(SqlDataReader rdr)
{
 using (rdr) {
 if (rdr == null) return null;
 var outList = new List<WsSynenexUploadDocumentIn>();
 while (rdr.Read()) {
 var vmObj = new WsSynenexUploadDocumentIn {
EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
WsSynenexUploadDocumentHdrFK = Utils.GetDBInt32(rdr["WsSynenexUploadDocumentHdrFK"],0),
DocumentNumber = Utils.GetDBString(rdr["DocumentNumber"],""),
URL = Utils.GetDBString(rdr["URL"],""),
Description = Utils.GetDBString(rdr["Description"],""),
Narration = Utils.GetDBString(rdr["Narration"],""),
VendorName = Utils.GetDBString(rdr["VendorName"],""),
InvoiceDate = Utils.GetDBDateTimeNull(rdr["InvoiceDate"]),
AmountPayable = Utils.GetDBDecimal(rdr["AmountPayable"],0),
Status = Utils.GetDBString(rdr["Status"],""),
ErrorReason = Utils.GetDBString(rdr["ErrorReason"],""),
TransactionId = Utils.GetDBString(rdr["TransactionId"],""),
VendorFK = Utils.GetDBInt32(rdr["VendorFK"],0),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion =Utils.GetDBInt64(rdr["SysRowVersion"],0),
SysRef =Utils.GetDBString(rdr["SysRef"],""),
 };
outList.Add(vmObj);}
return outList;
 }
 }
#if REPEAT // built in DTO.VisitorFeedbackAttachment-WsElvedorApiUploadTrans.cs
public static async Task<List<WsSynenexUploadNewVendorsHdr>> WsSynenexUploadNewVendorsHdr(string sql)
{
 var rdr = DB.Query(sql); return WsSynenexUploadNewVendorsHdr(rdr); }
#endif
public static List<WsSynenexUploadNewVendorsHdr> WsSynenexUploadNewVendorsHdr_X(string sql)
{
return WsSynenexUploadNewVendorsHdr(Utils.W(sql)); }
/// <summary>
/// This has the same column set as the document header minus the four trailing payment columns, so
/// a shared select list would fail on those columns.
/// </summary>
public static List<WsSynenexUploadNewVendorsHdr> WsSynenexUploadNewVendorsHdr(SqlDataReader rdr)
{
 using (rdr) {
 if (rdr == null) return null;
 var outList = new List<WsSynenexUploadNewVendorsHdr>();
 while (rdr.Read()) {
 var vmObj = new WsSynenexUploadNewVendorsHdr {
EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
WsNibssppApiFK = Utils.GetDBInt32(rdr["WsNibssppApiFK"],0),
HashValue = Utils.GetDBString(rdr["HashValue"],""),
ScheduleId = Utils.GetDBString(rdr["ScheduleId"],""),
ClientId = Utils.GetDBString(rdr["ClientId"],""),
Status = Utils.GetDBString(rdr["Status"],""),
SenderName = Utils.GetDBString(rdr["SenderName"],""),
SenderId = Utils.GetDBString(rdr["SenderId"],""),
SenderFK = Utils.GetDBInt32(rdr["SenderFK"],0),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion =Utils.GetDBInt64(rdr["SysRowVersion"],0),
SysRef =Utils.GetDBString(rdr["SysRef"],""),
 };
outList.Add(vmObj);}
return outList;
} }
#if REPEAT // built in DTO.VisitorFeedbackAttachment-WsElvedorApiUploadTrans.cs
public static async Task<List<WsSynenexUploadNewVendorsIn>> WsSynenexUploadNewVendorsIn(string sql)
{
 var rdr = DB.Query(sql); return WsSynenexUploadNewVendorsIn(rdr); }
#endif
public static List<WsSynenexUploadNewVendorsIn> WsSynenexUploadNewVendorsIn_X(string sql)
{
return WsSynenexUploadNewVendorsIn(Utils.W(sql)); }
/// <summary>
/// Each line belongs to a header through WsSynenexUploadNewVendorsHdrFK. The account number and sort
/// code are kept as strings, so leading zeros are preserved.
/// </summary>
public static List<WsSynenexUploadNewVendorsIn> WsSynenexUploadNewVendorsIn(SqlDataReader rdr)
{
 using (rdr) {
 if (rdr == null) return null;
 var outList = new List<WsSynenexUploadNewVendorsIn>();
 while (rdr.Read()) {
 var vmObj = new WsSynenexUploadNewVendorsIn {
EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
WsSynenexUploadNewVendorsHdrFK = Utils.GetDBInt32(rdr["WsSynenexUploadNewVendorsHdrFK"],0),
VendorNumber = Utils.GetDBString(rdr["VendorNumber"],""),
AccountName = Utils.GetDBString(rdr["AccountName"],""),
AccountNumber = Utils.GetDBString(rdr["AccountNumber"],""),
SortCode = Utils.GetDBString(rdr["SortCode"],""),
Status = Utils.GetDBString(rdr["Status"],""),
ErrorReason = Utils.GetDBString(rdr["ErrorReason"],""),
TransactionId = Utils.GetDBString(rdr["TransactionId"],""),
VendorFK = Utils.GetDBInt32(rdr["VendorFK"],0),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion =Utils.GetDBInt64(rdr["SysRowVersion"],0),
SysRef =Utils.GetDBString(rdr["SysRef"],""),
 };
outList.Add(vmObj);}
return outList;
 }
 }
/// <summary>
/// The SqlDataReader overload that this calls is declared in another part of the partial DTO class.
/// That overload disposes the reader in the same way as the ones above.
/// </summary>
#if REPEAT // built in DTO.VisitorFeedbackAttachment-WsElvedorApiUploadTrans.cs
public static async Task<List<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdr(string sql)
{
 var rdr = DB.Query(sql); return WsSynenexUploadPmtSchHdr(rdr); }
#endif
public static List<WsSynenexUploadPmtSchHdr> WsSynenexUploadPmtSchHdr_X(string sql)
{
return WsSynenexUploadPmtSchHdr(Utils.W(sql)); }
}
}
