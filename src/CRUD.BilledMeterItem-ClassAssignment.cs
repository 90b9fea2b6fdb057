/*
 * Builds SQL for BilledMeterItem and ClassAssignment entries, runs it through Utils.V or Utils.I
 * and maps each reader through DTO. BilledMeterItemCheckBeforeEdit reloads an item by EntryID,
 * rejects a changed SysRowVersion and decides whether a user other than the creator may change it.
 * The ClassAssignment writers C, U and D call BusinessLogic.ValidateBeforePost with the matching
 * action before sending SQL. ReplaceNullAssignmentParent only validates and then rereads through
 * R. Sort text from callers passes through SafeSortExpression before it is appended after ORDER
 * BY.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Keeps only characters that may appear in a column list for ORDER BY
        private static string SafeSortExpression(string sortExpression)
        {
            // Every character other than word characters, whitespace, commas, dots and square
            // brackets is removed, and null becomes empty. For example, "Name DESC;--" becomes
            // "Name DESC", while "[Amount], Date" is unchanged.
            return Regex.Replace(sortExpression ?? "", @"[^\w\s,\.\[\]]", "");
        }

        #region<BILLED METER ITEM>
        //Checks that the entry was not changed meanwhile and that the user may change it
        public static async Task<BilledMeterItem> BilledMeterItemCheckBeforeEdit(
            BilledMeterItem entry)
        {
            // Requires exactly one stored entry; zero or several rows both throw.
            List<BilledMeterItem> collection = await CRUD.BilledMeterItem(entry.EntryID);
            if (collection == null || collection.Count != 1)
                throw new Exception("Unable to retrieve entry!");
            BilledMeterItem current = collection[0];
            // A different version means the entry was saved after the caller read it.
            if (current.SysRowVersion != entry.SysRowVersion)
                throw new Exception("The entry was changed by another user, please reload it!");

            // Skipped when either ID is missing or when the updater is the creator.
            if (entry.UpdatedBy.HasValue && current.CreatedBy.HasValue
                && current.CreatedBy.Value != entry.UpdatedBy.Value)
            {
                // Any matching Config row for the updater with IsAdmin = 1 returns the entry at
                // once, without the checks below.
                List<Config> config = await DTO.Config(
                    " AND UserFK = " + entry.UpdatedBy.Value.ToString() + " AND IsAdmin = 1");
                if (config != null && config.Count > 0)
                    return current;

                // Calls app.spUserData for the session user and session ID, with the creator as
                // @EntryID and a page of one row. Missing session values become empty text.
                List<UserData> owner = await DTO.UserData(
                    "EXEC app.spUserData @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
                    + ", @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "")
                    + "', @EntryID = " + current.CreatedBy.Value.ToString()
                    + ", @PageIndex = " + 1.ToString()
                    + ", @RowsPerPage = " + 1.ToString());
                // Only an active, undeleted first row leads to the app.fnCanEditUserData test. If
                // no row comes back, the entry is returned without that test.
                if (owner != null && owner.Count > 0 && owner[0].IsActive && !owner[0].IsDeleted)
                {
                    DataTable rights = await Utils.GetDTAsync(
                        "SELECT app.fnCanEditUserData(" + entry.UpdatedBy.Value.ToString()
                        + "," + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows, or a first cell of "0" means the updater may not edit
                    // the creator's entries.
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this entry!");
                }
            }
            return current;
        }

        //Fetches entries withut applying any filter (for admin use)
        public static async Task<List<BilledMeterItem>> BilledMeterItem()
        {
            // An empty filter goes to ALL with the Utils default page values, so the size of the
            // result follows those defaults.
            SqlDataReader sqlRdr = await Utils.
                V(Models.BilledMeterItem.
                ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<BilledMeterItem> collection = DTO.BilledMeterItem(sqlRdr);
            return collection;
        }

        //Fetches one entry by its ID
        public static async Task<List<BilledMeterItem>> BilledMeterItem(int EntryID)
        {
            // BilledMeterItemCheckBeforeEdit depends on this list holding exactly one element for
            // an existing ID.
            SqlDataReader sqlRdr = await Utils.
                V("SELECT * FROM app.BilledMeterItem WHERE EntryID = "
                + EntryID.ToString(CultureInfo.InvariantCulture));
            List<BilledMeterItem> collection = DTO.BilledMeterItem(sqlRdr);
            return collection;
        }

        //Fetches entries for the passed keys and date (for web api, values arrive as text)
        public static async Task<List<BilledMeterItem>> BilledMeterItem(
            string firstFK,
            string secondFK,
            string thirdFK,
            string fourthFK,
            string onDate)
        {
            // Each key may be empty or must parse as an int, and the date may be empty or must
            // parse as a DateTime under the current culture. The parsed values are not kept; the
            // caller's original text is what goes into the query. A null argument throws at
            // ToLower before any query, so callers pass empty text for a missing value.
            int number;
            DateTime date;
            if (firstFK.ToLower() != "" && !int.TryParse(firstFK, out number))
                throw new Exception("Invalid value for the first key!");
            if (secondFK.ToLower() != "" && !int.TryParse(secondFK, out number))
                throw new Exception("Invalid value for the second key!");
            if (thirdFK.ToLower() != "" && !int.TryParse(thirdFK, out number))
                throw new Exception("Invalid value for the third key!");
            if (fourthFK.ToLower() != "" && !int.TryParse(fourthFK, out number))
                throw new Exception("Invalid value for the fourth key!");
            if (onDate.ToLower() != "" && !DateTime.TryParse(onDate, out date))
                throw new Exception("Invalid date!");

            // Empty text becomes the SQL keyword NULL for its parameter. For example, firstFK "12"
            // and secondFK "" give "@FirstFK = 12, @SecondFK = NULL". A given date is wrapped in
            // single quotes.
            SqlDataReader sqlRdr = await Utils.
                V("EXEC app.spBilledMeterItem @FirstFK = " + (firstFK == "" ? "NULL" : firstFK)
                + ", @SecondFK = " + (secondFK == "" ? "NULL" : secondFK)
                + ", @ThirdFK = " + (thirdFK == "" ? "NULL" : thirdFK)
                + ", @FourthFK = " + (fourthFK == "" ? "NULL" : fourthFK)
                + ", @OnDate = " + (onDate == "" ? "NULL" : "'" + onDate + "'"));
            List<BilledMeterItem> collection = DTO.BilledMeterItem(sqlRdr);
            return collection;
        }

        //Fetches entries with applying a simple text filter
        public static async Task<List<BilledMeterItem>> BilledMeterItem(
            string Filter,
            int RowNumberOfLastRowOnCurrentPage,
            int RowsPerPage)
        {
            // The paging values go to ALL exactly as given.
            SqlDataReader sqlRdr = await Utils.
                V(Models.BilledMeterItem.
                ALL(Filter,
                RowNumberOfLastRowOnCurrentPage,
                RowsPerPage));
            List<BilledMeterItem> collection = DTO.BilledMeterItem(sqlRdr);
            return collection;
        }

        //Applies filter and sorting if specified
        public static async Task<List<BilledMeterItem>> BilledMeterItem(
                        string SimpleFilter,
                        string SortExpression,
                        int PageIndex,
                        int RowNumberOfLastRowOnCurrentPage,
                        int RowsPerPage)
        {
            // A blank or fully stripped sort expression adds no ORDER BY. PageIndex only lands
            // after "--", so SQL Server reads it as a comment. For example, page 3 appends " --
            // page 3" and changes nothing about which rows return.
            SqlDataReader sqlRdr = await Utils.
                V(Models.BilledMeterItem.
                ALL(SimpleFilter,
                RowNumberOfLastRowOnCurrentPage,
                RowsPerPage)

                + (string.IsNullOrWhiteSpace(SafeSortExpression(SortExpression)) ? "" : " ORDER BY " + SafeSortExpression(SortExpression))
                + " -- page " + PageIndex.ToString(CultureInfo.InvariantCulture));
            List<BilledMeterItem> collection = DTO.BilledMeterItem(sqlRdr);
            return collection;
        }

        //Applies filter and appends the passed clause
        public static async Task<List<BilledMeterItem>> BilledMeterItem(
                        string Filter,
                        int RowNumberOfLastRowOnCurrentPage,
                        int RowsPerPage,
                        string Clause)
        {
            // Clause is appended directly after the ALL text with no separator, so it must
            // continue that SQL.
            SqlDataReader sqlRdr = await Utils.
                V(Models.BilledMeterItem.
                ALL(Filter,
                RowNumberOfLastRowOnCurrentPage,
                RowsPerPage)
                + Clause);
            List<BilledMeterItem> collection = DTO.BilledMeterItem(sqlRdr);
            return collection;
        }
        #endregion

        #region<CLASS ASSIGNMENT>
        //Fetches entries withut applying any filter (for admin use)
        public static async Task<List<ClassAssignment>> ClassAssignment()
        {
            // ALL receives only an empty verbatim filter, with no paging values.
            SqlDataReader sqlRdr = await Utils.
                V(Models.ClassAssignment.
                ALL(@""));
            List<ClassAssignment> collection = DTO.ClassAssignment(sqlRdr);
            return collection;
        }

        //Fetches entries with applying a simple text filter
        public static async Task<List<ClassAssignment>> ClassAssignment(
            string Filter,
            int RowNumberOfLastRowOnCurrentPage = 1,
            int RowsPerPage = 10)
        {
            // When the caller omits them, the defaults ask for row 1 and ten rows per page.
            SqlDataReader sqlRdr = await Utils.
                V(Models.ClassAssignment.
                ALL(Filter,
                RowNumberOfLastRowOnCurrentPage,
                RowsPerPage));
            List<ClassAssignment> collection = DTO.ClassAssignment(sqlRdr);
            return collection;
        }

        //Applies filter and sorting if specified
        public static async Task<List<ClassAssignment>> ClassAssignment(
                        string SimpleFilter,
                        string SortExpression,
                        int PageIndex,
                        int RowNumberOfLastRowOnCurrentPage = 1,
                        int RowsPerPage = 10)
        {
            // Unlike the BilledMeterItem variant, PageIndex is passed to ALL together with the
            // other paging values.
            SqlDataReader sqlRdr = await Utils.
                V(Models.ClassAssignment.
                ALL(SimpleFilter,
                PageIndex,
                RowNumberOfLastRowOnCurrentPage,
                RowsPerPage)

                + (string.IsNullOrWhiteSpace(SafeSortExpression(SortExpression)) ? "" : " ORDER BY " + SafeSortExpression(SortExpression)));
            List<ClassAssignment> collection = DTO.ClassAssignment(sqlRdr);
            return collection;
        }

        //Applies filter and sorting if specified
        //(for web api, same as before but no paging)
        public static async Task<List<ClassAssignment>> ClassAssignmentNoPaging(
                                        string filter = "",
                                        string sortExpression = "",
                                        int schoolClassFK = 0,
                                        int schoolCourseFK = 0,
                                        int userFK = 0)
        {
            // Arguments reach ALLnoPaging in the order filter, user, class, course, which differs
            // from this method's parameter order. A zero default is passed on as zero.
            SqlDataReader sqlRdr = await Utils
                .V(Models.ClassAssignment
                .ALLnoPaging(filter, userFK, schoolClassFK, schoolCourseFK));
            List<ClassAssignment> collection = DTO.ClassAssignment(sqlRdr);
            return collection;
        }

        //Insert new record
        public static async Task<List<ClassAssignment>> C(
            ClassAssignment entry)
        {
            // Validation runs before any SQL is built, so a rejected entry sends nothing to the
            // database.
            await BusinessLogic.ValidateBeforePost(
                entry, 
                Utils.CrudAction.Create);


            //prepare query to save data into database
            string FieldNames = "";
            string FieldValues = "";
            string FieldNameValues = "";
            string hideDetails = "";
            string FieldValue = "";

            FieldValue = Utils.valNull(entry.SchoolCourseFK.ToString(CultureInfo.InvariantCulture), true);
            FieldNames += ",SchoolCourseFK"; FieldValues += "," + FieldValue;
            // Each foreign key adds a named assignment whose value is a subquery for the related
            // text. For example, course key 5 adds ",[SchoolCourse]=(SELECT TOP 1 CourseName FROM
            // app.SchoolCourse WHERE SchoolCourse.EntryID = 5".
            FieldNameValues += ",[SchoolCourse]=(SELECT TOP 1 CourseName FROM app.SchoolCourse WHERE SchoolCourse.EntryID = " + FieldValue;
            // Each hideDetails piece pairs the column with a fixed Unicode label literal, and the
            // rendered value follows directly after the closing quote.
            hideDetails += ",SchoolCourse=N'مقرر'" + FieldValue;
            FieldValue = Utils.valNull(entry.SchoolClassFK.ToString(CultureInfo.InvariantCulture), true);
            FieldNames += ",SchoolClassFK"; FieldValues += "," + FieldValue;
            FieldNameValues += ",[SchoolClass]=(SELECT TOP 1 LabelStr FROM app.SchoolClass WHERE SchoolClass.EntryID = " + FieldValue;
            hideDetails += ",SchoolClass=N'صف أو مجموعة'" + FieldValue;
            FieldValue = Utils.valNull(entry.ClassTeacherFK.ToString(CultureInfo.InvariantCulture), true);
            FieldNames += ",ClassTeacherFK"; FieldValues += "," + FieldValue;
            FieldNameValues += ",[ClassTeacher]=(SELECT TOP 1 MemberName FROM app.SchoolClassMembers WHERE SchoolClassMembers.EntryID = " + FieldValue;
            hideDetails += ",ClassTeacher=N'عضو'" + FieldValue;
            FieldValue = Utils.valNull(entry.AssignmentName);
            FieldNames += ",AssignmentName"; FieldValues += "," + FieldValue;
            FieldNameValues += ",AssignmentName=N'" + FieldValue;
            hideDetails += ",AssignmentName=N'مهمة'" + FieldValue;
            // DueDate, AllowLateSubmission, the creation fields and the counts go only to the
            // insert lists and hideDetails, not to FieldNameValues.
            FieldValue = Utils.valNull(Utils.ToDateString(entry.DueDate));
            FieldNames += ",DueDate"; FieldValues += "," + FieldValue;
            hideDetails += ",DueDate=" + FieldValue;
            
            FieldValue = Utils.valNull(entry.AllowLateSubmission.ToString(CultureInfo.InvariantCulture), true);
            FieldNames += ",AllowLateSubmission"; FieldValues += "," + FieldValue;
            hideDetails += ",AllowLateSubmission=" + FieldValue;
            
            FieldValue = Utils.valNull(entry.CreatedBy.ToString(), true);
            FieldNames += ",CreatedBy"; FieldValues += "," + FieldValue;
            hideDetails += ",CreatedBy=" + FieldValue;
            
            FieldValue = Utils.valNull(Utils.ToDateString(entry.CreatedOn));
            FieldNames += ",CreatedOn"; FieldValues += "," + FieldValue;
            hideDetails += ",CreatedOn=" + FieldValue;
            
            // ClassName and VisibleFieldNames are always inserted as empty Unicode strings, and
            // LogKey as the fixed constant below, whatever the entry holds.
            FieldValue = "N''";
            FieldNames += ",ClassName"; FieldValues += "," + FieldValue;
            hideDetails += ",ClassName=" + FieldValue;
            
            FieldValue = "N''";
            FieldNames += ",VisibleFieldNames"; FieldValues += "," + FieldValue;
            hideDetails += ",VisibleFieldNames=" + FieldValue;
            
            FieldValue = "CDEEEFE60E2B4A98838B43AA50679253";
            FieldNames += ",LogKey"; FieldValues += "," + FieldValue;
            hideDetails += ",LogKey=" + FieldValue;
            
            FieldValue = Utils.valNull(entry.QuestionCount.ToString(), true);
            FieldNames += ",QuestionCount"; FieldValues += "," + FieldValue;
            hideDetails += ",QuestionCount=N'عدد الأسئلة المُختارة عشوائيا'" + FieldValue;
            FieldValue = Utils.valNull(entry.MaxMinutesAllowed.ToString(), true);
            FieldNames += ",MaxMinutesAllowed"; FieldValues += "," + FieldValue;
            hideDetails += ",MaxMinutesAllowed=N'أقصى مدة مسموحة بالدقائق'" + FieldValue;
            FieldValue = Utils.valNull(entry.MaxScore.ToString(), true);
            FieldNames += ",MaxScore"; FieldValues += "," + FieldValue;
            hideDetails += ",MaxScore=N'الدرجة القصوى'" + FieldValue;


            // Substring(1) strips each list's leading comma. Replace(",[", ",app.[") then puts the
            // app schema before each bracketed name that follows a comma in the FieldNameValues
            // text.
            SqlDataReader sqlRdr = await Utils.I("app.ClassAssignment",
                FieldNames.Substring(1), FieldValues.Substring(1), hideDetails.Substring(1),
                FieldNameValues.Substring(1).Replace(",[", ",app.[").ToString());

            return DTO.ClassAssignment(sqlRdr);
        }


        //fetch one record by ID
        public static async Task<ClassAssignment> R(long EntryID)
        {
            // The EntryID condition starts with AND for ALL to combine. Exactly one match is
            // required; zero or several rows throw.
            SqlDataReader sqlRdr = await Utils.
                V(Models.ClassAssignment.
                ALL(@" AND EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
            List<ClassAssignment> collection = DTO.ClassAssignment(sqlRdr);
            if (collection != null && collection.Count == 1)
                return collection[0];
            else
                throw new Exception("Unable to retrieve entry!");
        }


        //Update one existing record from the database using the passed class record
        public static async Task<List<ClassAssignment>> U(
            ClassAssignment entry)
        {
            // After business validation, every editable column is written in one UPDATE, whether
            // it changed or not. The statement is chosen by EntryID and sent through Utils.V, and
            // UpdatedOn takes the server's local clock.
            await BusinessLogic.ValidateBeforePost(
                entry, 
                Utils.CrudAction.Edit);


            //prepare query to save data into database
            string sql = @"
UPDATE app.ClassAssignment SET
 SchoolCourseFK = " + Utils.valNull(entry.SchoolCourseFK.ToString(), true) + @"
,SchoolClassFK = " + Utils.valNull(entry.SchoolClassFK.ToString(), true) + @"
,ClassTeacherFK = " + Utils.valNull(entry.ClassTeacherFK.ToString(), true) + @"
,AssignmentName = N" + Utils.valNull(entry.AssignmentName) + @"
,DueDate = " + Utils.valNull(Utils.ToDateString(entry.DueDate)) + @"
,AllowLateSubmission = " + Utils.valNull(entry.AllowLateSubmission.ToString(CultureInfo.InvariantCulture), true) + @"
,QuestionCount = " + Utils.valNull(entry.QuestionCount.ToString(), true) + @"
,MaxMinutesAllowed = " + Utils.valNull(entry.MaxMinutesAllowed.ToString(), true) + @"
,MaxScore = " + Utils.valNull(entry.MaxScore.ToString(), true) + @"
,UpdatedBy = " + Utils.valNull(entry.UpdatedBy.ToString(), true) + @"
,UpdatedOn = " + Utils.valNull(Utils.ToDateString(DateTime.Now)) + @"
 WHERE EntryID = " + entry.EntryID.ToString(CultureInfo.InvariantCulture);


            // Whatever the reader from this statement yields is mapped as ClassAssignment rows and
            // returned.
            SqlDataReader sqlRdr = await Utils.V(sql);
            return DTO.ClassAssignment(sqlRdr);
        }


        //Delete one existing record from the database matching the passed ID
        public static async Task<ClassAssignment> D(
            long? EntryID, long DeletedByUserFK)
        {
            //prepare query to delete from database
            string sql = @"UPDATE app.ClassAssignment SET
 IsDeleted = 1
,UpdatedBy = " + DeletedByUserFK.ToString(CultureInfo.InvariantCulture) + @"
,UpdatedOn = " + Utils.valNull(Utils.ToDateString(DateTime.Now)) + @"
WHERE EntryID = " + EntryID;

            // The entry is marked deleted by setting IsDeleted, stamped with the deleting user and
            // the server time, rather than removed. The SQL is built first but sent only after
            // validation, which sees a new object carrying nothing but the EntryID. A null EntryID
            // adds no text after "EntryID =".
            ClassAssignment entry = new ClassAssignment();
            entry.EntryID = EntryID;
            await BusinessLogic.ValidateBeforePost(
                entry, 
                Utils.CrudAction.Delete);

            SqlDataReader sqlRdr = await Utils.V(sql);

            // Taking the first element throws unless the mapped result holds at least one entry.
            return DTO.ClassAssignment(sqlRdr)[0];
        }



        /// <summary>
        /// Validates the entry as an edit and rereads it through R; nothing is written. A null
        /// EntryID makes the cast to long throw, and R throws unless exactly one row matches.
        /// </summary>
        public static async Task<ClassAssignment> ReplaceNullAssignmentParent(ClassAssignment entry)
        {
            await BusinessLogic.ValidateBeforePost(
                entry,
                Utils.CrudAction.Edit);

            return await CRUD.R((long)entry.EntryID);
        }
        #endregion
    }
}
