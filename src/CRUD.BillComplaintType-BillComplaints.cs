/*
 * Handles bill complaint types and bill complaints. The complaint types get a verification method
 * plus several reads, and the complaints get an insert-or-update call and a direct update. Reads
 * pass SQL or procedure calls to V and map the reader through DTO.BillComplaintType. The
 * verification method reloads a type by EntryID, rejects a stale SysRowVersion, and when the
 * updater differs from the creator it runs a manager-approval procedure. AddEdit validates the
 * complaint and then builds four parallel fragments for Utils.I. Update writes every column at
 * once, guarded by the row version.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlTypes;


namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{



/// <summary>
/// Returns the stored complaint type when the caller's copy is current and the change is allowed.
/// The exception texts carry short prefixes: d: for a missing or duplicate row, c: for a
/// row-version mismatch, and fp: for a failed approval.
/// </summary>
public static async Task<BillComplaintType> BillComplaintType(BillComplaintType Entity) 
{ 

var list=await BillComplaintType(Entity.EntryID);

if (list == null || list.Count != 1) throw new Exception("d:#BillComplaintType");
var o=list[0];
// A different SysRowVersion means the row was saved since the caller read it, so the change is
// refused.
if (o.SysRowVersion != Entity.SysRowVersion)  throw new Exception("c:");


// Approval is checked only when the updater and the creator are both known and are different
// users.
if (Entity.UpdatedBy.HasValue && o.CreatedBy.HasValue && o.CreatedBy.Value != Entity.UpdatedBy.Value)
{
var users = await DTO.Config("ActUsr=" + Entity.UpdatedBy.Value + "");
// When the Config lookup returns any row, the approval steps are skipped entirely.
if (users == null || users.Count == 0)
{
// Missing session values fall back to "0". The approval procedure runs only if the first returned
// user is active and not deleted.
var users_active = await DTO.UserData("ID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "##ClientSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "##CreatedBy=" + o.CreatedBy.Value + "##PageSize=" + 1 + "##PageNo=" + 1);
if (users_active != null && users_active.Count > 0 && users_active[0].IsActive && !users_active[0].IsDeleted)
{
var ds = await Utils.GetDTAsync("Exec [dbo].[FN_ManagerApproval_1C77F9E340DB4C52A793D3F48E60D44B]   " + Entity.UpdatedBy.Value + ",  " + o.CreatedBy.Value + "");


// No rows, or a first cell of "0", means no approval exists between the updater and the creator,
// so the method throws.
if (ds == null || ds.Rows.Count == 0 || ds.Rows[0][0].ToString() == "0")
{
throw new Exception("fp:CreatedBy/m:Record Modification operation failed. No approval process has been specified for current user or his regional manager");
}
ds = null;

}
}
}


return o;

}

public static async Task<List<BillComplaintType>> BillComplaintType()
{
// Passes the default page number and size, so only the first page of types is returned.
var r = await V(ErpWeb.Services.Models.BillComplaintType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

return DTO.BillComplaintType(r);


}

public static async Task<List<BillComplaintType>> BillComplaintType(int EntryID)
{
// Passes the page value 1 and the EntryID, formatted with the invariant culture, to the procedure.
var r = await V("Exec [dbo].[FN_ALL_F9A1A0DC1FF2436099C0C578D7D52D25_PageNo]  1, " + EntryID.ToString(CultureInfo.InvariantCulture));

return DTO.BillComplaintType(r);


}

public static async Task<List<BillComplaintType>> BillComplaintTypeWhereText(string whereClause)
{
// A where text longer than 150 characters is rejected unless it is the word null.
if (whereClause.ToLower() != "null" && whereClause.Length > 150) throw new Exception("MinimumLength:150");

var r = await V("Exec [dbo].[FN_ALLWhereText_9909567937F342489E8D6F8D729FCDAB]  " + SingleQuotesExceptNull(whereClause) + "");

return DTO.BillComplaintType(r);

}

public static async Task<List<BillComplaintType>> BillComplaintType(string BillComplaintTypeWhereClause, int pageSize, int pageNumber)
{
// The arguments are pageSize then pageNumber, but ALL receives them as pageNumber then pageSize.
// Any change to either side must keep this order straight.
var r = await V(ErpWeb.Services.Models.BillComplaintType.ALL(BillComplaintTypeWhereClause, pageNumber, pageSize));

return DTO.BillComplaintType(r);


}

public static async Task<List<BillComplaintType>> BillComplaintType(string BillComplaintTypeWhereClause, string OrderBy, int OrderDirection, int pageSize, int pageNumber)
{
// OrderBy is quoted with its single quotes doubled, and a null OrderBy becomes ''. OrderDirection
// follows as an invariant int. For example, OrderBy "a'b" with direction 1 appends ", 'a''b', 1".
var r = await V(ErpWeb.Services.Models.BillComplaintType.ALL(BillComplaintTypeWhereClause, pageNumber, pageSize) + ", '" + (OrderBy ?? "").Replace("'", "''") + "', " + OrderDirection.ToString(CultureInfo.InvariantCulture));

return DTO.BillComplaintType(r);


}

public static async Task<List<BillComplaintType>> BillComplaintType(string BillComplaintTypeWhereClause, int pageSize, int pageNumber, string OrderBy)
{
// Same as the overload above, but without the direction argument.
var r = await V(ErpWeb.Services.Models.BillComplaintType.ALL(BillComplaintTypeWhereClause, pageNumber, pageSize) + ", '" + (OrderBy ?? "").Replace("'", "''") + "'");

return DTO.BillComplaintType(r);


}

 public static async Task<List<BillComplaints>> AddEdit(BillComplaints Entity) 
{ 

// Validation always uses the Create action, even though the fragments also carry update
// assignments.
await BusinessLogic.ValidateBeforePost(Entity, ErpWeb.Services.MyCode.Utils.CrudAction.Create);


// Builds four strings: the column list, the value list, the column=value assignments, and
// isnullValues. isnullValues joins with AND only the first six columns, from BilledCustomerFK to
// ComplaintTitle.
string ColumnNames="";
string columnValues="";
string isnullValues="";
string updateValues="";
string res="";

res = ErpWeb.Services.MyCode.Utils.valNull(Entity.BilledCustomerFK.ToString(), true);
		ColumnNames += ", [BilledCustomerFK]";
		columnValues += ", " + res;
		updateValues += ", [BilledCustomerFK]=" + res;
		isnullValues += " AND [BilledCustomerFK]=" + res;

res = ErpWeb.Services.MyCode.Utils.valNull(Entity.BilledPropertyFK.ToString(), true);
		ColumnNames += ", [BilledPropertyFK]";
		columnValues += ", " + res;
		updateValues += ", [BilledPropertyFK]=" + res;
		isnullValues += " AND [BilledPropertyFK]=" + res;

res = ErpWeb.Services.MyCode.Utils.valNull(Entity.BilledVehicleFK.ToString(), true);
		ColumnNames += ", [BilledVehicleFK]";
		columnValues += ", " + res;
		updateValues += ", [BilledVehicleFK]=" + res;
		isnullValues += " AND [BilledVehicleFK]=" + res;

res = ErpWeb.Services.MyCode.Utils.valNull(Entity.BillComplaintTypeFK.ToString(CultureInfo.InvariantCulture), true);
		ColumnNames += ", [BillComplaintTypeFK]";
		columnValues += ", " + res;
		updateValues += ", [BillComplaintTypeFK]=" + res;
		isnullValues += " AND [BillComplaintTypeFK]=" + res;

res = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Entity.ComplaintDate));
		ColumnNames += ", [ComplaintDate]";
		columnValues += ", " + res;
		updateValues += ", [ComplaintDate]=" + res;
		isnullValues += " AND [ComplaintDate]=" + res;

res = ErpWeb.Services.MyCode.Utils.valNull(Entity.ComplaintTitle);
		ColumnNames += ", [ComplaintTitle]";
		columnValues += ", " + res;
		updateValues += ", [ComplaintTitle]=" + res;
		isnullValues += " AND [ComplaintTitle]=" + res;

res = ErpWeb.Services.MyCode.Utils.valNull(Entity.ComplaintDetails);
		ColumnNames += ", [ComplaintDetails]";
		columnValues += ", " + res;
		updateValues += ", [ComplaintDetails]=" + res;

res = ErpWeb.Services.MyCode.Utils.valNull(Entity.ComplainantFK.ToString(CultureInfo.InvariantCulture), true);
		ColumnNames += ", [ComplainantFK]";
		columnValues += ", " + res;
		updateValues += ", [ComplainantFK]=" + res;

res = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Entity.ResolvedDate));
		ColumnNames += ", [ResolvedDate]";
		columnValues += ", " + res;
		updateValues += ", [ResolvedDate]=" + res;

res = ErpWeb.Services.MyCode.Utils.valNull(Entity.AssignedToStaffFK.ToString(), true);
		ColumnNames += ", [AssignedToStaffFK]";
		columnValues += ", " + res;
		updateValues += ", [AssignedToStaffFK]=" + res;

res = ErpWeb.Services.MyCode.Utils.valNull(Entity.CreatedBy.ToString(), true);
		ColumnNames += ", [CreatedBy]";
		columnValues += ", " + res;
		updateValues += ", [CreatedBy]=" + res;

res = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Entity.CreatedOn));
		ColumnNames += ", [CreatedOn]";
		columnValues += ", " + res;
		updateValues += ", [CreatedOn]=" + res;

// SystemIT and SysOriginalEntryID are always sent as NULL and SysIsDeleted as 0.
res = "NULL";
		ColumnNames += ", [SystemIT]";
		columnValues += ", " + res;
		updateValues += ", [SystemIT]=" + res;

res = "NULL";
		ColumnNames += ", [SysOriginalEntryID]";
		columnValues += ", " + res;
		updateValues += ", [SysOriginalEntryID]=" + res;

res = "0";
		ColumnNames += ", [SysIsDeleted]";
		columnValues += ", " + res;
		updateValues += ", [SysIsDeleted]=" + res;



// The comma lists lose their leading ", " through Substring(2), and the condition loses " AND "
// through Substring(5). Every "=NULL" in the condition becomes " IS NULL", so
// [BilledVehicleFK]=NULL becomes [BilledVehicleFK] IS NULL and SQL compares the missing value
// correctly.
var ds = await ErpWeb.Services.MyCode.Utils.I("[dbo].[USP_Manage_39DA25D4C5A34EC68BFC2156C2D4B6A4]", ColumnNames.Substring(2), columnValues.Substring(2), updateValues.Substring(2), isnullValues.Substring(5).Replace("=NULL", " IS NULL"));


return DTO.BillComplaints(ds);

}

public static async Task<List<BillComplaints>> Update(BillComplaints Entity) 
{ 
// Any exception from validation or from the query reaches the caller through the catch below.
try
{

await BusinessLogic.ValidateBeforePost(Entity, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);


string ColumnNames="";
string IsnotnullValues="";
string res;

// Unlike AddEdit, valNull is called here without the true flag, including for the key and numeric
// fields.
res = ErpWeb.Services.MyCode.Utils.valNull(Entity.BilledCustomerFK.ToString());
		ColumnNames += ",[BilledCustomerFK]=" + res;
		IsnotnullValues += ",[BilledCustomerFK]=" + res;


res = ErpWeb.Services.MyCode.Utils.valNull(Entity.BilledPropertyFK.ToString());
		ColumnNames += ",[BilledPropertyFK]=" + res;
		IsnotnullValues += ",[BilledPropertyFK]=" + res;


res = ErpWeb.Services.MyCode.Utils.valNull(Entity.BilledVehicleFK.ToString());
		ColumnNames += ",[BilledVehicleFK]=" + res;
		IsnotnullValues += ",[BilledVehicleFK]=" + res;


res = ErpWeb.Services.MyCode.Utils.valNull(Entity.BillComplaintTypeFK.ToString());
		ColumnNames += ",[BillComplaintTypeFK]=" + res;
		IsnotnullValues += ",[BillComplaintTypeFK]=" + res;


res = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Entity.ComplaintDate));
		ColumnNames += ",[ComplaintDate]=" + res;
		IsnotnullValues += ",[ComplaintDate]=" + res;


res = ErpWeb.Services.MyCode.Utils.valNull(Entity.ComplaintTitle);
		ColumnNames += ",[ComplaintTitle]=" + res;
		IsnotnullValues += ",[ComplaintTitle]=" + res;


res = ErpWeb.Services.MyCode.Utils.valNull(Entity.ComplaintDetails);
		ColumnNames += ",[ComplaintDetails]=" + res;
		IsnotnullValues += ",[ComplaintDetails]=" + res;


res = ErpWeb.Services.MyCode.Utils.valNull(Entity.ComplainantFK.ToString());
		ColumnNames += ",[ComplainantFK]=" + res;
		IsnotnullValues += ",[ComplainantFK]=" + res;


res = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Entity.ResolvedDate));
		ColumnNames += ",[ResolvedDate]=" + res;
		IsnotnullValues += ",[ResolvedDate]=" + res;


res = ErpWeb.Services.MyCode.Utils.valNull(Entity.AssignedToStaffFK.ToString());
		ColumnNames += ",[AssignedToStaffFK]=" + res;
		IsnotnullValues += ",[AssignedToStaffFK]=" + res;


res = ErpWeb.Services.MyCode.Utils.valNull(Entity.CreatedBy.ToString());
		ColumnNames += ",[CreatedBy]=" + res;
		IsnotnullValues += ",[CreatedBy]=" + res;


res = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Entity.CreatedOn));
		ColumnNames += ",[CreatedOn]=" + res;
		IsnotnullValues += ",[CreatedOn]=" + res;


res = ErpWeb.Services.MyCode.Utils.valNull(Entity.SystemIT);
		ColumnNames += ",[SystemIT]=" + res;
		IsnotnullValues += ",[SystemIT]=" + res;


res = ErpWeb.Services.MyCode.Utils.valNull(Entity.SysOriginalEntryID.ToString());
		ColumnNames += ",[SysOriginalEntryID]=" + res;
		IsnotnullValues += ",[SysOriginalEntryID]=" + res;


res = ErpWeb.Services.MyCode.Utils.valNull(Entity.SysIsCopy.ToString());
		ColumnNames += ",[SysIsCopy]=" + res;
		IsnotnullValues += ",[SysIsCopy]=" + res;


res = ErpWeb.Services.MyCode.Utils.valNull(Entity.SysIsDeleted.ToString());
		ColumnNames += ",[SysIsDeleted]=" + res;
		IsnotnullValues += ",[SysIsDeleted]=" + res;



ColumnNames = ColumnNames.Substring(1);
// The WHERE clause also requires SysRowVersion to match the caller's value. If another save
// changed the row version, the UPDATE changes no row.
IsnotnullValues = "[SysRowVersion] = CONVERT(ROWVERSION, '" + Entity.SysRowVersion + "')";


// The trailing SELECT runs in the same batch whether or not the UPDATE matched. The returned list
// therefore holds the stored row even when the update matched nothing.
var ds = await V("Update [BillComplaints] Set " + ColumnNames + " where [EntryID] = " + Entity.EntryID + " AND " + IsnotnullValues + "; Select * from [BillComplaints] where [EntryID] = " + Entity.EntryID);

return DTO.BillComplaints(ds);

}
catch (Exception ex)
{
throw ex;

}

}

}
}
