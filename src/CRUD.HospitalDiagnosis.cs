/*
 * Edits, deletes and reads HospitalDiagnosis rows with SQL text built inline. Update and Delete
 * both run Fetch first. Fetch reloads the row by EntryID, requires a matching SysRowVersion, and
 * applies a delegation check when the editor differs from the creator. Only then is the
 * changed-column list or the EntryID clause handed to Utils.K or Utils.M. The read overloads
 * either pass a where text to HospitalDiagnosis.ALL or call stored procedures, and each read maps
 * its reader through DTO.HospitalDiagnosis.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no tracked column differs from the stored row, so callers must handle
        /// a null list as well as a populated one.
        /// </summary>
        public async static Task<List<HospitalDiagnosis>> Update(HospitalDiagnosis obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            // SQLDetails collects the SET-style pairs for changed columns, and SQLValues holds the
            // EntryID clause that identifies the row.
            string SQLDetails = "", SQLValues = "", oldvalue = "", currentvalue = "";

            //Fetch for old details
            HospitalDiagnosis objBeforeEdit = await Fetch(obj);

            // The ", " prefix on every appended piece is stripped later by Substring(2). With
            // EntryID 12, SQLValues ends up as "EntryID = 12".
            SQLValues += ", EntryID = " + Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // oldvalue holds the incoming obj value and currentvalue the stored one. A pair is
            // written only when they differ: incoming DiagnosisFK 7 against stored 5 adds ",
            // DiagnosisFK = 7".
            oldvalue = Utils.valNull(obj.MedicalHospitalFK.ToString(CultureInfo.InvariantCulture), true);
            currentvalue = Utils.valNull(objBeforeEdit.MedicalHospitalFK.ToString(CultureInfo.InvariantCulture), true);
            if (oldvalue != currentvalue)
                SQLDetails += ", MedicalHospitalFK = " + oldvalue;

            oldvalue = Utils.valNull(obj.DiagnosisFK.ToString(CultureInfo.InvariantCulture), true);
            currentvalue = Utils.valNull(objBeforeEdit.DiagnosisFK.ToString(CultureInfo.InvariantCulture), true);
            if (oldvalue != currentvalue)
                SQLDetails += ", DiagnosisFK = " + oldvalue;

            oldvalue = Utils.valNull(obj.MedicalDeviceFK.ToString(), true);
            currentvalue = Utils.valNull(objBeforeEdit.MedicalDeviceFK.ToString(), true);
            if (oldvalue != currentvalue)
                SQLDetails += ", MedicalDeviceFK = " + oldvalue;

            oldvalue = Utils.valNull(obj.UpdatedBy.ToString(), true);
            currentvalue = Utils.valNull(objBeforeEdit.UpdatedBy.ToString(), true);
            if (oldvalue != currentvalue)
                SQLDetails += ", UpdatedBy = " + oldvalue;

            oldvalue = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            currentvalue = Utils.valNull(Utils.ToDateString(objBeforeEdit.UpdatedOn));
            if (oldvalue != currentvalue)
                SQLDetails += ", UpdatedOn = " + oldvalue;

            oldvalue = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            currentvalue = Utils.valNull(objBeforeEdit.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oldvalue != currentvalue)
                SQLDetails += ", IsDeleted = " + oldvalue;

            // Nothing changed, so nothing is sent to the database.
            if (SQLDetails == "")
                return null;

            // After stripping the leading ", " from both strings, any '' pair in the EntryID
            // clause becomes NULL before Utils.K receives the table name, the changed pairs and
            // the row clause.
            SqlDataReader dr = await Utils.K("HospitalDiagnosis",
                SQLDetails.Substring(2),
                SQLValues.Substring(2).Replace("''", "NULL")
                );

            return DTO.HospitalDiagnosis(dr);
        }

        public async static Task<int> Delete(HospitalDiagnosis obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string WhereString = "", Del = "";
            // The result is not used here. The call matters for its checks: a missing row, a
            // row-version mismatch or a failed delegation check throws before anything is deleted.
            HospitalDiagnosis objBeforeEdit = await Fetch(obj);

            WhereString = obj.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(WhereString))
                WhereString = "null";
            // Utils.M receives only "EntryID = <id>", so exactly one row is targeted by its key.
            Del += ", EntryID = " + WhereString;

            return await Utils.M("HospitalDiagnosis", Del.Substring(2).Replace("''", "NULL"));
        }

        /// <summary>
        /// Throws unless exactly one row has obj.EntryID and its SysRowVersion equals obj's. A
        /// stale copy is therefore rejected before any write.
        /// </summary>
        private async static Task<HospitalDiagnosis> Fetch(HospitalDiagnosis obj)
        {
            List<HospitalDiagnosis> u = await HospitalDiagnosis(obj.EntryID);
            if (u == null || u.Count != 1)
                throw new Exception("Object does not exist or multiple objects found by same Parameter(s)");

            HospitalDiagnosis oCheck = u[0];

            if (oCheck.SysRowVersion != obj.SysRowVersion)
                throw new Exception("Updating Failed: another user has modified this Hospital Diagnosis");

            // The delegation check runs only when both UpdatedBy and the stored CreatedBy are set
            // and differ. An editor who created the row, or a missing value on either side, skips
            // it.
            if (obj.UpdatedBy.HasValue && oCheck.CreatedBy.HasValue && oCheck.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                //
                //  Check if by Delegation
                //
                List<Config> configs = await DTO.Config(" WHERE UserFK = " + obj.UpdatedBy.Value.ToString() + " AND IsDelegationFree = 1");
                // A Config row marked IsDelegationFree for the editor bypasses the remaining
                // checks entirely.
                if (configs == null || configs.Count == 0)
                {
                    //get List of Users assigned to me 
                    List<UserData> us = await DTO.UserData("EXEC UserData_Delegates @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                                                         + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                                                         + ", @DoctorFK = " + oCheck.CreatedBy.Value.ToString()
                                                         + ", @SortDirection = " + 1
                                                         + ", @Selector = " + 1);

                    // The Delegation count is enforced only when the procedure's first returned
                    // user is active and not deleted.
                    if (us != null && us.Count > 0 && us[0].IsActive && !us[0].IsDeleted)
                    {
                        //
                        //		Then Check if the admitted patient doctor assigned the logged in user
                        //
                        DataTable dt = await Utils.GetDTAsync("SELECT COUNT(*) FROM Delegation WHERE DelegateFK = " + obj.UpdatedBy.Value.ToString()
                                                            + " AND DoctorFK = " + oCheck.CreatedBy.Value.ToString()
                                                            + " AND IsDeleted = 0", false, "", "");
                        // A zero count means no undeleted Delegation row links this editor as
                        // delegate of the row's creator, so the edit is refused.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You must assign your self as delegate of this doctor");
                        }

                        dt = null;
                    }
                    configs = null;
                    us = null;
                }
            }

            return oCheck;
        }


        public async static Task<List<HospitalDiagnosis>> HospitalDiagnosis()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.HospitalDiagnosis.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.HospitalDiagnosis(dr);
        }

        public async static Task<List<HospitalDiagnosis>> HospitalDiagnosis(string HospitalDiagnosisT, int PageNo, int Count)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.HospitalDiagnosis.ALL(HospitalDiagnosisT, PageNo, Count));
            return DTO.HospitalDiagnosis(dr);
        }

        /// <summary>
        /// Appends " AND &lt;FKName&gt; = &lt;FK&gt;" to the ALL query. For example, FKName
        /// "MedicalHospitalFK" with FK 3 adds " AND MedicalHospitalFK = 3".
        /// </summary>
        public async static Task<List<HospitalDiagnosis>> HospitalDiagnosisByFK(string HospitalDiagnosisT, string FKName, int FK, int PageNo, int Count)
        {
            // Only letters, digits, underscores, dots and square brackets pass, so "[dbo].[X]" is
            // accepted. The test is skipped for a null or empty name.
            if (!string.IsNullOrEmpty(FKName) && !Regex.IsMatch(FKName, @"^[\w\.\[\]]+$"))
            {
                throw new Exception("FK Name Must be a Column Name");
            }

            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.HospitalDiagnosis.ALL(HospitalDiagnosisT, PageNo, Count) + " AND " + FKName + " = " + FK.ToString(CultureInfo.InvariantCulture));
            return DTO.HospitalDiagnosis(dr);
        }

        public async static Task<List<HospitalDiagnosis>> HospitalDiagnosisFiltered(string HospitalDiagnosisT, int PageNo, int Count, string Filter)
        {
            // Filter is appended to the query text as is, so IsFilterCondition is the only gate on
            // it.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.HospitalDiagnosis.ALL(HospitalDiagnosisT, PageNo, Count) + Filter);
            return DTO.HospitalDiagnosis(dr);
        }

        public async static Task<List<HospitalDiagnosis>> ALLHospitalDiagnosis(string PageNo, string Count, string OrderBy)
        {
            // Each argument must be the literal "null" in any case or parse as an int. The parse
            // uses int.TryParse with the current culture, and tryint is discarded.
            if (PageNo.ToLower() != "null" && !(int.TryParse(PageNo, out int tryint)))
            {
                throw new Exception("Page No. Must be Integer");
            }
            if (Count.ToLower() != "null" && !(int.TryParse(Count, out tryint)))
            {
                throw new Exception("Count. Must be Integer");
            }
            if (OrderBy.ToLower() != "null" && !(int.TryParse(OrderBy, out tryint)))
            {
                throw new Exception("Order By. Must be Integer");
            }


            // Values are inlined unquoted. PageNo "2", Count "NULL", OrderBy "1" give "EXEC
            // HospitalDiagnosis_List @PageNo = 2, @Count = NULL, @OrderBy = 1;".
            SqlDataReader dr = await Utils.V("EXEC HospitalDiagnosis_List @PageNo = " + PageNo + ", @Count = " + Count + ", @OrderBy = " + OrderBy + ";");

            return DTO.HospitalDiagnosis(dr);
        }

        /// <summary>
        /// Returns every row with this EntryID and does not filter on IsActive or IsDeleted. Fetch
        /// relies on this to detect zero or duplicate matches.
        /// </summary>
        public async static Task<List<HospitalDiagnosis>> HospitalDiagnosis(int EntryIDT)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM HospitalDiagnosis WHERE EntryID = " + EntryIDT.ToString(CultureInfo.InvariantCulture));
            return DTO.HospitalDiagnosis(dr);
        }
    }
}
