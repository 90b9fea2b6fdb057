using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Dynamic;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
public static partial class DTO
{
/// <summary>
/// Reads every row of the reader into a list and always disposes the reader, including when it is
/// null or a column read throws; a caller must not reuse the reader after this returns.
/// </summary>
public static List<VehicleTag> VehicleTag(SqlDataReader rdr)
{
// The using block is entered before the null check so that the dispose runs on every exit path; a
// using over a null reference is legal in C# and simply skips Dispose.
using (rdr)
{
// Null in gives null out rather than an empty list, so callers must tell "no reader" apart from
// "no rows"; a reader with zero rows yields an empty list.
if (rdr == null) return null;
List<VehicleTag> l = new List<VehicleTag>();
while (rdr.Read()) {
// Each column is looked up by name, so a result set missing any of these columns throws
// IndexOutOfRangeException mid-loop and the rows read so far are discarded; the query must select
// every listed column, even when it is null.
VehicleTag t = new VehicleTag() {
EntryID = Utils.GetDBInt32(rdr[@"EntryID"], 0),
VehicleFK = Utils.GetDBInt32(rdr[@"VehicleFK"], 0),
NfcCardFK = Utils.GetDBInt32(rdr[@"NfcCardFK"], 0),
CreatedBy = Utils.GetDBInt32Null(rdr[@"CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr[@"CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr[@"UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr[@"UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr[@"IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr[@"SysRowVersion"], 0),
SysRef = Utils.GetDBString(rdr[@"SysRef"], "")
};
l.Add(t);
}
return l;
}
}
/// <summary>
/// Runs the blocking query and mapping on a thread-pool thread so the caller can await it; the work
/// itself stays synchronous, so this frees the calling thread but not a pool thread.
/// </summary>
#if REPEAT // built in DTO.Vendor-ViolationType.cs
public static async Task<List<VehicleType>> VehicleType(string sql)
{
return await Task.Run(() => VehicleType_X(sql));
}
#endif
/// <summary>
/// Synchronous form: the reader from Utils.W is handed straight to the mapper, which takes
/// ownership and disposes it, so nothing here needs its own using block.
/// </summary>
public static List<VehicleType> VehicleType_X(string sql)
{
return VehicleType(Utils.W(sql));
}
/// <summary>
/// Same contract as the other reader mappers: the reader is disposed on every path, null gives
/// null, and every selected row becomes one record in reader order.
/// </summary>
public static List<VehicleType> VehicleType(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<VehicleType> l = new List<VehicleType>();
while (rdr.Read()) {
VehicleType t = new VehicleType() {
EntryID = Utils.GetDBInt32(rdr[@"EntryID"], 0),
VehicleTypeName = Utils.GetDBString(rdr[@"VehicleTypeName"], ""),
CreatedBy = Utils.GetDBInt32Null(rdr[@"CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr[@"CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr[@"UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr[@"UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr[@"IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr[@"SysRowVersion"], 0)
};
l.Add(t);
}
return l;
}
}
#if REPEAT // built in DTO.Vendor-ViolationType.cs
public static async Task<List<VehiclesInvolved>> VehiclesInvolved(string sql)
{
return await Task.Run(() => VehiclesInvolved_X(sql));
}
#endif
public static List<VehiclesInvolved> VehiclesInvolved_X(string sql)
{
return VehiclesInvolved(Utils.W(sql));
}
/// <summary>
/// Rows keep the order the query returns, so any sorting has to be done in the SQL.
/// </summary>
public static List<VehiclesInvolved> VehiclesInvolved(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<VehiclesInvolved> l = new List<VehiclesInvolved>();
while (rdr.Read()) {
VehiclesInvolved t = new VehiclesInvolved() {
EntryID = Utils.GetDBInt32(rdr[@"EntryID"], 0),
CrimeReportingFK = Utils.GetDBInt32(rdr[@"CrimeReportingFK"], 0),
VehicleFK = Utils.GetDBInt32(rdr[@"VehicleFK"], 0),
Notes = Utils.GetDBString(rdr[@"Notes"], ""),
CreatedBy = Utils.GetDBInt32Null(rdr[@"CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr[@"CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr[@"UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr[@"UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr[@"IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr[@"SysRowVersion"], 0),
SysRef = Utils.GetDBString(rdr[@"SysRef"], "")
};
l.Add(t);
}
return l;
}
}
#if REPEAT // built in DTO.Vendor-ViolationType.cs
public static async Task<List<VehiclesInvolvedAttachment>> VehiclesInvolvedAttachment(string sql)
{
return await Task.Run(() => VehiclesInvolvedAttachment_X(sql));
}
#endif
public static List<VehiclesInvolvedAttachment> VehiclesInvolvedAttachment_X(string sql)
{
return VehiclesInvolvedAttachment(Utils.W(sql));
}
/// <summary>
/// FileSize and AttachmentType stay nullable, so a database null reaches the caller as null, while
/// the string columns come back as an empty string when null and cannot be told apart from a stored
/// empty value.
/// </summary>
public static List<VehiclesInvolvedAttachment> VehiclesInvolvedAttachment(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<VehiclesInvolvedAttachment> l = new List<VehiclesInvolvedAttachment>();
while (rdr.Read()) {
VehiclesInvolvedAttachment t = new VehiclesInvolvedAttachment() {
EntryID = Utils.GetDBInt32(rdr[@"EntryID"], 0),
VehiclesInvolvedFK = Utils.GetDBInt32(rdr[@"VehiclesInvolvedFK"], 0),
Filename = Utils.GetDBString(rdr[@"Filename"], ""),
FileSize = Utils.GetDBInt32Null(rdr[@"FileSize"]),
MimeType = Utils.GetDBString(rdr[@"MimeType"], ""),
Notes = Utils.GetDBString(rdr[@"Notes"], ""),
AttachmentType = Utils.GetDBInt32Null(rdr[@"AttachmentType"]),
CreatedBy = Utils.GetDBInt32Null(rdr[@"CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr[@"CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr[@"UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr[@"UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr[@"IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr[@"SysRowVersion"], 0),
SysRef = Utils.GetDBString(rdr[@"SysRef"], "")
};
l.Add(t);
}
return l;
}
}
#if REPEAT // built in DTO.Vendor-ViolationType.cs
public static async Task<List<VehiclesInvolvedAttachmentType>> VehiclesInvolvedAttachmentType(string sql)
{
return await Task.Run(() => VehiclesInvolvedAttachmentType_X(sql));
}
#endif
public static List<VehiclesInvolvedAttachmentType> VehiclesInvolvedAttachmentType_X(string sql)
{
return VehiclesInvolvedAttachmentType(Utils.W(sql));
}
/// <summary>
/// IsRequired becomes false when the column is null, so a null in the database reads the same as
/// "not required".
/// </summary>
public static List<VehiclesInvolvedAttachmentType> VehiclesInvolvedAttachmentType(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<VehiclesInvolvedAttachmentType> l = new List<VehiclesInvolvedAttachmentType>();
while (rdr.Read()) {
VehiclesInvolvedAttachmentType t = new VehiclesInvolvedAttachmentType() {
EntryID = Utils.GetDBInt32(rdr[@"EntryID"], 0),
VehiclesInvolvedAttachmentTypeName = Utils.GetDBString(rdr[@"VehiclesInvolvedAttachmentTypeName"], ""),
IsRequired = Utils.GetDBBool(rdr[@"IsRequired"], false),
CreatedBy = Utils.GetDBInt32Null(rdr[@"CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr[@"CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr[@"UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr[@"UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr[@"IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr[@"SysRowVersion"], 0)
};
l.Add(t);
}
return l;
}
}
#if REPEAT // built in DTO.Vendor-ViolationType.cs
public static async Task<List<Vendor>> Vendor(string sql)
{
return await Task.Run(() => Vendor_X(sql));
}
#endif
public static List<Vendor> Vendor_X(string sql)
{
return Vendor(Utils.W(sql));
}
/// <summary>
/// DateApproved goes through the non-nullable date reader while DateSuspended stays nullable; what
/// a null DateApproved turns into depends on Utils.GetDBDateTime, so keep that column populated or
/// change both the reader call and the property type together.
/// </summary>
public static List<Vendor> Vendor(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<Vendor> l = new List<Vendor>();
while (rdr.Read()) {
Vendor t = new Vendor() {
EntryID = Utils.GetDBInt32(rdr[@"EntryID"], 0),
CustomerFK = Utils.GetDBInt32(rdr[@"CustomerFK"], 0),
DateApproved = Utils.GetDBDateTime(rdr[@"DateApproved"]),
DateSuspended = Utils.GetDBDateTimeNull(rdr[@"DateSuspended"]),
CreatedBy = Utils.GetDBInt32Null(rdr[@"CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr[@"CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr[@"UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr[@"UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr[@"IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr[@"SysRowVersion"], 0),
SysRef = Utils.GetDBString(rdr[@"SysRef"], "")
};
l.Add(t);
}
return l;
}
}
#if REPEAT // built in DTO.Vendor-ViolationType.cs
public static async Task<List<VendorCard>> VendorCard(string sql)
{
return await Task.Run(() => VendorCard_X(sql));
}
#endif
public static List<VendorCard> VendorCard_X(string sql)
{
return VendorCard(Utils.W(sql));
}
/// <summary>
/// Each limit goes through the nullable decimal reader with a second argument of 0; whether a
/// database null ends up as null or as 0 depends on that helper, so check it before treating a
/// missing limit as zero.
/// </summary>
public static List<VendorCard> VendorCard(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<VendorCard> l = new List<VendorCard>();
while (rdr.Read()) {
VendorCard t = new VendorCard() {
EntryID = Utils.GetDBInt32(rdr[@"EntryID"], 0),
NfcCardFK = Utils.GetDBInt32(rdr[@"NfcCardFK"], 0),
VendorFK = Utils.GetDBInt32(rdr[@"VendorFK"], 0),
TransactionLimitDr = Utils.GetDBDecimalNull(rdr[@"TransactionLimitDr"], 0),
TransactionLimitCr = Utils.GetDBDecimalNull(rdr[@"TransactionLimitCr"], 0),
DailyLimitDr = Utils.GetDBDecimalNull(rdr[@"DailyLimitDr"], 0),
DailyLimitCr = Utils.GetDBDecimalNull(rdr[@"DailyLimitCr"], 0),
CreatedBy = Utils.GetDBInt32Null(rdr[@"CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr[@"CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr[@"UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr[@"UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr[@"IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr[@"SysRowVersion"], 0),
SysRef = Utils.GetDBString(rdr[@"SysRef"], "")
};
l.Add(t);
}
return l;
}
}
#if REPEAT // built in DTO.Vendor-ViolationType.cs
public static async Task<List<ViolationType>> ViolationType(string sql)
{
return await Task.Run(() => ViolationType_X(sql));
}
#endif
public static List<ViolationType> ViolationType_X(string sql)
{
return ViolationType(Utils.W(sql));
}
/// <summary>
/// Unlike the tag, vehicle, vendor and attachment mappers, the lookup-type mappers do not read
/// SysRef, so their queries may leave that column out.
/// </summary>
public static List<ViolationType> ViolationType(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<ViolationType> l = new List<ViolationType>();
while (rdr.Read()) {
ViolationType t = new ViolationType() {
EntryID = Utils.GetDBInt32(rdr[@"EntryID"], 0),
ViolationTypeName = Utils.GetDBString(rdr[@"ViolationTypeName"], ""),
CreatedBy = Utils.GetDBInt32Null(rdr[@"CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr[@"CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr[@"UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr[@"UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr[@"IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr[@"SysRowVersion"], 0)
};
l.Add(t);
}
return l;
}
}
#if REPEAT // built in DTO.Vendor-ViolationType.cs
public static async Task<List<Visitor>> Visitor(string sql)
{
return await Task.Run(() => Visitor_X(sql));
}
#endif
public static List<Visitor> Visitor_X(string sql)
{
return Visitor(Utils.W(sql));
}
/// <summary>
/// NfcCardFK and UserDeviceFK are nullable here, while the tag and card mappers read NfcCardFK as a
/// plain int with 0 for null, so a visitor may have no card.
/// </summary>
public static List<Visitor> Visitor(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<Visitor> l = new List<Visitor>();
while (rdr.Read()) {
Visitor t = new Visitor() {
EntryID = Utils.GetDBInt32(rdr[@"EntryID"], 0),
TagId = Utils.GetDBString(rdr[@"TagId"], ""),
DeviceID = Utils.GetDBString(rdr[@"DeviceID"], ""),
NfcCardFK = Utils.GetDBInt32Null(rdr[@"NfcCardFK"]),
UserDeviceFK = Utils.GetDBInt32Null(rdr[@"UserDeviceFK"]),
GoogleStreetName = Utils.GetDBString(rdr[@"GoogleStreetName"], ""),
Lat = Utils.GetDBDecimalNull(rdr[@"Lat"], 0),
Lng = Utils.GetDBDecimalNull(rdr[@"Lng"], 0),
EntryTime = Utils.GetDBDateTime(rdr[@"EntryTime"]),
ExitTime = Utils.GetDBDateTimeNull(rdr[@"ExitTime"]),
Purpose = Utils.GetDBString(rdr[@"Purpose"], ""),
GatePassID = Utils.GetDBString(rdr[@"GatePassID"], ""),
HostMobile = Utils.GetDBString(rdr[@"HostMobile"], ""),
VisitorMobile = Utils.GetDBString(rdr[@"VisitorMobile"], ""),
IsApproved = Utils.GetDBBool(rdr[@"IsApproved"], false),
CreatedBy = Utils.GetDBInt32Null(rdr[@"CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr[@"CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr[@"UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr[@"UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr[@"IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr[@"SysRowVersion"], 0),
SysRef = Utils.GetDBString(rdr[@"SysRef"], "")
};
l.Add(t);
}
return l;
}
}
#if REPEAT // built in DTO.Vendor-ViolationType.cs
public static async Task<List<VisitorAttachment>> VisitorAttachment(string sql)
{
return await Task.Run(() => VisitorAttachment_X(sql));
}
#endif
public static List<VisitorAttachment> VisitorAttachment_X(string sql)
{
return VisitorAttachment(Utils.W(sql));
}
public static List<VisitorAttachment> VisitorAttachment(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<VisitorAttachment> l = new List<VisitorAttachment>();
while (rdr.Read()) {
VisitorAttachment t = new VisitorAttachment() {
EntryID = Utils.GetDBInt32(rdr[@"EntryID"], 0),
VisitorFK = Utils.GetDBInt32(rdr[@"VisitorFK"], 0),
Filename = Utils.GetDBString(rdr[@"Filename"], ""),
FileSize = Utils.GetDBInt32Null(rdr[@"FileSize"]),
MimeType = Utils.GetDBString(rdr[@"MimeType"], ""),
Notes = Utils.GetDBString(rdr[@"Notes"], ""),
AttachmentType = Utils.GetDBInt32Null(rdr[@"AttachmentType"]),
CreatedBy = Utils.GetDBInt32Null(rdr[@"CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr[@"CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr[@"UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr[@"UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr[@"IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr[@"SysRowVersion"], 0),
SysRef = Utils.GetDBString(rdr[@"SysRef"], "")
};
l.Add(t);
}
return l;
}
}
#if REPEAT // built in DTO.Vendor-ViolationType.cs
public static async Task<List<VisitorAttachmentType>> VisitorAttachmentType(string sql)
{
return await Task.Run(() => VisitorAttachmentType_X(sql));
}
#endif
public static List<VisitorAttachmentType> VisitorAttachmentType_X(string sql)
{
return VisitorAttachmentType(Utils.W(sql));
}
public static List<VisitorAttachmentType> VisitorAttachmentType(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<VisitorAttachmentType> l = new List<VisitorAttachmentType>();
while (rdr.Read()) {
VisitorAttachmentType t = new VisitorAttachmentType() {
EntryID = Utils.GetDBInt32(rdr[@"EntryID"], 0),
VisitorAttachmentTypeName = Utils.GetDBString(rdr[@"VisitorAttachmentTypeName"], ""),
IsRequired = Utils.GetDBBool(rdr[@"IsRequired"], false),
CreatedBy = Utils.GetDBInt32Null(rdr[@"CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr[@"CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr[@"UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr[@"UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr[@"IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr[@"SysRowVersion"], 0)
};
l.Add(t);
}
return l;
}
}
/// <summary>
/// Same async wrapper pattern as the other types: the synchronous form runs on a pool thread and
/// any exception surfaces when the task is awaited.
/// </summary>
#if REPEAT // built in DTO.Vendor-ViolationType.cs
public static async Task<List<WasteBilling>> WasteBilling(string sql)
{
return await Task.Run(() => WasteBilling_X(sql));
}
#endif
/// <summary>
/// Delegates to a WasteBilling reader overload, which must follow the same ownership rule and
/// dispose the reader it receives.
/// </summary>
public static List<WasteBilling> WasteBilling_X(string sql)
{
return WasteBilling(Utils.W(sql));
}
}
}
