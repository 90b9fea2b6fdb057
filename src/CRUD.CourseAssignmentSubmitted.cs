/*
 * Deletes, updates and reads CourseAssignmentSubmitted rows, mapping every returned reader through
 * DTO.CourseAssignmentSubmitted. D and U first run BusinessLogic.ValidateBeforePost and then
 * CourseAssignmentSubmittedCheck. That check reloads the row through the
 * CourseAssignmentSubmittedSelectOneRow procedure, compares row versions and applies a permission
 * check when the updater is not the creator. U turns each changed column into a marked assignment
 * and passes the list with the EntryID key to Utils.K; D passes only the key to Utils.M, and both
 * name [SysApplyUpdateToCourseAssignmentSubmitted]. The read overloads either call stored
 * procedures with checked ids or extend the text from CourseAssignmentSubmitted.ALL.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<int> D(CourseAssignmentSubmitted item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string keys = "";

            string entryId = "";


            // Called only for its exceptions; the returned row is not used in D.
            CourseAssignmentSubmitted existing = await CourseAssignmentSubmittedCheck(item);
            entryId = item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(entryId))
            {
                entryId = "null";
            }

            keys = keys + (" AND EntryID="
                            + entryId);

            // Substring(5) removes the leading " AND ", leaving "EntryID=<id>", and any "|.Next.|"
            // in the key is rewritten to "|.Int.|". The integer from Utils.M is returned
            // unchanged.
            return await Utils.M("[SysApplyUpdateToCourseAssignmentSubmitted]"
                , keys.Substring(5).Replace("|.Next.|", "|.Int.|"));
        }

        /// <summary>
        /// Returns null when no tracked column differs, without calling the database; otherwise
        /// returns the rows read back from Utils.K.
        /// </summary>
        public async static Task<List<CourseAssignmentSubmitted>> U(CourseAssignmentSubmitted item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string updates = "";

            string keys = "";
            string newValue = "";
            string oldValue = "";

            // The stored row from the check is the baseline that every column below is compared
            // against.
            CourseAssignmentSubmitted existing = await CourseAssignmentSubmittedCheck(item);
            newValue = Utils.valNull(item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            keys = keys + " AND EntryID="
                + newValue;

            newValue = Utils.valNull(item.CourseAssignmentDetailsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);


            oldValue = Utils.valNull(existing.CourseAssignmentDetailsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);


            if (newValue != oldValue)
            {
                // Each assignment carries a one-letter marker between the equals sign and the
                // value. N goes before CourseAssignmentDetailsFK, StudentFK, UpdatedBy and
                // QuestionBankOptionFK, S before UpdatedOn, and B before IsDeleted and IsPending.
                updates = updates + ",CourseAssignmentDetailsFK=N" + newValue;

            }

            newValue = Utils.valNull(item.StudentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);


            oldValue = Utils.valNull(existing.StudentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);


            if (newValue != oldValue)
            {
                updates = updates + ",StudentFK=N" + newValue;

            }


            // UpdatedBy and QuestionBankOptionFK use plain ToString(), while the other columns are
            // formatted with the invariant culture.
            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
            {
                updates = updates + ",UpdatedBy=N" + newValue;

            }


            // Dates are compared as ToDateString text, so two values that format alike count as
            // unchanged.
            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue)
            {
                updates = updates + ",UpdatedOn=S" + newValue;

            }


            newValue = Utils.valNull(item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);


            oldValue = Utils.valNull(existing.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);


            if (newValue != oldValue)
            {
                updates = updates + ",IsDeleted=B" + newValue;

            }


            newValue = Utils.valNull(item.QuestionBankOptionFK.ToString(), true);
            oldValue = Utils.valNull(existing.QuestionBankOptionFK.ToString(), true);
            if (newValue != oldValue)
            {
                updates = updates + ",QuestionBankOptionFK=N" + newValue;

            }


            newValue = Utils.valNull(item.IsPending.ToString(System.Globalization.CultureInfo.InvariantCulture), true);


            oldValue = Utils.valNull(existing.IsPending.ToString(System.Globalization.CultureInfo.InvariantCulture), true);


            if (newValue != oldValue)
            {
                updates = updates + ",IsPending=B" + newValue;

            }

            if (updates != "")
            {
                // Substring(1) drops the leading comma. For example, if only IsPending changed,
                // updates is ",IsPending=B..." and is sent as "IsPending=B...".
                SqlDataReader reader = await Utils.K("[SysApplyUpdateToCourseAssignmentSubmitted]"
                    , updates.Substring(1)
                    , keys.Substring(5).Replace("|.Next.|", "|.Int.|"));

                return DTO.CourseAssignmentSubmitted(reader);

            }

            return null;
        }

        /// <summary>
        /// Exactly one stored row must exist and its SysRowVersion must match the caller's copy;
        /// otherwise an exception stops the operation.
        /// </summary>
        public async static Task<CourseAssignmentSubmitted> CourseAssignmentSubmittedCheck(CourseAssignmentSubmitted item)
        {
            List<CourseAssignmentSubmitted> rows = await CourseAssignmentSubmitted(item.EntryID);
            if (rows == null || rows.Count != 1)
                throw new Exception("Oops, Unable to update. Please try again later.");

            CourseAssignmentSubmitted existing = rows[0];

            if (existing.SysRowVersion != item.SysRowVersion)
                throw new Exception("Another person has already updated this data since you checked it out. Please refresh this page and check it out again if available.");

            // The permission checks run only when both ids are set and the updater differs from
            // the creator.
            if (item.UpdatedBy != null && existing.CreatedBy != null && (existing.CreatedBy.Value != item.UpdatedBy.Value))
            {
                // Any Config row matching the updater's id with IsActive = 0 and IsDeleted = 0
                // lets the change through at once.
                if ((await DTO.Config("Select * from Config where EntryID = " + item.UpdatedBy.Value + " And IsActive = 0 And IsDeleted = 0"))?.Count > 0)
                {
                    return existing;
                }

                // Calls fnGetAllUsers with the session user id, the quoted session id, the
                // creator's id and two arguments of 1. The Users lookup below runs only when the
                // first returned user is active and not deleted; otherwise the stored row is
                // returned.
                List<UserData> users = await DTO.UserData("SELECT dbo.[fnGetAllUsers](" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + existing.CreatedBy.Value + "," + 1 + "," + 1 + ")");
                if (users != null && users.Count > 0 && users[0].IsActive == true && users[0].IsDeleted == false)
                {
                    DataTable table = await Utils.GetDTAsync("SELECT top 1 FirstName FROM Users WHERE EntryID = " + item.UpdatedBy.Value + " AND dbo.fnIsValidDownLineCode(CreatedBy, " + existing.CreatedBy.Value + ") = 1");
                    // Throws when the Users query returns no row or its first column reads OK; any
                    // other first value lets the change through.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "OK")
                    {
                        throw new Exception("This field is invalid due to item permission denial. Please contact to admin.");
                    }
                }
            }
            return existing;
        }

        public async static Task<List<CourseAssignmentSubmitted>> CourseAssignmentSubmitted()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CourseAssignmentSubmitted.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourseAssignmentSubmitted(reader);
        }

        /// <summary>
        /// Single-row read used by the check, with the id written in the invariant culture.
        /// </summary>
        public async static Task<List<CourseAssignmentSubmitted>> CourseAssignmentSubmitted(int entryId)
        {
            SqlDataReader reader = await Utils.V("exec CourseAssignmentSubmittedSelectOneRow " + entryId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CourseAssignmentSubmitted(reader);
        }

        /// <summary>
        /// Passes search and paging straight to ALL with no extra clause.
        /// </summary>
        public async static Task<List<CourseAssignmentSubmitted>> L(string search, int pageNumber, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CourseAssignmentSubmitted.ALL(search, pageNumber, pageSize));
            return DTO.CourseAssignmentSubmitted(reader);
        }

        /// <summary>
        /// The condition sits between the ALL text and the IsDeleted clause, so it must supply the
        /// joining keyword: condition "AND" with isDeleted 0 gives "... AND IsDeleted=0".
        /// </summary>
        public async static Task<List<CourseAssignmentSubmitted>> CourseAssignmentSubmitted(string search, string condition, int isDeleted,
            int pageNumber, int pageSize)

        {
            SqlDataReader reader = await Utils.V(
                ErpWeb.Services.Models.CourseAssignmentSubmitted.ALL(search, pageNumber, pageSize) +
                    " " + condition +

                     " IsDeleted=" + isDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CourseAssignmentSubmitted(reader);
        }

        public async static Task<List<CourseAssignmentSubmitted>> CourseAssignmentSubmitted(string search, int pageNumber, int pageSize,
            string condition)
        {
            // The condition is appended directly after the ALL text, so IsFilterCondition must
            // accept it first.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(
                ErpWeb.Services.Models.CourseAssignmentSubmitted.ALL(search, pageNumber, pageSize) + condition);
            return DTO.CourseAssignmentSubmitted(reader);
        }

        /// <summary>
        /// Each id must be the word null in any letter case or an integer. The original strings,
        /// not the parsed values, go into the call, so ("12", "null") yields "exec
        /// CourseAssignmentSubmittedSelectOneRowForPendingOldDataReplace 12, null".
        /// </summary>
        public async static Task<List<CourseAssignmentSubmitted>> CourseAssignmentSubmitted(string firstId, string secondId)
        {
            int parsed;
            if (firstId.ToLower() != "null")
            {
                if (!int.TryParse(firstId, out parsed))
                {
                    throw new Exception("Sorry, invalid parameter provided.");
                }
            }
            if (secondId.ToLower() != "null")
            {
                if (!int.TryParse(secondId, out parsed))
                {
                    throw new Exception("Sorry, invalid parameter provided.");
                }
            }


            SqlDataReader reader = await Utils.V("exec CourseAssignmentSubmittedSelectOneRowForPendingOldDataReplace " + firstId +
                ", " + secondId);
            return DTO.CourseAssignmentSubmitted(reader);
        }
    }
}
