/*
 * Reads and checks CourseAssignmentSubmittedAttachmentType records and inserts QuestionBank
 * records, with each query ending in MyCode.Utils.V or MyCode.Utils.I followed by a DTO mapping
 * call. The _Add method reloads the stored row through the int overload and requires a single
 * match and an equal SysRowVersion. When the updater is not the creator, it also runs config, user
 * and database-function checks before returning the stored copy. The read overloads differ only in
 * how the SQL is built: default paging, a parameterized EntryID, a quoted Name, ALL text, or ALL
 * text followed by an ORDER BY. QuestionBank_AddFast validates first and then assembles parallel
 * name, value, filter and update lists for Utils.I.
 */
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Web.Mvc;
using System.Text.RegularExpressions;
using System.Globalization;
using System;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Nothing is written here; the method returns the row as stored in the database, or throws
        /// when the reload, version or ownership checks fail.
        /// </summary>
        public static async Task<CourseAssignmentSubmittedAttachmentType> CourseAssignmentSubmittedAttachmentType_Add(CourseAssignmentSubmittedAttachmentType Object)
        {
            List<CourseAssignmentSubmittedAttachmentType> myObject;
            List<CourseAssignmentSubmittedAttachmentType> myObject0 = null;
            myObject0 = await CourseAssignmentSubmittedAttachmentType(Object.EntryID);
            myObject = myObject0;
            // Zero rows, more than one row or a null list all throw, so the [0] read below always
            // has a row.
            if (myObject == null || myObject.Count != 1)
                throw new Exception("Duplicate Record, Please Refresh Your Page & Try Again!");

            CourseAssignmentSubmittedAttachmentType Object0;
            Object0 = myObject[0];
            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, so a
            // record changed since the caller loaded it is refused.
            if (Object0.SysRowVersion != Object.SysRowVersion)
                throw new Exception("Sorry, Record has not been Saved, Incorrect Record Version");

            // The ownership checks run only when both IDs are set and differ; an update by the
            // creator, or one where either ID is null, returns the stored row directly.
            if ((Object.UpdatedBy != null) &&
                (Object0.CreatedBy != null) &&
                (Object0.CreatedBy.Value != Object.UpdatedBy.Value))
            {
                List<Config> myObject1 = null;

                // Any config row found for this updater and the ENABLE_SAME_USER_CROSSVALIDATION
                // option returns the stored row at once, skipping the user and function checks.
                myObject1 = await DTO.Config("SCHOOL_OPTIONS" + Object.UpdatedBy.Value.ToString() + " AND Option_Name='ENABLE_SAME_USER_CROSSVALIDATION'");
                if (myObject1 != null && myObject1.Count > 0)
                    return Object0;


                List<UserData> myObject2 = null;

                // Session values fall back to "0" when absent, and the creator's ID picks the
                // Auth_User row to check.
                myObject2 = await DTO.UserData(" AND (Auth_User.[userentryid]=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " OR Auth_User.[sessionid]=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ")" + " AND Auth_User.entryid = " + Object0.CreatedBy.Value.ToString() + " AND " + "0=" + 1.ToString() + " AND " + "0=" + 1.ToString());
                // Only an active, not deleted creator leads to the CanEditUserData call; otherwise
                // the stored row is returned.
                if ((myObject2 != null) &&
                    (myObject2.Count > 0) &&
                    (myObject2[0].IsActive == true) &&
                    (myObject2[0].IsDeleted != true))
                {
                    DataTable myTable = null;

                    // dbo.CanEditUserData receives the updater first and the creator second; a
                    // null table, no rows, or a first cell of "0" throws.
                    myTable = await MyCode.Utils.GetDTAsync("SELECT dbo.CanEditUserData(" + Object.UpdatedBy.Value.ToString() + "," + Object0.CreatedBy.Value.ToString() + ")", false, "", "");
                    if ((myTable == null) ||
                        (myTable.Rows.Count == 0) ||
                        (myTable.Rows[0][0].ToString() == "0"))
                    {
                        throw new Exception("Sorry, You did not Enter this Data!");
                    }
                }
            }

            return Object0;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<CourseAssignmentSubmittedAttachmentType>> CourseAssignmentSubmittedAttachmentType()
        {
            System.Data.SqlClient.SqlDataReader myReader;
            System.Data.SqlClient.SqlDataReader myReader0 = null;
            // Uses an empty filter with the default page number and page size from Utils.
            myReader0 = await MyCode.Utils.V(ErpWeb.Services.Models.CourseAssignmentSubmittedAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            myReader = myReader0;
            List<CourseAssignmentSubmittedAttachmentType> myObject;

            myObject = (DTO.CourseAssignmentSubmittedAttachmentType(myReader));
            return myObject;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<CourseAssignmentSubmittedAttachmentType>> CourseAssignmentSubmittedAttachmentType(int ID)
        {
            System.Data.SqlClient.SqlDataReader myReader;
            System.Data.SqlClient.SqlDataReader myReader0 = null;
            // EntryID is passed as a SqlParameter, and the table name comes from a new model
            // instance's _TableName.
            myReader0 = await MyCode.Utils.V("SELECT  * FROM " + new ErpWeb.Services.Models.CourseAssignmentSubmittedAttachmentType()._TableName + " WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", ID));
            myReader = myReader0;
            List<CourseAssignmentSubmittedAttachmentType> myObject;

            myObject = (DTO.CourseAssignmentSubmittedAttachmentType(myReader));
            return myObject;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<CourseAssignmentSubmittedAttachmentType>> CourseAssignmentSubmittedAttachmentType(string Name)
        {
            // Names over 150 characters throw unless the value is "0"; a null Name throws
            // NullReferenceException at ToLower.
            if (Name.ToLower() != "0" && Name.Length > 150)
                throw new Exception("Sorry, Value is too Long, Maximum Length is 150 Characters!");

            System.Data.SqlClient.SqlDataReader myReader;
            System.Data.SqlClient.SqlDataReader myReader0 = null;
            myReader0 = await MyCode.Utils.V("SELECT  * FROM CourseAssignmentSubmittedAttachmentType WHERE Name=" + MyCode.Utils.SingleQuotesExceptNull(Name));
            myReader = myReader0;
            List<CourseAssignmentSubmittedAttachmentType> myObject;

            myObject = (DTO.CourseAssignmentSubmittedAttachmentType(myReader));
            return myObject;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<CourseAssignmentSubmittedAttachmentType>> CourseAssignmentSubmittedAttachmentType(string WhereConditions, int SchoolFK, int MaxRows)
        {
            System.Data.SqlClient.SqlDataReader myReader;
            System.Data.SqlClient.SqlDataReader myReader0 = null;
            myReader0 = await MyCode.Utils.V(ErpWeb.Services.Models.CourseAssignmentSubmittedAttachmentType.ALL(WhereConditions, SchoolFK, MaxRows));
            myReader = myReader0;
            List<CourseAssignmentSubmittedAttachmentType> myObject;

            myObject = (DTO.CourseAssignmentSubmittedAttachmentType(myReader));
            return myObject;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<CourseAssignmentSubmittedAttachmentType>> CourseAssignmentSubmittedAttachmentType(string WhereConditions
            , string OrderByColumnName, int Direction, int SchoolFK, int MaxRows)
        {
            // \w admits letters, digits and underscores, and dots and square brackets are also
            // allowed; an empty or null column skips the test.
            if (!string.IsNullOrEmpty(OrderByColumnName) && !Regex.IsMatch(OrderByColumnName, @"^[\w\.\[\]]+$"))
                throw new Exception("Invalid Order By Column!");

            System.Data.SqlClient.SqlDataReader myReader;
            System.Data.SqlClient.SqlDataReader myReader0 = null;
            // Direction is appended as a number, so column Name with Direction 1 yields " ORDER BY
            // Name 1" after the ALL text.
            myReader0 = await MyCode.Utils.V(ErpWeb.Services.Models.CourseAssignmentSubmittedAttachmentType.ALL(WhereConditions, SchoolFK, MaxRows) + " ORDER BY " + OrderByColumnName + " " + Direction.ToString(CultureInfo.InvariantCulture));
            myReader = myReader0;
            List<CourseAssignmentSubmittedAttachmentType> myObject;

            myObject = (DTO.CourseAssignmentSubmittedAttachmentType(myReader));
            return myObject;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<CourseAssignmentSubmittedAttachmentType>> CourseAssignmentSubmittedAttachmentType(string WhereConditions, int SchoolFK, int MaxRows, string OrderByClause)
        {
            // The clause is checked with IsFilterCondition and then appended with no separator.
            if (!IsFilterCondition(OrderByClause)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader myReader;
            System.Data.SqlClient.SqlDataReader myReader0 = null;
            myReader0 = await MyCode.Utils.V(ErpWeb.Services.Models.CourseAssignmentSubmittedAttachmentType.ALL(WhereConditions, SchoolFK, MaxRows) + OrderByClause);
            myReader = myReader0;
            List<CourseAssignmentSubmittedAttachmentType> myObject;

            myObject = (DTO.CourseAssignmentSubmittedAttachmentType(myReader));
            return myObject;
        }

        public static async System.Threading.Tasks.Task<List<QuestionBank>> QuestionBank_AddFast(QuestionBank Object)
        {

            // Validation runs before any SQL text is built, so a rejected object reaches no
            // database call.
            await BusinessLogic.ValidateBeforePost(Object, MyCode.Utils.CrudAction.Create);

            string myFieldsNames = "";
            string myFieldsValues = "";
            string myFieldsUpdate = "";
            string myFieldsFilter = "";
            string valNull = "";

            // Each block appends the formatted value to the value list with a leading comma and to
            // the filter list with a leading " AND ", and adds its column name to the name list.
            // Only this block and the QuestionSummary block also feed the update list.
            valNull = MyCode.Utils.valNull(Object.SchoolFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            myFieldsValues += "," + valNull;
            myFieldsUpdate += "," + valNull;
            myFieldsFilter += " AND " + valNull;
            myFieldsNames += ",[EntryID]";

            valNull = MyCode.Utils.valNull(Object.QuestionCategoryFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            myFieldsValues += "," + valNull;
            myFieldsFilter += " AND " + valNull;
            myFieldsNames += ",[QuestionCategoryFK]";

            valNull = MyCode.Utils.valNull(Object.QuestionSummary);
            myFieldsValues += "," + valNull;
            myFieldsUpdate += "," + valNull;
            myFieldsFilter += " AND " + valNull;
            myFieldsNames += ",[QuestionSummary]";

            valNull = MyCode.Utils.valNull(Object.QuestionDetails);
            myFieldsValues += "," + valNull;
            myFieldsFilter += " AND " + valNull;
            myFieldsNames += ",[QuestionDetails]";

            valNull = MyCode.Utils.valNull(Object.CreatedBy.ToString(), true);
            myFieldsValues += "," + valNull;
            myFieldsFilter += " AND " + valNull;
            myFieldsNames += ",[CreatedBy]";

            valNull = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Object.CreatedOn));
            myFieldsValues += "," + valNull;
            myFieldsFilter += " AND " + valNull;
            myFieldsNames += ",[CreatedOn]";

            // UpdatedBy, UpdatedOn and SysRowVersion are written as the literal 0 rather than
            // taken from the object.
            valNull = "0";
            myFieldsValues += "," + valNull;
            myFieldsFilter += " AND " + valNull;
            myFieldsNames += ",[UpdatedBy]";

            valNull = "0";
            myFieldsValues += "," + valNull;
            myFieldsFilter += " AND " + valNull;
            myFieldsNames += ",[UpdatedOn]";

            valNull = "0";
            myFieldsValues += "," + valNull;
            myFieldsFilter += " AND " + valNull;
            myFieldsNames += ",[SysRowVersion]";

            SqlDataReader myReader;
            // Substring drops each list's first separator: after two blocks the filter is " AND 3
            // AND 7" and Substring(5) leaves "3 AND 7". The lists go to Utils.I in the order
            // names, values, filter, update, and ",[CreatedOn]=0" in the update text is replaced
            // by ",[UpdatedOn]=0".
            myReader = await MyCode.Utils.I("Select 1 ", myFieldsNames.Substring(1), myFieldsValues.Substring(1), myFieldsFilter.Substring(5), myFieldsUpdate.Substring(1).Replace(",[CreatedOn]=0", ",[UpdatedOn]=0"));
            return DTO.QuestionBank(myReader);
        }
    }
}
