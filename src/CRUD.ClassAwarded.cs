/*
 * Reads, updates and deletes ClassAwarded rows by building SQL text, passing it to V, K or M, and
 * mapping each reader through DTO.ClassAwarded. The read overloads start from ClassAwarded.ALL and
 * append a column match or order text, after checking it with IsColumnName or IsFilterCondition.
 * SAVE and DELETE both run BusinessLogic.ValidateBeforePost first and then GetForUpdate.
 * GetForUpdate reloads the stored row, compares SysRowVersion and applies the ownership checks
 * before anything is written. SAVE sends K only the columns whose formatted value changed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Lists rows using an empty where condition with the page number and page size defaults
        /// from Utils.
        /// </summary>
        public static async Task<List<ClassAwarded>> ClassAwarded()
        {
            return DTO.ClassAwarded(await V(ErpWeb.Services.Models.ClassAwarded.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<ClassAwarded>> Like(string ClassAwardedName)
        {
            // The text "null" in any casing selects rows where ClassAwardedName IS NULL and skips
            // the length limit. Any other value longer than 150 characters is rejected before SQL
            // is built. For example, "NULL" adds " IS NULL", while "Gold" adds " = " followed by
            // SingleQuotesExceptNull("Gold"). A null argument throws at ToLower.
            if (ClassAwardedName.ToLower() != "null" && ClassAwardedName.Length > 150)
            {
                throw new Exception("parameter exceeds maximum length of 150");
            }
            return DTO.ClassAwarded(await V("SELECT * FROM dbo.ClassAwarded WHERE 1=1 and ClassAwardedName" + (ClassAwardedName.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(ClassAwardedName))));
        }

        /// <summary>
        /// Passes the caller's where condition, start position and grid size straight to
        /// ClassAwarded.ALL, with no checking here.
        /// </summary>
        public static async Task<List<ClassAwarded>> ClassAwarded(string WhereCondition, int StartAt, int GridSize)
        {
            return DTO.ClassAwarded(await V(ErpWeb.Services.Models.ClassAwarded.ALL(WhereCondition, StartAt, GridSize)));
        }

        public static async Task<List<ClassAwarded>> ClassAwarded(string WhereCondition, string ColumnName, int ColumnValue, int StartAt, int GridSize)
        {
            // ColumnName is spliced into the SQL text, so it must pass IsColumnName. ColumnValue
            // is an int formatted with the invariant culture, so it adds only digits and an
            // optional minus sign. For example, "EntryID" and 7 append " and EntryID = 7" after
            // the ALL text.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            return DTO.ClassAwarded(await V(ErpWeb.Services.Models.ClassAwarded.ALL(WhereCondition, StartAt, GridSize) + " and " + ColumnName + " = " + ColumnValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ClassAwarded>> ClassAwarded(string WhereCondition, int StartAt, int GridSize, string OrderBy)
        {
            // OrderBy is appended after the ALL text with no separator, so it must carry its own
            // leading space and keyword, and IsFilterCondition must accept it first.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.ClassAwarded(await V(ErpWeb.Services.Models.ClassAwarded.ALL(WhereCondition, StartAt, GridSize) + OrderBy));
        }



        /// <summary>
        /// Builds an update for the one row named by EntryID. Validation and GetForUpdate run
        /// before any text is built, so a stale version or a refused ownership check throws and K
        /// is never reached.
        /// </summary>
        public static async Task<List<ClassAwarded>> SAVE(ClassAwarded C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
            string MyUpdate = "";
            string MyWhere = "";
            string DBValue = "";
            string NewValue = "";

            // PreSavedC is the stored row, and every column below is compared against it.
            ClassAwarded PreSavedC = await CRUD.GetForUpdate(C);
            int _ClassAwardedID = C.EntryID;

            // The where text starts with " and " so that Substring(5) can remove exactly that
            // prefix later; for example, " and EntryID = 12" becomes "EntryID = 12".
            DBValue = valNull(_ClassAwardedID.ToString(CultureInfo.InvariantCulture), true);
            MyWhere = MyWhere + " and EntryID = " + DBValue;

            // Each column is compared in its valNull form, new value against stored value, and
            // added with a leading comma only when the two differ. CreatedBy and CreatedOn are not
            // compared, so SAVE cannot change them.
            DBValue = valNull(C.ClassAwardedName); NewValue = valNull(PreSavedC.ClassAwardedName); if (DBValue != NewValue) { MyUpdate = MyUpdate + ",ClassAwardedName=" + DBValue; }
            DBValue = valNull(C.AlternativeName); NewValue = valNull(PreSavedC.AlternativeName); if (DBValue != NewValue) MyUpdate = MyUpdate + ",AlternativeName=" + DBValue;
            DBValue = valNull(C.UpdatedBy.ToString(), true); NewValue = valNull(PreSavedC.UpdatedBy.ToString(), true); if (DBValue != NewValue) MyUpdate = MyUpdate + ",UpdatedBy=" + DBValue;
            // Dates are compared through Utils.ToDateString, so two values that format to the same
            // text count as unchanged.
            DBValue = valNull(Utils.ToDateString(C.UpdatedOn)); NewValue = valNull(Utils.ToDateString(PreSavedC.UpdatedOn)); if (DBValue != NewValue) MyUpdate = MyUpdate + ",UpdatedOn=" + DBValue;
            DBValue = valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true); NewValue = valNull(PreSavedC.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (DBValue != NewValue) MyUpdate = MyUpdate + ",IsDeleted=" + DBValue;

            // When no column differs, the method returns null rather than an empty list and K is
            // not called, so callers must handle null.
            if (MyUpdate == "")
                return null;

            // Substring(1) drops the leading comma of the SET list; for example,
            // ",AlternativeName=..." becomes "AlternativeName=...".
            SqlDataReader iRdr = await Utils.K("dbo.ClassAwarded", MyUpdate.Substring(1), MyWhere.Substring(5).Replace("is null", " IS NULL"));
            return DTO.ClassAwarded(iRdr);

        }

        public static async Task<int> DELETE(ClassAwarded C)
        {
            // Runs the same validation and GetForUpdate checks as SAVE, so a version mismatch or a
            // refused ownership check stops the delete before M is called.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
            string MyWhere = "";
            ClassAwarded PreSavedC = await CRUD.GetForUpdate(C);
            string cVal = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(cVal))
                cVal = "null";
            MyWhere = MyWhere + " and EntryID = " + cVal;
            // Substring(5) removes the leading " and ", leaving text such as "EntryID = 12" for M,
            // whose int result is returned unchanged.
            return await Utils.M("dbo.ClassAwarded", MyWhere.Substring(5).Replace("is null", " IS NULL"));
        }

        public static async Task<ClassAwarded> GetForUpdate(ClassAwarded C)
        {
            ClassAwarded coll = null;

            // Reloads the stored row through the ClassAwarded(int) overload and requires exactly
            // one match; zero rows or several rows both throw.
            List<ClassAwarded> checkNull = await CRUD.ClassAwarded(C.EntryID);
            if (checkNull == null || checkNull.Count != 1)
              throw new Exception("Record already exists.");
            coll = checkNull[0];
            // This is the optimistic concurrency check: if SysRowVersion changed after the caller
            // loaded the record, the write is refused.
            if (coll.SysRowVersion != C.SysRowVersion)
                throw new Exception("Someone else has already updated this record since you loaded the data on webpage.");

            // The ownership checks apply only when both UpdatedBy and the stored CreatedBy are set
            // and differ. Editing your own record, or a record with no creator, falls through to
            // the final return.
            if (C.UpdatedBy != null && coll.CreatedBy != null && coll.CreatedBy.Value != C.UpdatedBy)
            {
                List<Config> myId = await DTO.Config("where EntryID = " + C.UpdatedBy.Value.ToString() + " and ConfigType in ('CompanyRegistrationID','CompanyRegistrationNumber')");

                // Each while body returns or throws on its first pass, so each loop acts as a
                // single test. Here, any matching Config row for the updater allows the edit.
                while (myId != null && myId.Count > 0)
                {
                    return coll;
                }

                // Looks up the creator's user data tied to the current session. If nothing comes
                // back, or the creator is inactive or deleted, the edit is allowed.
                var uData = await DTO.UserData(@" isnull((select top 1 ud.GroupCode from dbo.UserData ud inner join dbo.Config c
				on c.ConfigValue = ud.EmployeeCode
            WHERE UserEntryID = '" + GetSessionValue(Sessions.UserEntryID, "null") + @"'
            AND SessionID = '" + GetSessionValue(Sessions.SessionID, "null") + @"'
            AND ud.EntryID = " + coll.CreatedBy.Value.ToString() + " and ud.MyGroupCode = " + 1.ToString() + " and MyGroupSubCode = " + 1.ToString());

                while(uData == null || uData.Count == 0 || uData[0].IsActive == false || uData[0].IsDeleted == true)
                {
                    return coll;
                }

                // Reads a Config value for the updater under the first ConfigType of the creator
                // that matches HOGroupCode. A missing row, a database NULL or the text "null"
                // refuses the edit, and any other value lets it through.
                DataTable myGroup = await GetDTAsync(@" select top 1 ConfigValue from dbo.Config where EntryID =" + C.UpdatedBy.Value.ToString() + " and ConfigType = (select top 1 ConfigType from dbo.Config where EntryID =" + coll.CreatedBy.Value.ToString() + " and ConfigType like '%HOGroupCode%')", false, "", "");

                while (myGroup == null || myGroup.Rows.Count == 0 || myGroup.Rows[0].IsNull(0) || myGroup.Rows[0][0].ToString() == "null" )
                {
                    throw new Exception("Record already exists.");
                }
            }

            return coll;
        }



        #region private Functions

        /// <summary>
        /// Filters on the ClassAwardedID column, using the int formatted with the invariant
        /// culture.
        /// </summary>
        public static async Task<List<ClassAwarded>> ClassAwarded(int IntReference)
        {
            return DTO.ClassAwarded(await V("SELECT * FROM dbo.ClassAwarded WHERE 1=1 and ClassAwardedID = " + IntReference.ToString(CultureInfo.InvariantCulture)));
        }
        #endregion
    }

}
