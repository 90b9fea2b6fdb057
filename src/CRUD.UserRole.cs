/*
 * Edits, deletes and reads UserRole rows. Edit and Delete first run
 * BusinessLogic.ValidateBeforePost and then GetVerifiedOriginal, which reloads the stored row and
 * applies the row-version and creator-versus-updater checks before any SQL text is built. Edit
 * sends only the changed columns to Utils.K. Delete sends only the EntryID condition to Utils.M.
 * The UserRole overloads build SELECT text, mostly from UserRole.ALL with paging, and turn the
 * result of Utils.V into a list through DTO.UserRole.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using ErpWeb.Services.Models;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
public partial class CRUD
{
public async static Task<List<UserRole>> Edit(UserRole obj)
{
await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
// AL gathers ', Column = value' pieces and WA gathers ' AND condition' pieces. The leading
// separator of each is cut off just before the final call.
string AL = "", WA = "", temp1 = "", temp2 = "";
// This runs before any SQL is built. A missing, stale or refused row therefore throws and nothing
// is sent.
var originalObj = await CRUD.GetVerifiedOriginal(obj);
temp1 = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), isNumeric: true);
WA = WA + " AND UserRole.EntryID = " + temp1;
temp1 = Utils.valNull(obj.UserDataFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
temp2 = Utils.valNull(originalObj.UserDataFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
// The new and stored values are compared as the text valNull makes of them, so a column is listed
// only when that text differs. For example, an unchanged UserDataFK adds nothing to AL.
if(temp1 != temp2)
	AL = AL + ", UserDataFK = " + temp1;
temp1 = Utils.valNull(obj.ACLRoleFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
temp2 = Utils.valNull(originalObj.ACLRoleFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
if(temp1 != temp2)
	AL = AL + ", ACLRoleFK = " + temp1;
// UpdatedBy is nullable. ToString() on a nullable without a value gives an empty string, and that
// is what valNull receives.
temp1 = Utils.valNull(obj.UpdatedBy.ToString(), isNumeric: true);
temp2 = Utils.valNull(originalObj.UpdatedBy.ToString(), isNumeric: true);
if(temp1 != temp2)
	AL = AL + ", UpdatedBy = " + temp1;
temp1 = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
temp2 = Utils.valNull(Utils.ToDateString(originalObj.UpdatedOn));
if(temp1 != temp2)
	AL = AL + ", UpdatedOn = " + temp1;
temp1 = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
temp2 = Utils.valNull(originalObj.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
if(temp1 != temp2)
	AL = AL + ", IsDeleted = " + temp1;
// When no column changed, null is returned and Utils.K is not called.
if(AL == "") return null;
// Substring(2) drops the first ', ' and Substring(5) drops the first ' AND ', so ' AND
// UserRole.EntryID = x' becomes 'UserRole.EntryID = x'. Single quotes are then stripped from the
// condition.
return DTO.UserRole(await Utils.K("UserRole", AL.Substring(2), WA.Substring(5).Replace("'", null)));
}
public async static Task<int> Delete(UserRole obj)
{
await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
string WA = "", SQLEntryID = "";
// This is awaited for its checks, so a missing, stale or refused row throws before Utils.M runs.
var originalObj = await CRUD.GetVerifiedOriginal(obj);
SQLEntryID = obj.EntryID.ToString(CultureInfo.InvariantCulture);
if (string.IsNullOrEmpty(SQLEntryID)) SQLEntryID = "0";
WA = WA + " AND UserRole.EntryID = " + SQLEntryID;
return await Utils.M("UserRole", WA.Substring(5).Replace("'", null));
}
/// <summary>
/// Throws unless exactly one stored row has this EntryID and its SysRowVersion equals the caller's.
/// The stored row is what it returns.
/// </summary>
public async static Task<UserRole> GetVerifiedOriginal(UserRole obj)
{
var mdl = await UserRole(obj.EntryID);
if (mdl == null || mdl.Count != 1) throw new Exception("No record usercdm userrole found with this WA");
var oldObj = mdl[0];
if (!(oldObj.SysRowVersion == obj.SysRowVersion)) throw new Exception("No record has been found to update. It seems that this record has been changed after you loaded it. Please reload and re-apply your changes.");
// The extra checks run only when UpdatedBy and the stored CreatedBy both have values and differ. A
// user changing a row they created skips them.
if (obj.UpdatedBy.HasValue && oldObj.CreatedBy.HasValue && oldObj.CreatedBy.Value != obj.UpdatedBy.Value)
{
var mdlConfig = await DTO.Config("Config.EntityName='UserRole' and Config.FieldName='CreatedBy' and Config.Value='" + obj.UpdatedBy.Value.ToString() + "'");
// A matching Config row for this entity and the updater's id ends the checks at once and returns
// the stored row.
if (mdlConfig != null && mdlConfig.Count > 0) return oldObj;
var mdlUserSession = await DTO.UserData("Select * From vUserDataUserData where UserDataEntry=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")+" and SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))+" and UserDataFK="+oldObj.CreatedBy.Value.ToString()+" and cdm_master_EntryID="+1.ToString()+" and cdm_master_EntryID_ValueableFromParent="+1.ToString());
// The second query runs only if the session user's vUserDataUserData row for the creator is found,
// active and not deleted. Otherwise the stored row is returned.
if (mdlUserSession != null && mdlUserSession.Count > 0 && mdlUserSession[0].IsActive && !mdlUserSession[0].IsDeleted)
{
var valuableDT = await Utils.GetDTAsync("SELECT cdm_master_EntryID FROM vUserDataUserData where isnull(UserDataEntry,-1)=" +
obj.UpdatedBy.Value.ToString() + " and UserDataFK=" +
oldObj.CreatedBy.Value.ToString() + " and cdm_master_EntryID=1", false, "", "");
// No row, or a first cell reading 'False', throws the not-authorized message.
if (valuableDT == null || valuableDT.Rows.Count == 0 || valuableDT.Rows[0][0].ToString() == "False") throw new Exception("You are not authorized to update the master");
valuableDT = null;
}
mdlConfig = null;
mdlUserSession = null;
}
return oldObj;
}
public async static Task<List<UserRole>> UserRole()
{
return DTO.UserRole(await Utils.V(ErpWeb.Services.Models.UserRole.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
}
public async static Task<List<UserRole>> UserRole(int EntryID)
{
return DTO.UserRole(await Utils.V("SELECT UserRole.* From UserRole Where UserRole.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
}
public async static Task<List<UserRole>> UserRole(string UserDataFK, string ACLRoleFK)
{
int parsedValue;
// Each key must be '0' or parse as an int before it is joined into the SQL. For example, '12'
// passes and '12a' throws. A null key fails at ToLower.
if (UserDataFK.ToLower() != "0" && !int.TryParse(UserDataFK, out parsedValue)) throw new Exception("Invalid value for UserDataFK.");
if (ACLRoleFK.ToLower() != "0" && !int.TryParse(ACLRoleFK, out parsedValue)) throw new Exception("Invalid value for ACLRoleFK.");
return DTO.UserRole(await Utils.V("SELECT UserRole.* From UserRole Where UserRole.UserDataFK=" + UserDataFK + " and UserRole.ACLRoleFK=" + ACLRoleFK));
}
public async static Task<List<UserRole>> UserRole(string CommaSeparatedEntryID, int SR, int RR)
{
return DTO.UserRole(await Utils.V(ErpWeb.Services.Models.UserRole.ALL(CommaSeparatedEntryID, SR, RR)));
}
public async static Task<List<UserRole>> UserRole(string CommaSeparatedEntryID, string FieldName, int FieldValue, int SR, int RR)
{
// An empty FieldName skips the check. Otherwise it must start with a letter or underscore and hold
// only letters, digits, underscores and dots, e.g. 'UserRole.ACLRoleFK'.
if (!string.IsNullOrEmpty(FieldName) && !Regex.IsMatch(FieldName, @"^[A-Za-z_][A-Za-z0-9_\.]*$")) throw new Exception("Invalid field name.");
return DTO.UserRole(await Utils.V(ErpWeb.Services.Models.UserRole.ALL(CommaSeparatedEntryID, SR, RR) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture)));
}
public async static Task<List<UserRole>> UserRole(string CommaSeparatedEntryID, int SR, int RR, string NSO)
{
// NSO is appended to the ALL text as it stands, so it must pass IsFilterCondition first.
if (!IsFilterCondition(NSO)) throw new Exception("Invalid filter");
return DTO.UserRole(await Utils.V(ErpWeb.Services.Models.UserRole.ALL(CommaSeparatedEntryID, SR, RR) + NSO));
}
}
}
