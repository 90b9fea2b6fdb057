/*
 * Reads ClassRegistration rows through several query shapes built as SQL text, checks whether a
 * caller may change a stored registration, and builds ClassTeacher rows for Utils.I. Each read
 * builds a statement, runs it through Utils.V and maps the result with DTO.ClassRegistration.
 * CheckClassRegistration first loads the stored row by EntryID and compares row versions. When a
 * different user is editing, it then consults config, the creator's user data and dbo.CanEditFor.
 * Create runs ValidateBeforePost, then builds a column list, a value list, SET clauses and a WHERE
 * match, and passes them to Utils.I, whose result DTO.ClassTeacher maps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row rather than the one passed in, and throws unless exactly one row
        /// matches EntryID.
        /// </summary>
        public static async Task<ClassRegistration> CheckClassRegistration(ClassRegistration objClassRegistration)
        {
            List<ClassRegistration> lst;
            lst = await CRUD.ClassRegistration(objClassRegistration.EntryID);
            if (lst == null || lst.Count != 1) throw new Exception("invalid EntryID");
            ClassRegistration dbClassRegistration = lst[0];
            // A different SysRowVersion means the stored row no longer matches the version the
            // caller read.
            if (dbClassRegistration.SysRowVersion != objClassRegistration.SysRowVersion) throw new Exception("The record was changed by another user");
            // The permission checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ; otherwise the stored row is returned directly.
            if (objClassRegistration.UpdatedBy.HasValue && dbClassRegistration.CreatedBy.HasValue && dbClassRegistration.CreatedBy.Value != objClassRegistration.UpdatedBy.Value)
            {
                // The LIKE pattern wraps the id in commas, so ConfigValue is matched as a
                // comma-delimited list: user 7 matches ",3,7,9," but not ",17,".
                List<Config> lstConfig = await DTO.Config(" where ConfigKey='EditAnyRecord' and ConfigValue like '%," + objClassRegistration.UpdatedBy.Value.ToString() + ",%'");
                // Any matching config row grants editing of every record, so the creator lookup is
                // skipped.
                if (lstConfig != null && lstConfig.Count > 0) return dbClassRegistration;
                // Absent session values fall back to the text "null"; page 1 with page size 1
                // fetches only the creator's row.
                List<UserData> lstUser = await DTO.UserData("exec GetUserData @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "', @EntryID=" + dbClassRegistration.CreatedBy.Value.ToString() + ", @Page=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // If the creator is not found, inactive or deleted, the CanEditFor check is
                // skipped and the edit is allowed.
                if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select dbo.CanEditFor(" + objClassRegistration.UpdatedBy.Value.ToString() + ", " + dbClassRegistration.CreatedBy.Value.ToString() + ")", false, "", "");
                    // Editing is refused when no row comes back or the first column reads "0"; any
                    // other value allows it.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to modify this record");
                }
            }
            return dbClassRegistration;
        }
        public static async Task<List<ClassRegistration>> ClassRegistration(int EntryID)
        {
            return DTO.ClassRegistration(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.ClassRegistration where EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Uses an empty search with the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<ClassRegistration>> ClassRegistration()
        {
            return DTO.ClassRegistration(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ClassRegistration.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }
        public static async Task<List<ClassRegistration>> ClassRegistration(string Search, int Page, int PageSize)
        {
            return DTO.ClassRegistration(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ClassRegistration.ALL(Search, Page, PageSize)));
        }
        /// <summary>
        /// Each argument must be the text "null" in any case or an integer, and "null" becomes IS
        /// NULL, so ("5","null","2") gives StudentFK=5 and SchoolClassFK IS NULL and StatusFK=2.
        /// </summary>
        public static async Task<List<ClassRegistration>> ClassRegistration(string StudentFK, string SchoolClassFK, string StatusFK)
        {
            int tmp;
            if (StudentFK.ToLower() != "null" && !int.TryParse(StudentFK, out tmp)) throw new Exception("Invalid StudentFK");
            if (SchoolClassFK.ToLower() != "null" && !int.TryParse(SchoolClassFK, out tmp)) throw new Exception("Invalid SchoolClassFK");
            if (StatusFK.ToLower() != "null" && !int.TryParse(StatusFK, out tmp)) throw new Exception("Invalid StatusFK");
            return DTO.ClassRegistration(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.ClassRegistration where StudentFK" + (StudentFK.ToLower() == "null" ? " IS NULL" : "=" + StudentFK) + " and SchoolClassFK" + (SchoolClassFK.ToLower() == "null" ? " IS NULL" : "=" + SchoolClassFK) + " and StatusFK" + (StatusFK.ToLower() == "null" ? " IS NULL" : "=" + StatusFK)));
        }
        /// <summary>
        /// StudentFK is raw SQL appended after the ALL query, so it has to pass IsFilterCondition
        /// first.
        /// </summary>
        public static async Task<List<ClassRegistration>> ClassRegistrationStudentFK(string ParentEntryID, int Page, int PageSize, string StudentFK)
        {
            if (!IsFilterCondition(StudentFK)) throw new Exception("Invalid filter");
            return DTO.ClassRegistration(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ClassRegistration.ALL(ParentEntryID, Page, PageSize) + StudentFK));
        }
        /// <summary>
        /// QuoteIdentifier brackets FieldName, so "StatusFK" becomes "[StatusFK]"; the integer
        /// value is written with invariant culture.
        /// </summary>
        public static async Task<List<ClassRegistration>> ClassRegistration(string Search, string FieldName, int FieldValue, int Page, int PageSize)
        {
            string quotedFieldName;
            using (SqlCommandBuilder builder = new SqlCommandBuilder())
            {
                quotedFieldName = builder.QuoteIdentifier(FieldName);
            }
            return DTO.ClassRegistration(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ClassRegistration.ALL(Search, Page, PageSize) + " and " + quotedFieldName + "=" + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Validation runs before any SQL text is built.
        /// </summary>
        public static async Task<List<ClassTeacher>> Create(ClassTeacher objClassTeacher)
        {
            await BusinessLogic.ValidateBeforePost(objClassTeacher, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // Every field appends a leading ", " separator, or " and " for where, so Substring(2)
            // and Substring(5) later strip the first one.
            string fields = "";
            string where = "";
            string val = "";
            string values = "";
            string sets = "";

            val = ErpWeb.Services.MyCode.Utils.valNull(objClassTeacher.SchoolClassFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where = where + " and SchoolClassFK=" + val;
            values = values + ", " + val;
            fields += ", SchoolClassFK";
            sets = sets + ", SchoolClassFK=" + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(objClassTeacher.TeacherFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where = where + " and TeacherFK=" + val;
            values = values + ", " + val;
            fields += ", TeacherFK";
            sets = sets + ", TeacherFK=" + val;

            // The where match uses only SchoolClassFK, TeacherFK and DateStarted; the columns
            // after these go only into values and sets.
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objClassTeacher.DateStarted));
            where = where + " and DateStarted=" + val;
            values = values + ", " + val;
            fields += ", DateStarted";
            sets = sets + ", DateStarted=" + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objClassTeacher.DateStopped));
            values = values + ", " + val;
            fields += ", DateStopped";
            sets = sets + ", DateStopped=" + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(objClassTeacher.CreatedBy.ToString(), true);
            values = values + ", " + val;
            fields += ", CreatedBy";
            sets = sets + ", CreatedBy=" + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objClassTeacher.CreatedOn));
            values = values + ", " + val;
            fields += ", CreatedOn";
            sets = sets + ", CreatedOn=" + val;

            // A new row always gets UpdatedBy and UpdatedOn as null and IsDeleted as 0, regardless
            // of the object.
            val = "null";
            values = values + ", " + val;
            fields += ", UpdatedBy";
            sets = sets + ", UpdatedBy=" + val;

            val = "null";
            values = values + ", " + val;
            fields += ", UpdatedOn";
            sets = sets + ", UpdatedOn=" + val;

            val = "0";
            values = values + ", " + val;
            fields += ", IsDeleted";
            sets = sets + ", IsDeleted=" + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(objClassTeacher.IsPrincipal.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            values = values + ", " + val;
            fields += ", IsPrincipal";
            sets = sets + ", IsPrincipal=" + val;

            // The Replace turns "=null" in where into " is null" so missing values still match,
            // e.g. "DateStarted=null" becomes "DateStarted is null".
            return DTO.ClassTeacher(await ErpWeb.Services.MyCode.Utils.I("ClassTeacher", fields.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace("=null", " is null")));
        }
    }
}
