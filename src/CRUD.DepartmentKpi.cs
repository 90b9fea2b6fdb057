/*
 * Reads, updates and deletes DepartmentKpi rows by building SQL text from model values and handing
 * it to the Utils helpers, and DTO.DepartmentKpi builds each result list. Update and Delete both
 * run BusinessLogic.ValidateBeforePost first and then GetObject. GetObject reloads the stored row
 * by EntryID and throws on a missing row, a SysRowVersion mismatch or a refused ownership check,
 * so no SQL is built for a stale or forbidden edit. Update then compares old and new values column
 * by column and sends only the ones that differ. The read overloads either use the model's ALL
 * query builder or run a direct select or stored procedure.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    
    public partial class CRUD
    {
        // Update DepartmentKpi
        public static async Task<List<DepartmentKpi>> Update(DepartmentKpi NewObject)
        {
            //validate freshly submitted data (coming in via API)
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(NewObject, CrudAction.Edit);

            // strValues collects ", [Column] = value" fragments for changed columns only, and
            // strWhere collects " and ..." conditions. Both keep a leading separator that is cut
            // off when the final text is assembled.
            string strValues = "";
            string strWhere = "";
            string s1 = "";
            string s2 = "";

            //retreive original data
            DepartmentKpi OldObject = await GetObject(NewObject);

            // The key goes only into strWhere, never into strValues, so EntryID picks the row and
            // is never rewritten. For example, EntryID 7 gives " and [EntryID] = 7".
            s1 = NewObject.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            strWhere += " and [EntryID] = " + s1;

            // DepartmentFK is nullable, so ?. yields a null string when it has no value. Old and
            // new sides get the same conversion, so two empty values compare equal and add
            // nothing.
            s1 = (NewObject.DepartmentFK?.ToString(CultureInfo.InvariantCulture)).valNull(true);
            s2 = (OldObject.DepartmentFK?.ToString(CultureInfo.InvariantCulture)).valNull(true);
            if (s1 != s2) strValues += ", [DepartmentFK] = " + s1;

            // Numeric, key and flag columns pass true as valNull's second argument, while text and
            // date columns use the default. Old and new values go through the identical
            // conversion, so the string comparison reflects a real change.
            s1 = NewObject.KeyPerformanceIndicatorFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            s2 = OldObject.KeyPerformanceIndicatorFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (s1 != s2) strValues += ", [KeyPerformanceIndicatorFK] = " + s1;

            s1 = NewObject.TargetQuantity.ToString(CultureInfo.InvariantCulture).valNull(true);
            s2 = OldObject.TargetQuantity.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (s1 != s2) strValues += ", [TargetQuantity] = " + s1;

            // Dates go through ToDateString and then valNull, the same way on both sides, so the
            // comparison is made on formatted text rather than on DateTime values.
            s1 = NewObject.TargetDate.ToDateString().valNull();
            s2 = OldObject.TargetDate.ToDateString().valNull();
            if (s1 != s2) strValues += ", [TargetDate] = " + s1;

            s1 = NewObject.AssessmentFrequencyFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            s2 = OldObject.AssessmentFrequencyFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (s1 != s2) strValues += ", [AssessmentFrequencyFK] = " + s1;

            s1 = NewObject.Notes.valNull();
            s2 = OldObject.Notes.valNull();
            if (s1 != s2) strValues += ", [Notes] = " + s1;

            // UpdatedBy is a nullable, so plain ToString gives an empty string when it has no
            // value, before valNull sees it.
            s1 = NewObject.UpdatedBy.ToString().valNull(true);
            s2 = OldObject.UpdatedBy.ToString().valNull(true);
            if (s1 != s2) strValues += ", [UpdatedBy] = " + s1;

            s1 = NewObject.UpdatedOn.ToDateString().valNull();
            s2 = OldObject.UpdatedOn.ToDateString().valNull();
            if (s1 != s2) strValues += ", [UpdatedOn] = " + s1;

            s1 = NewObject.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            s2 = OldObject.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (s1 != s2) strValues += ", [IsDeleted] = " + s1;

            // When no column differs, nothing is sent to the database and null is returned instead
            // of a list, so callers must handle a null result.
            if (strValues == "") return null;

            // Substring(2) drops the leading ", " of strValues and Substring(5) drops the leading
            // " and " of strWhere. For example, ", [TargetQuantity] = 5, [IsDeleted] = 1" becomes
            // "[TargetQuantity] = 5, [IsDeleted] = 1". The table name, assignments and condition
            // go to Utils.K, and DTO.DepartmentKpi maps its result.
            return DTO.DepartmentKpi(await Utils.K("DepartmentKpi", strValues.Substring(2), strWhere.Substring(5).Replace(", '", ", ")));
        }

        // Delete DepartmentKpi
        public static async Task<int> Delete(DepartmentKpi PostedObject)
        {
            // Validation runs first, ahead of the concurrency and ownership checks in GetObject.
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(PostedObject, CrudAction.Delete);
            string strFields = "", strValues = "";
            // GetObject is called so that a missing row, a changed SysRowVersion or a refused
            // ownership check stops the delete before Utils.M runs.
            DepartmentKpi OriginalObject = await GetObject(PostedObject); //retreive original data from SQL Server
            strValues = PostedObject.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strValues)) strValues = "null";
            // Example: EntryID 12 gives " and [EntryID] = 12", which Substring(5) reduces to
            // "[EntryID] = 12". That condition goes with the table name to Utils.M, and its
            // integer result is returned.
            strFields += " and [EntryID] = " + strValues;
            return await Utils.M("DepartmentKpi", strFields.Substring(5).Replace(", '", ", "));
        }

        /// <summary>
        /// Reloads the stored row for the posted EntryID and enforces optimistic concurrency and
        /// ownership. It returns the stored version, which Update uses as its baseline for
        /// comparisons.
        /// </summary>
        private static async Task<DepartmentKpi> GetObject(DepartmentKpi PostedObject)
        {
            List<DepartmentKpi> OriginalList = await DepartmentKpi(PostedObject.EntryID);
            // A null list, zero rows or more than one row all throw here.
            if (OriginalList == null || OriginalList.Count != 1) throw new Exception("DepartmentKpi record not found!");
            DepartmentKpi OriginalObject = OriginalList[0];
            // SysRowVersion must match the value the client read, so any save made in between
            // causes the posted object to be rejected.
            if (OriginalObject.SysRowVersion != PostedObject.SysRowVersion) throw new Exception("DepartmentKpi record was changed by another user!");

            // The ownership checks apply only when UpdatedBy and CreatedBy are both set and
            // differ. A creator editing their own row, or a posting with no UpdatedBy, goes
            // straight to the return.
            if (PostedObject.UpdatedBy.HasValue && OriginalObject.CreatedBy.HasValue && OriginalObject.CreatedBy.Value != PostedObject.UpdatedBy.Value)
            {
                // Any Config row for the editor with IsAdmin = 1 returns early and skips the
                // remaining checks.
                List<Config> AdminConfig = await DTO.Config("[UserFK] = " + PostedObject.UpdatedBy.Value.ToString() + " and [IsAdmin] = 1");
                if (AdminConfig != null && AdminConfig.Count > 0) return OriginalObject;

                // Loads the creator's user data through UserData_Get, passing the current
                // session's user ID and session ID, the creator's ID, page 1 and page size 1.
                List<UserData> Owner = await DTO.UserData("exec UserData_Get @CurrentUserID = " + GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID = " + OriginalObject.CreatedBy.Value.ToString() + ", @pgIndex = " + 1.ToString() + ", @pgSize = " + 1.ToString());
                // The CanEditFor check runs only when the creator is found, active and not
                // deleted. Otherwise the stored row is returned without that check.
                if (Owner != null && Owner.Count > 0 && Owner[0].IsActive && !Owner[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("select dbo.CanEditFor(" + PostedObject.UpdatedBy.Value.ToString() + ", " + OriginalObject.CreatedBy.Value.ToString() + ")", false, "", "");
                    // An empty result, or a first value of "0" from dbo.CanEditFor(editor,
                    // creator), throws. Any other value lets the edit proceed.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("DepartmentKpi Access Violation!");
                }
            }
            return OriginalObject;
        }

        /// <summary>
        /// Inside CRUD the simple name DepartmentKpi resolves to these methods, so the model type
        /// is written fully qualified to reach its static ALL.
        /// </summary>
        public static async Task<List<DepartmentKpi>> DepartmentKpi()
        {
            return DTO.DepartmentKpi(await Utils.V(ErpWeb.Services.Models.DepartmentKpi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<DepartmentKpi>> DepartmentKpi(int EntryID)
        {
            return DTO.DepartmentKpi(await Utils.V("select * from DepartmentKpi where [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<DepartmentKpi>> DepartmentKpi(string DepartmentFK, string KeyPerformanceIndicatorFK, string TargetDate)
        {
            int intValue;
            DateTime dateValue;
            // Each argument must be the literal text "null" in any letter case, or a parseable
            // number or date, and a null reference throws from ToLower. The parsed values are
            // discarded; the original strings go into the SQL.
            if (DepartmentFK.ToLower() != "null" && !int.TryParse(DepartmentFK, out intValue)) throw new Exception("Invalid DepartmentFK value!");
            if (KeyPerformanceIndicatorFK.ToLower() != "null" && !int.TryParse(KeyPerformanceIndicatorFK, out intValue)) throw new Exception("Invalid KeyPerformanceIndicatorFK value!");
            if (TargetDate.ToLower() != "null" && !DateTime.TryParse(TargetDate, out dateValue)) throw new Exception("Invalid TargetDate value!");
            // The two keys are inserted unquoted, and TargetDate goes through
            // SingleQuotesExceptNull. For example, DepartmentFK "3" and KeyPerformanceIndicatorFK
            // "null" give "@DepartmentFK = 3, @KeyPerformanceIndicatorFK = null".
            return DTO.DepartmentKpi(await Utils.V("exec DepartmentKpi_Find @DepartmentFK = " + DepartmentFK + ", @KeyPerformanceIndicatorFK = " + KeyPerformanceIndicatorFK + ", @TargetDate = " + Utils.SingleQuotesExceptNull(TargetDate)));
        }

        public static async Task<List<DepartmentKpi>> DepartmentKpi(string smartSearchString, int pgIndex, int pgSize)
        {
            return DTO.DepartmentKpi(await Utils.V(ErpWeb.Services.Models.DepartmentKpi.ALL(smartSearchString, pgIndex, pgSize)));
        }

        public static async Task<List<DepartmentKpi>> DepartmentKpi(string smartSearchString, string sortColumnName, int sortDirection, int pgIndex, int pgSize)
        {
            // Any "]" in the column name is doubled before the name is wrapped in brackets, so
            // "a]b" becomes "[a]]b]" and a null name becomes "[]". The direction integer is then
            // appended in invariant format.
            return DTO.DepartmentKpi(await Utils.V(ErpWeb.Services.Models.DepartmentKpi.ALL(smartSearchString, pgIndex, pgSize) + " order by [" + (sortColumnName ?? "").Replace("]", "]]") + "] " + sortDirection.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
