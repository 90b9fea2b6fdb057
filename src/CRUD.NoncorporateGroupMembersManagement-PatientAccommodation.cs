/*
 * Builds SQL text for PatientAccommodation rows by joining column names, literal values and
 * conditions into strings, hands them to Utils helpers and turns the results into typed lists with
 * DTO. Create fills four lists in step and fixes the audit and delete flags. Save and Delete first
 * call TestPost, which reloads the stored row by EntryID and checks its SysRowVersion. When the
 * updater is not the creator, TestPost also checks config keys and the current session before the
 * change may go on. Save sends only the columns that differ from the stored row. NonCorp_Members
 * appends a caller filter after IsFilterCondition accepts it.
 */
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region NonCorp_Members
        public static async Task<List<NoncorporateGroupMembersManagement>> NonCorp_Members(string pPatientName, int pPageIndex, int pPageSize, string pWhere)
        {
            // The filter is appended as raw text after the query built by
            // NoncorporateGroupMembersManagement.ALL. Whenever IsFilterCondition returns false,
            // "Invalid filter" is thrown and no query runs.
            if (!IsFilterCondition(pWhere)) throw new Exception("Invalid filter");
            return DTO.NoncorporateGroupMembersManagement(await Utils.V(ErpWeb.Services.Models.NoncorporateGroupMembersManagement.ALL(pPatientName, pPageIndex, pPageSize) + pWhere));
        }
        #endregion

        #region CreatePatientAccommodation
        public static async Task<List<PatientAccommodation>> CreatePatientAccommodation(PatientAccommodation __patientAccommodation)
        {
            // Validation runs before any SQL text is built, so a rejected record never reaches the
            // database helpers.
            await BusinessLogic.ValidateBeforePost(__patientAccommodation, Utils.CrudAction.Create);
            // Four strings grow in step: the column list, the value list, the "column = value"
            // pairs and the match condition. Each fragment carries a leading ", " or " AND ",
            // which the final Substring(2) and Substring(5) remove.
            string pListFields = "", pWhere = "", value, values = "", pChangeFields = "";
            value = Utils.valNull(__patientAccommodation.PatientFK.ToString(CultureInfo.InvariantCulture), true);
            // Only PatientFK, HospitalBedsFK and DateStarted go into pWhere, so these three fields
            // alone form the condition handed over with the lists. For example, " AND [PatientFK]
            // = 7 AND [HospitalBedsFK] = 3 AND ..." becomes "[PatientFK] = 7 AND ..." after
            // Substring(5).
            pWhere += " AND [PatientFK] = " + value;
            values += ", " + value;
            pListFields += ", [PatientFK]";
            pChangeFields += ", [PatientFK] = " + value;
            value = Utils.valNull(__patientAccommodation.HospitalBedsFK.ToString(CultureInfo.InvariantCulture), true);
            pWhere += " AND [HospitalBedsFK] = " + value;
            values += ", " + value;
            pListFields += ", [HospitalBedsFK]";
            pChangeFields += ", [HospitalBedsFK] = " + value;
            value = Utils.valNull(Utils.ToDateString(__patientAccommodation.DateStarted));
            pWhere += " AND [DateStarted] = " + value;
            values += ", " + value;
            pListFields += ", [DateStarted]";
            pChangeFields += ", [DateStarted] = " + value;
            // From DateStopped on, fields are written to the row but are not part of the match
            // condition.
            value = Utils.valNull(Utils.ToDateString(__patientAccommodation.DateStopped));
            values += ", " + value;
            pListFields += ", [DateStopped]";
            pChangeFields += ", [DateStopped] = " + value;
            value = Utils.valNull(__patientAccommodation.BillingServiceItemFK.ToString(), true);
            values += ", " + value;
            pListFields += ", [BillingServiceItemFK]";
            pChangeFields += ", [BillingServiceItemFK] = " + value;
            value = Utils.valNull(__patientAccommodation.CreatedBy.ToString(), true);
            values += ", " + value;
            pListFields += ", [CreatedBy]";
            pChangeFields += ", [CreatedBy] = " + value;
            value = Utils.valNull(Utils.ToDateString(__patientAccommodation.CreatedOn));
            values += ", " + value;
            pListFields += ", [CreatedOn]";
            pChangeFields += ", [CreatedOn] = " + value;
            // UpdatedBy and UpdatedOn are set to NULL and IsDeleted to 0 whatever the caller sent.
            // A new row therefore always starts as never updated and not deleted.
            value = "NULL";
            values += ", " + value;
            pListFields += ", [UpdatedBy]";
            pChangeFields += ", [UpdatedBy] = " + value;
            value = "NULL";
            values += ", " + value;
            pListFields += ", [UpdatedOn]";
            pChangeFields += ", [UpdatedOn] = " + value;
            value = "0";
            values += ", " + value;
            pListFields += ", [IsDeleted]";
            pChangeFields += ", [IsDeleted] = " + value;
            // Each leading separator is cut off, and every " #" in the condition becomes a single
            // space before the call.
            return DTO.PatientAccommodation(await Utils.I("[PatientAccommodation]", pListFields.Substring(2), values.Substring(2), pChangeFields.Substring(2), pWhere.Substring(5).Replace(" #", " ")));
        }
        #endregion

        #region SavePatientAccommodation
        public static async Task<List<PatientAccommodation>> SavePatientAccommodation(PatientAccommodation __patientAccommodation)
        {
            // Validation for Edit happens first. TestPost then throws if the stored row is
            // missing, has a different row version, or may not be changed by this user.
            await BusinessLogic.ValidateBeforePost(__patientAccommodation, Utils.CrudAction.Edit);
            string pChangeFields = "", pWhere = "", value, rValue;
            PatientAccommodation pPatientAccommodation = await TestPost(__patientAccommodation);
            // EntryID only forms the condition and is never put in the SET list, so this method
            // cannot change a row's key.
            value = Utils.valNull(__patientAccommodation.EntryID.ToString(CultureInfo.InvariantCulture), true);
            pWhere += " AND [EntryID] = " + value;
            value = Utils.valNull(__patientAccommodation.PatientFK.ToString(CultureInfo.InvariantCulture), true);
            rValue = Utils.valNull(pPatientAccommodation.PatientFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field is compared as its formatted SQL literal against the stored row. If only
            // HospitalBedsFK changes from 3 to 5, pChangeFields ends as ", [HospitalBedsFK] = 5",
            // and Substring(2) sends "[HospitalBedsFK] = 5". CreatedBy and CreatedOn are never
            // compared, so Save leaves them as stored.
            if (value != rValue)
                pChangeFields += ", [PatientFK] = " + value;
            value = Utils.valNull(__patientAccommodation.HospitalBedsFK.ToString(CultureInfo.InvariantCulture), true);
            rValue = Utils.valNull(pPatientAccommodation.HospitalBedsFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != rValue)
                pChangeFields += ", [HospitalBedsFK] = " + value;
            value = Utils.valNull(Utils.ToDateString(__patientAccommodation.DateStarted));
            rValue = Utils.valNull(Utils.ToDateString(pPatientAccommodation.DateStarted));
            if (value != rValue)
                pChangeFields += ", [DateStarted] = " + value;
            value = Utils.valNull(Utils.ToDateString(__patientAccommodation.DateStopped));
            rValue = Utils.valNull(Utils.ToDateString(pPatientAccommodation.DateStopped));
            if (value != rValue)
                pChangeFields += ", [DateStopped] = " + value;
            value = Utils.valNull(__patientAccommodation.BillingServiceItemFK.ToString(), true);
            rValue = Utils.valNull(pPatientAccommodation.BillingServiceItemFK.ToString(), true);
            if (value != rValue)
                pChangeFields += ", [BillingServiceItemFK] = " + value;
            value = Utils.valNull(__patientAccommodation.UpdatedBy.ToString(), true);
            rValue = Utils.valNull(pPatientAccommodation.UpdatedBy.ToString(), true);
            if (value != rValue)
                pChangeFields += ", [UpdatedBy] = " + value;
            value = Utils.valNull(Utils.ToDateString(__patientAccommodation.UpdatedOn));
            rValue = Utils.valNull(Utils.ToDateString(pPatientAccommodation.UpdatedOn));
            if (value != rValue)
                pChangeFields += ", [UpdatedOn] = " + value;
            value = Utils.valNull(__patientAccommodation.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            rValue = Utils.valNull(pPatientAccommodation.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != rValue)
                pChangeFields += ", [IsDeleted] = " + value;
            // When no field differs, null is returned rather than an empty list, and no update
            // call is made. Callers must handle null.
            if (pChangeFields == "")
            {
                return null;
            }
            else
            {
                return DTO.PatientAccommodation(await Utils.K("[PatientAccommodation]", pChangeFields.Substring(2), pWhere.Substring(5).Replace(" #", " ")));
            }
        }
        #endregion

        #region DeletePatientAccommodation
        public static async Task<int> DeletePatientAccommodation(PatientAccommodation __patientAccommodation)
        {
            await BusinessLogic.ValidateBeforePost(__patientAccommodation, Utils.CrudAction.Delete);
            string pWhere = "", value;
            // The stored row returned by TestPost is discarded. The call is made only for its
            // exceptions, which stop the delete.
            await TestPost(__patientAccommodation);
            value = __patientAccommodation.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
            {
                // An empty id text is written as NULL, so the condition stays syntactically
                // complete.
                value = "NULL";
            }
            pWhere += " AND [EntryID] = " + value;
            return await Utils.M("[PatientAccommodation]", pWhere.Substring(5).Replace(" #", " "));
        }
        #endregion

        #region TestPost
        /// <summary>
        /// TestPost reloads the row by EntryID and returns it as the baseline that
        /// SavePatientAccommodation compares against.
        /// </summary>
        private static async Task<PatientAccommodation> TestPost(PatientAccommodation __patientAccommodation)
        {
            PatientAccommodation pPatientAccommodation;
            List<PatientAccommodation> pPatientAccommodations;
            List<Config> pConfigs;
            List<UserData> pUserDatas;
            pPatientAccommodations = await PatientAccommodation(__patientAccommodation.EntryID);
            // Anything but exactly one stored row, including none or a null list, throws "Invalid
            // Current Row".
            if (pPatientAccommodations == null || pPatientAccommodations.Count != 1)
            {
                throw new Exception("Invalid Current Row");
            }
            pPatientAccommodation = pPatientAccommodations[0];
            // A differing SysRowVersion means the row was saved after the caller read it, so the
            // change is refused.
            if (pPatientAccommodation.SysRowVersion != __patientAccommodation.SysRowVersion)
            {
                throw new Exception("Row Changed By Another User");
            }
            // The permission checks run only when both UpdatedBy and the stored CreatedBy are set
            // and they differ. The creator editing their own row, or a missing id on either side,
            // skips straight to the return.
            if (__patientAccommodation.UpdatedBy != null && pPatientAccommodation.CreatedBy != null && pPatientAccommodation.CreatedBy.Value != __patientAccommodation.UpdatedBy.Value)
            {
                // The UNION returns a row when the global key SAMayEditAccommodation is active,
                // not deleted and not '0'. It also returns one when the updater's user group has
                // an active, non-deleted, non-'0' key named SACreatorCanEditAccommFor plus the
                // group name.
                pConfigs = await DTO.Config("" +
                "Select ISNull(ConfigKeys.ConfigKeyValue, '0') As SACreatorCanEditAccomm From ConfigKeys WHERE ConfigKeys.ConfigKeyName = 'SAMayEditAccommodation' And ConfigKeys.IsActive = 1 And ConfigKeys.IsDeleted = 0 And ISNull(ConfigKeys.ConfigKeyValue, '0') <> '0' " +
                "UNION " +
                "Select ISNull(ConfigKeys.ConfigKeyValue, '0') As SACreatorCanEditAccomm from Users INNER JOIN UserGroups ON UserGroups.EntryID = Users.UserGroupFK Left JOIN ConfigKeys On ConfigKeys.ConfigKeyName = ('SACreatorCanEditAccommFor' + UserGroups.UserGroupName) WHERE Users.EntryID = " + __patientAccommodation.UpdatedBy.Value.ToString() + " And ConfigKeys.IsActive = 1 And ConfigKeys.IsDeleted = 0 And ISNull(ConfigKeys.ConfigKeyValue, '0') <> '0'" +
                "");
                // Any row from that query allows the edit at once, and the session and group
                // checks below are skipped.
                if (pConfigs != null && pConfigs.Count > 0)
                {
                    return pPatientAccommodation;
                }
                // Reads the user for the current session: the UserSessions row whose EntryID
                // matches the UserEntryID session value and whose SessionID matches the SessionID
                // session value, with single quotes doubled. A row comes back only if that user is
                // the stored row's creator and the session is active and not deleted.
                pUserDatas = await DTO.UserData("" +
                "SELECT Users.* FROM UserSessions INNER JOIN Users ON Users.EntryID = UserSessions.UserEntryID INNER JOIN UserGroups ON UserGroups.EntryID = Users.UserGroupFK WHERE UserSessions.EntryID =" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND UserSessions.SessionID = '" + (Utils.GetSessionValue(Sessions.SessionID, "NULL") + "").Replace("'", "''") + "' AND Users.EntryID =" + pPatientAccommodation.CreatedBy.Value.ToString() + " AND UserSessions.IsActive = " + 1.ToString() + " AND UserSessions.IsDeleted = " + 0.ToString());
                // The final group-key check runs only when that user row exists and is active and
                // not deleted. Otherwise no exception is thrown and the stored row is returned.
                if (pUserDatas != null && pUserDatas.Count > 0 && pUserDatas[0].IsActive && !pUserDatas[0].IsDeleted)
                {
                    DataTable Temp;
                    // Reads the SACreatorCanEditAccommFor key value for the groups of both the
                    // updater and the creator. Only the first row's first column is examined. A
                    // null table, no rows or the text "0" refuses the edit.
                    if ((Temp = await Utils.GetDTAsync("SELECT ConfigKeys.ConfigKeyValue FROM Users INNER JOIN UserGroups ON UserGroups.EntryID = Users.UserGroupFK LEFT JOIN ConfigKeys ON ConfigKeys.ConfigKeyName = 'SACreatorCanEditAccommFor' + UserGroups.UserGroupName WHERE Users.EntryID IN (" +
                    __patientAccommodation.UpdatedBy.Value.ToString() + ", " + pPatientAccommodation.CreatedBy.Value.ToString() + ")", false, "", ""))
                    == null || Temp.Rows.Count == 0 || Temp.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You Are Not Allowed To Access.!");
                    }
                    Temp = null;
                };
                pConfigs = null;
                pUserDatas = null;
            }
            return pPatientAccommodation;
        }
        #endregion

        #region PatientAccommodation
        public static async Task<List<PatientAccommodation>> PatientAccommodation(int pEntryID)
        {
            // The id is formatted with the invariant culture, so the number text does not depend
            // on server locale. TestPost relies on this lookup.
            return DTO.PatientAccommodation(await Utils.V("SELECT * FROM [PatientAccommodation] WHERE [EntryID] = " + pEntryID.ToString(CultureInfo.InvariantCulture)));
        }
        #endregion

        #region PatientAccommodation_ALL
        public static async Task<List<PatientAccommodation>> PatientAccommodation_ALL()
        {
            // Returns the first page using the default page number and page size, with an empty
            // first argument to ALL.
            return DTO.PatientAccommodation(await Utils.V(ErpWeb.Services.Models.PatientAccommodation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        #endregion
    }
}
