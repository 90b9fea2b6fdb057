/*
 * Loads, updates and soft-removes SchoolAccreditation rows by building stored-procedure calls and
 * SQL text as strings and mapping each returned reader through DTO.SchoolAccreditation. Post and
 * Delete first run BusinessLogic validation, then CheckBeforeUpdate reloads the stored row by
 * EntryID, compares row versions and checks whether the editor may change another user's record.
 * Post then sends only the columns whose values differ from the stored row, with the key passed
 * separately. The read methods take a key, a page, a checked filter or a checked column name, and
 * append any filter after the base query from SchoolAccreditation.ALL.
 */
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
        /// Each changed column adds ", Name=value" to s, and the key goes into s2, so Substring(2)
        /// strips the leading separator. For example, if only AccreditationUrl differs, s becomes
        /// ", AccreditationUrl=x" and the procedure receives "AccreditationUrl=x". The method
        /// returns the rows read back from the update procedure, or null when nothing changed.
        /// </summary>
        public static async Task<List<SchoolAccreditation>> Post(SchoolAccreditation i)
        {
            // Validation runs with the Edit action before the stored row is loaded or compared.
            await BusinessLogic.ValidateBeforePost(i, MyCode.Utils.CrudAction.Edit);

            string s = "";
            string s2 = "";
            string EntryID = "";

            // i2 is the current stored row. CheckBeforeUpdate throws if the row is missing, if its
            // version differs, or if the edit is not permitted, so every comparison below is made
            // against fresh data.
            SchoolAccreditation i2 = await CheckBeforeUpdate(i);

            // The key is kept in s2 rather than s, so it never counts as a change and only
            // identifies the row.
            EntryID = MyCode.Utils.valNull(i.EntryID.ToString(CultureInfo.InvariantCulture), true); s2 = s2 + ", EntryID=" + EntryID;

            string SchoolFK = MyCode.Utils.valNull(i.SchoolFK.ToString(CultureInfo.InvariantCulture), true);
            string SchoolFK2 = MyCode.Utils.valNull(i2.SchoolFK.ToString(CultureInfo.InvariantCulture), true);

            // Each column follows the same pattern: both sides are normalized the same way, and
            // the assignment is appended only when the texts differ.
            if (SchoolFK != SchoolFK2) s = s + ", SchoolFK=" + SchoolFK;

            string AccreditationAssigned = MyCode.Utils.valNull(i.AccreditationAssigned);
            string AccreditationAssigned2 = MyCode.Utils.valNull(i2.AccreditationAssigned);

            if (AccreditationAssigned != AccreditationAssigned2) s = s + ", AccreditationAssigned=" + AccreditationAssigned;

            string AccreditedBy = MyCode.Utils.valNull(i.AccreditedBy.ToString(CultureInfo.InvariantCulture), true);
            string AccreditedBy2 = MyCode.Utils.valNull(i2.AccreditedBy.ToString(CultureInfo.InvariantCulture), true);

            if (AccreditedBy != AccreditedBy2) s = s + ", AccreditedBy=" + AccreditedBy;

            string SchoolDegreeFK = MyCode.Utils.valNull(i.SchoolDegreeFK.ToString(), true);
            string SchoolDegreeFK2 = MyCode.Utils.valNull(i2.SchoolDegreeFK.ToString(), true);

            if (SchoolDegreeFK != SchoolDegreeFK2) s = s + ", SchoolDegreeFK=" + SchoolDegreeFK;

            string DateAccreditationStarted = MyCode.Utils.valNull(MyCode.Utils.ToDateString(i.DateAccreditationStarted));
            string DateAccreditationStarted2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(i2.DateAccreditationStarted));

            if (DateAccreditationStarted != DateAccreditationStarted2) s = s + ", DateAccreditationStarted=" + DateAccreditationStarted;

            string DateAccreditationStopped = MyCode.Utils.valNull(MyCode.Utils.ToDateString(i.DateAccreditationStopped));
            string DateAccreditationStopped2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(i2.DateAccreditationStopped));

            if (DateAccreditationStopped != DateAccreditationStopped2) s = s + ", DateAccreditationStopped=" + DateAccreditationStopped;

            string AccreditationUrl = MyCode.Utils.valNull(i.AccreditationUrl);
            string AccreditationUrl2 = MyCode.Utils.valNull(i2.AccreditationUrl);

            if (AccreditationUrl != AccreditationUrl2) s = s + ", AccreditationUrl=" + AccreditationUrl;

            string UpdatedBy = MyCode.Utils.valNull(i.UpdatedBy.ToString(), true);
            string UpdatedBy2 = MyCode.Utils.valNull(i2.UpdatedBy.ToString(), true);

            if (UpdatedBy != UpdatedBy2) s = s + ", UpdatedBy=" + UpdatedBy;

            string UpdatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(i.UpdatedOn));
            string UpdatedOn2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(i2.UpdatedOn));

            if (UpdatedOn != UpdatedOn2) s = s + ", UpdatedOn=" + UpdatedOn;

            string IsDeleted = MyCode.Utils.valNull(i.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string IsDeleted2 = MyCode.Utils.valNull(i2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (IsDeleted != IsDeleted2) s = s + ", IsDeleted=" + IsDeleted;

            // When no column differs, no database call is made and callers receive null rather
            // than an empty list.
            if (s == "") return null;

            // K receives the procedure name, the changed assignments and the key assignment as
            // separate arguments.
            SqlDataReader r = await MyCode.Utils.K("spSchoolAccreditationUpdate", s.Substring(2), (s2.Substring(2)).Replace("MyM", " = "));

            return DTO.SchoolAccreditation(r);
        }

        /// <summary>
        /// Delete runs validation with the Delete action and the same concurrency and permission
        /// check as Post. It then calls the update procedure through M with only the key and
        /// returns the integer M yields.
        /// </summary>
        public static async Task<int> Delete(SchoolAccreditation i)
        {
            await BusinessLogic.ValidateBeforePost(i, MyCode.Utils.CrudAction.Delete);

            string s = "";
            string EntryID = "";

            // The returned row is not used; this call is made only for its exceptions on a missing
            // row, a version conflict or a denied permission.
            await CheckBeforeUpdate(i);

            EntryID = i.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(EntryID)) EntryID = "null"; s = s + ", EntryID=" + EntryID;

            int k = await MyCode.Utils.M("spSchoolAccreditationUpdate", s.Substring(2).Replace("MyM", " = "));

            return k;
        }

        /// <summary>
        /// The permission check runs only when UpdatedBy and the stored CreatedBy both have values
        /// and differ. For example, with UpdatedBy 7 and CreatedBy 3, an EditAll config entry for
        /// user 7 allows the edit at once. If there is none, fnCanEditRecordOf(7, 3) decides, but
        /// only when the creator's user data is found, active and not deleted; otherwise the stored
        /// row is returned without that check.
        /// </summary>
        private static async Task<SchoolAccreditation> CheckBeforeUpdate(SchoolAccreditation i)
        {
            List<SchoolAccreditation> l = await SchoolAccreditation(i.EntryID);

            // Both an empty result and more than one row count as not found.
            if (l == null || l.Count != 1) throw new Exception("Record not found!");

            SchoolAccreditation i2 = l[0];

            // Optimistic concurrency: a different SysRowVersion means the row changed since the
            // caller read it.
            if (i2.SysRowVersion != i.SysRowVersion) throw new Exception("Record was changed by another user!");

            if (i.UpdatedBy.HasValue && i2.CreatedBy.HasValue && i2.CreatedBy.Value != i.UpdatedBy.Value)
            {
                List<Config> c = await DTO.Config("UserFK = " + i.UpdatedBy.Value.ToString() + " AND ConfigKey = 'EditAll'");

                if (c != null && c.Count > 0) return i2;

                List<UserData> u = await DTO.UserData("spUserDataByKey " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "', " + i2.CreatedBy.Value.ToString() + ", 1, 1");

                if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync("SELECT dbo.fnCanEditRecordOf(" + i.UpdatedBy.Value.ToString() + ", " + i2.CreatedBy.Value.ToString() + ")", false, "", "");

                    // A missing result row or a value of "0" denies the edit; any other value
                    // allows it.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change this record!");
                }
            }

            return i2;
        }

        /// <summary>
        /// Looks up rows through spSchoolAccreditationByKey and returns them as a list;
        /// CheckBeforeUpdate relies on this list holding exactly one row.
        /// </summary>
        public static async Task<List<SchoolAccreditation>> SchoolAccreditation(int EntryID)
        {
            SqlDataReader r = await MyCode.Utils.V("spSchoolAccreditationByKey " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.SchoolAccreditation(r);
        }

        public static async Task<List<SchoolAccreditation>> SchoolAccreditation()
        {
            // Uses the default sort, page number and page size from MyCode.Utils.
            SqlDataReader r = await MyCode.Utils.V(Models.SchoolAccreditation.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));

            return DTO.SchoolAccreditation(r);
        }

        public static async Task<List<SchoolAccreditation>> SchoolAccreditation(string SortOrder, int PageNo, int PageSize)
        {
            SqlDataReader r = await MyCode.Utils.V(Models.SchoolAccreditation.ALL(SortOrder, PageNo, PageSize));

            return DTO.SchoolAccreditation(r);
        }

        /// <summary>
        /// The filter is checked with IsFilterCondition before anything is queried. A null or empty
        /// filter returns the unfiltered page; otherwise it is appended as a WHERE clause.
        /// </summary>
        public static async Task<List<SchoolAccreditation>> All(string SortOrder, int PageNo, int PageSize, string c)
        {
            if (!IsFilterCondition(c)) throw new Exception("Invalid filter");
            SqlDataReader r;

            if (c == null || c == "") r = await MyCode.Utils.V(Models.SchoolAccreditation.ALL(SortOrder, PageNo, PageSize));
            else r = await MyCode.Utils.V(Models.SchoolAccreditation.ALL(SortOrder, PageNo, PageSize) + @" WHERE " + c);

            return DTO.SchoolAccreditation(r);
        }

        /// <summary>
        /// Each argument may be the literal "null", in any case, to skip its type check; other
        /// values must parse. For example, SchoolFK "12" passes and "abc" throws. A null reference
        /// throws from ToLower before any query is made.
        /// </summary>
        public static async Task<List<SchoolAccreditation>> SchoolAccreditationByAnyKeyLike(string SchoolFK, string AccreditedBy, string SchoolDegreeFK, string DateAccreditationStarted)
        {
            if (SchoolFK.ToLower() != "null") { int i; if (!int.TryParse(SchoolFK, out i)) { throw new Exception("Invalid data! - SchoolFK should be an integer"); } }
            if (AccreditedBy.ToLower() != "null") { if (AccreditedBy.Length > 50) { throw new Exception("Invalid data! - AccreditedBy should be a string of length 50"); } }
            if (SchoolDegreeFK.ToLower() != "null") { int i; if (!int.TryParse(SchoolDegreeFK, out i)) { throw new Exception("Invalid data! - SchoolDegreeFK should be an integer"); } }
            if (DateAccreditationStarted.ToLower() != "null") { DateTime dt; if (!DateTime.TryParse(DateAccreditationStarted, out dt)) { throw new Exception("Invalid data! - DateAccreditationStarted should be an datetime"); } }

            // SchoolFK, SchoolDegreeFK and DateAccreditationStarted are always wrapped in single
            // quotes, including the text null, while AccreditedBy goes through
            // SingleQuotesExceptNull.
            SqlDataReader r = await MyCode.Utils.V(@"spSchoolAccreditationByAnyKeylike '" + SchoolFK + "', " + MyCode.Utils.SingleQuotesExceptNull(AccreditedBy) + ", '" + SchoolDegreeFK + "', '" + DateAccreditationStarted + "'");

            return DTO.SchoolAccreditation(r);
        }

        /// <summary>
        /// FieldName must pass IsColumnName, and FieldValue is an integer written with invariant
        /// culture. For example, "SchoolDegreeFK" with 5 appends " WHERE SchoolDegreeFK = 5" to the
        /// paged base query.
        /// </summary>
        public static async Task<List<SchoolAccreditation>> SchoolAccreditationByAnyKeylike(string SortOrder, string FieldName, int FieldValue, int PageNo, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader r = await MyCode.Utils.V(Models.SchoolAccreditation.ALL(SortOrder, PageNo, PageSize) + " WHERE " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.SchoolAccreditation(r);
        }
    }
}
