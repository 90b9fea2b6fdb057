/*
 * Reads, inserts, updates and deletes rows of [HMIS].[DiagnosisTreatment] by building SQL text for
 * Utils.V, Utils.I, Utils.K and Utils.M, and DTO.DiagnosisTreatment turns each returned reader
 * into a list. Every write first runs BusinessLogic.ValidateBeforePost with the matching
 * CrudAction. Put and Delete then call GetExisting. It reloads the row through the EntryID reader,
 * enforces the SysRowVersion match and the edit-permission check, and returns the stored row, so
 * Put can send only the columns whose rendered values differ.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Compilation;
using Columns = ErpWeb.Services.Models.DiagnosisTreatment.Columns;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<DiagnosisTreatment>> DiagnosisTreatment(int EntryID)
        {
            // The int is formatted straight into the WHERE text. GetExisting relies on this query
            // returning exactly one row for a valid EntryID.
            SqlDataReader ri = await Utils.V($@"SELECT * FROM [HMIS].[DiagnosisTreatment] where {Columns.EntryID} = {EntryID}");
            return DTO.DiagnosisTreatment(ri);
        }
        public static async Task<List<DiagnosisTreatment>> DiagnosisTreatment()
        {
            // Uses the model's ALL query with an empty filter and the default page number and size
            // from Utils.
            SqlDataReader ri = await Utils.V(ErpWeb.Services.Models.DiagnosisTreatment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DiagnosisTreatment(ri);
        }
        public static async Task<List<DiagnosisTreatment>> DiagnosisTreatment(string FromDate, string ToDate)
        {
            // Despite their names, both parameters are matched against DiagnosisFK and
            // DrugCategoryFK, not dates. Each must be an integer string or the word null in any
            // letter case, or an exception is thrown. A null argument throws from ToLower before
            // the check runs.
            if (FromDate.ToLower() != "null" && !int.TryParse(FromDate, out _))
            {
                throw new Exception("مقدار فیلتر1 معتبر نمی باشد!");
            }
            if (ToDate.ToLower() != "null" && !int.TryParse(ToDate, out _))
            {
                throw new Exception("مقدار فیلتر2 معتبر نمی باشد!");
            }
            // Accepted values go into the query exactly as typed. For example, FromDate "7" and
            // ToDate "3" give "... = 7 and ... = 3", and "NULL" is inserted as written.
            SqlDataReader ri = await Utils.V($@"SELECT * FROM [HMIS].[DiagnosisTreatment] where {Columns.DiagnosisFK} = {FromDate} and {Columns.DrugCategoryFK} = {ToDate}");
            return DTO.DiagnosisTreatment(ri);
        }
        public static async Task<List<DiagnosisTreatment>> Post(DiagnosisTreatment DiagnosisTreatment)
        {
            // Validation runs before any SQL is built, so a rejected record never reaches the
            // database.
            await BusinessLogic.ValidateBeforePost(DiagnosisTreatment, Utils.CrudAction.Create);

            // w gathers the match condition (only the two foreign keys), vv the value list, fd the
            // column list and fdd the column = value list. Each piece starts with a separator that
            // is cut off before Utils.I is called.
            string w = "";
            string v = "";
            string vv = "";
            string fd = "", fdd = "";

            // Numeric and nullable fields pass true as the second argument to Utils.valNull. Text
            // fields and the date string are passed without it.
            v = Utils.valNull(DiagnosisTreatment.DiagnosisFK.ToString(CultureInfo.InvariantCulture), true);
            w = w + " and " + Columns.DiagnosisFK + " = " + v;
            vv = vv + ", " + v;
            fd = fd + ", " + Columns.DiagnosisFK;
            fdd = fdd + ", " + Columns.DiagnosisFK + " = " + v;
            v = Utils.valNull(DiagnosisTreatment.DrugCategoryFK.ToString(CultureInfo.InvariantCulture), true);
            w = w + " and " + Columns.DrugCategoryFK + " = " + v;
            vv = vv + ", " + v;
            fd = fd + ", " + Columns.DrugCategoryFK;
            fdd = fdd + ", " + Columns.DrugCategoryFK + " = " + v;
            v = Utils.valNull(DiagnosisTreatment.DosageInstruction);
            vv = vv + ", " + v;
            fd = fd + ", " + Columns.DosageInstruction;
            fdd = fdd + ", " + Columns.DosageInstruction + " = " + v;
            v = Utils.valNull(DiagnosisTreatment.Frequency);
            vv = vv + ", " + v;
            fd = fd + ", " + Columns.Frequency;
            fdd = fdd + ", " + Columns.Frequency + " = " + v;
            v = Utils.valNull(DiagnosisTreatment.Duration);
            vv = vv + ", " + v;
            fd = fd + ", " + Columns.Duration;
            fdd = fdd + ", " + Columns.Duration + " = " + v;
            v = Utils.valNull(DiagnosisTreatment.Notes);
            vv = vv + ", " + v;
            fd = fd + ", " + Columns.Notes;
            fdd = fdd + ", " + Columns.Notes + " = " + v;
            v = Utils.valNull(DiagnosisTreatment.CreatedBy.ToString(), true);
            vv = vv + ", " + v;
            fd = fd + ", " + Columns.CreatedBy;
            fdd = fdd + ", " + Columns.CreatedBy + " = " + v;
            v = Utils.valNull(Utils.ToDateString(DiagnosisTreatment.CreatedOn));
            vv = vv + ", " + v;
            fd = fd + ", " + Columns.CreatedOn;
            fdd = fdd + ", " + Columns.CreatedOn + " = " + v;
            // On insert, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever the record carries.
            v = "null";
            vv = vv + ", " + v;
            fd = fd + ", " + Columns.UpdatedBy;
            fdd = fdd + ", " + Columns.UpdatedBy + " = " + v;
            v = "null";
            vv = vv + ", " + v;
            fd = fd + ", " + Columns.UpdatedOn;
            fdd = fdd + ", " + Columns.UpdatedOn + " = " + v;
            v = "0";
            vv = vv + ", " + v;
            fd = fd + ", " + Columns.IsDeleted;
            fdd = fdd + ", " + Columns.IsDeleted + " = " + v;

            // Substring(2) drops the leading ", " of the three lists and Substring(5) the leading
            // " and " of the condition. For example, " and A = 7 and B = 3" becomes "A = 7 and B =
            // 3"; any ", " left in the condition is then collapsed to ",".
            SqlDataReader ri = await Utils.I($"[HMIS].[DiagnosisTreatment]", fd.Substring(2), vv.Substring(2), fdd.Substring(2), w.Substring(5).Replace(", ", ","));
            return DTO.DiagnosisTreatment(ri);
        }
        public static async Task<List<DiagnosisTreatment>> Put(DiagnosisTreatment DiagnosisTreatment)
        {
            await BusinessLogic.ValidateBeforePost(DiagnosisTreatment, Utils.CrudAction.Edit);

            string l = "";
            string w = "";
            string v = "";
            string vv = "";
            // GetExisting throws on a missing row, a stale SysRowVersion or a refused edit.
            // Otherwise it supplies the stored row that each field below is compared against.
            DiagnosisTreatment DiagnosisTreatment2 = await GetExisting(DiagnosisTreatment);
            // w holds only the EntryID match, while l collects SET pieces for the columns that
            // changed.
            v = Utils.valNull(DiagnosisTreatment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            w = w + " and " + Columns.EntryID + " = " + v;
            v = Utils.valNull(DiagnosisTreatment.DiagnosisFK.ToString(CultureInfo.InvariantCulture), true);
            vv = Utils.valNull(DiagnosisTreatment2.DiagnosisFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same formatting, so the comparison is on SQL text. For
            // example, DiagnosisFK stored as 7 and sent as 9 adds ", <DiagnosisFK column> = 9",
            // while equal values add nothing.
            if (v != vv) l = l + ", " + Columns.DiagnosisFK + " = " + v;
            v = Utils.valNull(DiagnosisTreatment.DrugCategoryFK.ToString(CultureInfo.InvariantCulture), true);
            vv = Utils.valNull(DiagnosisTreatment2.DrugCategoryFK.ToString(CultureInfo.InvariantCulture), true);
            if (v != vv) l = l + ", " + Columns.DrugCategoryFK + " = " + v;
            v = Utils.valNull(DiagnosisTreatment.DosageInstruction);
            vv = Utils.valNull(DiagnosisTreatment2.DosageInstruction);
            if (v != vv) l = l + ", " + Columns.DosageInstruction + " = " + v;
            v = Utils.valNull(DiagnosisTreatment.Frequency);
            vv = Utils.valNull(DiagnosisTreatment2.Frequency);
            if (v != vv) l = l + ", " + Columns.Frequency + " = " + v;
            v = Utils.valNull(DiagnosisTreatment.Duration);
            vv = Utils.valNull(DiagnosisTreatment2.Duration);
            if (v != vv) l = l + ", " + Columns.Duration + " = " + v;
            v = Utils.valNull(DiagnosisTreatment.Notes);
            vv = Utils.valNull(DiagnosisTreatment2.Notes);
            if (v != vv) l = l + ", " + Columns.Notes + " = " + v;
            // CreatedBy and CreatedOn are never compared here, so Put cannot change them.
            v = Utils.valNull(DiagnosisTreatment.UpdatedBy.ToString(), true);
            vv = Utils.valNull(DiagnosisTreatment2.UpdatedBy.ToString(), true);
            if (v != vv) l = l + ", " + Columns.UpdatedBy + " = " + v;
            v = Utils.valNull(Utils.ToDateString(DiagnosisTreatment.UpdatedOn));
            vv = Utils.valNull(Utils.ToDateString(DiagnosisTreatment2.UpdatedOn));
            if (v != vv) l = l + ", " + Columns.UpdatedOn + " = " + v;
            v = Utils.valNull(DiagnosisTreatment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            vv = Utils.valNull(DiagnosisTreatment2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != vv) l = l + ", " + Columns.IsDeleted + " = " + v;
            // When no column differs, the method returns null without touching the database, so
            // callers must handle a null list.
            if (l == "") return null;
            SqlDataReader ri = await Utils.K($"[HMIS].[DiagnosisTreatment]", l.Substring(2), w.Substring(5).Replace(", ", ","));
            return DTO.DiagnosisTreatment(ri);
        }
        public static async Task<int> Delete(DiagnosisTreatment DiagnosisTreatment)
        {
            await BusinessLogic.ValidateBeforePost(DiagnosisTreatment, Utils.CrudAction.Delete);

            string l = "";
            string vs = "";
            // The stored row is discarded. The call is made for its exceptions (missing row,
            // version mismatch, no permission) before the delete runs.
            await GetExisting(DiagnosisTreatment);
            vs = DiagnosisTreatment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(vs)) vs = "null";
            l = l + " and " + Columns.EntryID + " = " + vs;
            // Returns whatever int Utils.M yields for the delete keyed on EntryID.
            return await Utils.M($"[HMIS].[DiagnosisTreatment]", l.Substring(5).Replace(", ", ","));
        }
        private static async Task<DiagnosisTreatment> GetExisting(DiagnosisTreatment item)
        {
            // Reuses the EntryID reader. A null list, or any count other than exactly one, is
            // treated as not found.
            List<DiagnosisTreatment> list = await DiagnosisTreatment(item.EntryID);
            if (list == null || list.Count != 1) throw new Exception("رکورد مورد نظر یافت نشد!");
            DiagnosisTreatment current = list[0];
            // SysRowVersion must equal the value the caller loaded, so an edit based on an older
            // copy is rejected.
            if (current.SysRowVersion != item.SysRowVersion) throw new Exception("رکورد توسط کاربر دیگری تغییر کرده است!");
            // The permission check runs only when an updater is given, the row has a creator, and
            // the two differ. Editing a row you created skips it.
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the updater lets the edit through without further
                // checks.
                List<Config> config = await DTO.Config(" where UserFK = " + item.UpdatedBy.Value.ToString() + " and IsDeleted = 0");
                if (config != null && config.Count > 0) return current;
                // Otherwise the creator is looked up through DTO.UserData, using the session user
                // and session ID (the literal null when absent) with Limit and Start of 1.
                List<UserData> users = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "&EntryID=" + current.CreatedBy.Value.ToString() + "&Limit=" + 1.ToString() + "&Start=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // For an active, non-deleted creator, [HMIS].[CanEditUserRecords] is called
                    // with the updater first and then the creator. No row, or a first value of
                    // "0", refuses the edit. If the creator is not found or is inactive, the
                    // function is not called and the row is returned.
                    DataTable dt = await Utils.GetDTAsync("select [HMIS].[CanEditUserRecords](" + item.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("شما مجوز ویرایش اطلاعات این کاربر را ندارید!");
                    }
                }
            }
            return current;
        }
    }
}
