using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
public static partial class DTO
{
/// <summary>
/// The async form awaits the query and then maps the rows with the reader overload. The _X form
/// below does the same work without awaiting, which blocks the calling thread.
/// </summary>
#if REPEAT // built in DTO.XSysMenuCategory-RelatedTransactionType.cs
public static async Task<List<MaintenanceType>> MaintenanceType(string sql) {return MaintenanceType(await Utils.V(sql));}
#endif
public static List<MaintenanceType> MaintenanceType_X(string sql) {return
MaintenanceType(Utils.W(sql));}
/// <summary>
/// Maps every remaining row of the reader into a list, in the order the rows are read, and then
/// disposes the reader.
/// </summary>
public static List<MaintenanceType> MaintenanceType(SqlDataReader rdr)
{
// Disposing here closes the reader for the caller too, so a reader passed in cannot be read again
// after this returns. A null reader is allowed by using, which skips disposal, and the check below
// then returns null.
using (rdr) {
// Returns null rather than an empty list, so callers must tell "no reader" apart from "no rows". A
// query with zero rows yields an empty list.
if (rdr==null) return null;
var t = new List<MaintenanceType>();
while(rdr.Read())
{
var x = new MaintenanceType();
// Each column is looked up by name, so the query must return every column read here. SqlDataReader
// throws IndexOutOfRangeException for a missing name. A database NULL becomes the given default,
// so a NULL EntryID reads as 0, the same as a stored 0.
x.EntryID = Utils.GetDBInt32(rdr["EntryID"],0);
x.MaintenanceTypeName = Utils.GetDBString(rdr["MaintenanceTypeName"],"");
x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false);
// A NULL SysRowVersion becomes 0, which cannot be told apart from a stored 0.
x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0);
t.Add(x);
}
return t;
}
}
#if REPEAT // built in DTO.XSysMenuCategory-RelatedTransactionType.cs
public static async Task<List<ParkingZoneCoverage>> ParkingZoneCoverage(string sql) {return ParkingZoneCoverage(await Utils.V(sql));}
#endif
public static List<ParkingZoneCoverage> ParkingZoneCoverage_X(string sql) {return
ParkingZoneCoverage(Utils.W(sql));}
/// <summary>
/// Same rules as the mapper above. This one also reads DateAdded, DateRemoved, Notes and SysRef, so
/// the query must select those columns.
/// </summary>
public static List<ParkingZoneCoverage> ParkingZoneCoverage(SqlDataReader rdr)
{
using (rdr) {
if (rdr==null) return null;
var t = new List<ParkingZoneCoverage>();
while(rdr.Read())
{
var x = new ParkingZoneCoverage();
x.EntryID = Utils.GetDBInt32(rdr["EntryID"],0);
// The key columns in this mapper are non-nullable ints, so a NULL link reads as 0 instead of null.
x.PrepaidParkingZoneFK = Utils.GetDBInt32(rdr["PrepaidParkingZoneFK"],0);
x.ParkingLocationFK = Utils.GetDBInt32(rdr["ParkingLocationFK"],0);
// DateAdded has no nullable form here, unlike DateRemoved below. A row that is still active keeps
// DateRemoved null.
x.DateAdded = Utils.GetDBDateTime(rdr["DateAdded"]);
x.DateRemoved = Utils.GetDBDateTimeNull(rdr["DateRemoved"]);
x.Notes = Utils.GetDBString(rdr["Notes"],"");
x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false);
x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0);
x.SysRef = Utils.GetDBString(rdr["SysRef"],"");
t.Add(x);
}
return t;
}
}
#if REPEAT // built in DTO.XSysMenuCategory-RelatedTransactionType.cs
public static async Task<List<ParkingZoneRate>> ParkingZoneRate(string sql) {return ParkingZoneRate(await Utils.V(sql));}
#endif
public static List<ParkingZoneRate> ParkingZoneRate_X(string sql) {return
ParkingZoneRate(Utils.W(sql));}
public static List<ParkingZoneRate> ParkingZoneRate(SqlDataReader rdr)
{
using (rdr) {
if (rdr==null) return null;
var t = new List<ParkingZoneRate>();
while(rdr.Read())
{
var x = new ParkingZoneRate();
x.EntryID = Utils.GetDBInt32(rdr["EntryID"],0);
x.PrepaidParkingZoneFK = Utils.GetDBInt32(rdr["PrepaidParkingZoneFK"],0);
x.VehicleTypeFK = Utils.GetDBInt32(rdr["VehicleTypeFK"],0);
x.PrepaidDurationFK = Utils.GetDBInt32(rdr["PrepaidDurationFK"],0);
// A NULL AmountDue becomes 0M, so a missing rate looks the same as a free one.
x.AmountDue = Utils.GetDBDecimal(rdr["AmountDue"],0M);
x.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);
x.Notes = Utils.GetDBString(rdr["Notes"],"");
x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false);
x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0);
x.SysRef = Utils.GetDBString(rdr["SysRef"],"");
t.Add(x);
}
return t;
}
}
#if REPEAT // built in DTO.XSysMenuCategory-RelatedTransactionType.cs
public static async Task<List<PrepaidDuration>> PrepaidDuration(string sql) {return PrepaidDuration(await Utils.V(sql));}
#endif
public static List<PrepaidDuration> PrepaidDuration_X(string sql) {return
PrepaidDuration(Utils.W(sql));}
public static List<PrepaidDuration> PrepaidDuration(SqlDataReader rdr)
{
using (rdr) {
if (rdr==null) return null;
var t = new List<PrepaidDuration>();
while(rdr.Read())
{
var x = new PrepaidDuration();
x.EntryID = Utils.GetDBInt32(rdr["EntryID"],0);
x.PrepaidDurationName = Utils.GetDBString(rdr["PrepaidDurationName"],"");
// A NULL DurationInMonths becomes 0, so any sum of months or date arithmetic on it would add
// nothing.
x.DurationInMonths = Utils.GetDBInt32(rdr["DurationInMonths"],0);
x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false);
x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0);
t.Add(x);
}
return t;
}
}
#if REPEAT // built in DTO.XSysMenuCategory-RelatedTransactionType.cs
public static async Task<List<PrepaidParking>> PrepaidParking(string sql) {return PrepaidParking(await Utils.V(sql));}
#endif
public static List<PrepaidParking> PrepaidParking_X(string sql) {return
PrepaidParking(Utils.W(sql));}
public static List<PrepaidParking> PrepaidParking(SqlDataReader rdr)
{
using (rdr) {
if (rdr==null) return null;
var t = new List<PrepaidParking>();
while(rdr.Read())
{
var x = new PrepaidParking();
x.EntryID = Utils.GetDBInt32(rdr["EntryID"],0);
x.ParkingID = Utils.GetDBInt32(rdr["ParkingID"],0);
// Unlike the coverage and rate mappers, the zone and duration links here are nullable, so a pass
// may have neither set.
x.PrepaidParkingZoneFK = Utils.GetDBInt32Null(rdr["PrepaidParkingZoneFK"]);
x.PrepaidDurationFK = Utils.GetDBInt32Null(rdr["PrepaidDurationFK"]);
x.EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]);
x.AuthorisedPhone = Utils.GetDBInt32Null(rdr["AuthorisedPhone"]);
// NULL FaceValue and DiscountedValue both read as 0M. Any difference between them is then 0 rather
// than unknown.
x.FaceValue = Utils.GetDBDecimal(rdr["FaceValue"],0M);
x.DiscountedValue = Utils.GetDBDecimal(rdr["DiscountedValue"],0M);
x.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);
x.BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]);
x.PostingChartFaceValueFK = Utils.GetDBInt32Null(rdr["PostingChartFaceValueFK"]);
x.PostingChartDiscountedValueFK = Utils.GetDBInt32Null(rdr["PostingChartDiscountedValueFK"]);
x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false);
x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0);
x.SysRef = Utils.GetDBString(rdr["SysRef"],"");
t.Add(x);
}
return t;
}
}
#if REPEAT // built in DTO.XSysMenuCategory-RelatedTransactionType.cs
public static async Task<List<PrepaidParkingAttachment>> PrepaidParkingAttachment(string sql) {return PrepaidParkingAttachment(await Utils.V(sql));}
#endif
public static List<PrepaidParkingAttachment> PrepaidParkingAttachment_X(string sql) {return
PrepaidParkingAttachment(Utils.W(sql));}
public static List<PrepaidParkingAttachment> PrepaidParkingAttachment(SqlDataReader rdr)
{
using (rdr) {
if (rdr==null) return null;
var t = new List<PrepaidParkingAttachment>();
while(rdr.Read())
{
var x = new PrepaidParkingAttachment();
x.EntryID = Utils.GetDBInt32(rdr["EntryID"],0);
// PrepaidParkingFK reads as 0 when NULL, and no stored row is expected to use that id.
x.PrepaidParkingFK = Utils.GetDBInt32(rdr["PrepaidParkingFK"],0);
x.Filename = Utils.GetDBString(rdr["Filename"],"");
x.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
x.MimeType = Utils.GetDBString(rdr["MimeType"],"");
x.Notes = Utils.GetDBString(rdr["Notes"],"");
x.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false);
x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0);
x.SysRef = Utils.GetDBString(rdr["SysRef"],"");
t.Add(x);
}
return t;
}
}
#if REPEAT // built in DTO.XSysMenuCategory-RelatedTransactionType.cs
public static async Task<List<PrepaidParkingAttachmentType>> PrepaidParkingAttachmentType(string sql) {return PrepaidParkingAttachmentType(await Utils.V(sql));}
#endif
public static List<PrepaidParkingAttachmentType> PrepaidParkingAttachmentType_X(string sql) {return
PrepaidParkingAttachmentType(Utils.W(sql));}
public static List<PrepaidParkingAttachmentType> PrepaidParkingAttachmentType(SqlDataReader rdr)
{
using (rdr) {
if (rdr==null) return null;
var t = new List<PrepaidParkingAttachmentType>();
while(rdr.Read())
{
var x = new PrepaidParkingAttachmentType();
x.EntryID = Utils.GetDBInt32(rdr["EntryID"],0);
x.PrepaidParkingAttachmentTypeName = Utils.GetDBString(rdr["PrepaidParkingAttachmentTypeName"],"");
// A NULL IsRequired reads as false, so that attachment type is treated as optional.
x.IsRequired = Utils.GetDBBool(rdr["IsRequired"],false);
x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false);
x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0);
t.Add(x);
}
return t;
}
}
#if REPEAT // built in DTO.XSysMenuCategory-RelatedTransactionType.cs
public static async Task<List<PrepaidParkingZone>> PrepaidParkingZone(string sql) {return PrepaidParkingZone(await Utils.V(sql));}
#endif
public static List<PrepaidParkingZone> PrepaidParkingZone_X(string sql) {return
PrepaidParkingZone(Utils.W(sql));}
public static List<PrepaidParkingZone> PrepaidParkingZone(SqlDataReader rdr)
{
using (rdr) {
if (rdr==null) return null;
var t = new List<PrepaidParkingZone>();
while(rdr.Read())
{
var x = new PrepaidParkingZone();
x.EntryID = Utils.GetDBInt32(rdr["EntryID"],0);
x.ZoneName = Utils.GetDBString(rdr["ZoneName"],"");
x.ColourCode = Utils.GetDBString(rdr["ColourCode"],"");
x.Notes = Utils.GetDBString(rdr["Notes"],"");
x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false);
x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0);
t.Add(x);
}
return t;
}
}
#if REPEAT // built in DTO.XSysMenuCategory-RelatedTransactionType.cs
public static async Task<List<BillDetailsPenalty>> BillDetailsPenalty(string sql) {return BillDetailsPenalty(await Utils.V(sql));}
#endif
public static List<BillDetailsPenalty> BillDetailsPenalty_X(string sql) {return
BillDetailsPenalty(Utils.W(sql));}
public static List<BillDetailsPenalty> BillDetailsPenalty(SqlDataReader rdr)
{
using (rdr) {
if (rdr==null) return null;
var t = new List<BillDetailsPenalty>();
while(rdr.Read())
{
var x = new BillDetailsPenalty();
x.EntryID = Utils.GetDBInt32(rdr["EntryID"],0);
x.BillDetailsFK = Utils.GetDBInt32(rdr["BillDetailsFK"],0);
// PenaltyDate uses the non-nullable reader, unlike the audit dates, which stay null when the
// column is NULL.
x.PenaltyDate = Utils.GetDBDateTime(rdr["PenaltyDate"]);
// A NULL PenaltyAmount becomes 0M, so totals still add up but a missing amount is hidden.
x.PenaltyAmount = Utils.GetDBDecimal(rdr["PenaltyAmount"],0M);
x.PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]);
x.Notes = Utils.GetDBString(rdr["Notes"],"");
x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false);
x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0);
x.SysRef = Utils.GetDBString(rdr["SysRef"],"");
t.Add(x);
}
return t;
}
}
#if REPEAT // built in DTO.XSysMenuCategory-RelatedTransactionType.cs
public static async Task<List<BillDetailsTax>> BillDetailsTax(string sql) {return BillDetailsTax(await Utils.V(sql));}
#endif
public static List<BillDetailsTax> BillDetailsTax_X(string sql) {return
BillDetailsTax(Utils.W(sql));}
public static List<BillDetailsTax> BillDetailsTax(SqlDataReader rdr)
{
using (rdr) {
if (rdr==null) return null;
var t = new List<BillDetailsTax>();
while(rdr.Read())
{
var x = new BillDetailsTax();
x.EntryID = Utils.GetDBInt32(rdr["EntryID"],0);
x.BillDetailsFK = Utils.GetDBInt32(rdr["BillDetailsFK"],0);
x.TaxTypeFK = Utils.GetDBInt32(rdr["TaxTypeFK"],0);
// A NULL TaxAmount becomes 0M, with the same effect on totals as the penalty amount.
x.TaxAmount = Utils.GetDBDecimal(rdr["TaxAmount"],0M);
x.PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]);
x.Notes = Utils.GetDBString(rdr["Notes"],"");
x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false);
x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0);
x.SysRef = Utils.GetDBString(rdr["SysRef"],"");
t.Add(x);
}
return t;
}
}
/// <summary>
/// This set only has the query wrappers. The reader overload they call is declared in another part
/// of this partial class.
/// </summary>
#if REPEAT // built in DTO.XSysMenuCategory-RelatedTransactionType.cs
public static async Task<List<CustomerTaxAgent>> CustomerTaxAgent(string sql) {return CustomerTaxAgent(await Utils.V(sql));}
#endif
public static List<CustomerTaxAgent> CustomerTaxAgent_X(string sql) {return
CustomerTaxAgent(Utils.W(sql));}
}
}
