/*
 * Implements SchoolCourse reads and SchoolCourseRegistration add and edit as static async members
 * of the partial CRUD class. Each member builds a SQL text or stored-procedure call, runs it
 * through Utils.V (or Utils.I for the insert) and maps the resulting rows with the matching DTO
 * method. SchoolCourse(A) re-reads the row through SchoolCourse(int) and compares SysRowVersion to
 * catch a stale copy. It then checks whether a user other than the creator may reach the record.
 * String arguments are validated before any SQL is built, and AddSchoolCourseRegistration runs
 * BusinessLogic.ValidateBeforePost first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region SchoolCourse

        #region SchoolCourse.SchoolCourse(A)
        /// <summary>
        /// Returns the freshly read record M rather than A, so callers get the values currently
        /// stored. Every failed check throws instead of returning null.
        /// </summary>
        public async static System.Threading.Tasks.Task<SchoolCourse> SchoolCourse(SchoolCourse A)
        {
            // SchoolCourse(int) uses a parameterized query. Zero rows and more than one row both
            // fail the count check below.
            List<SchoolCourse> L = await CRUD.SchoolCourse(A.EntryID);
            if (L == null || L.Count != 1)
            {
                throw new Exception("دسترسی‌ معتبر یافت نشد");
            }
            SchoolCourse M = L[0];
            // Optimistic concurrency: if the row was written after A was read, the versions differ
            // and the call throws rather than hand back data the caller could overwrite.
            if (M.SysRowVersion != A.SysRowVersion)
            {
                throw new Exception("نگارش سیستمی با رکورد بدست آمده همخوانی ندارد. لطفا دوباره جستجو کنید");
            }
            // The access checks run only when UpdatedBy and CreatedBy both have values and differ.
            // A request by the creator, or one missing either id, goes straight to returning M.
            if (A.UpdatedBy.HasValue && M.CreatedBy.HasValue && M.CreatedBy.Value != A.UpdatedBy.Value)
            {
                // Any Config row for the updating user with the CanAccessAllClasses parameter
                // grants access at once, skipping the remaining checks.
                List<Config> Teacher = await DTO.Config("UserFK = " + A.UpdatedBy.Value.ToString() + " and ParameterName = '" + ErpWeb.Services.MyCode.Utils.ConfigName.CanAccessAllClasses + "'");
                if (Teacher != null && Teacher.Count > 0)
                {
                    return M;
                }
                // Looks for a TUserMe row that ties the current session's user id and session id
                // to the creator's id, with form and action both 1. A missing session value is
                // inserted as the text "null".
                List<UserData> Y = await DTO.UserData("SELECT TOP 1 TUserEntryID_Access FROM TUserMe WHERE TUserEntryID_Login = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND TSessionEntry_Login = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " and TUserEntryID_Access = " + M.CreatedBy.Value.ToString() + " AND TFormEntry_Access = " + 1.ToString() + " AND TActionEntry = " + 1.ToString());
                // Only an active, non-deleted first row leads to the extra check. With no such row
                // the method falls through and returns M without throwing.
                if (Y != null && Y.Count > 0 && Y[0].IsActive && !Y[0].IsDeleted)
                {
                    // Self-join on TConfig that finds the creator's DefaultValue for the parameter
                    // named 'مدیر', but only when the updater also has a row with that same
                    // parameter name.
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT TOP 1 a.DefaultValue from TConfig a inner join TConfig b on a.ParameterName = b.ParameterName where b.UserFK = " + A.UpdatedBy.Value.ToString() + " and a.UserFK = " + M.CreatedBy.Value.ToString() + " and a.ParameterName = 'مدیر'");
                    // Anything other than the exact text "True" throws: a null table, no rows, or
                    // any other value in the first cell.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "True")
                    {
                        throw new System.Exception("به کلاسی که ایجاد نشده اید دسترسی ندارید. بدست آوردن این اطلاعات از طریق وب سرویس منجر به ایجاد ناهماهنگی اطلاعاتی خواهد شد");
                    }
                    dt = null;
                }
            }
            return M;
        }
        #endregion

        #region SchoolCourse.ALL()
        /// <summary>
        /// Reads the first page with an empty filter, using the default page number and page size
        /// from Utils.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<SchoolCourse>> SchoolCourse()
        {
            return DTO.SchoolCourse(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SchoolCourse.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        #endregion

        #region SchoolCourse.ALLSchool(SchoolFK)
        public async static System.Threading.Tasks.Task<List<SchoolCourse>> ALLSchool(Int32 SchoolFK)
        {
            // SchoolFK is formatted with the invariant culture before it goes into the EXEC text.
            return DTO.SchoolCourse(await ErpWeb.Services.MyCode.Utils.V("Exec spGetAll_SchoolCourse @SchoolFK = " + SchoolFK.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        #endregion

        #region SchoolCourse.DoSearch(Descr,CourseFK,AcademicPeriodFK)
        /// <summary>
        /// Each argument may be the literal text "null" in any case, which skips its check and
        /// passes it through as SQL null. A real null reference throws on ToLower before any check
        /// runs.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<SchoolCourse>> DoSearch(String Descr, String CourseFK, String AcademicPeriodFK)
        {
            int _;
            // Descr and AcademicPeriodFK are placed into the EXEC unquoted, so they must parse as
            // int. For example, "12" passes and "12a" throws.
            if (Descr.ToLower() != "null" && !int.TryParse(Descr, out _))
            {
                throw new Exception("نام کلاس باید عددی باشد");
            }
            // CourseFK is the only argument that gets quoted (through SingleQuotesExceptNull), and
            // it is capped at 250 characters.
            if (CourseFK.ToLower() != "null" && CourseFK.Length > 250)
            {
                throw new Exception("طول نام کلاس نباید بیشتر از 250 باشد");
            }
            if (AcademicPeriodFK.ToLower() != "null" && !int.TryParse(AcademicPeriodFK, out _))
            {
                throw new Exception("شماره دوره باید عددی باشد");
            }
            return DTO.SchoolCourse(await ErpWeb.Services.MyCode.Utils.V("Exec spSearch_SchoolCourse @Descr = " + Descr + ",@CourseFK = " + MyCode.Utils.SingleQuotesExceptNull(CourseFK) + ",@AcademicPeriodFK = " + AcademicPeriodFK + " "));
        }
        #endregion

        #region SchoolCourse.EditSearch(SchoolFK,Descr,PageNo,RowsPerPage)
        /// <summary>
        /// SchoolFK is passed to ALL as its filter argument, together with an explicit page number
        /// and page size.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<SchoolCourse>> EditSearch(String SchoolFK, Int32 PageNo, Int32 RowsPerPage)
        {
            return DTO.SchoolCourse(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SchoolCourse.ALL(SchoolFK, PageNo, RowsPerPage)));
        }

        /// <summary>
        /// Filter is appended verbatim after the ALL text, so IsFilterCondition must accept it
        /// first. Otherwise "Invalid filter" is thrown before any query runs.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<SchoolCourse>> EditSearch(String SchoolFK, Int32 PageNo, Int32 RowsPerPage, String Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.SchoolCourse(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SchoolCourse.ALL(SchoolFK, PageNo, RowsPerPage) + Filter));
        }

        public async static System.Threading.Tasks.Task<List<SchoolCourse>> EditSearch(String SchoolFK, String Descr, Int32 EntryID, Int32 PageNo, Int32 RowsPerPage)
        {
            // Single quotes in Descr are doubled before it is wrapped in quotes; for example,
            // O'Neil becomes 'O''Neil'. A null Descr stays null and concatenates as empty text.
            return DTO.SchoolCourse(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SchoolCourse.ALL(SchoolFK, PageNo, RowsPerPage) + " and Descr Like '" + (Descr == null ? Descr : Descr.Replace("'", "''")) + "' EntryID DESC " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        #endregion

        #endregion

        #region SchoolCourseRegistration

        #region SchoolCourseRegistration.AddSchoolCourseRegistration(SchoolCourseRegistration A)
        /// <summary>
        /// Validates the registration, then builds parallel fragments for each column and passes
        /// them with the table name to Utils.I. The returned rows are mapped by DTO.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<SchoolCourseRegistration>> AddSchoolCourseRegistration(SchoolCourseRegistration A)
        {
            await BusinessLogic.ValidateBeforePost(A, MyCode.Utils.CrudAction.Create);
            #region adding parameters

            // columns lists column names and inserts lists values in the same order. values holds
            // "column = value" pairs, and filter holds " and column = value" for the matching
            // columns. Each fragment starts with a separator that is trimmed at the end.
            string columns = "";
            string filter = "";
            string temp = "";
            string inserts = "";
            string values = "";

            // StudentFK, CourseFK and AcademicPeriodFK are the only columns added to filter, so
            // together they form the match condition given to Utils.I.
            temp = MyCode.Utils.valNull(A.StudentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            filter = filter + " and StudentFK = " + temp;
            inserts = inserts + ", " + temp;
            columns = columns + ", StudentFK";
            values = values + ", StudentFK = " + temp;
            temp = MyCode.Utils.valNull(A.CourseFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            filter = filter + " and CourseFK = " + temp;
            inserts = inserts + ", " + temp;
            columns = columns + ", CourseFK";
            values = values + ", CourseFK = " + temp;
            temp = MyCode.Utils.valNull(A.AcademicPeriodFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            filter = filter + " and AcademicPeriodFK = " + temp;
            inserts = inserts + ", " + temp;
            columns = columns + ", AcademicPeriodFK";
            values = values + ", AcademicPeriodFK = " + temp;
            temp = MyCode.Utils.valNull(A.BillingServiceItemFK.ToString(), true);
            inserts = inserts + ", " + temp;
            columns = columns + ", BillingServiceItemFK";
            values = values + ", BillingServiceItemFK = " + temp;
            temp = MyCode.Utils.valNull(A.CreatedBy.ToString(), true);
            inserts = inserts + ", " + temp;
            columns = columns + ", CreatedBy";
            values = values + ", CreatedBy = " + temp;
            // CreatedOn goes through ToDateString and valNull without the second argument, unlike
            // the numeric columns above.
            temp = MyCode.Utils.valNull(MyCode.Utils.ToDateString(A.CreatedOn));
            inserts = inserts + ", " + temp;
            columns = columns + ", CreatedOn";
            values = values + ", CreatedOn = " + temp;
            // IsActive, IsDeleted and SysUpdatedOn always get the fixed literals null, 0 and 1,
            // whatever A holds.
            temp = "null";
            inserts = inserts + ", " + temp;
            columns = columns + ", IsActive";
            values = values + ", IsActive = " + temp;
            temp = "0";
            inserts = inserts + ", " + temp;
            columns = columns + ", IsDeleted";
            values = values + ", IsDeleted = " + temp;
            temp = "1";
            inserts = inserts + ", " + temp;
            columns = columns + ", SysUpdatedOn";
            values = values + ", SysUpdatedOn = " + temp;
            #endregion

            // Substring(2) drops the leading ", " of each list and Substring(5) drops the leading
            // " and " of filter. For example, " and StudentFK = 5 and CourseFK = 7" becomes
            // "StudentFK = 5 and CourseFK = 7". Any " = ," sequence is then collapsed to ",". Each
            // list always has entries here, so the Substring calls have text to trim.
            return DTO.SchoolCourseRegistration(await ErpWeb.Services.MyCode.Utils.I("TSchoolCourseRegistration", columns.Substring(2), inserts.Substring(2), values.Substring(2), filter.Substring(5).Replace(" = ,", ",")));
        }
        #endregion

        #region SchoolCourseRegistration.EditSchoolCourseRegistration(SchoolCourseRegistration A)
        public async static System.Threading.Tasks.Task<List<SchoolCourseRegistration>> EditSchoolCourseRegistration(SchoolCourseRegistration A)
        {
            // Passes EntryID, ProgramTreeFK, CourseFK, AcademicPeriodFK and BillingServiceItemFK
            // to spEdit_SchoolCourseRegistration as plain ToString text. StudentFK is not among
            // the arguments.
            return DTO.SchoolCourseRegistration(await ErpWeb.Services.MyCode.Utils.V("Exec spEdit_SchoolCourseRegistration @EntryID = " + A.EntryID.ToString() + ",@ProgramTreeFK = " + A.ProgramTreeFK.ToString() + ",@CourseFK = " + A.CourseFK.ToString() + ",@AcademicPeriodFK = " + A.AcademicPeriodFK.ToString() + ",@BillingServiceItemFK = " + A.BillingServiceItemFK.ToString() + ""));
        }

        #endregion

        #endregion

        /// <summary>
        /// Parameterized lookup by EntryID that returns a list, so callers can tell zero, one or
        /// many matches apart; SchoolCourse(A) relies on this.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SchoolCourse>> SchoolCourse(int EntryID)
        {
            return DTO.SchoolCourse(await Utils.V("SELECT * FROM [dbo].[tbSchoolCourse] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
