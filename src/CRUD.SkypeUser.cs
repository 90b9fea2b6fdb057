/*
 * Reads and writes SkypeUser rows by building SQL text from the object's fields and passing it to
 * Utils helpers, and DTO.SkypeUser turns each result reader into the returned list. Create, Edit
 * and Delete first run BusinessLogic.ValidateBeforePost, and a throw there stops them. Edit and
 * Delete then call SkypeUserOld, which reloads the stored row, checks that the row version still
 * matches, runs the cross-user permission check and returns the stored copy. Edit compares the
 * object with that copy so only changed columns are sent. The read methods either select by key or
 * use the paged ALL query.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;

    public partial class CRUD
    {
        /// <summary>
        /// Builds four strings in one pass: a column list, a value list, a column = value list and
        /// a key filter holding only SkypeId. Each piece starts with a separator that the call
        /// below strips off.
        /// </summary>
        public static async Task<List<SkypeUser>> Create(SkypeUser oSkypeUser)
        {
            await BusinessLogic.ValidateBeforePost(oSkypeUser, Utils.CrudAction.Create);
            string Exec = "";
            string strFields = "";
            string strValues = "";
            string strDD1 = "";
            string strDD2 = "";

            // Each line appends the same value to every list, which keeps columns and values in
            // step. After two lines strDD1 is ', [SkypeId], [UserDataFK]', and Substring(2) turns
            // it into '[SkypeId], [UserDataFK]'.
            strValues = Utils.valNull(oSkypeUser.SkypeId); strFields += " AND [SkypeId] = " + strValues; strDD1 += ", [SkypeId]"; strDD2 += ", " + strValues; Exec += ", [SkypeId] = " + strValues;
            strValues = Utils.valNull(oSkypeUser.UserDataFK.ToString(), true); strDD1 += ", [UserDataFK]"; strDD2 += ", " + strValues; Exec += ", [UserDataFK] = " + strValues;
            strValues = Utils.valNull(oSkypeUser.CreatedBy.ToString(), true); strDD1 += ", [CreatedBy]"; strDD2 += ", " + strValues; Exec += ", [CreatedBy] = " + strValues;
            strValues = Utils.valNull(Utils.ToDateString(oSkypeUser.CreatedOn)); strDD1 += ", [CreatedOn]"; strDD2 += ", " + strValues; Exec += ", [CreatedOn] = " + strValues;
            // UpdatedBy, UpdatedOn and IsDeleted are fixed at NULL, NULL and 0 whatever the object
            // holds, so a new row always starts unedited and not deleted.
            strValues = "NULL"; strDD1 += ", [UpdatedBy]"; strDD2 += ", " + strValues; Exec += ", [UpdatedBy] = " + strValues;
            strValues = "NULL"; strDD1 += ", [UpdatedOn]"; strDD2 += ", " + strValues; Exec += ", [UpdatedOn] = " + strValues;
            strValues = "0"; strDD1 += ", [IsDeleted]"; strDD2 += ", " + strValues; Exec += ", [IsDeleted] = " + strValues;

            // Substring(5) drops the leading ' AND ' of the key filter. The Replace turns any
            // quoted 'NULL' text in it into the bare keyword NULL.
            System.Data.SqlClient.SqlDataReader rs = await Utils.I(Utils.SysSchema + "." + ErpWeb.Services.Models.SkypeUser.TableName, strDD1.Substring(2), strDD2.Substring(2), Exec.Substring(2), strFields.Substring(5).Replace("'NULL'", "NULL")); //INSERT STATEMENT
            var result = DTO.SkypeUser(rs);
            return result;
        }

        /// <summary>
        /// Only columns whose formatted new value differs from the stored one are sent, with the
        /// row keyed on EntryID. CreatedBy and CreatedOn are never compared, so this method cannot
        /// change them.
        /// </summary>
        public static async Task<List<SkypeUser>> Edit(SkypeUser oSkypeUser)
        {
            await BusinessLogic.ValidateBeforePost(oSkypeUser, Utils.CrudAction.Edit);
            string Exec = "";
            string strDD1 = "";
            string strValues = "";
            string strValuesOld = "";
            // This call must come before the comparisons. It supplies the stored values, and it
            // throws on a missing row, a stale SysRowVersion or a refused permission check, so no
            // update is built in those cases.
            SkypeUser oSkypeUserOld = await SkypeUserOld(oSkypeUser);
            strValues = Utils.valNull(oSkypeUser.EntryID.ToString(CultureInfo.InvariantCulture), true); strDD1 += " AND [EntryID] = " + strValues;
            strValues = Utils.valNull(oSkypeUser.SkypeId); strValuesOld = Utils.valNull(oSkypeUserOld.SkypeId); if (strValues != strValuesOld) Exec += ", [SkypeId] = " + strValues;
            strValues = Utils.valNull(oSkypeUser.UserDataFK.ToString(), true); strValuesOld = Utils.valNull(oSkypeUserOld.UserDataFK.ToString(), true); if (strValues != strValuesOld) Exec += ", [UserDataFK] = " + strValues;
            strValues = Utils.valNull(oSkypeUser.UpdatedBy.ToString(), true); strValuesOld = Utils.valNull(oSkypeUserOld.UpdatedBy.ToString(), true); if (strValues != strValuesOld) Exec += ", [UpdatedBy] = " + strValues;
            strValues = Utils.valNull(Utils.ToDateString(oSkypeUser.UpdatedOn)); strValuesOld = Utils.valNull(Utils.ToDateString(oSkypeUserOld.UpdatedOn)); if (strValues != strValuesOld) Exec += ", [UpdatedOn] = " + strValues;
            strValues = Utils.valNull(oSkypeUser.IsDeleted.ToString(CultureInfo.InvariantCulture), true); strValuesOld = Utils.valNull(oSkypeUserOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (strValues != strValuesOld) Exec += ", [IsDeleted] = " + strValues;
            // When nothing changed, the method returns null without calling the database. This
            // also keeps Substring(2) from running on an empty string, which would throw.
            if (Exec == "") return null;
            System.Data.SqlClient.SqlDataReader rs = await Utils.K(Utils.SysSchema + "." + ErpWeb.Services.Models.SkypeUser.TableName, Exec.Substring(2), strDD1.Substring(5).Replace("'NULL'", "NULL")); //UPDATE STATEMENT
            var result = DTO.SkypeUser(rs);
            return result;
        }

        public static async Task<int> Delete(SkypeUser oSkypeUser)
        {
            await BusinessLogic.ValidateBeforePost(oSkypeUser, Utils.CrudAction.Delete);
            string Exec = "";
            string strValues = "";
            // The stored copy is not used again. The call is made for its checks, which throw
            // before the delete is issued.
            SkypeUser oSkypeUserOld = await SkypeUserOld(oSkypeUser);
            strValues = oSkypeUser.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strValues)) strValues = "NULL";
            Exec += " AND [EntryID] = " + strValues;
            int result = await Utils.M(Utils.SysSchema + "." + ErpWeb.Services.Models.SkypeUser.TableName, Exec.Substring(5).Replace("'NULL'", "NULL"));
            return result;
        }

        /// <summary>
        /// Edit and Delete both pass through this method before any write. The permission branch
        /// runs only when UpdatedBy and the stored CreatedBy are both set and differ. For example,
        /// UpdatedBy 7 on a row created by 5 is checked, while 5 on a row created by 5 goes
        /// straight through.
        /// </summary>
        private static async Task<SkypeUser> SkypeUserOld(SkypeUser oSkypeUser)
        {
            List<SkypeUser> result = await SkypeUser(oSkypeUser.EntryID);
            if (result == null || result.Count != 1) throw new Exception("SkypeUser EntryID, Selected Record Not Found");
            SkypeUser oSkypeUserOld = result[0];
            // The caller's SysRowVersion must equal the stored one, so a row changed since it was
            // loaded is refused.
            if (oSkypeUserOld.SysRowVersion != oSkypeUser.SysRowVersion) throw new Exception("SkypeUser EntryID, RecordChangedOrDeleted");
            if (oSkypeUser.UpdatedBy.HasValue && oSkypeUserOld.CreatedBy.HasValue && oSkypeUserOld.CreatedBy.Value != oSkypeUser.UpdatedBy.Value)
            {
                List<Config> Config = await DTO.Config("WHERE UserDataFK = " + oSkypeUser.UpdatedBy.Value.ToString() + ""); 
                if (Config == null || Config.Count == 0)
                {
                    List<UserData> boUserData = await DTO.UserData("SP_UserData " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "") + "'," + oSkypeUserOld.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());
                    // Any Config row for the updater skips the whole check. Otherwise the
                    // ServicePolicy lookup runs only for an active, not-deleted creator. If the
                    // creator's data is missing, inactive or deleted, the stored row is returned
                    // unchecked.
                    bool boAllow = (boUserData != null && boUserData.Count > 0 && boUserData[0].IsActive == true && boUserData[0].IsDeleted == false);
                    if (boAllow == true)
                    {
                        var result2 = await Utils.GetDTAsync("SELECT ServiceName FROM [ServicePolicy] WHERE UserDataFKFrom = " + oSkypeUser.UpdatedBy.Value.ToString() + " AND UserDataFKTo = " + oSkypeUserOld.CreatedBy.Value.ToString() + "", false, "", ""); 
                        // The update is refused when no ServicePolicy row links the updater to the
                        // creator, or when the first row's first column reads 225.
                        if (result2 == null || result2.Rows.Count == 0 || result2.Rows[0][0].ToString() == "225") throw new Exception("UpdatedBy Not Authorized");
                        result2 = null;
                    }
                    boUserData = null;
                }                
                Config = null;
            }
            return oSkypeUserOld;
        }

        public static async Task<List<SkypeUser>> SkypeUser(int EntryID)
        {
            var rs = await Utils.V("SELECT * FROM [" + Utils.SysSchema + "].[" + ErpWeb.Services.Models.SkypeUser.TableName + "] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture)); //SELECT query
            return DTO.SkypeUser(rs);
        }

        public static async Task<List<SkypeUser>> SkypeUserBySkype(string Skype)
        {
            // Any non-empty value longer than 150 characters is refused before the query runs. A
            // null Skype throws on ToLower.
            if (Skype.ToLower() != "" && Skype.Length > 150) throw new Exception("SkypeUserBySkype Invalid Parameter");
            var rs = await Utils.V("SELECT * FROM [" + Utils.SysSchema + "].[" + ErpWeb.Services.Models.SkypeUser.TableName + "] WHERE [Skype] = " + Utils.SingleQuotesExceptNull(Skype)); //SELECT query
            return DTO.SkypeUser(rs);
        }

        /// <summary>
        /// ALL takes the page number before the page size, as the parameterless overload shows, so
        /// pn is passed before ps even though this method's parameters are in the other order.
        /// </summary>
        public static async Task<List<SkypeUser>> SkypeUsers(string filter, int ps, int pn)
        {
            var rs = await Utils.V(ErpWeb.Services.Models.SkypeUser.ALL(filter, pn, ps)); //SELECT query
            return DTO.SkypeUser(rs);
        }

        public static async Task<List<SkypeUser>> SkypeUsers()
        {
            var rs = await Utils.V(ErpWeb.Services.Models.SkypeUser.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); //SELECT query
            return DTO.SkypeUser(rs);
        }
    }
}
