/*
 * Reads subscription service features and creates, updates, deletes and reads subscription
 * subscribers. CreateT, UpdateT and DeleteT each validate with BusinessLogic.ValidateBeforePost
 * first. UpdateT and DeleteT then call CheckOldValue, which reloads the row by EntryID and
 * compares SysRowVersion. When the editor is not the creator, CheckOldValue also runs a config,
 * user and config-pair check. Writes trim their SQL fragments and pass them to Utils.I, Utils.K or
 * Utils.M, while reads go through Utils.V. SubscriptionSubscribers(int) is the only query in this
 * file that passes its value as a SqlParameter.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Globalization;

//-- custom using block
using System.Threading.Tasks;
using System.Data;
using ErpWeb.Services.MyCode;
//-- end using block

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// All parameters are optional, defaulting to an empty PKs, page 1, 25 rows and an empty
        /// access string. access must pass IsFilterCondition and is then appended after the ALL
        /// text.
        /// </summary>
        public static async Task<List<SubscriptionServiceFeatures>> SubscriptionServiceFeatures(string PKs = "", int pageNum = 1, int pageSize = 25, string access = "")
        {
            if (!IsFilterCondition(access)) throw new Exception("Invalid filter");
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.SubscriptionServiceFeatures.ALL(PKs, pageNum, pageSize) + access);
            return DTO.SubscriptionServiceFeatures(dr);
        }


        #region "custom code block"

        //-- custom generic code block
        public static async Task<List<SubscriptionSubscribers>> CreateT(SubscriptionSubscribers newValue)
        {
            // Validation with the Create action throws before any SQL text exists.
            await BusinessLogic.ValidateBeforePost(newValue, Utils.CrudAction.Create);
            string SQLNames = "", SQLwhere = "", SQLvalue = "", SQLValues = "", SQLupdate = "";

            // CustomerFK, SubscriptionServiceFK, SubscriptionLabel and DateStarted go into
            // SQLwhere as well as the insert lists. DateStopped, Notes and the audit columns go
            // only into names, values and SET.
            SQLvalue = MyCode.Utils.valNull(newValue.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            SQLwhere += " and CustomerFK = " + SQLvalue; SQLValues += ", " + SQLvalue; SQLNames += ", CustomerFK"; SQLupdate += ", CustomerFK = " + SQLvalue;

            SQLvalue = MyCode.Utils.valNull(newValue.SubscriptionServiceFK.ToString(CultureInfo.InvariantCulture), true);
            SQLwhere += " and SubscriptionServiceFK = " + SQLvalue; SQLValues += ", " + SQLvalue; SQLNames += ", SubscriptionServiceFK"; SQLupdate += ", SubscriptionServiceFK = " + SQLvalue;

            SQLvalue = MyCode.Utils.valNull(newValue.SubscriptionLabel);
            SQLwhere += " and SubscriptionLabel = " + SQLvalue; SQLValues += ", " + SQLvalue; SQLNames += ", SubscriptionLabel"; SQLupdate += ", SubscriptionLabel = " + SQLvalue;

            SQLvalue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(newValue.DateStarted));
            SQLwhere += " and DateStarted = " + SQLvalue; SQLValues += ", " + SQLvalue; SQLNames += ", DateStarted"; SQLupdate += ", DateStarted = " + SQLvalue;

            SQLvalue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(newValue.DateStopped));
            SQLValues += ", " + SQLvalue; SQLNames += ", DateStopped"; SQLupdate += ", DateStopped = " + SQLvalue;

            SQLvalue = MyCode.Utils.valNull(newValue.Notes);
            SQLValues += ", " + SQLvalue; SQLNames += ", Notes"; SQLupdate += ", Notes = " + SQLvalue;

            SQLvalue = MyCode.Utils.valNull(newValue.CreatedBy.ToString(), true);
            SQLValues += ", " + SQLvalue; SQLNames += ", CreatedBy"; SQLupdate += ", CreatedBy = " + SQLvalue;

            SQLvalue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(newValue.CreatedOn));
            SQLValues += ", " + SQLvalue; SQLNames += ", CreatedOn"; SQLupdate += ", CreatedOn = " + SQLvalue;

            // UpdatedBy and UpdatedOn are written as null and IsDeleted as 0 on every create.
            SQLvalue = "null";
            SQLValues += ", " + SQLvalue; SQLNames += ", UpdatedBy"; SQLupdate += ", UpdatedBy = " + SQLvalue;

            SQLvalue = "null";
            SQLValues += ", " + SQLvalue; SQLNames += ", UpdatedOn"; SQLupdate += ", UpdatedOn = " + SQLvalue;

            SQLvalue = "0";
            SQLValues += ", " + SQLvalue; SQLNames += ", IsDeleted"; SQLupdate += ", IsDeleted = " + SQLvalue;

            // Substring(2) strips ", " from the names, values and SET lists, and Substring(5)
            // strips " and " from the conditions. Any " = null" left in the conditions becomes "
            // is null".
            SqlDataReader dr = await MyCode.Utils.I("SubscriptionSubscribers", SQLNames.Substring(2), SQLValues.Substring(2), SQLupdate.Substring(2), SQLwhere.Substring(5).Replace(" = null", " is null"));
            return DTO.SubscriptionSubscribers(dr);
        }

        public static async Task<List<SubscriptionSubscribers>> UpdateT(SubscriptionSubscribers newValue)
        {
            // Edit validation runs first. CheckOldValue then throws if the row is missing, its
            // version differs or the rights check fails, so no SET text is built in those cases.
            await BusinessLogic.ValidateBeforePost(newValue, Utils.CrudAction.Edit);
            string SQLnames = "", SQLvalue = "", SQLupdate = "";

            SubscriptionSubscribers oldValue;
            var q = await CheckOldValue(newValue); oldValue = q;


            // SQLnames carries only the EntryID condition that becomes the WHERE text.
            SQLvalue = MyCode.Utils.valNull(newValue.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQLnames += " and EntryID = " + SQLvalue;

            // In each pair, vOldValue is read from newValue and vNewValue from the stored row. The
            // SET entry uses vOldValue, so the posted value is what gets written.
            string vOldValue = MyCode.Utils.valNull(newValue.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            string vNewValue = MyCode.Utils.valNull(oldValue.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (vOldValue != vNewValue) { SQLupdate += ", CustomerFK = " + vOldValue; }

            vOldValue = MyCode.Utils.valNull(newValue.SubscriptionServiceFK.ToString(CultureInfo.InvariantCulture), true);
            vNewValue = MyCode.Utils.valNull(oldValue.SubscriptionServiceFK.ToString(CultureInfo.InvariantCulture), true);
            if (vOldValue != vNewValue) { SQLupdate += ", SubscriptionServiceFK = " + vOldValue; }

            vOldValue = MyCode.Utils.valNull(newValue.SubscriptionLabel);
            vNewValue = MyCode.Utils.valNull(oldValue.SubscriptionLabel);
            if (vOldValue != vNewValue) { SQLupdate += ", SubscriptionLabel = " + vOldValue; }

            vOldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(newValue.DateStarted));
            vNewValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldValue.DateStarted));
            if (vOldValue != vNewValue) { SQLupdate += ", DateStarted = " + vOldValue; }

            vOldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(newValue.DateStopped));
            vNewValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldValue.DateStopped));
            if (vOldValue != vNewValue) { SQLupdate += ", DateStopped = " + vOldValue; }

            vOldValue = MyCode.Utils.valNull(newValue.Notes);
            vNewValue = MyCode.Utils.valNull(oldValue.Notes);
            if (vOldValue != vNewValue) { SQLupdate += ", Notes = " + vOldValue; }

            // CreatedBy and CreatedOn are never compared, so an update cannot change them.
            // UpdatedBy, UpdatedOn and IsDeleted can change.
            vOldValue = MyCode.Utils.valNull(newValue.UpdatedBy.ToString(), true);
            vNewValue = MyCode.Utils.valNull(oldValue.UpdatedBy.ToString(), true);
            if (vOldValue != vNewValue) { SQLupdate += ", UpdatedBy = " + vOldValue; }

            vOldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(newValue.UpdatedOn));
            vNewValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldValue.UpdatedOn));
            if (vOldValue != vNewValue) { SQLupdate += ", UpdatedOn = " + vOldValue; }

            vOldValue = MyCode.Utils.valNull(newValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            vNewValue = MyCode.Utils.valNull(oldValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (vOldValue != vNewValue) { SQLupdate += ", IsDeleted = " + vOldValue; }

            // A post that matches the stored row returns null and issues no update.
            if (SQLupdate == "") { return null; }
            // Substring(2) drops the leading ", " of the SET list and Substring(5) drops " and "
            // before the EntryID condition.
            SqlDataReader dr = await MyCode.Utils.K("SubscriptionSubscribers", SQLupdate.Substring(2), SQLnames.Substring(5).Replace(" = null", " is null"));
            return DTO.SubscriptionSubscribers(dr);
        }

        public static async Task<int> DeleteT(SubscriptionSubscribers newValue)
        {
            // Applies the same validation and CheckOldValue gate as UpdateT before deleting by
            // EntryID, and returns the integer from Utils.M.
            await BusinessLogic.ValidateBeforePost(newValue, Utils.CrudAction.Delete);
            string SQLnames = "", vals = "";

            SubscriptionSubscribers oldValue;
            var q = await CheckOldValue(newValue); oldValue = q;


            vals = newValue.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(vals))
            {
                vals = "null";
            }

            SQLnames += " and EntryID = " + vals;

            int res = await MyCode.Utils.M("SubscriptionSubscribers", SQLnames.Substring(5).Replace(" = null", " is null"));
            return res;
        }

        /// <summary>
        /// Throws unless exactly one row matches EntryID and its SysRowVersion equals the posted
        /// one. Otherwise it returns the stored row.
        /// </summary>
        private static async Task<SubscriptionSubscribers> CheckOldValue(SubscriptionSubscribers newValue)
        {
            List<SubscriptionSubscribers> found;
            found = await SubscriptionSubscribers(newValue.EntryID);
            if (found == null || found.Count != 1) { throw new Exception("Expected version was not found."); }

            SubscriptionSubscribers oldValue;
            oldValue = found[0];

            if (!(oldValue.SysRowVersion == newValue.SysRowVersion)) { throw new Exception("Error_RecordWasChanged"); }

            List<Config> configs = null;
            // The rights chain runs only when UpdatedBy and the stored CreatedBy are both set and
            // differ. A Config row whose ConfigID is the editor id with IsCompleted above 0
            // returns early.
            if (newValue.UpdatedBy != null && oldValue.CreatedBy != null && oldValue.CreatedBy.Value != newValue.UpdatedBy.Value)
            {
                configs = await ErpWeb.Services.Models.DTO.Config("SELECT '' AS com1, '' AS val1, * FROM Config WHERE (ConfigID =" + newValue.UpdatedBy.Value.ToString() + " AND IsCompleted >0)");
                if (configs != null && configs.Count > 0)
                {
                    return oldValue;
                }
                List<UserData> users = null;
                // The session values sit inside an SQL block comment, so the filter actually
                // applied is UserDataID equal to the creator, IsActive=1 and IsDeleted=0.
                users = await ErpWeb.Services.Models.DTO.UserData("SELECT * FROM UserData WHERE 1=1 /* " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " */ AND UserDataID =" + oldValue.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsDeleted=" + 0.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable rs2 = null;
                    // Selects Config rows for either the editor or the creator. A null table, no
                    // rows or a first column of "0" throws "Not Enough Rights".
                    rs2 = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT * FROM Config WHERE (ConfigID IN (" + newValue.UpdatedBy.Value.ToString() + ", " + oldValue.CreatedBy.Value.ToString() + "))", false, "", "");
                    if (rs2 == null || rs2.Rows.Count == 0 || rs2.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Not Enough Rights");
                    }
                    rs2 = null;
                }
                users = null;
                configs = null;
            }
            return oldValue;

        }

        //-- end generic custom
        #region "customCRUD"

        //-- custom CRUD


        public static async Task<List<SubscriptionSubscribers>> ALLT()
        {
            // Uses an empty filter with the default page number and page size.
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.SubscriptionSubscribers.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SubscriptionSubscribers(dr);
        }

        #endregion

        #endregion


        public static async Task<List<SubscriptionSubscribers>> SubscriptionSubscribers(int EntryID)
        {
            // EntryID travels as the @EntryID parameter. CheckOldValue expects exactly one row
            // back from this query.
            return DTO.SubscriptionSubscribers(await Utils.V("SELECT * FROM [dbo].[tbSubscriptionSubscribers] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
