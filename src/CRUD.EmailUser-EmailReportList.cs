/*
 * Holds a second set of e-mail user reads and writes plus the e-mail report list queries, built
 * the same way as the courier team code: SQL fragments are concatenated, handed to Utils, and the
 * resulting reader is mapped by DTO. The SQL text comes from OTWB.B lookups by number, not from
 * literals in this code. Create, update and delete each call BusinessLogic.ValidateBeforePost
 * first. Update and delete then go through GetCurrentEmailUser, which requires exactly one stored
 * row with the caller's SysRowVersion and may run further checks when someone other than the
 * creator makes the edit.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Reads the first page at the default page size with no search text.
        /// </summary>
        public static async Task<List<EmailUser>> GetEmailUsers()
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.EmailUser.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EmailUser(sqlDataReader);
        }

        public static async Task<List<EmailUser>> GetEmailUserById(int entryId)
        {
            // The entry ID is appended, as an invariant-culture integer, to a query fragment from
            // OTWB.B.
            SqlDataReader sqlDataReader = await Utils.V(OTWB.B(2445880) + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.EmailUser(sqlDataReader);
        }

        /// <summary>
        /// filterValue goes into the SQL as text, so IsFilterCondition must accept it first; id is
        /// appended last as an integer.
        /// </summary>
        public static async Task<List<EmailReportList>> GetEmailReportList(string search, string filterValue, int id, int rowsPerPage, int page)
        {
            if (!IsFilterCondition(filterValue)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(EmailReportList.ALL(search, page, rowsPerPage) + OTWB.B(1493668) + filterValue + OTWB.B(1493675) + id.ToString(CultureInfo.InvariantCulture));
            return DTO.EmailReportList(sqlDataReader);
        }

        /// <summary>
        /// Works like GetEmailReportList, except that the validated clause is appended directly
        /// after the paged base query.
        /// </summary>
        public static async Task<List<EmailReportList>> GetEmailReportListWithClause(string search, int rowsPerPage, int page, string extraClause)
        {
            if (!IsFilterCondition(extraClause)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(EmailReportList.ALL(search, page, rowsPerPage) + extraClause);
            return DTO.EmailReportList(sqlDataReader);
        }

        public static async Task<List<EmailUser>> CreateEmailUser(EmailUser user)
        {
            await BusinessLogic.ValidateBeforePost(user, Utils.CrudAction.Create);
            // Columns, values and SET assignments are built in parallel for each field, along with
            // a separate match clause; the first two characters of each list and the first five of
            // the match clause are removed before the call.
            string columns = "";
            string whereClause = "";
            string fieldValue = "";
            string values = "";
            string sets = "";
            // EmailAddress is the only field that also goes into the match clause.
            fieldValue = Utils.valNull(user.EmailAddress);
            whereClause += OTWB.B(1498018) + fieldValue;
            values = values + OTWB.B(2226) + fieldValue;
            columns += OTWB.B(1498059);
            sets = sets + OTWB.B(1498088) + fieldValue;
            fieldValue = Utils.valNull(user.UserRole);
            values = values + OTWB.B(2226) + fieldValue;
            columns += OTWB.B(2445801);
            sets = sets + OTWB.B(2445822) + fieldValue;
            // CreatedBy is the only field here formatted with valNull's second argument set to
            // true.
            fieldValue = Utils.valNull(user.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + fieldValue;
            columns += OTWB.B(1492285);
            sets = sets + OTWB.B(1492308) + fieldValue;
            fieldValue = Utils.valNull(Utils.ToDateString(user.CreatedOn));
            values = values + OTWB.B(2226) + fieldValue;
            columns += OTWB.B(1492337);
            sets = sets + OTWB.B(1492360) + fieldValue;
            // The last three fields take fixed values from OTWB.B instead of the user's
            // properties, so whatever the caller set for them is ignored on create.
            fieldValue = OTWB.B(1525);
            values = values + OTWB.B(2226) + fieldValue;
            columns += OTWB.B(1492389);
            sets = sets + OTWB.B(1492412) + fieldValue;
            fieldValue = OTWB.B(1525);
            values = values + OTWB.B(2226) + fieldValue;
            columns += OTWB.B(1492441);
            sets = sets + OTWB.B(1492464) + fieldValue;
            fieldValue = OTWB.B(1534);
            values = values + OTWB.B(2226) + fieldValue;
            columns += OTWB.B(1492493);
            sets = sets + OTWB.B(1492516) + fieldValue;
            SqlDataReader sqlDataReader = await Utils.I(OTWB.B(2445849), columns.Substring(2), values.Substring(2), sets.Substring(2), whereClause.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.EmailUser(sqlDataReader);
        }

        public static async Task<List<EmailUser>> UpdateEmailUser(EmailUser user)
        {
            await BusinessLogic.ValidateBeforePost(user, Utils.CrudAction.Edit);
            string sets = "";
            string whereClause = "";
            string oldValue = "";
            string newValue = "";
            // Re-reads the stored user; a missing row or a different SysRowVersion throws here and
            // nothing is updated.
            EmailUser current = await CRUD.GetCurrentEmailUser(user);
            EmailUser emailUser = current;
            current = null;
            // The match clause uses only EntryID.
            newValue = Utils.valNull(user.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + OTWB.B(1492638) + newValue;
            // Each field is added to the SET list only when its formatted new value differs from
            // the formatted stored one.
            newValue = Utils.valNull(user.EmailAddress);
            oldValue = Utils.valNull(emailUser.EmailAddress);
            if (newValue != oldValue)
            {
                sets = sets + OTWB.B(1498088) + newValue;
            }
            newValue = Utils.valNull(user.UserRole);
            oldValue = Utils.valNull(emailUser.UserRole);
            if (newValue != oldValue)
            {
                sets = sets + OTWB.B(2445822) + newValue;
            }
            newValue = Utils.valNull(user.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(emailUser.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
            {
                sets = sets + OTWB.B(1492412) + newValue;
            }
            newValue = Utils.valNull(Utils.ToDateString(user.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(emailUser.UpdatedOn));
            if (newValue != oldValue)
            {
                sets = sets + OTWB.B(1492464) + newValue;
            }
            newValue = Utils.valNull(user.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(emailUser.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                sets = sets + OTWB.B(1492516) + newValue;
            }
            // When no field changed, the method returns null without writing.
            if (sets == "")
            {
                return null;
            }
            SqlDataReader sqlDataReader = await Utils.K(OTWB.B(2445849), sets.Substring(2), whereClause.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.EmailUser(sqlDataReader);
        }

        public static async Task<int> DeleteEmailUser(EmailUser user)
        {
            await BusinessLogic.ValidateBeforePost(user, Utils.CrudAction.Delete);
            string whereClause = "";
            string entryId = "";
            // The stored user is fetched for its existence, version and permission checks, which
            // must pass before the delete runs.
            EmailUser current = await CRUD.GetCurrentEmailUser(user);
            EmailUser emailUser = current;
            current = null;
            entryId = user.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) { entryId = OTWB.B(1525); }
            whereClause = whereClause + OTWB.B(1492638) + entryId;
            // Returns the integer from Utils.M for the EntryID condition.
            return await Utils.M(OTWB.B(2445849), whereClause.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }

        public static async Task<EmailUser> GetCurrentEmailUser(EmailUser user)
        {
            // Anything other than exactly one match throws.
            List<EmailUser> found = await CRUD.GetEmailUserById(user.EntryID);
            List<EmailUser> emailUsers = found;
            found = null;
            if (emailUsers == null || emailUsers.Count != 1)
            {
                throw new Exception(OTWB.B(1492669));
            }
            EmailUser current = emailUsers[0];
            // Stale edits are rejected: the caller's SysRowVersion must equal the stored one.
            if (current.SysRowVersion != user.SysRowVersion)
            {
                throw new Exception(OTWB.B(1492740));
            }
            // The further checks apply only when the updater and creator are both set and differ.
            if (user.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != user.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(OTWB.B(14533) + user.UpdatedBy.Value.ToString() + OTWB.B(14705));
                List<Config> config = configs;
                configs = null;
                // A config row found for the updater ends the checks and returns the stored user.
                if (config != null && config.Count > 0) { return current; }
                List<UserData> userDatas = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + current.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                List<UserData> userData = userDatas;
                userDatas = null;
                // The address lookup for the two people runs only when an active, non-deleted user
                // record is found; otherwise the stored user is returned.
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    DataTable dataTable = await Utils.GetDTAsync(OTWB.B(1492892) + user.UpdatedBy.Value.ToString() + OTWB.B(2226) + current.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    DataTable dataTable1 = dataTable;
                    dataTable = null;
                    // No table, no rows, or a first cell equal to the OTWB.B(1534) text refuses
                    // the change.
                    if (dataTable1 == null || dataTable1.Rows.Count == 0 || dataTable1.Rows[0][0].ToString() == OTWB.B(1534))
                    {
                        throw new Exception(OTWB.B(1492988));
                    }
                }
            }
            return current;
        }
    }
}
