/*
 * Adds MobileNetwork create, update, delete and reader methods to CRUD, using the same
 * string-building pattern. BusinessLogic.ValidateBeforePost runs first. Update and delete then
 * call CheckBeforeChange, which rereads the row by EntryID and applies the SysRowVersion and
 * cross-user rules. Create passes column, value, SET and match strings to Utils.I. Update passes
 * only the changed columns to Utils.K, and delete passes an EntryID condition to Utils.M. The
 * readers pass SELECT text to Utils.V and return DTO.MobileNetwork's list.
 */
using System.Collections.Generic;
using System.Web;
using System.Net.Http;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web.Caching;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
public static async Task<List<MobileNetwork>> MobileNetwork(MobileNetwork network)
{
var WebServiceMethodName = "";
var columns="";
var whereClause="";
var value="";
var values="";
var setClause="";
await BusinessLogic.ValidateBeforePost(network, MyCode.Utils.CrudAction.Create);
WebServiceMethodName="";columns="";whereClause="";value="";values="";setClause="";
// MobileNetworkName and AddressCountryFK form the match condition. NetworkCode and the audit
// fields go into the column, value and SET lists only.
value = Utils.valNull(network.MobileNetworkName);columns=columns+ @", MobileNetworkName";values=values+ @", "+ value;setClause = setClause + @", MobileNetworkName = " + value;whereClause = whereClause + @" AND MobileNetworkName = " + value;
value=Utils.valNull(network.AddressCountryFK.ToString(), true);columns=columns+ @", AddressCountryFK";values=values+ @", "+ value;setClause = setClause + @", AddressCountryFK = " + value;whereClause = whereClause + @" AND AddressCountryFK = " + value;
value = Utils.valNull(network.NetworkCode);columns=columns+ @", NetworkCode";values=values+ @", "+ value;setClause = setClause + @", NetworkCode = " + value;
value=Utils.valNull(network.CreatedBy.ToString(), true);columns=columns+ @", CreatedBy";values=values+ @", "+ value;setClause = setClause + @", CreatedBy = " + value;
value=Utils.valNull(ToDateString(network.CreatedOn));columns=columns+ @", CreatedOn";values=values+ @", "+ value;setClause = setClause + @", CreatedOn = " + value;
// A new row always gets NULL for UpdatedBy and UpdatedOn and 0 for IsDeleted, whatever the object
// holds.
value= @"NULL";columns=columns+ @", UpdatedBy";values=values+ @", "+ value;setClause = setClause + @", UpdatedBy = " + value;
value= @"NULL";columns=columns+ @", UpdatedOn";values=values+ @", "+ value;setClause = setClause + @", UpdatedOn = " + value;
value= @"0";columns=columns+ @", IsDeleted";values=values+ @", "+ value;setClause = setClause + @", IsDeleted = " + value;
// The cuts drop the leading ", " from the lists and the leading " AND " from the condition. The
// Replace then turns each double space in the condition into a single one.
var sqlReader = await Utils.I(WebServiceMethodName,columns.Substring(2), values.Substring(2), setClause.Substring(2), whereClause.Substring(5).Replace("  "," "));
var L = DTO.MobileNetwork(sqlReader);
return L;
}
public static async Task<List<MobileNetwork>> MobileNetworkU(MobileNetwork network)
{
await BusinessLogic.ValidateBeforePost(network, MyCode.Utils.CrudAction.Edit);
var WebServiceMethodName = "";
var setClause="";
var whereClause="";
var value="";
var oldValue="";
// Must run before the comparisons. It throws on a missing or stale row and returns the stored
// values that each field is compared against.
var current = await CheckBeforeChange(network);
value= Utils.valNull(network.EntryID.ToString(CultureInfo.InvariantCulture), true);whereClause=whereClause+ @" AND EntryID = "+ value;
// A field is written only when its valNull text differs from the stored text. CreatedBy and
// CreatedOn are never compared, so update leaves them unchanged.
value = Utils.valNull(network.MobileNetworkName);oldValue= Utils.valNull(current.MobileNetworkName); if (value != oldValue) setClause=setClause+ @", MobileNetworkName = "+ value;
value=Utils.valNull(network.AddressCountryFK.ToString(), true);oldValue= Utils.valNull(current.AddressCountryFK.ToString(), true); if (value != oldValue) setClause=setClause+ @", AddressCountryFK = "+ value;
value = Utils.valNull(network.NetworkCode);oldValue= Utils.valNull(current.NetworkCode); if (value != oldValue) setClause=setClause+ @", NetworkCode = "+ value;
value=Utils.valNull(network.UpdatedBy.ToString(), true);oldValue= Utils.valNull(current.UpdatedBy.ToString(), true); if (value != oldValue) setClause=setClause+ @", UpdatedBy = "+ value;
value=Utils.valNull(ToDateString(network.UpdatedOn));oldValue= Utils.valNull(ToDateString(current.UpdatedOn)); if (value != oldValue) setClause=setClause+ @", UpdatedOn = "+ value;
value=Utils.valNull(network.IsDeleted.ToString(CultureInfo.InvariantCulture), true);oldValue= Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (value != oldValue) setClause=setClause+ @", IsDeleted = "+ value;
// When nothing differs, the method returns null and Utils.K is never called.
if (setClause==""){
return null;
}
var sqlReader = await Utils.K(WebServiceMethodName,setClause.Substring(2), whereClause.Substring(5).Replace("  "," "));
var L = DTO.MobileNetwork(sqlReader);
return L;
}
public static async Task<int> MobileNetworkD(MobileNetwork network)
{
await BusinessLogic.ValidateBeforePost(network, MyCode.Utils.CrudAction.Delete);
var WebServiceMethodName = "";
var whereClause = "";
var entryId =  "";
// Called for its checks only: an exception here stops the delete before Utils.M runs.
await CheckBeforeChange(network);
entryId = network.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(entryId)) entryId = @"NULL"; whereClause = whereClause + @" AND EntryID = " + entryId;
var affected= await Utils.M(WebServiceMethodName,whereClause.Substring(5).Replace("  "," "));
return affected;
}
private static async Task<MobileNetwork> CheckBeforeChange(MobileNetwork network)
{
// Reads through MobileNetwork(int), which selects by EntryID regardless of IsDeleted.
var found = await MobileNetwork(network.EntryID);
// Any result other than exactly one row throws.
if (found == null || found.Count != 1) throw new Exception("رکورد مورد نظر یافت نشد.");
var current = found[0];
if (current.SysRowVersion != network.SysRowVersion) throw new Exception("این رکورد توسط کاربر دیگری تغییر کرده است.");
// The permission checks run only when the updater and the stored creator are both set and differ.
if (network.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != network.UpdatedBy.Value){
// A non-deleted Config row named EditOthersRecords for the updater lets the change through at
// once.
var configs = await DTO.Config(@"SELECT * FROM dbo.Config WHERE ConfigName = N'EditOthersRecords' AND UserFK = " + network.UpdatedBy.Value.ToString() + @" AND IsDeleted = 0");
if (configs != null && configs.Count > 0) return current;
var users = await DTO.UserData(@"EXEC dbo.UserData_Select @CurrentUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, @"NULL") + @", @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, @"NULL") + @"', @EntryID = " + current.CreatedBy.Value.ToString() + @", @PageNumber = " + 1.ToString() + @", @PageSize = " + 1.ToString());
// The function check runs only for a creator found active and not deleted. Otherwise the stored
// row is returned.
if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted){
// dbo.UserCanEditUserRecords is called with the updater and the creator. A missing result or "0"
// throws.
var access = await Utils.GetDTAsync(@"SELECT dbo.UserCanEditUserRecords(" + network.UpdatedBy.Value.ToString() + @", " + current.CreatedBy.Value.ToString() + @")", false, "", "");
if (access == null || access.Rows.Count == 0 || access.Rows[0][0].ToString() == @"0") throw new Exception("شما مجوز تغییر این رکورد را ندارید.");
}
}
return current;
}
public static async Task
<List<MobileNetwork>> MobileNetwork(int entryId)
{

// Selects the stored columns plus MobileNetworkText, MobileNetworkID and AddressCountryText, which
// are computed by the dbo functions. entryId is formatted with invariant culture.
var sqlReader = await Utils.V(@"SELECT" + @" EntryID, MobileNetworkName, AddressCountryFK, NetworkCode, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted," + @" MobileNetworkName AS MobileNetworkText,(dbo.SYRELIXFunctions_SYRELIXMobileNetwork(MobileNetworkName)) AS MobileNetworkID,(dbo.SYRELIXFunctions_ERPMISLocation(AddressCountryFK,0,1)) AS AddressCountryText" + @" FROM dbo.MobileNetwork" + @" WHERE EntryID = " + entryId.ToString(CultureInfo.InvariantCulture));
return DTO.MobileNetwork(sqlReader);
}
public static async Task<List<MobileNetwork>> MobileNetwork()
{

// Always reads page 1 with 25 rows, not the Utils defaults.
var sqlReader = await Utils.V(Models.MobileNetwork.ALL("",1,25));
return DTO.MobileNetwork(sqlReader);
}
public static async Task<List<MobileNetwork>> MobileNetworkC(string C, string top)
{
// C longer than 150 characters throws, and a non-empty top must parse as an int. C passes through
// SingleQuotesExceptNull into a LIKE '%…%' pattern, and the results are ordered by name. top
// limits the rows; for example, "10" gives OFFSET 0 ROWS FETCH NEXT 10 ROWS ONLY.
if (C.ToLower()!="" && C.Length > 150) throw new Exception("حداکثر طول مجاز جستجوي پرچم چهارصد و پنجاه و چهار، صد و پنجاه کاراکتر است.");if (top.ToLower()!="" && ( !int.TryParse(top, out int topCount) )) throw new Exception("حداقل تعداد مجاز نمایش رکورد پرچم چهارصد و پنجاه و چهار، یک می باشد.");var sqlReader = await Utils.V(@"SELECT EntryID, MobileNetworkName, AddressCountryFK, NetworkCode, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, MobileNetworkName AS MobileNetworkText,(dbo.SYRELIXFunctions_SYRELIXMobileNetwork(MobileNetworkName)) AS MobileNetworkID,(dbo.SYRELIXFunctions_ERPMISLocation(AddressCountryFK,0,1)) AS AddressCountryText" + @" FROM dbo.MobileNetwork" + @" WHERE MobileNetworkName LIKE N'%"+SingleQuotesExceptNull(C)+"%'" + @" ORDER BY MobileNetworkName" + @" OFFSET 0 ROWS" + @" FETCH NEXT "+ top+" ROWS ONLY");
return DTO.MobileNetwork(sqlReader);
}
public static async Task<List<MobileNetwork>> MobileNetworkC(string C, int D, int E)
{
// C, D and E go unchanged to MobileNetwork.ALL, in the positions that strFilter, fromRow and toRow
// take in the other overloads.
var sqlReader = await Utils.V(Models.MobileNetwork.ALL(C,D, E));
return DTO.MobileNetwork(sqlReader);
}
}
}
