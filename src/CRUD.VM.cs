/*
 * Reads, edits and deletes Diagnosis rows. Each read overload builds a query text from Constants
 * pieces, filters or paging, passes it to V, and turns V's result into a list with DTO.Diagnosis.
 * Edit and F both run BusinessLogic.ValidateBeforePost and then DiagnosisCheck before any write.
 * DiagnosisCheck reloads the stored row by EntryID and rejects a stale row version or an update by
 * a user outside the creator's group. Edit sends only the changed columns to K, while F sends just
 * the EntryID condition to M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //------------------------------------------------------------------------------- Diagnosis VM --------------------------------------------------------------------------------
        public static async Task<List<Diagnosis>> Diagnosis() // ok
        { // ok
            // Passes an empty condition with the default page number and size, so the result is
            // the first default page of Diagnosis.ALL.
            return DTO.Diagnosis(await V(ErpWeb.Services.Models.Diagnosis.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }
        public static async Task<List<Diagnosis>> Diagnosis(int EntryID) // ok
        {
            return DTO.Diagnosis(await V(string.Concat(Constants.V6, EntryID.ToString(CultureInfo.InvariantCulture))));
        }
        public static async Task<List<Diagnosis>> Diagnosis(string DiagnosisName, string IsInfectious) // ok
        {
            // The literal text "null", in any case, skips each check, so a caller passes "null" to
            // leave a parameter unfiltered. Otherwise IsInfectious must parse as an integer: "1"
            // passes and "yes" throws.
            if (DiagnosisName.ToLower() != "null" && DiagnosisName.Length > 400) throw new Exception(Constants.S5);
            if (IsInfectious.ToLower() != "null" && !int.TryParse(IsInfectious, out _)) throw new Exception(Constants.S);
            return DTO.Diagnosis(await V(Constants.V9 + SingleQuotesExceptNull(DiagnosisName) + Constants.V10 + IsInfectious + Constants.V11));
        }//It is less secure against SQL injection
        public static async Task<List<Diagnosis>> Diagnosis(string C, int D, int P) // ok
        {
            return DTO.Diagnosis(await V(ErpWeb.Services.Models.Diagnosis.ALL(C, D, P)));
        }
        public static async Task<List<Diagnosis>> Diagnosis(string C, string OrderBy, int Offset, int D, int P) // ok
        {
            // An empty OrderBy passes. Otherwise only comma-separated names made of letters,
            // digits, underscores, dots and brackets are accepted, each with an optional asc or
            // desc and with an optional leading "order by". For example, "Name desc, [EntryID]"
            // passes while "Name; x" throws.
            if (!string.IsNullOrEmpty(OrderBy) && !System.Text.RegularExpressions.Regex.IsMatch(OrderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)) throw new ArgumentException("Invalid sort column.");
            return DTO.Diagnosis(await V(ErpWeb.Services.Models.Diagnosis.ALL(C, D, P) + Constants.V14 + OrderBy + Constants.V15 + Offset.ToString(CultureInfo.InvariantCulture) + " ROWS"));
        }
        public static async Task<List<Diagnosis>> Diagnosis(string C, int D, int P, string Suffix) // ok
        {
            // Suffix is appended unchanged after the ALL query, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            return DTO.Diagnosis(await V(ErpWeb.Services.Models.Diagnosis.ALL(C, D, P) + Suffix));
        }
        public static async Task<Diagnosis> DiagnosisCheck(Diagnosis X) // checks before edit/delete
        {
            // Reloads the stored row. Zero or several matches for the EntryID abort with
            // DatabaseRowNotFound.
            List<Diagnosis> DTs = await Diagnosis(X.EntryID);
            if (DTs == null || DTs.Count != 1) throw new Exception(DatabaseRowNotFound);
            Diagnosis Orig = DTs[0];
            if (Orig.SysRowVersion != X.SysRowVersion) throw new Exception(DatabaseUpdateConflictMsg); // if client SRV (= SySRowVersion when was retrieved) doesn't equal then abort transaction
            // The group guard applies only when both UpdatedBy and the stored CreatedBy are set
            // and differ, so a user updating a row they created skips it.
            if (X.UpdatedBy.HasValue && Orig.CreatedBy.HasValue && Orig.CreatedBy.Value != X.UpdatedBy.Value)
            {
                // A Config row with SecurityUpdateDeleteGuard set to 'Turn-OFF' for the updating
                // user bypasses the rest of the guard.
                List<ErpWeb.Services.Models.Config> config = await ErpWeb.Services.Models.DTO.Config("SecurityUpdateDeleteGuard = 'Turn-OFF' AND UserEntryID = " + X.UpdatedBy.Value.ToString() + "");
                if (config == null || config.Count == 0)
                {
                    // Looks up the session user in the group whose entry id equals the stored
                    // CreatedBy, with ManagerGroups = 0 and the group active and not deleted. The
                    // Groups query below runs only when such a record is found, active and not
                    // deleted.
                    List<ErpWeb.Services.Models.UserData> ud = await ErpWeb.Services.Models.DTO.UserData(" WHERE UserData.UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "null") + " AND ur.SessionID = " + GetSessionValue(Sessions.SessionID, "null") + " AND UserData.GroupEntryID = " + Orig.CreatedBy.Value.ToString() + " AND ManagerGroups = 0" + " AND Groups.IsActive = " + 1.ToString() + " AND Groups.IsDeleted != " + 1.ToString());
                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {
                        DataTable dtRel = await GetDTAsync("Select TOP(1) EntryID from Groups where UpdatedBy = " + X.UpdatedBy.Value.ToString() + " AND ((CreatedBy Is Not Null AND CreatedBy = " + Orig.CreatedBy.Value.ToString() + "))", false, "", "");
                        // A missing Groups row, or a first column of 0, ends the edit or delete
                        // with an exception.
                        if (dtRel == null || dtRel.Rows.Count == 0 || dtRel.Rows[0][0].ToString() == "0") throw new Exception("Updated By Must Be From Current User's Group");
                        dtRel = null;
                    }
                    ud = null;
                }
                config = null;
            }
            return Orig;
        }
        public static async Task<List<Diagnosis>> Edit(Diagnosis X) // edit => +ok
        {
            await BusinessLogic.ValidateBeforePost(X, CrudAction.Edit);

            string UpdatedFields = "";
            string where = "";
            string orgV = "";
            string newV = "";

            // Runs after ValidateBeforePost, so validation errors surface before the database
            // read. Orig supplies the stored value each field is compared against.
            Diagnosis Orig = await DiagnosisCheck(X);

            // where and UpdatedFields each collect ", column = value" pieces, and Substring(2)
            // cuts the leading ", " at the end: ", EntryID = 7" becomes "EntryID = 7".
            newV = valNull(X.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + ", EntryID = " + newV;

            newV = valNull(X.DiagnosisName);
            orgV = valNull(Orig.DiagnosisName);
            if (orgV != newV) UpdatedFields = UpdatedFields + ", DiagnosisName = " + newV;

            // Both sides go through the same valNull call, with the flag for numeric and nullable
            // values and without it for text and dates, so unchanged values compare equal and are
            // left out.
            newV = valNull(X.ParentFK.ToString(), true);
            orgV = valNull(Orig.ParentFK.ToString(), true);
            if (orgV != newV) UpdatedFields = UpdatedFields + ", ParentFK = " + newV;

            newV = valNull(X.IsInfectious.ToString(CultureInfo.InvariantCulture), true);
            orgV = valNull(Orig.IsInfectious.ToString(CultureInfo.InvariantCulture), true);
            if (orgV != newV) UpdatedFields = UpdatedFields + ", IsInfectious = " + newV;

            newV = valNull(X.Notes);
            orgV = valNull(Orig.Notes);
            if (orgV != newV) UpdatedFields = UpdatedFields + ", Notes = " + newV;

            newV = valNull(X.UpdatedBy.ToString(), true);
            orgV = valNull(Orig.UpdatedBy.ToString(), true);
            if (orgV != newV) UpdatedFields = UpdatedFields + ", UpdatedBy = " + newV;

            newV = valNull(ToDateString(X.UpdatedOn));
            orgV = valNull(ToDateString(Orig.UpdatedOn));
            if (orgV != newV) UpdatedFields = UpdatedFields + ", UpdatedOn = " + newV;

            newV = valNull(X.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            orgV = valNull(Orig.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (orgV != newV) UpdatedFields = UpdatedFields + ", IsDeleted = " + newV;

            if (UpdatedFields == "") return null; // return null if no updates to be done.
            // Only the differing columns reach K, together with Constants.V5 and the EntryID
            // condition. SysRowVersion is not in the update list.
            return DTO.Diagnosis(await K(Constants.V5, UpdatedFields.Substring(2), where.Substring(2).Replace(", ", "")));
        }
        /// <summary>
        /// Deletes only after the same validation and DiagnosisCheck as Edit, so a stale
        /// SysRowVersion or a failed group check stops the delete. It returns M's integer result.
        /// </summary>
        public static async Task<int> F(Diagnosis X) // delete (with SQL DELETE) => +ok
        {
            await BusinessLogic.ValidateBeforePost(X, CrudAction.Delete);

            string where = "";
            string id = "";

            Diagnosis Orig = await DiagnosisCheck(X);
            id = X.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(id)) id = "NULL";

            where = where + ", EntryID = " + id;
            return await M(Constants.V5, where.Substring(2).Replace(", ", ""));
        }
    }
}
