/*
 * Builds SQL command text for SchoolCurriculum and SchoolActivity records, sends it through
 * Utils.I or Utils.V, and maps each result into entity lists with the matching DTO converter.
 * CreateSchoolCurriculum runs BusinessLogic.ValidateBeforePost first, then assembles parallel
 * column, value, assignment and key strings one field at a time. The SchoolActivity readers differ
 * only in what they add to the query text: paging, a sort column with a row cap, a checked filter
 * clause, typed filter values, or an entry id. UpdateSchoolActivity loads the stored row through
 * SchoolActivity(int), compares row versions and, when someone other than the creator is editing,
 * runs ownership lookups before returning the stored row.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using SchoolActivityModel = ErpWeb.Services.Models.SchoolActivity;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region User
        #region SchoolCurriculum

        /// <summary>
        /// Inserts one curriculum row and returns what Utils.I yields, converted by
        /// DTO.SchoolCurriculum. Validation runs before any string is built, so a rejected entity
        /// never reaches the database call.
        /// </summary>
        public static async Task<List<SchoolCurriculum>> CreateSchoolCurriculum(SchoolCurriculum entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);

            // Four strings grow in step, one field at a time: columnNamesWithoutAt lists column
            // names, columnValue the values, columnNames the name = value pairs, and setQuery the
            // key condition. Each piece starts with a separator that is cut off at the call.
            var columnNames = "";
            var columnNamesWithoutAt = "";
            var columnValue = "";
            var setQuery = "";
            var columnValueTemp = "";
            // Only the two foreign keys feed setQuery, so the key condition passed to Utils.I
            // tests SchoolYearFK and SchoolCourseFK together. Numeric fields go to Utils.valNull
            // with true; Notes and the dates do not.
            columnValueTemp = Utils.valNull(entity.SchoolYearFK.ToString(CultureInfo.InvariantCulture), true);
            setQuery = setQuery + " And SchoolYearFK = " + columnValueTemp;
            columnValue = columnValue + ", " + columnValueTemp;
            columnNamesWithoutAt = columnNamesWithoutAt + ", SchoolYearFK";
            columnNames = columnNames + ", SchoolYearFK = " + columnValueTemp;

            columnValueTemp = Utils.valNull(entity.SchoolCourseFK.ToString(CultureInfo.InvariantCulture), true);
            setQuery = setQuery + " And SchoolCourseFK = " + columnValueTemp;
            columnValue = columnValue + ", " + columnValueTemp;
            columnNamesWithoutAt = columnNamesWithoutAt + ", SchoolCourseFK";
            columnNames = columnNames + ", SchoolCourseFK = " + columnValueTemp;

            columnValueTemp = Utils.valNull(entity.Notes);
            columnValue = columnValue + ", " + columnValueTemp;
            columnNamesWithoutAt = columnNamesWithoutAt + ", Notes";
            columnNames = columnNames + ", Notes = " + columnValueTemp;

            columnValueTemp = Utils.valNull(entity.CreatedBy.ToString(), true);
            columnValue = columnValue + ", " + columnValueTemp;
            columnNamesWithoutAt = columnNamesWithoutAt + ", CreatedBy";
            columnNames = columnNames + ", CreatedBy = " + columnValueTemp;

            columnValueTemp = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            columnValue = columnValue + ", " + columnValueTemp;
            columnNamesWithoutAt = columnNamesWithoutAt + ", CreatedOn";
            columnNames = columnNames + ", CreatedOn = " + columnValueTemp;

            // A new row always starts with UpdatedBy and UpdatedOn as the literal null and
            // IsDeleted as 0, whatever the entity carries.
            columnValueTemp = "null";
            columnValue = columnValue + ", " + columnValueTemp;
            columnNamesWithoutAt = columnNamesWithoutAt + ", UpdatedBy";
            columnNames = columnNames + ", UpdatedBy = " + columnValueTemp;

            columnValueTemp = "null";
            columnValue = columnValue + ", " + columnValueTemp;
            columnNamesWithoutAt = columnNamesWithoutAt + ", UpdatedOn";
            columnNames = columnNames + ", UpdatedOn = " + columnValueTemp;

            columnValueTemp = "0";
            columnValue = columnValue + ", " + columnValueTemp;
            columnNamesWithoutAt = columnNamesWithoutAt + ", IsDeleted";
            columnNames = columnNames + ", IsDeleted = " + columnValueTemp;
            // Substring(2) drops each list's leading ", " and Substring(5) drops the key's leading
            // " And ". Example: if valNull yields 3 and 7, setQuery " And SchoolYearFK = 3 And
            // SchoolCourseFK = 7" becomes "SchoolYearFK = 3 And SchoolCourseFK = 7", and any comma
            // left in it is then turned into " And".
            var jsonResult = await Utils.I("SchoolCurriculum",
                    columnNamesWithoutAt.Substring(2),
                    columnValue.Substring(2),

                    columnNames.Substring(2),
                    setQuery.Substring(5).Replace(",", " And"));
            return DTO.SchoolCurriculum(jsonResult);
        }

        #endregion
        #region SchoolActivity

        /// <summary>
        /// Reads the default page with an empty search string, using the Utils page number and page
        /// size defaults.
        /// </summary>
        public static async Task<List<SchoolActivity>> ReadSchoolActivity()
        {
            var jsonResult = await Utils.V(SchoolActivityModel.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SchoolActivity(jsonResult);
        }

        /// <summary>
        /// Same query, but with the caller's Active text, page number and page size passed to
        /// SchoolActivityModel.ALL.
        /// </summary>
        public static async Task<List<SchoolActivity>> ReadSchoolActivity(
            string Active,
            int iPageNumber,
            int iPageSize)
        {
            var jsonResult = await Utils.V(SchoolActivityModel.ALL(Active, iPageNumber, iPageSize));
            return DTO.SchoolActivity(jsonResult);
        }

        /// <summary>
        /// Appends a quoted sort column and a row cap after the paged query text. Single quotes in
        /// ColumnSort are doubled so the name stays inside its literal: O'Neil becomes 'O''Neil'. A
        /// null ColumnSort yields the empty literal ''. TopRecord is formatted in the invariant
        /// culture.
        /// </summary>
        public static async Task<List<SchoolActivity>> ReadSchoolActivity(
            string Active,
            string ColumnSort,
            int TopRecord,
            int iPageNumber,
            int iPageSize)
        {
            var jsonResult = await Utils.V(SchoolActivityModel.ALL(Active, iPageNumber, iPageSize) + ", '" + ColumnSort?.Replace("'", "''") + "', " + TopRecord.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolActivity(jsonResult);
        }

        /// <summary>
        /// Appends Condition to the paged query only after IsFilterCondition accepts it. Otherwise
        /// it throws "Invalid filter" and no query runs.
        /// </summary>
        public static async Task<List<SchoolActivity>> ReadSchoolActivity(
            string Active,
            int iPageNumber,
            int iPageSize,
            string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            var jsonResult = await Utils.V(SchoolActivityModel.ALL(Active, iPageNumber, iPageSize) + Condition);
            return DTO.SchoolActivity(jsonResult);
        }

        /// <summary>
        /// Each argument must be either the word all, in any case, or a value of the stated type.
        /// The checks run in order and the first failure throws. Example: CreatedBy "ALL" passes,
        /// while "12a" throws. A null argument fails at ToLower. Notes may be any text up to 150
        /// characters.
        /// </summary>
        public static async Task<List<SchoolActivity>> ReadSchoolActivity_byFilter(
            string CreatedBy,
            string UpdatedBy,
            string CreatedOn,
            string Notes)
        {
            if (CreatedBy.ToLower() != "all" && !int.TryParse(CreatedBy, out _))
            {
                throw new Exception("CreatedBy should be Integer Type");
            }
            if (UpdatedBy.ToLower() != "all" && !int.TryParse(UpdatedBy, out _))
            {
                throw new Exception("UpdatedBy should be Integer Type");
            }
            if (CreatedOn.ToLower() != "all" && !DateTime.TryParse(CreatedOn, out _))
            {
                throw new Exception("CreatedOn should be Datetime Type");
            }
            if (Notes.ToLower() != "all" && Notes.Length > 150)
            {
                throw new Exception("Notes should be maximum 150 character");
            }

            // The three checked values are sent in single quotes and Notes goes through
            // Utils.SingleQuotesExceptNull. Fixed paging and sort arguments follow them.
            var jsonResult = await Utils.V("[SP_18_11_08_7_Read_SchoolActivity] '" + CreatedBy + "', '" + UpdatedBy + "', '" + CreatedOn + "', " + Utils.SingleQuotesExceptNull(Notes) + ", 25, 1 ,25,'default','page' ");
            return DTO.SchoolActivity(jsonResult);
        }
        /// <summary>
        /// Passes all for the seven leading filter positions and the entry id as the last argument,
        /// so the id alone narrows the result.
        /// </summary>
        public static async Task<List<SchoolActivity>> ReadSchoolActivity_byID(int EntryID)
        {
            var V = await Utils.V("[SP_18_11_08_7_Read_SchoolActivity] 'all', 'all', 'all', 'all', 'all', 'all', 'all',25, 1 ,25,'default','page' , " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolActivity(V);
        }

        /// <summary>
        /// Runs the update checks and returns the stored row; this method sends no write itself. It
        /// throws when the row is missing or duplicated, when its SysRowVersion differs from the
        /// caller's, or when the ownership lookups reject an edit by someone other than the
        /// creator.
        /// </summary>
        public static async Task<SchoolActivity> UpdateSchoolActivity(SchoolActivity UDC)
        {
            #region "UpdateDataValidations"
            var temps = await SchoolActivity(UDC.EntryID);
            // Exactly one row must come back for the id. Zero rows and several rows both throw.
            if (temps == null || temps.Count != 1)
            {
                throw new Exception("Can not find School Year");
            }

            var schoolActivity = temps[0];

            // Optimistic concurrency: a version that changed since the caller read the row means
            // another edit was saved first.
            if (schoolActivity.SysRowVersion != UDC.SysRowVersion)
            {
                throw new Exception("Row Is Modify By Another User");
            }
            // The ownership checks run only when UpdatedBy and CreatedBy are both set and differ.
            // Example: creator 5 with updater 5 skips them, creator 5 with updater 8 enters them,
            // and a null on either side skips them.
            if (!(UDC.UpdatedBy == null || schoolActivity.CreatedBy == null) && schoolActivity.CreatedBy.Value != UDC.UpdatedBy.Value)
            {
                var Configs = await DTO.Config("Select * From Config Where Type = 'ee' And Active = 'true' And Deleted = 'false' And ValueInt = '" + UDC.UpdatedBy.Value.ToString() + "'");

                // Any matching active, not deleted Config row of type ee for the updater ends the
                // checks without throwing.
                if (Configs == null || Configs.Count == 0)
                {
                    var user = await DTO.UserData("Select * From [User] Where Type In (" + Utils.GetSessionValue(Sessions.UserEntryID, "all") + ") And ModifierSessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "all") + " And EntryID = " + schoolActivity.CreatedBy.Value.ToString() + " And IsActive = " + 1.ToString() + "  And IsDeleted = " + 0.ToString());
                    // The service lookup runs only when the creator is found as an active, not
                    // deleted user in the session-filtered query.
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        var roleServiceUserFKDT = await Utils.GetDTAsync("Select [Service].Entryid From [Service] Inner Join [ServiceUserCrudCategory] On [Service].EntryID = [ServiceUserCrudCategory].ServiceFK Where ServiceUserCrudCategory.[Type] = 'dg'  And UserFK In (" + UDC.UpdatedBy.Value.ToString() + ", " + schoolActivity.CreatedBy.Value.ToString() + ")", false, "", "");

                        // Throws when the joined Service query for both users returns no rows or
                        // when its first cell reads true.
                        if (roleServiceUserFKDT == null || roleServiceUserFKDT.Rows.Count == 0 || roleServiceUserFKDT.Rows[0][0].ToString() == "true")
                        {
                            throw new Exception("record is not created by you");
                        }
                        else
                        {
                            roleServiceUserFKDT = null;
                        }
                    }

                    user = null;
                }
                Configs = null;
            }
            #endregion

            return schoolActivity;
        }
        #endregion

        #endregion


        /// <summary>
        /// Loads rows by entry id through a SqlParameter rather than concatenated text.
        /// UpdateSchoolActivity requires exactly one row from this call.
        /// </summary>
        public static async Task<List<SchoolActivity>> SchoolActivity(int EntryID)
        {
            return DTO.SchoolActivity(await Utils.V("SELECT * FROM [dbo].[tbSchoolActivity] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
