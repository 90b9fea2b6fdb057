using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each column adds to four strings in step. Fields gets the column name, Values the
        /// formatted value, FieldsLog a name=value pair, and ValuesLog an AND condition, which
        /// covers only the two foreign keys. Every piece starts with a separator, so the leading ",
        /// " or " AND " is cut off once at the end.
        /// </summary>
        public static async Task<List<SparePartCategoryList>> Create(SparePartCategoryList sparePartCategoryList)
        {
            await BusinessLogic.ValidateBeforePost(sparePartCategoryList, CrudAction.Create);

            string Fields = "";
            string Values = "";
            string CurValue = "";
            string FieldsLog = "";
            string ValuesLog = "";

            CurValue = valNull(sparePartCategoryList.SparepartFK.ToString(CultureInfo.InvariantCulture), true);
            ValuesLog += $" AND sparepartFK={CurValue}";
            Values += $", {CurValue}";
            Fields += ", sparepartFK";
            FieldsLog += $", sparepartFK={CurValue}";

            CurValue = valNull(sparePartCategoryList.SparePartCategoryFK.ToString(CultureInfo.InvariantCulture), true);
            ValuesLog += $" AND sparePartCategoryFK={CurValue}";
            Values += $", {CurValue}";
            Fields += ", sparePartCategoryFK";
            FieldsLog += $", sparePartCategoryFK={CurValue}";

            CurValue = valNull(sparePartCategoryList.CreatedBy.ToString(), true);
            Values += $", {CurValue}";
            Fields += ", createdBy";
            FieldsLog += $", createdBy={CurValue}";

            CurValue = valNull(ToDateString(sparePartCategoryList.CreatedOn));
            Values += $", {CurValue}";
            Fields += ", createdOn";
            FieldsLog += $", createdOn={CurValue}";

            // The update columns always start as NULL and isDeleted as 0, whatever the caller's
            // object holds, so a new row is never written as updated or deleted.
            CurValue = "NULL";
            Values += $", {CurValue}";
            Fields += ", updatedBy";
            FieldsLog += $", updatedBy={CurValue}";

            CurValue = "NULL";
            Values += $", {CurValue}";
            Fields += ", updatedOn";
            FieldsLog += $", updatedOn={CurValue}";

            CurValue = "0";
            Values += $", {CurValue}";
            Fields += ", isDeleted";
            FieldsLog += $", isDeleted={CurValue}";

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, ValuesLog " AND sparepartFK=x AND sparePartCategoryFK=y" becomes
            // "sparepartFK=x AND sparePartCategoryFK=y". All four strings are non-empty by this
            // point, so neither cut can fail.
            SqlDataReader reader = await I("sparePartCategoryList", Fields.Substring(2), Values.Substring(2), FieldsLog.Substring(2), ValuesLog.Substring(5).Replace("valNull('", ""));
            List<SparePartCategoryList> n = DTO.SparePartCategoryList(reader);

            return n;
        }

        /// <summary>
        /// Sends only the columns whose formatted value differs from the stored row, and returns
        /// null without a write when nothing changed. createdBy and createdOn are never compared,
        /// so an edit cannot rewrite who created the row or when.
        /// </summary>
        public static async Task<List<SparePartCategoryList>> Update(SparePartCategoryList sparePartCategoryList)
        {
            await BusinessLogic.ValidateBeforePost(sparePartCategoryList, CrudAction.Edit);

            string Values = "";
            string CurValue = "";
            string ValuesLog = "";

            // Must run before the comparisons. It throws if the row is gone, was changed since the
            // caller read it, or belongs to a user the editor may not touch, and its result is the
            // baseline every field is compared against.
            SparePartCategoryList sparePartCategoryListRead = await GetForUpdate(sparePartCategoryList);
            SparePartCategoryList current = sparePartCategoryListRead;
            sparePartCategoryListRead = null;

            // The entry ID only goes into the match condition, never into the SET list, so this
            // method cannot move an edit to a different row.
            CurValue = valNull(sparePartCategoryList.EntryID.ToString(CultureInfo.InvariantCulture), true);
            ValuesLog = ValuesLog + $" AND entryID={CurValue}";

            // Both sides go through valNull with the same flag, so the comparison is between two
            // strings in the same form rather than between raw values.
            CurValue = valNull(sparePartCategoryList.SparepartFK.ToString(CultureInfo.InvariantCulture), true);
            string temp = valNull(current.SparepartFK.ToString(CultureInfo.InvariantCulture), true);
            if (CurValue != temp) Values += $", sparepartFK={CurValue}";

            CurValue = valNull(sparePartCategoryList.SparePartCategoryFK.ToString(CultureInfo.InvariantCulture), true);
            temp = valNull(current.SparePartCategoryFK.ToString(CultureInfo.InvariantCulture), true);
            if (CurValue != temp) Values += $", sparePartCategoryFK={CurValue}";

            CurValue = valNull(sparePartCategoryList.UpdatedBy.ToString(), true);
            temp = valNull(current.UpdatedBy.ToString(), true);
            if (CurValue != temp) Values += $", updatedBy={CurValue}";

            CurValue = valNull(ToDateString(sparePartCategoryList.UpdatedOn));
            temp = valNull(ToDateString(current.UpdatedOn));
            if (CurValue != temp) Values = Values + $", updatedOn={CurValue}";

            CurValue = valNull(sparePartCategoryList.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            temp = valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (CurValue != temp) Values += $", isDeleted={CurValue}";

            // Values stays empty when every field matched; returning here also keeps Substring(2)
            // below from running on an empty string.
            if (Values == "") return null;

            // ValuesLog holds only the entry ID condition, so " AND entryID=x" becomes "entryID=x"
            // after Substring(5).
            SqlDataReader reader = await K("sparePartCategoryList", Values.Substring(2), ValuesLog.Substring(5).Replace("valNull('", ""));
            List<SparePartCategoryList> a = DTO.SparePartCategoryList(reader);

            return a;
        }

        /// <summary>
        /// Returns the integer from M. GetForUpdate is still awaited for its checks, so a missing
        /// row, a stale row version or a refused cross-user edit throws before anything is sent.
        /// </summary>
        public static async Task<int> Delete(SparePartCategoryList sparePartCategoryList)
        {
            await BusinessLogic.ValidateBeforePost(sparePartCategoryList, CrudAction.Delete);

            string Values = "";

            SparePartCategoryList current = await GetForUpdate(sparePartCategoryList);
            string currentEntryID = sparePartCategoryList.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(currentEntryID)) currentEntryID = "NULL";
            // For EntryID 12 this builds " AND entryID=12", and Substring(5) turns it into
            // "entryID=12".
            Values = Values + " AND entryID=" + currentEntryID;

            int insertID = await M("sparePartCategoryList", Values.Substring(5).Replace("valNull('", ""));
            return insertID;
        }

        /// <summary>
        /// Shared guard for Update and Delete. It requires exactly one stored row for the entry ID
        /// and an identical SysRowVersion. The ownership rules apply only when both UpdatedBy and
        /// the stored CreatedBy are set and differ, so a user editing their own record, or a record
        /// with no creator, passes straight through.
        /// </summary>
        private static async Task<SparePartCategoryList> GetForUpdate(SparePartCategoryList sparePartCategoryList)
        {
            List<SparePartCategoryList> sparePartCategoryLists = await SparePartCategoryList(sparePartCategoryList.EntryID);
            if (sparePartCategoryLists == null || sparePartCategoryLists.Count != 1) throw new Exception("The record could not be found.");

            SparePartCategoryList current = sparePartCategoryLists[0];
            if (current.SysRowVersion != sparePartCategoryList.SysRowVersion) throw new Exception("The record has been changed by another user.");

            if (sparePartCategoryList.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != sparePartCategoryList.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the editing user lets them edit other users'
                // records without the further checks.
                List<Config> config = await DTO.Config(" WHERE userFK=" + sparePartCategoryList.UpdatedBy.Value.ToString() + " AND isDeleted=0");
                if (config != null && config.Count > 0) return current;

                // Looks up the record's creator through the userData procedure, using the
                // session's user and session IDs with NULL as the fallback for each. Page 1 with
                // size 1 limits the result to one row.
                List<UserData> users = await DTO.UserData("EXEC userData @userEntryID=" + GetSessionValue(Sessions.UserEntryID, "NULL") + ", @sessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "NULL")) + ", @entryID=" + current.CreatedBy.Value.ToString() + ", @pageNumber=" + "1" + ", @pageSize=" + "1");
                // The permission function only runs when the creator is found, active and not
                // deleted. For an inactive or deleted creator the record is returned unchecked.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable table = await GetDTAsync("SELECT dbo.canEditRecordOf(" + sparePartCategoryList.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // An empty result counts as a refusal just like a value of 0, so the edit is
                    // blocked unless dbo.canEditRecordOf returns some other value.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to edit records of this user.");
                    }
                }
            }

            return current;
        }
        
        /// <summary>
        /// Selects every column for that entryID; the caller decides what a row count other than
        /// one means.
        /// </summary>
        public static async Task<List<SparePartCategoryList>> SparePartCategoryList(int EntryID)
        {
            SqlDataReader reader = await V(@"SELECT* FROM sparePartCategoryList WHERE entryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SparePartCategoryList(reader);
        }

        public static async Task<List<SparePartCategoryList>> SparePartCategoryList()
        {
            // Passes an empty filter and the default page number and size from Utils to the
            // model's ALL query text.
            SqlDataReader reader = await V(ErpWeb.Services.Models.SparePartCategoryList.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.SparePartCategoryList(reader);
        }
    }
}
