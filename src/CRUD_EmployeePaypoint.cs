/*
 * Reads, creates, edits and deletes employee–paypoint entries, and also provides a filtered, paged
 * bill item budget lookup. Each method builds text from model values and `global::A.OTWB.B`
 * constants, passes it to a `MyCode.Utils` helper, and maps the returned `SqlDataReader` into
 * model lists through `DTO`. Every write first awaits `BusinessLogic.ValidateBeforePost`. Edit and
 * delete then call `EmployeePaypointUpdateCheck`, which reloads the stored row by `EntryID` and
 * compares `SysRowVersion` before anything else is sent. The create, edit and delete methods are
 * private, so only code inside the partial `CRUD` class can call them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

#nullable disable

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BillItemBudget>> BillItemBudget(string sFreeText, int iPage, int iPageSize, string sFilter)
        {
            // `sFilter` is appended verbatim after the `ALL` text, so `IsFilterCondition` gates it
            // first; a rejected filter throws before `V` is reached.
            if (!IsFilterCondition(sFilter)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(Models.BillItemBudget.ALL(sFreeText, iPage, iPageSize) + sFilter);
            return DTO.BillItemBudget(dr);
        }

        public static async Task<List<EmployeePaypoint>> EmployeePaypoint()
        {
            // Passes an empty free-text string and the default page number and size, so this
            // overload yields the default first page rather than every row.
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(Models.EmployeePaypoint.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.EmployeePaypoint(dr);
        }

        public static async Task<List<EmployeePaypoint>> EmployeePaypoint(int id)
        {
            // Formats the id with the invariant culture so the appended number is written the same
            // way under any current culture.
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(global::A.OTWB.B(1521774) + id.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeePaypoint(dr);
        }

        private static async Task<List<EmployeePaypoint>> CreateEmployeePaypoint(EmployeePaypoint mod)
        {
            await BusinessLogic.ValidateBeforePost(mod, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // Four parallel strings are built: field names, values, update assignments and a
            // compare clause. Each step below prefixes its piece with a constant before appending.
            string sFields = "";
            string sValues = "";
            string sCompare = "";
            string sUpdate = "";

            string s = null;

            // Only `EmployeeFK` is added to `sCompare`, so the compare clause handed to `I`
            // contains this single condition.
            s = MyCode.Utils.valNull(mod.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            sValues = sValues + global::A.OTWB.B(2226) + s;
            sCompare = sCompare + global::A.OTWB.B(1521580) + s;
            sFields = sFields + global::A.OTWB.B(1521617);
            sUpdate = sUpdate + global::A.OTWB.B(1521642) + s;

            s = MyCode.Utils.valNull(mod.PaypointFK.ToString(CultureInfo.InvariantCulture), true);
            sValues = sValues + global::A.OTWB.B(2226) + s;
            sFields = sFields + global::A.OTWB.B(1521673);
            sUpdate = sUpdate + global::A.OTWB.B(1521698) + s;

            s = "" + MyCode.Utils.valNull(mod.CreatedBy.ToString(), true);
            sValues = sValues + global::A.OTWB.B(2226) + s;
            sFields = sFields + global::A.OTWB.B(1492285);
            sUpdate = sUpdate + global::A.OTWB.B(1492308) + s;

            s = "" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(mod.CreatedOn));
            sValues = sValues + global::A.OTWB.B(2226) + s;
            sFields = sFields + global::A.OTWB.B(1492337);
            sUpdate = sUpdate + global::A.OTWB.B(1492360) + s;

            // This column and the next two take fixed constants rather than values from `mod`, so
            // whatever the model holds for them is ignored on create.
            s = "" + global::A.OTWB.B(1525);
            sValues = sValues + global::A.OTWB.B(2226) + s;
            sFields = sFields + global::A.OTWB.B(1492389);
            sUpdate = sUpdate + global::A.OTWB.B(1492412) + s;

            s = "" + global::A.OTWB.B(1525);
            sValues = sValues + global::A.OTWB.B(2226) + s;
            sFields = sFields + global::A.OTWB.B(1492441);
            sUpdate = sUpdate + global::A.OTWB.B(1492464) + s;

            s = "" + global::A.OTWB.B(1534);
            sValues = sValues + global::A.OTWB.B(2226) + s;
            sFields = sFields + global::A.OTWB.B(1492493);
            sUpdate = sUpdate + global::A.OTWB.B(1492516) + s;

            // A fixed count of leading characters is dropped from each built string (2, or 5 for
            // the compare clause) before the `Replace`. The prefixes appended above and these
            // counts must stay in step.
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.I(global::A.OTWB.B(1521729), sFields.Substring(2), sValues.Substring(2), sUpdate.Substring(2), sCompare.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.EmployeePaypoint(dr);
        }

        private static async Task<List<EmployeePaypoint>> EditEmployeePaypoint(EmployeePaypoint mod)
        {
            await BusinessLogic.ValidateBeforePost(mod, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string sFields = "";
            string sCompare = "";
            // The edit's compare clause is keyed on `EntryID` alone.
            sCompare = "" + global::A.OTWB.B(1492638) + MyCode.Utils.valNull(mod.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // `mod2` is the stored row after the version check. Each field is appended only when
            // its formatted new value differs from the stored one. For example, a `PaypointFK` of
            // 7 against a stored 7 adds nothing, while 7 against 9 adds the assignment.
            EmployeePaypoint mod2 = await EmployeePaypointUpdateCheck(mod); string s0 = MyCode.Utils.valNull(mod.EmployeeFK.ToString(CultureInfo.InvariantCulture), true); string s1 = MyCode.Utils.valNull(mod2.EmployeeFK.ToString(CultureInfo.InvariantCulture), true); if (s0 != s1) sFields = sFields + global::A.OTWB.B(1521642) + s0;
            s0 = MyCode.Utils.valNull(mod.PaypointFK.ToString(CultureInfo.InvariantCulture), true);
            s1 = MyCode.Utils.valNull(mod2.PaypointFK.ToString(CultureInfo.InvariantCulture), true);
            if (s0 != s1) sFields = sFields + global::A.OTWB.B(1521698) + s0;

            s0 = MyCode.Utils.valNull(mod.UpdatedBy.ToString(), true);
            s1 = MyCode.Utils.valNull(mod2.UpdatedBy.ToString(), true);
            if (s0 != s1) sFields = sFields + global::A.OTWB.B(1492412) + s0;
            s0 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(mod.UpdatedOn));
            s1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(mod2.UpdatedOn));
            if (s0 != s1) sFields = sFields + global::A.OTWB.B(1492464) + s0;
            s0 = MyCode.Utils.valNull(mod.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            s1 = MyCode.Utils.valNull(mod2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (s0 != s1) sFields = sFields + global::A.OTWB.B(1492516) + s0;
            // When no field differs, the method returns null without calling `K`, so callers must
            // treat a null list as no change.
            if (sFields == "") return null;
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.K(global::A.OTWB.B(1521729), sFields.Substring(2), sCompare.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.EmployeePaypoint(dr);
        }

        private static async Task<int> DeleteEmployeePaypoint(EmployeePaypoint mod)
        {
            await BusinessLogic.ValidateBeforePost(mod, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string sCompare = "";
            // The update check matters here only for its exceptions: a missing row or a
            // `SysRowVersion` mismatch stops the delete before `M` is called.
            EmployeePaypoint mod2 = await EmployeePaypointUpdateCheck(mod); string s = mod.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(s)) s = global::A.OTWB.B(1525);
            sCompare = "" + global::A.OTWB.B(1492638) + s;
            // The delete's result is the int returned by `M`, not a reloaded list.
            return await MyCode.Utils.M(global::A.OTWB.B(1521729), sCompare.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        public static async Task<EmployeePaypoint> EmployeePaypointUpdateCheck(EmployeePaypoint mod)
        {
            List<EmployeePaypoint> modList = await EmployeePaypoint(mod.EntryID);
            // The lookup by `EntryID` must return exactly one row; zero rows, several rows or null
            // all throw.
            if (modList == null || modList.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            EmployeePaypoint modDB = modList[0];
            // A differing `SysRowVersion` means the stored row changed since the caller loaded it,
            // so the write is refused.
            if (modDB.SysRowVersion != mod.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // This extra check runs only when an updater is given, the stored row has a creator,
            // and the two differ.
            if (mod.UpdatedBy.HasValue && modDB.CreatedBy.HasValue && modDB.CreatedBy.Value != mod.UpdatedBy.Value)
            {
                // If the `Config` lookup for the updater returns any row, the remaining checks are
                // skipped.
                List<Config> list = await DTO.Config(global::A.OTWB.B(14533) + mod.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (list == null || list.Count == 0)
                {
                    // Otherwise `UserData` is queried using the session's user and session IDs and
                    // the creator's id. The table check below runs only if the first record
                    // returned is active and not deleted.
                    List<UserData> list2 = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + 
                        modDB.CreatedBy.Value + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
                    if (list2 != null && list2.Count > 0 && list2[0].IsActive && !list2[0].IsDeleted)
                    {
                        System.Data.DataTable dt = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + mod.UpdatedBy.Value.ToString() + 
                            global::A.OTWB.B(2226) + modDB.CreatedBy.Value + global::A.OTWB.B(1492969),false,"","");
                        // The query must return a row whose first cell is not the `B(1534)`
                        // constant; a null table, an empty table or that value throws.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                        dt = null;
                    }
                    list2 = null;
                }
                list = null;
            }
            return modDB;
        }

        public static async Task<List<EmployeePaypoint>> EmployeePaypointComboBox(string id)
        {
            // `id` must either equal the `B(1525)` constant when lowercased or parse as an int;
            // anything else throws before it is appended to the query text.
            if (id.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(id, out int iCheck)) throw new Exception(global::A.OTWB.B(1521893));
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(global::A.OTWB.B(1521974) + id);
            return DTO.EmployeePaypoint(dr);
        }
    }
}
