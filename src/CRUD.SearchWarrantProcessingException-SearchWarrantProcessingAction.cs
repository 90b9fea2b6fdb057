/*
 * Provides the SearchWarrantProcessingException create, update and delete operations plus two
 * reads. POST, PUT and DELETE all start with ValidateBeforePost. PUT and DELETE then call
 * GetRecordBeforeUpdate, which requires exactly one stored row and a matching row version, and may
 * block an update when the updater is not the creator. Each operation builds separator-prefixed
 * strings, strips the leading separator, passes them to Utils.I, K or M, and maps the reader
 * through DTO. The parameterized read by EntryID underlies GetRecordBeforeUpdate.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<SearchWarrantProcessingException>> SearchWarrantProcessingException()
        {
            // The filter is empty and the Utils default page number and size are used.
            SqlDataReader drEntity = await Utils.V(ErpWeb.Services.Models.SearchWarrantProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SearchWarrantProcessingException(drEntity);
        }

        public static async Task<List<SearchWarrantProcessingAction>> SearchWarrantProcessingAction(string queryString, int pageNum, int perPage, string orderBy)
        {
            // orderBy is appended to the query text as given, so it must pass IsOrderByClause
            // first. If it fails, an ArgumentException is thrown before any query runs.
            if (!IsOrderByClause(orderBy))
            {
                throw new ArgumentException("Invalid sort clause.", nameof(orderBy));
            }
            SqlDataReader drEntity = await Utils.V(ErpWeb.Services.Models.SearchWarrantProcessingAction.ALL(queryString, pageNum, perPage) + orderBy);
            return DTO.SearchWarrantProcessingAction(drEntity);
        }

        /// <summary>
        /// Returns the stored row that PUT and DELETE compare against. It throws UPDATE_FAILED when
        /// the lookup yields null or anything but one row. It throws the RECORD_MODIFIED message
        /// when SysRowVersion differs. It can also throw RECORD_IN_USE when a different user than
        /// the creator is updating.
        /// </summary>
        internal static async Task<SearchWarrantProcessingException> GetRecordBeforeUpdate(SearchWarrantProcessingException newData)
        {
            List<SearchWarrantProcessingException> objList;
            objList = await CRUD.SearchWarrantProcessingException(newData.EntryID);
            if ((objList == null || objList.Count != 1))
            {
                throw new Exception(Language.UPDATE_FAILED);
            }
            else if (objList[0].SysRowVersion != newData.SysRowVersion)
            {
                throw new Exception(Language.UPDATE_FAILED + " " + Language.RECORD_MODIFIED_SINCE_LOAD);
            }
            //check if related
            if ((newData.UpdatedBy.HasValue && objList[0].CreatedBy.HasValue && objList[0].CreatedBy.Value != newData.UpdatedBy.Value))
            {
                //get activity type
                List<Config> configList;
                // The configuration lookup joins the activity type to the application of the
                // updating user. Any match ends the checks early and returns the stored row.
                configList = await DTO.Config("EntryID=-1*T_ActivityType.ActivityTypeEntryID and '/'+ConvertToApp=(select appName from [#__SecurityAccess].[aspnet_Applications] where ApplicationId = (select ApplicationID from [#__SecurityAccess].[aspnet_Users] where Userid = " + newData.UpdatedBy.Value.ToString() + "))");
                if (configList != null && configList.Count > 0)
                {
                    return objList[0];
                }
                // The user lookup calls spfGetUsers with the session user ID, the session ID, the
                // creator's ID and two literal 1 arguments. Utils.cSV is passed as the second
                // argument of each session read.
                List<UserData> users = await DTO.UserData("[#__SecurityAccess].spfGetUsers('" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.cSV) + "','" + Utils.GetSessionValue(Sessions.SessionID, Utils.cSV) + "'," + objList[0].CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());
                if ((users != null) && (users.Count > 0) && users[0].IsActive && !users[0].IsDeleted)
                {
                    // isnull wraps the min so the query always yields one value, an empty string
                    // when nothing matches. An empty result is read as a blocking dependency and
                    // throws.
                    System.Data.DataTable dt = await Utils.GetDTAsync("SELECT isnull((select min(GenVarchar2) from T_Activity where " +
                        "EntityTypeFK = (select EntryID From T_EntityType Where Alias = 'SearchWarrantProcessingException') " +
                        "And AssociationTypeFK = 1 /*dependency*/ And UserCanRemove = 1 And ActivityTypeFK = " + newData.UpdatedBy.Value.ToString() + ", " +
                        objList[0].CreatedBy.Value.ToString() + "),'')", false);
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
                    {
                        throw new Exception(Language.RECORD_IN_USE_CHK_CENTRAL_REFS);
                    }
                    dt = null;
                }
                configList = null;
                users = null;
            }
            return objList[0];
        }

        public static async Task<List<SearchWarrantProcessingException>> POST(SearchWarrantProcessingException newData)
        {
            await BusinessLogic.ValidateBeforePost(newData, Utils.CrudAction.Create);
            var vals = "";
            var flds = "";
            var pm = "";
            var audit = "";
            var val = "";
            //---
            val = Utils.valNull(newData.SearchWarrantFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            flds = flds + ",SearchWarrantFK"; pm = pm + ", " + val; vals = vals + "," + "@SearchWarrantFK" + ":" + val; audit = audit + "|SearchWarrantFK=" + val;
            //---
            val = Utils.valNull(newData.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            flds = flds + ",ExceptionTypeFK"; pm = pm + ", " + val; vals = vals + "," + "@ExceptionTypeFK" + ":" + val; audit = audit + "|ExceptionTypeFK=" + val;
            //---
            val = Utils.valNull(Utils.ToDateString(newData.DateRaised));
            flds = flds + ",DateRaised"; pm = pm + ", " + val; vals = vals + "," + "@DateRaised" + ":" + val; audit = audit + "|DateRaised=" + val;
            //---
            val = Utils.valNull(Utils.ToDateString(newData.DateResolved));
            flds = flds + ",DateResolved"; pm = pm + ", " + val; audit = audit + "|DateResolved=" + val;
            //---
            val = Utils.valNull(newData.ExceptionNotes);
            flds = flds + ",ExceptionNotes"; pm = pm + ", " + val; audit = audit + "|ExceptionNotes=" + val;
            //---
            val = Utils.valNull(newData.ResolutionNotes);
            flds = flds + ",ResolutionNotes"; pm = pm + ", " + val; audit = audit + "|ResolutionNotes=" + val;
            //---
            val = Utils.valNull(newData.CreatedBy.ToString(), true);
            flds = flds + ",createdby"; pm = pm + ", " + val; audit = audit + "|createdby=" + val;
            //---
            val = Utils.valNull(Utils.ToDateString(newData.CreatedOn));
            flds = flds + ",createdon"; pm = pm + ", " + val; audit = audit + "|createdon=" + val;
            //---
            val = Utils.cSV;
            // updatedby and updatedon are always Utils.cSV and isdeleted is always Utils.cISV,
            // whatever newData holds.
            flds = flds + ",updatedby"; pm = pm + ", " + val; audit = audit + "|updatedby=" + val;
            //---
            val = Utils.cSV;
            flds = flds + ",updatedon"; pm = pm + ", " + val; audit = audit + "|updatedon=" + val;
            //---
            val = Utils.cISV + "";
            flds = flds + ",isdeleted"; pm = pm + ", " + val; audit = audit + "|isdeleted=" + val;
            //---
            SqlDataReader drEntity = await Utils.I("T_SearchWarrantProcessingException", flds.Substring(1), pm.Substring(2), audit.Substring(1), vals.Substring(5).Replace("~/|/", "|"));
            return DTO.SearchWarrantProcessingException(drEntity);
        }

        public static async Task<List<SearchWarrantProcessingException>> PUT(SearchWarrantProcessingException newData)
        {
            await BusinessLogic.ValidateBeforePost(newData, Utils.CrudAction.Edit);
            var vals = "";
            var flds = "";
            var val = "";
            var oldval = "";
            // The stored row is loaded after validation and before any comparison, so a stale or
            // missing record throws before flds is built.
            SearchWarrantProcessingException dataBeforeUpdate = await GetRecordBeforeUpdate(newData);
            //---
            val = Utils.valNull(newData.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            vals = vals + "," + "@EntryID" + ":" + val;
            val = Utils.valNull(newData.SearchWarrantFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldval = Utils.valNull(dataBeforeUpdate.SearchWarrantFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Changed fields are written as "|Name=value". Example: if only ExceptionNotes
            // differs, flds becomes "|ExceptionNotes=v", and Substring(1) sends
            // "ExceptionNotes=v".
            if (val != oldval) flds = flds + "|SearchWarrantFK=" + val;
            val = Utils.valNull(newData.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldval = Utils.valNull(dataBeforeUpdate.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != oldval) flds = flds + "|ExceptionTypeFK=" + val;
            val = Utils.valNull(Utils.ToDateString(newData.DateRaised));
            oldval = Utils.valNull(Utils.ToDateString(dataBeforeUpdate.DateRaised));
            if (val != oldval) flds = flds + "|DateRaised=" + val;
            val = Utils.valNull(Utils.ToDateString(newData.DateResolved));
            oldval = Utils.valNull(Utils.ToDateString(dataBeforeUpdate.DateResolved));
            if (val != oldval) flds = flds + "|DateResolved=" + val;
            val = Utils.valNull(newData.ExceptionNotes);
            oldval = Utils.valNull(dataBeforeUpdate.ExceptionNotes);
            if (val != oldval) flds = flds + "|ExceptionNotes=" + val;
            val = Utils.valNull(newData.ResolutionNotes);
            oldval = Utils.valNull(dataBeforeUpdate.ResolutionNotes);
            if (val != oldval) flds = flds + "|ResolutionNotes=" + val;
            val = Utils.valNull(newData.UpdatedBy.ToString(), true);
            oldval = Utils.valNull(dataBeforeUpdate.UpdatedBy.ToString(), true);
            if (val != oldval) flds = flds + "|updatedby=" + val;
            val = Utils.valNull(Utils.ToDateString(newData.UpdatedOn));
            oldval = Utils.valNull(Utils.ToDateString(dataBeforeUpdate.UpdatedOn));
            if (val != oldval) flds = flds + "|updatedon=" + val;
            val = Utils.valNull(newData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldval = Utils.valNull(dataBeforeUpdate.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != oldval) flds = flds + "|isdeleted=" + val;
            // No differing field means no write, and null is returned.
            if (flds == "") { return null; }
            SqlDataReader drEntity = await Utils.K("T_SearchWarrantProcessingException", flds.Substring(1), vals.Substring(5).Replace("~/|/", "|"));
            return DTO.SearchWarrantProcessingException(drEntity);
        }

        public static async Task<int> DELETE(SearchWarrantProcessingException newData)
        {
            await BusinessLogic.ValidateBeforePost(newData, Utils.CrudAction.Delete);
            //=====
            var vals = "";
            // The stored row is loaded so that its existence, row-version and dependency checks
            // run before the delete.
            SearchWarrantProcessingException dataBeforeUpdate = await GetRecordBeforeUpdate(newData);
            //---
            string val = newData.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // An empty formatted ID falls back to Utils.cSV.
            if (string.IsNullOrEmpty(val)) { val = Utils.cSV; }
            vals = vals + "," + "@EntryID" + ":" + val;
            return await Utils.M("T_SearchWarrantProcessingException", vals.Substring(5).Replace("~/|/", "|"));
        }

        public static async Task<List<SearchWarrantProcessingException>> SearchWarrantProcessingException(int EntryID)
        {
            // EntryID is bound as a SqlParameter instead of being concatenated.
            // GetRecordBeforeUpdate relies on this read returning exactly one row.
            return DTO.SearchWarrantProcessingException(await Utils.V("SELECT * FROM [dbo].[tbSearchWarrantProcessingException] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
