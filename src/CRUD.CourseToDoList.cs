/*
 * Edits, removes and reads to-do rows for the shared CRUD class. PATCH and REMOVE validate through
 * BusinessLogic.ValidateBeforePost. LoadForUpdate then reloads the row, rejects a changed
 * SysRowVersion and checks ownership when the editor is not the creator. PATCH writes only changed
 * columns and REMOVE deletes by EntryID; both double single quotes in the key condition. The read
 * overloads build SQL text, run it with the string extension V and map rows with
 * DTO.CourseToDoList, checking caller column names and ordering text first.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Every column's new and stored values are formatted the same way and compared as strings,
        /// and only differing ones enter collist. For example, an unchanged FollowUpAction adds
        /// nothing, while a new UpdatedOn adds ", UpdatedOn=...". With no differences it returns
        /// null without a write.
        /// </summary>
        public async static Task<List<CourseToDoList>> PATCH(CourseToDoList input)
        {
            await BusinessLogic.ValidateBeforePost(input, Utils.CrudAction.Edit);

            string collist = "";
            string where = "";
            string newValue = "";
            string oldValue = "";

            //Get current data
            CourseToDoList dataBeforeEdit = await LoadForUpdate(input);

            newValue = Utils.valNull(input.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + " and EntryID=" + newValue;

            newValue = Utils.valNull(input.CourseProceedingsFK.ToString(CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(dataBeforeEdit.CourseProceedingsFK.ToString(CultureInfo.InvariantCulture), true); if (newValue != oldValue) collist = collist + ", CourseProceedingsFK=" + newValue;
            newValue = Utils.valNull(input.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(dataBeforeEdit.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true); if (newValue != oldValue) collist = collist + ", NoncorporateFK=" + newValue;
            newValue = Utils.valNull(input.FollowUpAction); oldValue = Utils.valNull(dataBeforeEdit.FollowUpAction); if (newValue != oldValue) collist = collist + ", FollowUpAction=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(input.ExpectedCompletionDate)); oldValue = Utils.valNull(Utils.ToDateString(dataBeforeEdit.ExpectedCompletionDate)); if (newValue != oldValue) collist = collist + ", ExpectedCompletionDate=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(input.ActualCompletionDate)); oldValue = Utils.valNull(Utils.ToDateString(dataBeforeEdit.ActualCompletionDate)); if (newValue != oldValue) collist = collist + ", ActualCompletionDate=" + newValue;
            newValue = Utils.valNull(input.UpdatedBy.ToString(), true); oldValue = Utils.valNull(dataBeforeEdit.UpdatedBy.ToString(), true); if (newValue != oldValue) collist = collist + ", UpdatedBy=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(input.UpdatedOn)); oldValue = Utils.valNull(Utils.ToDateString(dataBeforeEdit.UpdatedOn)); if (newValue != oldValue) collist = collist + ", UpdatedOn=" + newValue;
            newValue = Utils.valNull(input.IsDeleted.ToString(CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(dataBeforeEdit.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (newValue != oldValue) collist = collist + ", IsDeleted=" + newValue;

            if (collist == "") return null;

            // Substring(2) drops the leading ", " from the set list and Substring(5) drops the
            // leading " and " from the key, giving for example "EntryID=12". Any single quotes in
            // the key are then doubled.
            return DTO.CourseToDoList(await Utils.K("CourseToDoList", collist.Substring(2), where.Substring(5).Replace("'", "''")));
        }

        /// <summary>
        /// Returns the integer from Utils.M. LoadForUpdate runs first so a stale or unauthorised
        /// delete throws before the delete is issued.
        /// </summary>
        public async static Task<int> REMOVE(CourseToDoList input)
        {
            await BusinessLogic.ValidateBeforePost(input, Utils.CrudAction.Delete);

            string where = "";
            string entryId = "";

            //Get current data
            CourseToDoList dataBeforeEdit = await LoadForUpdate(input);

            entryId = input.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId = "null";
            where = where + " and EntryID=" + entryId;

            return await Utils.M("CourseToDoList", where.Substring(5).Replace("'", "''"));
        }

        /// <summary>
        /// Returns the stored row after requiring exactly one match and an equal SysRowVersion.
        /// When UpdatedBy and CreatedBy are both set and differ, a SuperUser config entry for the
        /// editor returns at once. Otherwise, if the creator's user row is active and not deleted,
        /// dbo.CanEditUserData must yield something other than '0'. A missing or inactive creator
        /// row ends the checks without throwing.
        /// </summary>
        private async static Task<CourseToDoList> LoadForUpdate(CourseToDoList input)
        {
            List<CourseToDoList> found = await CourseToDoList(input.EntryID);
            if (found == null || found.Count != 1) throw new Exception("Record not found.");

            CourseToDoList current = found[0];
            if (current.SysRowVersion != input.SysRowVersion) throw new Exception("Record has been changed by another user.");

            if (input.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != input.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(" where ConfigKey='SuperUser' and ConfigValue='" + input.UpdatedBy.Value.ToString() + "'");
                if (config != null && config.Count > 0) return current;

                // Passes the session user and session IDs, each defaulting to the text null,
                // together with the creator's EntryID.
                List<UserData> owner = await DTO.UserData("exec dbo.UserDataSELECT @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @EntryID=" + current.CreatedBy.Value.ToString() + ", @ActiveOnly=" + 1.ToString() + ", @DeletedOnly=" + 1.ToString());
                if (owner != null && owner.Count > 0 && owner[0].IsActive && !owner[0].IsDeleted)
                {
                    DataTable allowed = await Utils.GetDTAsync("select dbo.CanEditUserData(" + input.UpdatedBy.Value.ToString() + "," + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No row and a '0' result both throw.
                    if (allowed == null || allowed.Rows.Count == 0 || allowed.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }

            return current;
        }

        public async static Task<List<CourseToDoList>> CourseToDoList(int EntryID)
        {
            // Builds the by-key query as a string and runs it through the V extension; EntryID is
            // an int formatted with the invariant culture.
            return DTO.CourseToDoList(await (" select * from CourseToDoList with(nolock) where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)).V());
        }

        public async static Task<List<CourseToDoList>> CourseToDoList(string CourseProceedingsFK, string NoncorporateFK)
        {
            int parsed;
            if (CourseProceedingsFK.ToLower() != "null" && !int.TryParse(CourseProceedingsFK, out parsed)) throw new Exception("Invalid value for CourseProceedingsFK.");
            if (NoncorporateFK.ToLower() != "null" && !int.TryParse(NoncorporateFK, out parsed)) throw new Exception("Invalid value for NoncorporateFK.");
            return DTO.CourseToDoList(await ("exec dbo.CourseToDoListSELECT @CourseProceedingsFK=" + CourseProceedingsFK + ", @NoncorporateFK=" + NoncorporateFK).V());
        }

        /// <summary>
        /// by is spliced in as a column name, so IsColumnName must accept it. n is appended after "
        /// and " as an invariant integer.
        /// </summary>
        public async static Task<List<CourseToDoList>> CourseToDoList(string whereClause, string by, int n, int activeOnly, int deletedOnly)
        {
            if (!IsColumnName(by)) throw new ArgumentException("Invalid column name.", nameof(by));
            return DTO.CourseToDoList(await (ErpWeb.Services.Models.CourseToDoList.ALL(whereClause, activeOnly, deletedOnly) + " and " + by + "=" + n.ToString(CultureInfo.InvariantCulture)).V());
        }

        public async static Task<List<CourseToDoList>> CourseToDoList()
        {
            // Unfiltered read; the default page number and page size go into the two integer slots
            // of ALL.
            return DTO.CourseToDoList(await ErpWeb.Services.Models.CourseToDoList.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault).V());
        }

        public async static Task<List<CourseToDoList>> CourseToDoList(string whereClause, int activeOnly, int deletedOnly)
        {
            return DTO.CourseToDoList(await ErpWeb.Services.Models.CourseToDoList.ALL(whereClause, activeOnly, deletedOnly).V());
        }

        /// <summary>
        /// orderBy is appended verbatim after passing IsFilterCondition.
        /// </summary>
        public async static Task<List<CourseToDoList>> CourseToDoList(string whereClause, int activeOnly, int deletedOnly, string orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            return DTO.CourseToDoList(await (ErpWeb.Services.Models.CourseToDoList.ALL(whereClause, activeOnly, deletedOnly) + orderBy).V());
        }
    }
}
