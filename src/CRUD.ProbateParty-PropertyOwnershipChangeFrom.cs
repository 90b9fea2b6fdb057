/*
 * Reads filtered ProbateParty pages and creates, reads, edits and deletes rows in
 * temp_PropertyOwnershipChangeFrom. The static Utils import lets V, I, K, M, valNull and
 * ToDateString be called unqualified. Create assembles a column list, value list, update list and
 * match condition, and passes them together to I. Edit and Delete first run ValidateBeforePost and
 * then GetVerified, which reloads the row, compares SysRowVersion and, for an updater other than
 * the creator, consults Config, vwUserAccessPrivs and dbo.[Entry]. Edit sends only changed columns
 * to K and returns null when none changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// sWhere must pass IsFilterCondition before it is appended to the paged query, or "Invalid
        /// filter" is thrown.
        /// </summary>
        public static async Task<List<ProbateParty>> ProbateParty(string Search, int PageNum, int PageSize, string sWhere)
        {
            if (!IsFilterCondition(sWhere)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(Models.ProbateParty.ALL(Search, PageNum, PageSize) + sWhere);
            return DTO.ProbateParty(dr);
        }

        public static async Task<List<PropertyOwnershipChangeFrom>> PropertyOwnershipChangeFrom()
        {
            SqlDataReader dr = await V(Models.PropertyOwnershipChangeFrom.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PropertyOwnershipChangeFrom(dr);
        }

        /// <summary>
        /// For POC 5 the query is "select top 1 * from temp_PropertyOwnershipChangeFrom where
        /// EntryID = 5", so the list holds at most one row.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeFrom>> PropertyOwnershipChangeFrom(int POC)
        {
            SqlDataReader dr = await V(
                        "select " +
                        "top 1 * from temp_PropertyOwnershipChangeFrom where EntryID = " + POC.ToString(CultureInfo.InvariantCulture)
                    );
            return DTO.PropertyOwnershipChangeFrom(dr);
        }

        /// <summary>
        /// sFields, sData and sUpdate receive every column. sSQL receives only
        /// PropertyOwnershipChange and OwnerFK, and these two form the match condition passed to I.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeFrom>> Create(PropertyOwnershipChangeFrom PropertyOwnershipChangeFrom)
        {
            await BusinessLogic.ValidateBeforePost(PropertyOwnershipChangeFrom, Utils.CrudAction.Create);
            string sFields = "";
            string sData = "";
            string sSQL = "";
            string sUpdate = "";

            var PropertyOwnershipChange = valNull(PropertyOwnershipChangeFrom.PropertyOwnershipChange.ToString(CultureInfo.InvariantCulture), true);
            sFields += ", PropertyOwnershipChange";
            sData += ", " + PropertyOwnershipChange;
            sSQL = sSQL + " and PropertyOwnershipChange = " + PropertyOwnershipChange;
            sUpdate = sUpdate + ", PropertyOwnershipChange = " + PropertyOwnershipChange;

            var OwnerFK = valNull(PropertyOwnershipChangeFrom.OwnerFK.ToString(CultureInfo.InvariantCulture), true);
            sFields += ", OwnerFK";
            sData += ", " + OwnerFK;
            sSQL = sSQL + " and OwnerFK = " + OwnerFK;
            sUpdate = sUpdate + ", OwnerFK = " + OwnerFK;

            // A null percent becomes an empty string before valNull.
            var OwnershipInterestPercent = valNull(PropertyOwnershipChangeFrom.OwnershipInterestPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            sFields += ", OwnershipInterestPercent";
            sData += ", " + OwnershipInterestPercent;
            sUpdate = sUpdate + ", OwnershipInterestPercent = " + OwnershipInterestPercent;

            var CreatedBy = valNull(PropertyOwnershipChangeFrom.CreatedBy.ToString(), true);
            sFields += ", CreatedBy";
            sData += ", " + CreatedBy;
            sUpdate = sUpdate + ", CreatedBy = " + CreatedBy;

            var CreatedOn = valNull(ToDateString(PropertyOwnershipChangeFrom.CreatedOn));
            sFields += ", CreatedOn";
            sData += ", " + CreatedOn;
            sUpdate = sUpdate + ", CreatedOn = " + CreatedOn;

            // A new row always gets UpdatedBy and UpdatedOn as NULL and IsDeleted as 0, whatever
            // the input object holds.
            var UpdatedBy = "NULL";
            sFields += ", UpdatedBy";
            sData += ", " + UpdatedBy;
            sUpdate = sUpdate + ", UpdatedBy = " + UpdatedBy;

            var UpdatedOn = "NULL";
            sFields += ", UpdatedOn";
            sData += ", " + UpdatedOn;
            sUpdate = sUpdate + ", UpdatedOn = " + UpdatedOn;

            var IsDeleted = "0";
            sFields += ", IsDeleted";
            sData += ", " + IsDeleted;
            sUpdate = sUpdate + ", IsDeleted = " + IsDeleted;

            // For change 3 and owner 9 the condition becomes "PropertyOwnershipChange = 3 and
            // OwnerFK = 9" after Substring(5). The three lists lose their leading ", " through
            // Substring(2). Any comma in the condition text is turned into " and ".
            SqlDataReader dr = await I("temp_PropertyOwnershipChangeFrom", sFields.Substring(2), sData.Substring(2), sUpdate.Substring(2), sSQL.Substring(5).Replace(",", " and "));
            return DTO.PropertyOwnershipChangeFrom(dr);
        }

        /// <summary>
        /// Compares each editable field with the stored row from GetVerified and collects only the
        /// differences as "Column = value" pairs.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeFrom>> Edit(PropertyOwnershipChangeFrom PropertyOwnershipChangeFrom)
        {
            await BusinessLogic.ValidateBeforePost(PropertyOwnershipChangeFrom, Utils.CrudAction.Edit);
            string sData = "";
            string sSQL = "";
            var db = await GetVerified(PropertyOwnershipChangeFrom);

            var EntryID = valNull(PropertyOwnershipChangeFrom.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sSQL = sSQL + " and EntryID = " + EntryID;

            var PropertyOwnershipChange = valNull(PropertyOwnershipChangeFrom.PropertyOwnershipChange.ToString(CultureInfo.InvariantCulture), true);
            var PropertyOwnershipChangedb = valNull(db.PropertyOwnershipChange.ToString(CultureInfo.InvariantCulture), true);
            if (PropertyOwnershipChange != PropertyOwnershipChangedb) sData = sData + ", PropertyOwnershipChange = " + PropertyOwnershipChange;

            var OwnerFK = valNull(PropertyOwnershipChangeFrom.OwnerFK.ToString(CultureInfo.InvariantCulture), true);
            var OwnerFKdb = valNull(db.OwnerFK.ToString(CultureInfo.InvariantCulture), true);
            if (OwnerFK != OwnerFKdb) sData = sData + ", OwnerFK = " + OwnerFK;

            var OwnershipInterestPercent = valNull(PropertyOwnershipChangeFrom.OwnershipInterestPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            var OwnershipInterestPercentdb = valNull(db.OwnershipInterestPercent.ToString(), true);
            if (OwnershipInterestPercent != OwnershipInterestPercentdb) sData = sData + ", OwnershipInterestPercent = " + OwnershipInterestPercent;

            var UpdatedBy = valNull(PropertyOwnershipChangeFrom.UpdatedBy.ToString(), true);
            var UpdatedByDB = valNull(db.UpdatedBy.ToString(), true);
            if (UpdatedBy != UpdatedByDB) sData = sData + ", UpdatedBy = " + UpdatedBy;

            var UpdatedOn = valNull(ToDateString(PropertyOwnershipChangeFrom.UpdatedOn));
            var UpdatedOnDB = valNull(ToDateString(db.UpdatedOn));
            if (UpdatedOn != UpdatedOnDB) sData = sData + ", UpdatedOn = " + UpdatedOn;

            var IsDeleted = valNull(PropertyOwnershipChangeFrom.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            var IsDeletedDB = valNull(db.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (IsDeleted != IsDeletedDB) sData = sData + ", IsDeleted = " + IsDeleted;

            // Returns null and skips K when no column differs.
            if (sData == "") return null;
            // For EntryID 42, K receives the changed assignments and the condition "EntryID = 42".
            SqlDataReader dr = await K("temp_PropertyOwnershipChangeFrom", sData.Substring(2), sSQL.Substring(5).Replace(",", " and "));
            return DTO.PropertyOwnershipChangeFrom(dr);
        }

        /// <summary>
        /// Returns the int produced by M. GetVerified is awaited first, so a missing, stale or
        /// forbidden row throws before M runs.
        /// </summary>
        public static async Task<int> Delete(PropertyOwnershipChangeFrom PropertyOwnershipChangeFrom)
        {
            await BusinessLogic.ValidateBeforePost(PropertyOwnershipChangeFrom, Utils.CrudAction.Delete);
            string sValue = "";
            string sData = "";
            await GetVerified(PropertyOwnershipChangeFrom);

            sValue = PropertyOwnershipChangeFrom.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sValue)) sValue = "NULL";
            sData = sData + " and EntryID = " + sValue;

            int iRet = await M("temp_PropertyOwnershipChangeFrom", sData.Substring(5).Replace(",", " and "));
            return iRet;
        }

        /// <summary>
        /// Returns the stored row when the change is allowed and throws otherwise.
        /// </summary>
        private static async Task<PropertyOwnershipChangeFrom> GetVerified(PropertyOwnershipChangeFrom PropertyOwnershipChangeFrom)
        {
            var list = await CRUD.PropertyOwnershipChangeFrom(PropertyOwnershipChangeFrom.EntryID);
            // Zero rows, several rows or a null list all throw.
            if (list == null || list.Count != 1)
            {
                throw new Exception("This item does exist.");
            }
            var db = list[0];
            // A different SysRowVersion means another change reached the row first, so "Updated by
            // another user." is thrown.
            if (db.SysRowVersion != PropertyOwnershipChangeFrom.SysRowVersion)
            {
                throw new Exception("Updated by another user.");
            }
            // The extra checks apply only when UpdatedBy and CreatedBy are both set and differ.
            if (PropertyOwnershipChangeFrom.UpdatedBy.HasValue && db.CreatedBy.HasValue && db.CreatedBy.Value != PropertyOwnershipChangeFrom.UpdatedBy.Value)
            {
                var config = await DTO.Config("At CRUD - Create User Access. User : " + PropertyOwnershipChangeFrom.UpdatedBy.Value.ToString() + ".");
                // Any Config row for the updater allows the change at once.
                if (config != null && config.Count > 0)
                {
                    return db;
                }
                // Looks up vwUserAccessPrivs with the session's user id and session id, the
                // creator id as SecurityGroupFK, and GroupLevel and WithEffectFrom both set to 1.
                // "NULL" is supplied as the default for missing session values.
                var users = await DTO.UserData("select top 1 * from dbo.vwUserAccessPrivs where pk_entryid = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " and ak_sessionid = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' and SecurityGroupFK = " + db.CreatedBy.Value.ToString() + " and GroupLevel = " + 1 + " and WithEffectFrom = " + 1);
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Returns 'ADMIN' only when the creator's Entry row shares the updater's
                    // AggregateFK and that value is above 0. For example, updater 12 and creator
                    // 30 both in aggregate 5 pass, while a creator in aggregate 6 yields no rows
                    // and throws.
                    DataTable dt = await GetDTAsync("select distinct 'ADMIN'  from dbo.[Entry] where AggregateFK = (select top 1 AggregateFK from dbo.[Entry] where entryid = " + PropertyOwnershipChangeFrom.UpdatedBy.Value.ToString() + ") and EntryID = " + db.CreatedBy.Value.ToString() + " and AggregateFK > 0", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "ADMIN")
                    {
                        throw new Exception("Inadequate Priviledge to Access / Update Paralegal Entry");
                    }
                }
            }
            return db;
        }
    }
}
