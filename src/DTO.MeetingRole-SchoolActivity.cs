/*
 * Maps result sets for several tables into typed lists, one region per type, inside the shared
 * partial DTO class. A typical region has an async overload that awaits MyCode.Utils.V(sql), a
 * blocking _X overload that calls MyCode.Utils.W(sql), and a SqlDataReader overload used by both,
 * which disposes the reader, walks it once and builds one object per row. The reader is indexed
 * with values returned by A.OTWB.B, and the same argument is reused across types for shared
 * columns such as EntryID, the audit fields, SysRef and Notes, so each of those keys must resolve
 * in every result set.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {        

        #region MeetingRole

/// <summary>
/// This method maps only an already-open reader. MeetingRole has no string-query overloads in this
/// file.
/// </summary>
public static List<MeetingRole> MeetingRole(SqlDataReader rdr)
{
// Disposing the reader here closes it on every path, including an early return or an exception
// thrown by a field conversion. Callers must not read from the reader after this method returns.
using (rdr)
{
// A null reader gives a null list rather than an empty one, so callers must check for both. A
// query that matches no rows still returns an empty list. The null test sits inside the using
// block because using accepts a null resource without throwing.
if (rdr == null) return null;
// The list is created only after the null check, so a null reader allocates nothing. Each
// MeetingRole is appended inside the loop, and the list is returned only once the reader is
// exhausted.
List<MeetingRole> u = new List<MeetingRole>();
// Rows are read forward once, so the list keeps the order in which the query returned them.
// Sorting must be done in the SQL.
while (rdr.Read())
{
// MeetingRole looks up no SysRef column, unlike MeetingRoles and most mappers here, so a query for
// this overload can leave it out. Every key used here must still be in the result set, because the
// indexer throws on an absent column and the method then exits without returning the list.
MeetingRole input = new MeetingRole
{
EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),        
MeetingRoleName = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109235)], ""),        
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L)
};
                u.Add(input);
}
return u;
}
}
        #endregion

        #region MeetingRoles

public static async Task<List<MeetingRoles>> MeetingRoles(string sql)
{
// The async overload only awaits the query. Mapping then runs synchronously on the continuation,
// so the whole result set is materialised before the task completes.
List<MeetingRoles> u = MeetingRoles(await MyCode.Utils.V(sql));
return u;
}

public static List<MeetingRoles> MeetingRoles_X(string sql)
{
// This is the blocking counterpart of the async overload. It has a different name because both
// overloads take only a string and differ only in return type.
List<MeetingRoles> u = MeetingRoles(MyCode.Utils.W(sql));
return u;
}

public static List<MeetingRoles> MeetingRoles(SqlDataReader rdr)
{
// The reader is disposed whether the loop finishes or a conversion throws partway through. Rows
// already mapped are then lost with the exception.
using (rdr)
{
// A null reader gives null and an empty result set gives an empty list, as in the other mappers.
if (rdr == null) return null;
List<MeetingRoles> u = new List<MeetingRoles>();
while (rdr.Read())
{
// The three foreign keys go through GetDBInt32 with 0 as the default, while CreatedBy and
// UpdatedBy go through GetDBInt32Null, so the helpers treat the two groups differently. Making a
// key column optional means switching its helper here as well.
MeetingRoles input = new MeetingRoles
{
EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),        
CorporateStaffingFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(109266)], 0),        
MeetingRoleFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(109305)], 0),        
AddressLocationFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(38540)], 0),        
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L),
SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
};
                // For example, three rows with EntryID 7, 3 and 9 give a list whose Count is 3 and
                // whose elements hold 7, 3 and 9 at indexes 0, 1 and 2.
                u.Add(input);
}
return u;
}
}
        #endregion

        #region WsUniversalAPI                
        /// <summary>
        /// Awaits the reader from Utils.V and passes it straight to the reader overload. When that
        /// reader is null, the task completes with a null list instead of faulting, so awaiting
        /// callers must test the result before iterating it.
        /// </summary>
        public static async Task<List<WsUniversalAPI>> WsUniversalAPI(string sql)
{
List<WsUniversalAPI> u = WsUniversalAPI(await MyCode.Utils.V(sql));
return u;
}

/// <summary>
/// Obtains the reader from Utils.W without awaiting and maps it on the calling thread. The call
/// holds that thread until the last row is read or a conversion throws.
/// </summary>
public static List<WsUniversalAPI> WsUniversalAPI_X(string sql)
{
List<WsUniversalAPI> u = WsUniversalAPI(MyCode.Utils.W(sql));
return u;
}

/// <summary>
/// The using block disposes the reader on both a normal return and an exception from a field
/// lookup. Callers receive a complete list, null, or the exception, and never a partial list.
/// </summary>
public static List<WsUniversalAPI> WsUniversalAPI(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<WsUniversalAPI> u = new List<WsUniversalAPI>();
while (rdr.Read())
{
// Missing string columns become empty strings, so an empty endpoint or method cannot be told apart
// from a null in the database.
WsUniversalAPI input = new WsUniversalAPI
{
EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),        
FunctionName = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77460)], ""),        
HttpEndPoint = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77510)], ""),        
HttpMethod = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77535)], ""),        
XmlRoot = MyCode.Utils.GetDBString(rdr[A.OTWB.B(78963)], ""),        
XmlRootUser = MyCode.Utils.GetDBString(rdr[A.OTWB.B(80206)], ""),        
XmlRootTrans = MyCode.Utils.GetDBString(rdr[A.OTWB.B(80229)], ""),        
Notes = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29674)], ""),
HttpResponseEndPoint = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77556)], ""),        
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L)
};
                u.Add(input);
}
return u;
}
}
        #endregion

        #region WsUniversalRequest        
        public static async Task<List<WsUniversalRequest>> WsUniversalRequest(string sql)
{
List<WsUniversalRequest> u = WsUniversalRequest(await MyCode.Utils.V(sql));
return u;
}

public static List<WsUniversalRequest> WsUniversalRequest_X(string sql)
{
List<WsUniversalRequest> u = WsUniversalRequest(MyCode.Utils.W(sql));
return u;
}

/// <summary>
/// Copies WsUniversalAPIFK as a plain integer key. The matching WsUniversalAPI row is not loaded
/// here, so a caller that needs the endpoint details must query them separately.
/// </summary>
public static List<WsUniversalRequest> WsUniversalRequest(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<WsUniversalRequest> u = new List<WsUniversalRequest>();
while (rdr.Read())
{
// Token and credential values, including EncryptedPassword and AccessToken, are copied as stored
// strings with no transformation in this method. ExpiresIn stays a string while Issued and Expires
// go through GetDBDateTimeNull, so comparing ExpiresIn with those dates requires parsing it first.
WsUniversalRequest input = new WsUniversalRequest
{
EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),        
WsUniversalAPIFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(109332)], 0),        
UserName = MyCode.Utils.GetDBString(rdr[A.OTWB.B(89613)], ""),        
EncryptedPassword = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29416)], ""),        
GrantType = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109365)], ""),        
AccessToken = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109384)], ""),        
TokenType = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109407)], ""),        
ExpiresIn = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109426)], ""),        
Issued = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(109445)]),        
Expires = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(109458)]),        
Error = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109473)], ""),        
ErrorDescription = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109484)], ""),        
MerchantCode = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109517)], ""),        
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L),
SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
};
                u.Add(input);
}
return u;
}
}
        #endregion

        #region WsUniversalRequestPin        
        public static async Task<List<WsUniversalRequestPin>> WsUniversalRequestPin(string sql)
{
List<WsUniversalRequestPin> u = WsUniversalRequestPin(await MyCode.Utils.V(sql));
return u;
}

public static List<WsUniversalRequestPin> WsUniversalRequestPin_X(string sql)
{
List<WsUniversalRequestPin> u = WsUniversalRequestPin(MyCode.Utils.W(sql));
return u;
}

public static List<WsUniversalRequestPin> WsUniversalRequestPin(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<WsUniversalRequestPin> u = new List<WsUniversalRequestPin>();
while (rdr.Read())
{
// Amount is read with GetDBDecimal and decimal.Zero as its default, so it keeps the decimal type.
// Several pins belonging to one request arrive as separate rows and stay separate entries, because
// nothing here groups them by WsUniversalRequestFK.
WsUniversalRequestPin input = new WsUniversalRequestPin
{
EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),        
WsUniversalRequestFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(109542)], 0),        
UniqueRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109583)], ""),        
Amount = MyCode.Utils.GetDBDecimal(rdr[A.OTWB.B(14227)], decimal.Zero),        
PIN = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109602)], ""),        
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L),
SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
};
                u.Add(input);
}
return u;
}
}
        #endregion

        #region WsUniversalRequestTrans        
        public static async Task<List<WsUniversalRequestTrans>> WsUniversalRequestTrans(string sql)
{
List<WsUniversalRequestTrans> u = WsUniversalRequestTrans(await MyCode.Utils.V(sql));
return u;
}

public static List<WsUniversalRequestTrans> WsUniversalRequestTrans_X(string sql)
{
List<WsUniversalRequestTrans> u = WsUniversalRequestTrans(MyCode.Utils.W(sql));
return u;
}

/// <summary>
/// One call maps the whole result set. Two rows give a list of Count 2, no rows give an empty list,
/// and a null reader gives null, which is exactly what the async and _X overloads above pass back.
/// </summary>
public static List<WsUniversalRequestTrans> WsUniversalRequestTrans(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<WsUniversalRequestTrans> u = new List<WsUniversalRequestTrans>();
while (rdr.Read())
{
// Reads three integer keys with a default of 0, eighteen descriptive string fields, two insurance
// dates and the audit fields. InsuranceStartDate and InsuranceEndDate use GetDBDateTime without
// the Null suffix, unlike the audit dates, so the non-nullable helper handles those two in every
// row. Status and StatusCode are both kept as strings.
WsUniversalRequestTrans input = new WsUniversalRequestTrans
{
EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),        
WsUniversalRequestPinFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(109609)], 0),        
CustomerFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(30976)], 0),        
VehicleFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(34411)], 0),        
Status = MyCode.Utils.GetDBString(rdr[A.OTWB.B(79108)], ""),        
StatusCode = MyCode.Utils.GetDBString(rdr[A.OTWB.B(82026)], ""),        
Ref1 = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109656)], ""),        
Ref2 = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109665)], ""),        
Message = MyCode.Utils.GetDBString(rdr[A.OTWB.B(32278)], ""),        
LastName = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109674)], ""),        
FirstName = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109691)], ""),        
OtherNames = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109710)], ""),        
VehicleEngineNumber = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109731)], ""),        
OwnerAddress = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109770)], ""),        
RegistrationState = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109795)], ""),        
OwnerPhone = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109830)], ""),        
VehicleMake = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109851)], ""),        
EngineCapacity = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109874)], ""),        
EmailAddress = MyCode.Utils.GetDBString(rdr[A.OTWB.B(30928)], ""),        
OwnerOccupation = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109903)], ""),        
VehicleRegistrationNumber = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109934)], ""),        
VehicleColor = MyCode.Utils.GetDBString(rdr[A.OTWB.B(109985)], ""),        
InsuranceStartDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(110010)]),        
InsuranceEndDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(110047)]),        
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L),
SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
};
                u.Add(input);
}
return u;
}
}
        #endregion

        #region VehicleInsuranceRate        
        public static async Task<List<VehicleInsuranceRate>> VehicleInsuranceRate(string sql)
{
List<VehicleInsuranceRate> u = VehicleInsuranceRate(await MyCode.Utils.V(sql));
return u;
}

public static List<VehicleInsuranceRate> VehicleInsuranceRate_X(string sql)
{
List<VehicleInsuranceRate> u = VehicleInsuranceRate(MyCode.Utils.W(sql));
return u;
}

public static List<VehicleInsuranceRate> VehicleInsuranceRate(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<VehicleInsuranceRate> u = new List<VehicleInsuranceRate>();
while (rdr.Read())
{
// Premium uses GetDBDecimal with decimal.Zero as its default. DateStarted goes through
// GetDBDateTime and DateEnded through GetDBDateTimeNull, so the start and the end of a rate come
// from different helpers. InsuranceCompany is read as an integer, the same way as the FK fields.
VehicleInsuranceRate input = new VehicleInsuranceRate
{
EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),        
InsuranceCompany = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(74483)], 0),        
VehicleTypeFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(63232)], 0),        
InsuranceTypeFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(74516)], 0),        
Premium = MyCode.Utils.GetDBDecimal(rdr[A.OTWB.B(110080)], decimal.Zero),        
DateStarted = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(29728)]),        
DateEnded = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(110095)]),        
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L),
SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
};
                u.Add(input);
}
return u;
}
}
        #endregion

        #region IppFundingAccount        
        public static async Task<List<IppFundingAccount>> IppFundingAccount(string sql)
{
List<IppFundingAccount> u = IppFundingAccount(await MyCode.Utils.V(sql));
return u;
}

public static List<IppFundingAccount> IppFundingAccount_X(string sql)
{
List<IppFundingAccount> u = IppFundingAccount(MyCode.Utils.W(sql));
return u;
}

public static List<IppFundingAccount> IppFundingAccount(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<IppFundingAccount> u = new List<IppFundingAccount>();
while (rdr.Read())
{
// Notes is looked up after SysRef here, while WsUniversalAPI looks up the same key before the
// audit fields. Each value is fetched by key, so the query's column order need not follow this
// list, provided the reader was not opened for sequential access.
IppFundingAccount input = new IppFundingAccount
{
EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),        
CustomerFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(30976)], 0),        
BankFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(30572)], 0),        
CustomerBankAccountFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29685)], 0),        
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L),
SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], ""),
Notes = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29674)], "")
};
                u.Add(input);
}
return u;
}
}
        #endregion

        #region WsTsaRcMdaList        
        public static async Task<List<WsTsaRcMdaList>> WsTsaRcMdaList(string sql)
{
List<WsTsaRcMdaList> u = WsTsaRcMdaList(await MyCode.Utils.V(sql));
return u;
}

public static List<WsTsaRcMdaList> WsTsaRcMdaList_X(string sql)
{
List<WsTsaRcMdaList> u = WsTsaRcMdaList(MyCode.Utils.W(sql));
return u;
}

public static List<WsTsaRcMdaList> WsTsaRcMdaList(SqlDataReader rdr)
{
using (rdr)
{
if (rdr == null) return null;
List<WsTsaRcMdaList> u = new List<WsTsaRcMdaList>();
while (rdr.Read())
{
WsTsaRcMdaList input = new WsTsaRcMdaList
{
EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),        
MdaName = MyCode.Utils.GetDBString(rdr[A.OTWB.B(110114)], ""),        
MdaCode = MyCode.Utils.GetDBString(rdr[A.OTWB.B(107445)], ""),        
ZoneId = MyCode.Utils.GetDBString(rdr[A.OTWB.B(110129)], ""),        
Status = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(79108)], false),        
ResponseCode = MyCode.Utils.GetDBString(rdr[A.OTWB.B(71774)], ""),        
ResponseDesp = MyCode.Utils.GetDBString(rdr[A.OTWB.B(107715)], ""),        
CorporateFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(39634)]),
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L),
SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
};
                u.Add(input);
}
return u;
}
}
        #endregion

        #region SchoolActivity

        /// <summary>
        /// Both query overloads hand their reader to the SchoolActivity overload that takes a
        /// SqlDataReader, so row mapping and the handling of a null reader are decided by that
        /// overload.
        /// </summary>
        public static async Task<List<SchoolActivity>> SchoolActivity(string sql)
        {
            List<SchoolActivity> u = SchoolActivity(await MyCode.Utils.V(sql));
            return u;
        }

        /// <summary>
        /// This is the blocking counterpart: the reader comes from Utils.W and is mapped on the
        /// calling thread before this method returns.
        /// </summary>
        public static List<SchoolActivity> SchoolActivity_X(string sql)
        {
            List<SchoolActivity> u = SchoolActivity(MyCode.Utils.W(sql));
            return u;
        }
        #endregion

    }
}
