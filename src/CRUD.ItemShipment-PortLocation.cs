/*
 * Reads ItemShipment rows and creates, edits and deletes PortLocation rows. PortLocation(string,
 * string) returns ItemShipment objects built from a stored procedure. The ItemShipment overloads
 * extend the ALL query text and read it through Utils.GetDataReaderAsync. Edit and delete both
 * call CheckPortLocation, which loads the row through the parameterised PortLocation(int) read,
 * compares SysRowVersion and checks cross-user permission. Every try/catch rethrows unchanged, so
 * exceptions reach the caller as if the try were absent.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ItemShipment>> PortLocation(string portLocationFK, string addressLocationFK)
        {
            try
            {
                // Each key must be the word "null" in any case, or text that int.TryParse accepts.
                // For example, "12" and "NULL" pass, "abc" throws, and a null string throws at
                // ToLower.
                if (portLocationFK.ToLower() != "null" && !int.TryParse(portLocationFK, out int val))
                {
                    throw new Exception("Invalid value of PortLocationFK");
                }
                if (addressLocationFK.ToLower() != "null" && !int.TryParse(addressLocationFK, out int val1))
                {
                    throw new Exception("Invalid value of addresslocationfk");
                }
                // The checked texts are placed directly in the exec text. For "5" and "null" the
                // command is "exec spGetPortLocation 5,null", so "null" reaches the procedure as
                // the SQL NULL keyword.
                var read = await  MyCode.Utils.GetDataReaderAsync($"exec spGetPortLocation {portLocationFK},{addressLocationFK}");
                return DTO.ItemShipment(read);

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static async Task<List<ItemShipment>> ItemShipment(string search,int page,int pageSize)
        {
            try
            {
                // This overload adds nothing to the ALL text; paging comes only from page and
                // pageSize.
                var read = await  MyCode.Utils.GetDataReaderAsync(Models.ItemShipment.ALL(search,page,pageSize));
                return DTO.ItemShipment(read);

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static async Task<List<ItemShipment>> ItemShipment(string search,string filter,int orderColumn,int page,int pageSize)
        {
            try
            {
                // Adds active and not-deleted conditions, the filter text, and an ordering by
                // column position. For orderColumn 3 the text ends with "order by a.3".
                var read = await  MyCode.Utils.GetDataReaderAsync(Models.ItemShipment.ALL(search, page, pageSize) + " and Active=1 and DeleteFlag=0 " + filter + " order by a." + orderColumn.ToString(System.Globalization.CultureInfo.InvariantCulture));
                return DTO.ItemShipment(read);

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static async Task<List<ItemShipment>> ItemShipment(string search,int page,int pageSize,string filter)
        {
            // The filter check runs before the try block, so an invalid filter throws before any
            // reader is opened.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            try
            {
                var read = await  MyCode.Utils.GetDataReaderAsync(Models.ItemShipment.ALL(search, page, pageSize) + filter);
                return DTO.ItemShipment(read);

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static async Task<List<PortLocation>> PortLocation(PortLocation PortLocation)
        {
            try
            {
                
                // A failed validation throws before any SQL text is built.
                await BusinessLogic.ValidateBeforePost(PortLocation, MyCode.Utils.CrudAction.Create);
                string fields = "";
                string fieldsString = "";
                string strValue = "";
                string strList = "";
                string strListVAlue = "";
                strValue = MyCode.Utils.valNull(PortLocation.PortLocationName);
                // The match condition holds only PortLocationName, so the name is the only key
                // handed to Utils.I for finding an existing row.
                fieldsString += $" and PortLocationName={strValue}";
                strList += $", {strValue}";
                fields += ", PortLocationName";
                strListVAlue += $", PortLocationName={strValue}";
                strValue = MyCode.Utils.valNull(PortLocation.AddressLocationFK.ToString(), true);
                strList += $", {strValue}";
                fields += ", AddressLocationFK";
                strListVAlue += $", AddressLocationFK={strValue}";
                strValue = MyCode.Utils.valNull(PortLocation.CreatedBy.ToString(), true);
                strList += $", {strValue}";
                fields += ", CreatedBy";
                strListVAlue += $", CreatedBy={strValue}";
                strValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(PortLocation.CreatedOn));
                strList += $", {strValue}";
                fields += ", CreatedOn";
                strListVAlue += $", CreatedOn={strValue}";
                // UpdatedBy, UpdatedOn and IsDeleted get constant values on insert: null, null and
                // 0.
                strValue = "null";
                strList += $", {strValue}";
                fields += ", UpdatedBy";
                strListVAlue += $", UpdatedBy={strValue}";
                strValue = "null";
                strList += $", {strValue}";
                fields += ", UpdatedOn";
                strListVAlue += $", UpdatedOn={strValue}";
                strValue = "0";
                strList += $", {strValue}";
                fields += ", IsDeleted";
                strListVAlue += $", IsDeleted={strValue}";
                // Substring(2) drops the leading ", " from the lists, and Substring(5) drops " and
                // " from the condition. Replace turns a quoted 'null' into the bare keyword, so a
                // null name is written as null in the condition.
                var read = await MyCode.Utils.I($"[PortLocation]", fields.Substring(2), strList.Substring(2), strListVAlue.Substring(2), fieldsString.Substring(5).Replace("'null'", "null"));
                return DTO.PortLocation(read);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static async Task<List<PortLocation>> EditPortLocation(PortLocation PortLocation)
        {
            try
            {
                // Validation runs first, then CheckPortLocation loads the stored row, which every
                // later comparison relies on.
                await BusinessLogic.ValidateBeforePost(PortLocation, MyCode.Utils.CrudAction.Edit);
                string strListValue = "";
                string strList = "";
                string strValue = "";
                string OldValue = "";
                PortLocation Old = null;
                Old = await CheckPortLocation(PortLocation);
                strValue = MyCode.Utils.valNull(PortLocation.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                // The row is targeted by EntryID only; this text becomes "EntryID=<id>" after
                // Substring(5).
                strListValue += $" and EntryID={strValue}";
                strValue = MyCode.Utils.valNull(PortLocation.PortLocationName);
                OldValue = MyCode.Utils.valNull(Old.PortLocationName);
                // Only changed columns are written. Identical valNull text on both sides means the
                // column is left out of the SET list.
                if (strValue != OldValue)
                {
                    strList += $", PortLocationName={strValue}";
                }
                strValue = MyCode.Utils.valNull(PortLocation.AddressLocationFK.ToString(), true);
                OldValue = MyCode.Utils.valNull(Old.AddressLocationFK.ToString(), true);
                if (strValue != OldValue)
                {
                    strList += $", AddressLocationFK={strValue}";
                }
                strValue = MyCode.Utils.valNull(PortLocation.UpdatedBy.ToString(), true);
                OldValue = MyCode.Utils.valNull(Old.UpdatedBy.ToString(), true);
                if (strValue != OldValue)
                {
                    strList += $", UpdatedBy={strValue}";
                }
                strValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(PortLocation.UpdatedOn));
                OldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Old.UpdatedOn));
                if (strValue != OldValue)
                {
                    strList += $", UpdatedOn={strValue}";
                }
                strValue = MyCode.Utils.valNull(PortLocation.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                OldValue = MyCode.Utils.valNull(Old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (strValue != OldValue)
                {
                    strList += $", IsDeleted={strValue}";
                }
                // When nothing differs, null is returned without calling Utils.K.
                if (strList == "")
                {
                    return null;
                }
                // Substring(2) removes the leading ", " from the assignments. For example, ",
                // UpdatedBy=5" becomes "UpdatedBy=5".
                var read = await MyCode.Utils.K($"[PortLocation]", strList.Substring(2), strListValue.Substring(5).Replace("'null'", "null"));
                return DTO.PortLocation(read);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static async Task<int> DeletePortLocation(PortLocation PortLocation)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(PortLocation, MyCode.Utils.CrudAction.Delete);
                string strListValue = "";
                string strValue = "";
                PortLocation Old = null;
                // The returned row is not used further; the call matters for its concurrency and
                // permission exceptions.
                Old = await CheckPortLocation(PortLocation);
                strValue = PortLocation.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(strValue))
                {
                    strValue ="null";
                }
                strListValue += $" and EntryID={strValue}";
                // " and EntryID=9" becomes "EntryID=9", and M's int result is returned as-is.
                return await MyCode.Utils.M($"[PortLocation]", strListValue.Substring(5).Replace("'null'", "null"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static async Task<PortLocation> CheckPortLocation(PortLocation PortLocation)
        {
            try
            {
                // Loads through the parameterised PortLocation(int) overload. Exactly one row must
                // come back, otherwise the call throws.
                var list = await CRUD.PortLocation(PortLocation.EntryID);
                if (list == null || list.Count != 1)
                {
                    throw new Exception("Record not found");
                }
                var current = list[0];
                // A changed SysRowVersion means another save happened after the caller's read.
                if (!(current.SysRowVersion == PortLocation.SysRowVersion))
                {
                    throw new Exception("Record was modified by another user");
                }
                // The permission path applies only when an updater is set, the row has a creator,
                // and they differ.
                if (PortLocation.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != PortLocation.UpdatedBy.Value)
                {
                    // A matching admin config row for the updater returns the stored row at once.
                    var config = await DTO.Config($" where UserFK={PortLocation.UpdatedBy.Value.ToString()} and IsAdmin=1");
                    if (config != null && config.Count > 0)
                    {
                        return current;
                    }
                    // Session values default to the text "null". The session ID goes through
                    // SingleQuotesExceptNull, and the creator's ID is followed by two literal 1
                    // arguments.
                    var users = await DTO.UserData($"exec spGetUserData {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")},{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))},{current.CreatedBy.Value.ToString()},{1},{1}");
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        var permission = await MyCode.Utils.GetDTAsync($"exec spCheckUserPermission {PortLocation.UpdatedBy.Value.ToString()}, {current.CreatedBy.Value.ToString()}", false, "", "");
                        // No permission row, or a first cell equal to "1", throws. An inactive,
                        // deleted or missing creator skips this check.
                        if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("You are not allowed to modify this record");
                        }
                    }
                }
                return current;
            }
            catch (Exception)
            {
                throw;
            }
        }


        public static async Task<List<PortLocation>> PortLocation(int EntryID)
        {
            // EntryID is sent as the SqlParameter @EntryID rather than appended to the text.
            return DTO.PortLocation(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPortLocation] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }

}
