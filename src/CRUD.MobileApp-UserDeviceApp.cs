/*
 * Reads MobileApp rows and creates, edits and deletes UserDeviceApp rows as static members of the
 * partial CRUD class. The read overloads build query text from MobileApp.ALL plus an optional
 * owner or filter suffix, hand it to Utils.V and map the result with DTO.MobileApp. Create, Edit
 * and Delete each start with BusinessLogic.ValidateBeforePost for their action, then assemble
 * fragments from Tr pieces and object fields before passing them to Utils.I, Utils.K or Utils.M.
 * Edit and Delete first call GetCurrentUserDeviceApp, which throws on a missing row, a
 * SysRowVersion mismatch or a failed cross-user check, so no later step runs after such a failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using ErpWeb.Services.Controllers;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The type is written fully qualified because inside CRUD the bare name MobileApp resolves
        /// to these method overloads, not to the model class.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<MobileApp>> MobileApp(string orderByClause, int pageNumber, int pageSize)
        {
            return DTO.MobileApp(await Utils.V(ErpWeb.Services.Models.MobileApp.ALL(orderByClause, pageNumber, pageSize)));
        }

        public static async System.Threading.Tasks.Task<List<MobileApp>> MobileApp(string orderByClause, string ownerField, int ownerValue, int pageNumber, int pageSize)
        {
            // Appends an owner condition built from two Tr fragments, the caller's ownerField and
            // ownerValue; the value is formatted with the invariant culture, so its digits and
            // minus sign do not depend on the server culture.
            return DTO.MobileApp(await Utils.V(ErpWeb.Services.Models.MobileApp.ALL(orderByClause, pageNumber, pageSize) + Tr(25) + ownerField + Tr(26) + ownerValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async System.Threading.Tasks.Task<List<MobileApp>> MobileApp(string orderByClause, int pageNumber, int pageSize, string whereClause)
        {
            // whereClause is appended to the query text unchanged, so it is accepted only when
            // IsFilterCondition approves it; anything else raises a plain Exception before Utils.V
            // is called.
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            return DTO.MobileApp(await Utils.V(ErpWeb.Services.Models.MobileApp.ALL(orderByClause, pageNumber, pageSize) + whereClause));
        }

        public static async System.Threading.Tasks.Task<List<UserDeviceApp>> CreateUserDeviceApp(UserDeviceApp o)
        {
            // Validation runs before any fragment is built, so a rejected object throws and
            // Utils.I is never reached.
            await BusinessLogic.ValidateBeforePost(o, MyCode.Utils.CrudAction.Create);
            // construct the field clauses as a string
            string stringTable = "";
            string stringNames = "";
            string stringValues = "";
            string updateString = "";
            string valueString = "";
            // construct a list of SET clauses and field values/variables
            valueString = MyCode.Utils.valNull(o.UserDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            stringNames += Tr(64) + valueString;
            updateString += Tr(1) + valueString;
            stringTable += Tr(67);
            stringValues += Tr(68) + valueString;
            valueString = MyCode.Utils.valNull(o.MobileAppFK.ToString(CultureInfo.InvariantCulture), true);
            stringNames += Tr(72) + valueString;
            updateString += Tr(1) + valueString;
            stringTable += Tr(75);
            stringValues += Tr(76) + valueString;
            valueString = MyCode.Utils.valNull(o.InstalledAppVersion);
            updateString += Tr(1) + valueString;
            stringTable += Tr(84);
            stringValues += Tr(85) + valueString;
            valueString = MyCode.Utils.valNull(o.CreatedBy.ToString(), true);
            updateString += Tr(1) + valueString;
            stringTable += Tr(91);
            stringValues += Tr(92) + valueString;
            valueString = MyCode.Utils.valNull(MyCode.Utils.ToDateString(o.CreatedOn));
            updateString += Tr(1) + valueString;
            stringTable += Tr(99);
            stringValues += Tr(100) + valueString;
            // The last three columns take fixed Tr fragments instead of values from o, so whatever
            // the caller sets in those properties is not written on create.
            valueString = Tr(140);
            updateString += Tr(1) + valueString;
            stringTable += Tr(107);
            stringValues += Tr(108) + valueString;    
            valueString = Tr(140);
            updateString += Tr(1) + valueString;
            stringTable += Tr(115);
            stringValues += Tr(116) + valueString;    
            valueString = Tr(37);
            updateString += Tr(1) + valueString;
            stringTable += Tr(123);
            stringValues += Tr(124) + valueString;
            // Substring drops the first two characters of stringTable, updateString and
            // stringValues and the first five of stringNames. Each string has had at least one
            // fragment appended, so none is empty at this point. Tr(18) is replaced with Tr(19)
            // only in stringNames. The arguments go in this order: the table fragment, the update
            // string, the value string and then the names string.
            return DTO.UserDeviceApp(await Utils.I(Tr(1573), stringTable.Substring(2), updateString.Substring(2), stringValues.Substring(2), stringNames.Substring(5).Replace(Tr(18), Tr(19))));
        }

        public static async System.Threading.Tasks.Task<List<UserDeviceApp>> EditUserDeviceApp(UserDeviceApp o)
        {
            await BusinessLogic.ValidateBeforePost(o, MyCode.Utils.CrudAction.Edit);
            string updateString = "";
            string whereClause = "";
            string valueString = "";
            // The stored row is fetched before any comparison. GetCurrentUserDeviceApp throws on a
            // missing row, a stale SysRowVersion or a failed cross-user check, so nothing is sent
            // for such an edit.
            var previousRow = await CRUD.GetCurrentUserDeviceApp(o);
            // construct a WHERE clause based on the unique key
            valueString = MyCode.Utils.valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // whereClause holds only the EntryID condition; its first five characters are dropped
            // later by Substring(5).
            whereClause += Tr(132) + valueString;
            // add to the update string if field values don't match
            valueString = MyCode.Utils.valNull(o.UserDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same ToString and valNull formatting, so the comparison is
            // between the exact strings that would be written, not the raw values.
            string prevValueString = MyCode.Utils.valNull(previousRow.UserDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            if (valueString != prevValueString)
            {
                updateString += Tr(68) + valueString;
            }
            valueString = MyCode.Utils.valNull(o.MobileAppFK.ToString(CultureInfo.InvariantCulture), true);
            prevValueString = MyCode.Utils.valNull(previousRow.MobileAppFK.ToString(CultureInfo.InvariantCulture), true);
            if (valueString != prevValueString)
            {
                updateString += Tr(76) + valueString;
            }
            valueString = MyCode.Utils.valNull(o.InstalledAppVersion);
            prevValueString = MyCode.Utils.valNull(previousRow.InstalledAppVersion);
            if (valueString != prevValueString)
            {
                updateString += Tr(85) + valueString;
            }
            // UpdatedBy is nullable, and ToString on an empty Nullable returns an empty string, so
            // a null on either side is formatted the same way before comparing.
            valueString = MyCode.Utils.valNull(o.UpdatedBy.ToString(), true);
            prevValueString = MyCode.Utils.valNull(previousRow.UpdatedBy.ToString(), true);
            if (valueString != prevValueString)
            {
                updateString += Tr(108) + valueString;
            }
            valueString = MyCode.Utils.valNull(MyCode.Utils.ToDateString(o.UpdatedOn));
            prevValueString = MyCode.Utils.valNull(MyCode.Utils.ToDateString(previousRow.UpdatedOn));
            if (valueString != prevValueString)
            {
                updateString += Tr(116) + valueString;
            }
            valueString = MyCode.Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            prevValueString = MyCode.Utils.valNull(previousRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valueString != prevValueString)
            {
                updateString += Tr(124) + valueString;
            }
            // When no field differs, null is returned instead of an empty list and Utils.K is not
            // called, so callers must handle that null.
            if (updateString == "")
            {
                return null;
            }
            else
            {
                // For example, if only InstalledAppVersion changed, updateString holds just the
                // Tr(85) fragment plus its value, and Substring(2) drops its first two characters.
                return DTO.UserDeviceApp(await Utils.K(Tr(1573), updateString.Substring(2), whereClause.Substring(5).Replace(Tr(18), Tr(19))));
            }
        }

        public static async System.Threading.Tasks.Task<int> DeleteUserDeviceApp(UserDeviceApp o)
        {
            await BusinessLogic.ValidateBeforePost(o, MyCode.Utils.CrudAction.Delete);
            string transactionString = "";
            string valueString = "";
            // The current row is fetched only for its checks and the result is discarded, but a
            // missing row, a version mismatch or a failed permission check still throws before
            // Utils.M.
            await CRUD.GetCurrentUserDeviceApp(o);
            valueString = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(valueString))
            {
                valueString = Tr(140);
            }
            transactionString += Tr(132) + valueString;
            // transactionString holds a single EntryID condition; Substring(5) drops its first
            // five characters and Tr(18) is replaced with Tr(19) before Utils.M, whose integer
            // result is returned.
            return await Utils.M(Tr(1573), transactionString.Substring(5).Replace(Tr(18), Tr(19)));                
        }

        private static async System.Threading.Tasks.Task<UserDeviceApp> GetCurrentUserDeviceApp(UserDeviceApp o)
        {
            // Looks the row up through the parameterized EntryID query below; a null list or any
            // count other than one, zero rows included, throws Tr(141).
            var rows = await CRUD.UserDeviceApp(o.EntryID);
            if (rows == null || rows.Count != 1)
            {
                throw new Exception(Tr(141));
            }
            var currentRow = rows[0];
            // The caller's SysRowVersion must equal the stored one, so an object read before
            // another save is rejected with Tr(142).
            if (currentRow.SysRowVersion != o.SysRowVersion)
            {
                throw new Exception(Tr(142));
            }
            // a different user changes the record: check the permission
            if (o.UpdatedBy.HasValue && currentRow.CreatedBy.HasValue && currentRow.CreatedBy.Value != o.UpdatedBy.Value)
            {
                // The cross-user check runs only when both UpdatedBy and the stored CreatedBy are
                // set and differ, for example updater 7 against creator 3. An updater equal to the
                // creator, or a null on either side, goes straight to the return. Any Config row
                // found for the updater ends the check early and returns the row.
                var configs = await DTO.Config(Tr(143) + o.UpdatedBy.Value.ToString() + Tr(144));
                if (configs != null && configs.Count > 0)
                {
                    return currentRow;
                }
                // Otherwise the session's UserEntryID and SessionID, falling back to Tr(140) when
                // absent, are combined with the creator's id into a user lookup. The table check
                // runs only when the first returned user is active and not deleted.
                var users = await DTO.UserData(Tr(145) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, Tr(140)) + Tr(146) + MyCode.Utils.GetSessionValue(Sessions.SessionID, Tr(140)) + Tr(147) + currentRow.CreatedBy.Value.ToString() + Tr(148) + 1.ToString() + Tr(149) + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // The edit is refused when this query yields no table, no rows, or a first
                    // cell equal to Tr(37). If the user lookup above returned nothing usable, no
                    // exception is raised and the row is returned.
                    DataTable table = await MyCode.Utils.GetDTAsync(Tr(150) + o.UpdatedBy.Value.ToString() + Tr(1) + currentRow.CreatedBy.Value.ToString() + Tr(151), false, "", "");
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == Tr(37))
                    {
                        throw new Exception(Tr(152));
                    }
                }
            }
            return currentRow;
        }


        public static async System.Threading.Tasks.Task<List<UserDeviceApp>> UserDeviceApp(int EntryID)
        {
            return DTO.UserDeviceApp(await Utils.V("SELECT * FROM [dbo].[tbUserDeviceApp] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
