/*
 * Edits, deletes and reads Sys_MethodOfBirth rows. Update and Delete first validate through
 * BusinessLogic.ValidateBeforePost and then load the stored row with Get. Get throws when the row
 * is missing, when its SysRowVersion no longer matches the caller's copy, or when an access check
 * on the creating user fails. Update sends Utils.K only the columns whose formatted value changed,
 * and Delete sends Utils.M just the EntryID condition. The read overloads compose a query, run it
 * through Utils.V and convert the reader with DTO.MethodOfBirth.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<MethodOfBirth>> Update(MethodOfBirth MethodOfBirth)
        {
            await BusinessLogic.ValidateBeforePost(MethodOfBirth, CrudAction.Edit);
            // PrevValues collects the new value of each changed column, while CurrValues holds
            // only the EntryID key.
            string PrevValues = "";
            string CurrValues = "";
            string col = "", s1 = "", s2 = "";

            // Get is awaited first, so its existence, row-version and access checks throw before
            // any comparison runs.
            var prevMethodOfBirth = await Get(MethodOfBirth);

            col = valNull(MethodOfBirth.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Changed-column fragments start with " , ", so after Substring(2) one leading space
            // remains in front of the first column name. CreatedBy is not compared, so an update
            // never changes it.
            CurrValues += ", EntryID = " + col; s1 = valNull(MethodOfBirth.MethodOfBirthName); s2 = valNull(prevMethodOfBirth.MethodOfBirthName); if (s1 != s2) PrevValues += " , MethodOfBirthName = " + s1;
            s1 = valNull(MethodOfBirth.UpdatedBy.ToString(), true); s2 = valNull(prevMethodOfBirth.UpdatedBy.ToString(), true); if (s1 != s2) PrevValues += " , UpdatedBy = " + s1;
            s1 = valNull(Utils.ToDateString(MethodOfBirth.UpdatedOn)); s2 = valNull(Utils.ToDateString(prevMethodOfBirth.UpdatedOn)); if (s1 != s2) PrevValues += " , UpdatedOn = " + s1;
            s1 = valNull(MethodOfBirth.IsDeleted.ToString(CultureInfo.InvariantCulture), true); s2 = valNull(prevMethodOfBirth.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (s1 != s2) PrevValues += " , IsDeleted = " + s1;
            // Nothing changed, so no statement is sent and the caller receives null.
            if (PrevValues == "")
                return null;

            // CurrValues ", EntryID = 7" becomes "EntryID = 7" after Substring(2). The Replace
            // only tightens any ", " that is still inside the text.
            var queryResult = await Utils.K("Sys_MethodOfBirth",
                PrevValues.Substring(2),
                CurrValues.Substring(2).Replace(", ", ",")
            );

            return DTO.MethodOfBirth(queryResult);
        }


        public static async Task<int> Delete(MethodOfBirth MethodOfBirth)
        {
            await BusinessLogic.ValidateBeforePost(MethodOfBirth, CrudAction.Delete);

            string CurrValues = "";

            // The returned row is not used here; the call is made so that Get's checks can stop
            // the delete.
            var prevMethodOfBirth = await Get(MethodOfBirth);
            // The EntryID digits always produce a non-empty string, so the condition sent is
            // "EntryID = " plus that number.
            var v = MethodOfBirth.EntryID.ToString(CultureInfo.InvariantCulture); if (String.IsNullOrEmpty(v)) v = "NULL";
            CurrValues += ", EntryID = " + v;

            var queryResult = await Utils.M("Sys_MethodOfBirth",
                CurrValues.Substring(2).Replace(", ", ",")
            );

            return queryResult;
        }


        private static async Task<MethodOfBirth> Get(MethodOfBirth MethodOfBirth)
        {
            // Exactly one row must come back. Both an empty result and more than one row end in
            // the same "No record found." exception.
            List<MethodOfBirth> lst = await CRUD.MethodOfBirth(MethodOfBirth.EntryID);

            if (lst == null || lst.Count != 1)
                throw new Exception("No record found.");
            var prevMethodOfBirth = lst[0];

            // The caller's SysRowVersion must equal the stored one. If another process saved the
            // row after the caller loaded it, the versions differ and the operation stops.
            if (prevMethodOfBirth.SysRowVersion != MethodOfBirth.SysRowVersion) throw new Exception("This record has been edited by another process after this data was loaded. Please refresh the data and try again.");

            // The access check runs only when both the updater and the creator are known and they
            // are different users; otherwise the stored row is returned without it.
            if (MethodOfBirth.UpdatedBy.HasValue && prevMethodOfBirth.CreatedBy.HasValue && prevMethodOfBirth.CreatedBy.Value != MethodOfBirth.UpdatedBy.Value)
            {
                // If DTO.Config finds an entry for the updater's EntryID, the rest of the check is
                // skipped.
                var GS = await DTO.Config("Where EntryID = " + MethodOfBirth.UpdatedBy.Value.ToString() + " ");
                if (GS == null || GS.Count == 0)
                {

                    // This looks up the current session user together with the record's creator,
                    // using the session's UserEntryID and SessionID values.
                    var US = await DTO.UserData("Where EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "' and SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "' AND UserAccountEntryID = " + prevMethodOfBirth.CreatedBy.Value.ToString() + " and scv.EntryID = " + 1.ToString() + " and scv.EntryID = " + 1.ToString());
                    // The partner check applies only when that session user is found, active and
                    // not deleted; if no such user is found, access is allowed.
                    if (US != null && US.Count > 0 && US[0].IsActive && !US[0].IsDeleted)
                    {
                        // The scalar function gets the updater and the creator; any first cell
                        // other than "1", or an empty result, refuses access.
                        var dt = await Utils.GetDTAsync("Select dbo.UserSolutionPartnerAssigned_Fn(" + MethodOfBirth.UpdatedBy.Value.ToString() + ", " + prevMethodOfBirth.CreatedBy.Value.ToString() + ")", false);
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1") throw new Exception("No Access to this record. Not Created by User or assigned Partner.");
                        dt = null;
                    }

                    US = null;
                }
                GS = null;
            }

            return prevMethodOfBirth;
        }


        public static async Task<List<MethodOfBirth>> MethodOfBirth()
        {
            // With an empty name, the default page number and page size from Utils are used.
            SqlDataReader QR = await Utils.V(Models.MethodOfBirth.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.MethodOfBirth(QR);
        }

        public static async Task<List<MethodOfBirth>> MethodOfBirth(int EntryID)
        {
            // The lookup by id goes through the stored procedure
            // bsp_Select_Sys_MethodOfBirth_Cursor, with EntryID inserted in invariant form.
            SqlDataReader QR = await Utils.V("Exec dbo.bsp_Select_Sys_MethodOfBirth_Cursor @EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.MethodOfBirth(QR);
        }

        public static async Task<List<MethodOfBirth>> MethodOfBirth(string qualifiedMethodOfBirthName)
        {
            // The word "null" in any case means "IS NULL" and skips the length limit. Any other
            // value over 150 characters is refused, and values within the limit are quoted by
            // SingleQuotesExceptNull.
            if (qualifiedMethodOfBirthName.ToLower() != "null" && qualifiedMethodOfBirthName.Length > 150) throw new Exception("Parameter Length Exceeded. 'MethodOfBirthName' Allowed Length: 150");
            SqlDataReader QR = await Utils.V("Select * from Sys_MethodOfBirth where MethodOfBirthName" + (qualifiedMethodOfBirthName.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(qualifiedMethodOfBirthName)));

            return DTO.MethodOfBirth(QR);
        }

        public static async Task<List<MethodOfBirth>> MethodOfBirth(string qualifiedMethodOfBirthName, int moduleMethodOfBirthEntryID, int SolnMethodOfBirthEntryID)
        {
            SqlDataReader QR = await Utils.V(Models.MethodOfBirth.ALL(qualifiedMethodOfBirthName, moduleMethodOfBirthEntryID, SolnMethodOfBirthEntryID));

            return DTO.MethodOfBirth(QR);
        }

        public static async Task<List<MethodOfBirth>> MethodOfBirthByStatusCategory(string qualifiedMethodOfBirthName, string qualifiedSysStatusCategoryName, int StatusSubCategoryID, int moduleMethodOfBirthEntryID, int SolnMethodOfBirthEntryID)
        {
            // The status category name is appended as given, with no quoting added here, while
            // StatusSubCategoryID is formatted as an invariant integer.
            SqlDataReader QR = await Utils.V(Models.MethodOfBirth.ALL(qualifiedMethodOfBirthName, moduleMethodOfBirthEntryID, SolnMethodOfBirthEntryID) + " and StatusCategoryName = " + qualifiedSysStatusCategoryName + " and StatusSubCategoryID = " + StatusSubCategoryID.ToString(CultureInfo.InvariantCulture));

            return DTO.MethodOfBirth(QR);
        }

        public static async Task<List<MethodOfBirth>> MethodOfBirth(string qualifiedMethodOfBirthName, int moduleMethodOfBirthEntryID, int SolnMethodOfBirthEntryID, string additionalFilter)
        {
            // The extra filter is appended verbatim after the ALL query only once
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(additionalFilter)) throw new Exception("Invalid filter");
            SqlDataReader QR = await Utils.V(Models.MethodOfBirth.ALL(qualifiedMethodOfBirthName, moduleMethodOfBirthEntryID, SolnMethodOfBirthEntryID) + additionalFilter);

            return DTO.MethodOfBirth(QR);
        }
    }
}
