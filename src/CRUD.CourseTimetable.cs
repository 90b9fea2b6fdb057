/*
 * Implements the CourseTimetable part of the CRUD class: one delete path and several list queries.
 * Delete first runs the business-logic pre-post hook, then ValidateDelete re-reads the row and
 * checks the caller's row version before the stored procedure is called with an EntryID condition.
 * Each read builds SELECT text, runs it through MyCode.Utils.V and maps the rows with
 * DTO.CourseTimetable. The search, column and filter variants extend the query text produced by
 * CourseTimetable.ALL.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD.CourseTimetable
        #region Delete
        /// <summary>
        /// Returns the int result of MyCode.Utils.M. ValidateDelete throws when the row is missing
        /// or its version differs, so the procedure is never reached in those cases.
        /// </summary>
        public static async Task<int> Delete(CourseTimetable sqlParams)
        {
            //Trigger Before Post
            await BusinessLogic.ValidateBeforePost(sqlParams, MyCode.Utils.CrudAction.Delete);

            string idParam = "", entryId = "";
            var current = await ValidateDelete(sqlParams);
            entryId = sqlParams.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(entryId)) { entryId = "null"; }
            // The condition is built with a leading " AND " that is cut off below.
            idParam = idParam + " AND EntryID=" + entryId;

            // Substring(5) drops the five characters of " AND ", so EntryID 42 gives "EntryID=42".
            // The Replace only changes text containing "AND SysRowVersion=", which this condition
            // does not contain.
            return await MyCode.Utils.M("[CourseTimetableProc]", idParam.Substring(5)
            .Replace("AND SysRowVersion=", "' AND SysRowVersion='"));
        }

        /// <summary>
        /// Loads the stored row by EntryID and requires exactly one match with an equal
        /// SysRowVersion. Otherwise it throws and tells the caller to fetch current data and
        /// resubmit.
        /// </summary>
        private static async Task<CourseTimetable> ValidateDelete(CourseTimetable eW)
        {
            var list = DTO.CourseTimetable(await MyCode.Utils.V("SELECT * FROM CourseTimetable WHERE EntryID = " + eW.EntryID.ToString(CultureInfo.InvariantCulture)));
            if (list == null || list.Count != 1) throw new Exception("Current DTO.CourseTimetable record could not be retrieved.");
            var rec = list[0];
            if (!(rec.SysRowVersion == eW.SysRowVersion)) throw new Exception("Current ErpWeb.Services.Models.CourseTimetable data is not the same as the data on db. For concurrency issue, please fetch the current data and apply the changes and submit again.");

            // The extra checks run only when UpdatedBy and the stored CreatedBy both have values
            // and differ, so the deleting user is not the creator.
            if (eW.UpdatedBy.HasValue && rec.CreatedBy.HasValue && rec.CreatedBy.Value != eW.UpdatedBy.Value)
            {
                var cfg = await DTO.Config("SELECT * FROM Config WHERE CreatedBy = '" + eW.UpdatedBy.Value.ToString() + "'");
                // Any Config row created by the updating user ends validation and returns the
                // record.
                if (cfg != null && cfg.Count > 0)
                {
                    return rec;
                }
                // Session values default to "null". Because AND binds tighter than OR, a user
                // matches either by the session ID together with the creator's EntryID, or by
                // SessionID '1'. In both cases the user must also be active.
                var fkReceipt = await DTO.UserData(" SELECT * FROM Users WHERE '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' IN (SELECT EntryID FROM Users WHERE SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND EntryID = " + rec.CreatedBy.Value.ToString() + " OR SessionID = '" + 1.ToString() + "') AND IsActive = " + 1.ToString());
                if (fkReceipt != null && fkReceipt.Count > 0 && fkReceipt[0].IsActive && !fkReceipt[0].IsDeleted)
                {
                    // Reached only when the first returned user is active and not deleted. It
                    // throws when the lookup of both users returns no rows or the first column of
                    // the first row reads "0".
                    var dt = await MyCode.Utils.GetDTAsync("SELECT * FROM Users WHERE EntryID IN (" + eW.UpdatedBy.Value.ToString() + ", " + rec.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("Administrator can't delete record after some minutes it was created.");
                }
            }
            return rec;
        }

        #endregion

        #region List & FindPost
        #region Get
        #region CourseTimetable
        /// <summary>
        /// Unfiltered list, using an empty search and the default page number and size.
        /// </summary>
        public static async Task<List<CourseTimetable>> CourseTimetable()
        {
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.CourseTimetable.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.CourseTimetable(dr);
        }
        #endregion
        #region CourseTimetable
        /// <summary>
        /// Rows whose CourseTimetableFK equals the given value, formatted with the invariant
        /// culture.
        /// </summary>
        public static async Task<List<CourseTimetable>> CourseTimetable(int courseTimetableFK)
        {
            var dr = await MyCode.Utils.V("SELECT * FROM CourseTimetable WHERE CourseTimetableFK = " + courseTimetableFK.ToString(CultureInfo.InvariantCulture) + "");
            return DTO.CourseTimetable(dr);
        }
        #endregion
        #region CustomSearchCourseTimetable
        /// <summary>
        /// Each argument is either the literal "null" (any case) or must parse as an int, int and
        /// date. They are checked in order, so only the first bad one is reported. A null argument
        /// throws from ToLower.
        /// </summary>
        public static async Task<List<CourseTimetable>> GetCustomSearchCourseTimetable(String classTimeLocation, String sessionTypeCode, String ClassDay)
        {
            var sql = "SELECT * FROM CourseTimetable WHERE ";
            int classLecturing;
            int classSesionType;
            DateTime classDay;

            // first parameter
            if (classTimeLocation.ToLower() != "null" && Int32.TryParse(classTimeLocation, out classLecturing) == false)
            {
                throw new Exception("Class Lecturing Value Null or Not Valid Format");
            }
            // second parameter
            else if (sessionTypeCode.ToLower() != "null" && Int32.TryParse(sessionTypeCode, out classSesionType) == false)
            {
                throw new Exception("Class Sesion Type Value Null or not valid format");
            }
            // third parameter ( DateTime format ) if want display data with calendar just pass null in third parameter.
            else if (ClassDay.ToLower() != "null" && DateTime.TryParse(ClassDay, out classDay) == false)
            {
                throw new Exception("Class Day is Theres no date value or wrong date format");
            }

            // The two ints go into the text unquoted, while ClassDay goes through
            // SingleQuotesExceptNull. For example, ("3", "2", "null") yields "ClassTimeLocation =
            // 3 AND SessionTypeCode = 2 AND ClassDay =" followed by that helper's output.
            var dr = await MyCode.Utils.V(sql +

                                                "ClassTimeLocation = " + classTimeLocation + " AND " +
                                                "SessionTypeCode = " + sessionTypeCode + " AND " +
                                                "ClassDay =" + MyCode.Utils.SingleQuotesExceptNull(ClassDay));
            return DTO.CourseTimetable(dr);
        }
        #endregion
        #region CourseTimetable_Search
        /// <summary>
        /// Skip and Size are passed to ALL as given and default to 0 and 1500.
        /// </summary>
        public static async Task<List<CourseTimetable>> CourseTimetable_Search(String search, int Skip = 0, int Size = 1500)
        {
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.CourseTimetable.ALL(search, Skip, Size));
            return DTO.CourseTimetable(dr);
        }
        #endregion
        #region CourseTimetable_ByColumn
        public static async Task<List<CourseTimetable>> CourseTimetable_ByColumn(String search, String column, int value, int Skip = 0, int Size = 1500)
        {
            // The column name is inserted into the SQL text directly, so it must pass IsColumnName
            // first.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.CourseTimetable.ALL(search, Skip, Size) +

                        " AND " + column + " = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.CourseTimetable(dr);
        }
        #endregion
        #region CourseTimetable_Where
        public static async Task<List<CourseTimetable>> CourseTimetable_Where(String search, int Skip, int Size, String where)
        {
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            // The filter is appended with no separator, so it must carry its own leading space and
            // keyword.
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.CourseTimetable.ALL(search, Skip, Size) + where);
            return DTO.CourseTimetable(dr);
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
