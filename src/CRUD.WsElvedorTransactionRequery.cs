/*
 * Checks, edits, deletes and reads WsElvedorTransactionRequery rows. Update and Delete first run
 * BusinessLogic.ValidateBeforePost and then GetValidatedRecord, which reloads the row by EntryID
 * and throws on a stale row version or an unpermitted edit by someone other than the creator.
 * Update then builds a set list of only the changed columns, plus an EntryID condition, for
 * Utils.K. Delete passes only the condition to Utils.M. The read overloads build query text for
 * Utils.V and convert the result with DTO.WsElvedorTransactionRequery.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
namespace ErpWeb.Services.Models
{
public partial class CRUD
{
public static async Task<List<WsElvedorTransactionRequery>> Update(WsElvedorTransactionRequery entity)
{
await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);
var setClause = "";
var whereClause = "";
var oldValue = "";
var newValue = "";
// Throws when the row is missing, its SysRowVersion differs or the editor fails the creator
// checks; the returned row is the baseline each column is compared against.
var dt = await GetValidatedRecord(entity);
var recordToMerge = dt;
dt = null;
// The where clause starts with ' and ', which Substring(5) strips later, so ' and EntryID = ' plus
// the converted id becomes 'EntryID = ' plus that id.
oldValue = Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
whereClause = whereClause + " and EntryID = " + oldValue;
// Both sides of each column pass through the same valNull call, so only a real difference appends
// ' , Column = ' with the entity's value; unchanged columns stay out of the set list, and
// UpdatedBy or UpdatedOn alone can produce an update.
oldValue = Utils.valNull(entity.WsElvedorUploadFileTokenTransFK.ToString(CultureInfo.InvariantCulture), true);
newValue = Utils.valNull(recordToMerge.WsElvedorUploadFileTokenTransFK.ToString(CultureInfo.InvariantCulture), true);
if (oldValue != newValue) setClause = setClause + " , WsElvedorUploadFileTokenTransFK = " + oldValue;
oldValue = Utils.valNull(entity.TransRef);
newValue = Utils.valNull(recordToMerge.TransRef);
if (oldValue != newValue) setClause = setClause + " , TransRef = " + oldValue;
oldValue = Utils.valNull(entity.Customer_id);
newValue = Utils.valNull(recordToMerge.Customer_id);
if (oldValue != newValue) setClause = setClause + " , Customer_id = " + oldValue;
oldValue = Utils.valNull(entity.Username);
newValue = Utils.valNull(recordToMerge.Username);
if (oldValue != newValue) setClause = setClause + " , Username = " + oldValue;
oldValue = Utils.valNull(entity.Password);
newValue = Utils.valNull(recordToMerge.Password);
if (oldValue != newValue) setClause = setClause + " , Password = " + oldValue;
oldValue = Utils.valNull(entity.Hash);
newValue = Utils.valNull(recordToMerge.Hash);
if (oldValue != newValue) setClause = setClause + " , Hash = " + oldValue;
oldValue = Utils.valNull(entity.Responsecode);
newValue = Utils.valNull(recordToMerge.Responsecode);
if (oldValue != newValue) setClause = setClause + " , Responsecode = " + oldValue;
oldValue = Utils.valNull(entity.Responsedesc);
newValue = Utils.valNull(recordToMerge.Responsedesc);
if (oldValue != newValue) setClause = setClause + " , Responsedesc = " + oldValue;
oldValue = Utils.valNull(entity.UpdatedBy.ToString(), true);
newValue = Utils.valNull(recordToMerge.UpdatedBy.ToString(), true);
if (oldValue != newValue) setClause = setClause + " , UpdatedBy = " + oldValue;
oldValue = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
newValue = Utils.valNull(Utils.ToDateString(recordToMerge.UpdatedOn));
if (oldValue != newValue) setClause = setClause + " , UpdatedOn = " + oldValue;
oldValue = Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
newValue = Utils.valNull(recordToMerge.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
if (oldValue != newValue) setClause = setClause + " , IsDeleted = " + oldValue;
// Returns null, not an empty list, when no column differs, and Utils.K is not called; callers must
// allow for a null result.
if (setClause == "") return null;
// Substring(2) drops the leading ' ,' of the first entry, so for a changed TransRef and Hash, ' ,
// TransRef = … , Hash = …' becomes ' TransRef = … , Hash = …'.
var dr = await Utils.K(
"WsElvedorTransactionRequery",
setClause.Substring(2),
whereClause.Substring(5).Replace("CreatedBy = ) ", "CreatedBy is null) ")
);
return DTO.WsElvedorTransactionRequery(dr);
}
public static async Task<int> Delete(WsElvedorTransactionRequery entity)
{
await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);
var whereClause = "";
var strValue = "";
// The loaded record is not used; the call is made for its checks, which throw on a stale version
// or a missing permission before Utils.M is reached.
var dt = await GetValidatedRecord(entity);
var recordToRemove = dt;
dt = null;
strValue = entity.EntryID.ToString(CultureInfo.InvariantCulture);
if (string.IsNullOrEmpty(strValue)) strValue = "null";
whereClause = whereClause + " and EntryID = " + strValue;
var res = await Utils.M(
"WsElvedorTransactionRequery",
whereClause.Substring(5).Replace("CreatedBy = ) ", "CreatedBy is null) ")
);
return res;
}
/// <summary>
/// Requires exactly one row for the EntryID and an equal SysRowVersion, otherwise it throws. When
/// UpdatedBy is set and differs from the stored CreatedBy, a non-empty DTO.Config result for the
/// editor's id returns the row at once. Otherwise, if DTO.UserData finds an active, undeleted user
/// for the creator, a Utils.GetDTAsync lookup on both ids must return a row whose first cell is not
/// empty. When either id is missing, or no active creator is found, the row is returned unchecked.
/// </summary>
private static async Task<WsElvedorTransactionRequery> GetValidatedRecord(WsElvedorTransactionRequery entity)
{
var dt = await WsElvedorTransactionRequery(entity.EntryID);
var records = dt;
dt = null;
if (records == null || records.Count != 1) throw new System.Exception("");
var record = records[0];
if (!(record.SysRowVersion == entity.SysRowVersion)) throw new System.Exception("");
if (entity.UpdatedBy.HasValue && record.CreatedBy.HasValue && record.CreatedBy.Value != entity.UpdatedBy.Value)
{
var configs = await DTO.Config("" + entity.UpdatedBy.Value.ToString() + "");
if (configs != null && configs.Count > 0) return record;
var users = await DTO.UserData(""
+ Utils.GetSessionValue(Sessions.UserEntryID, "null")
+ ""
+ Utils.GetSessionValue(Sessions.SessionID, "null")
+ ""
+ record.CreatedBy.Value.ToString()
+ "" + "1"
+ "" + "1");
if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
{
var access = await Utils.GetDTAsync("" + entity.UpdatedBy.Value.ToString() + "" + record.CreatedBy.Value.ToString() + "", false, "", "");
if (access == null || access.Rows.Count == 0 || access.Rows[0][0].ToString() == "")
{
throw new System.Exception("");
}
}
}
return record;
}
public static async Task<List<WsElvedorTransactionRequery>> WsElvedorTransactionRequery()
{
var dr = await Utils.V(Services.Models.WsElvedorTransactionRequery.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
return DTO.WsElvedorTransactionRequery(dr);
}
public static async Task<List<WsElvedorTransactionRequery>> WsElvedorTransactionRequery(int intEntryId)
{
// 'where 1=1' lets each condition begin with 'and'; the int id is formatted with the invariant
// culture.
var dr = await Utils.V("Select * " +
" from WsElvedorTransactionRequery Hw " +
" where 1=1 " +
" and EntryID =" + intEntryId.ToString(CultureInfo.InvariantCulture));
return DTO.WsElvedorTransactionRequery(dr);
}
public static async Task<List<WsElvedorTransactionRequery>> WsElvedorTransactionRequery(string parentId, string filter)
{
// parentId must be the word null in any case or a whole number, so '12' passes and '12a' throws;
// filter may be 'null' or any text up to 150 characters, and it is quoted by
// SingleQuotesExceptNull.
if (parentId.ToLower() != "null" && !int.TryParse(parentId, out _)) { throw new System.Exception(""); }
if (filter.ToLower() != "null" && filter.Length > 150) { throw new System.Exception("Invalied filter"); }
var dr = await Utils.V("" + parentId + "" + Utils.SingleQuotesExceptNull(filter));
return DTO.WsElvedorTransactionRequery(dr);
}
public static async Task<List<WsElvedorTransactionRequery>> WsElvedorTransactionRequery(string filter, int pageNumber = 1, int pageSize = 50)
{
var dr = await Utils.V(Services.Models.WsElvedorTransactionRequery.ALL(filter, pageNumber, pageSize));
return DTO.WsElvedorTransactionRequery(dr);
}
public static async Task<List<WsElvedorTransactionRequery>> WsElvedorTransactionRequery(string filter, string orderBy, int orderDirection, int pageNumber, int pageSize)
{
// orderBy may contain only letters, digits, '_', '.', '[', ']' and ','. 'TransRef,EntryID' passes,
// but 'TransRef desc' throws because of the space; an empty or null orderBy skips the check.
if (!string.IsNullOrEmpty(orderBy) && !orderBy.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '[' || c == ']' || c == ',')) { throw new System.Exception("Invalid sort column"); }
var dr = await Utils.V(Services.Models.WsElvedorTransactionRequery.ALL(filter, pageNumber, pageSize)
+ "" + orderBy
+ "" + orderDirection.ToString(CultureInfo.InvariantCulture));
return DTO.WsElvedorTransactionRequery(dr);
} }
}
