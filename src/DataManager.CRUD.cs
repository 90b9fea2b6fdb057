/*
 * Provides static async lookups of VerificationAuthorisation records, each of which builds a
 * pipe-separated parameter string, awaits Utils.V with it and turns the result into a list through
 * DTO.VerificationAuthorisation. The overloads differ only in how that string is built: validated
 * filter values, a single entry ID, paged queries, an extra integer field or an appended ordering.
 * SimpleUpdate reuses the entry-ID lookup to reload a record and check its row version. When the
 * updater is not the creator, it runs further user queries that may throw a rights error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Each argument must be the word null in any letter case or else parse as its type;
        /// otherwise an exception is thrown before any query runs.
        /// </summary>
        public static async Task<List<VerificationAuthorisation>> VerificationAuthorisationFilter(string p_VerificationAuthorisationPK, string p_ResourceFK, string p_Date)
        {
            int v_Int;
            DateTime v_Date;

            if (p_VerificationAuthorisationPK.ToLower() != "null" && ! int.TryParse(p_VerificationAuthorisationPK, out v_Int))
            {
                throw new Exception("Invalid Primary Key");
            }
            if (p_ResourceFK.ToLower() != "null" && ! int.TryParse(p_ResourceFK, out v_Int))
            {
                throw new Exception("Invalid Resource Foreign Key");
            }
            if (p_Date.ToLower() != "null" && ! DateTime.TryParse(p_Date, out v_Date))
            {
                throw new Exception("Invalid Date");

            }

            // The raw strings are sent, not the parsed values, so "5", "null", "null" becomes
            // "p_VerificationAuthorisationPK:int5|p_ResourceFK:intnull|p_Date:datenull".
            return DTO.VerificationAuthorisation(await Utils.V("p_VerificationAuthorisationPK:int" + p_VerificationAuthorisationPK + "|p_ResourceFK:int" + p_ResourceFK + "|p_Date:date" + p_Date));

        }
        public static async Task<List<VerificationAuthorisation>> VerificationAuthorisation(int p_EntryID)
        {
            // Unlike the other calls, this parameter string starts with "?" and formats the ID
            // with the invariant culture.
            return DTO.VerificationAuthorisation(await Utils.V("?p_EntryID:int" + p_EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<VerificationAuthorisation>> VerificationAuthorisation()
        {
            // Uses an empty query with the default page number and page size from Utils.
            return DTO.VerificationAuthorisation(await Utils.V(Models.VerificationAuthorisation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<VerificationAuthorisation>> VerificationAuthorisation(string SimpleQuery, int StartRowIndex, int MaximumRows)
        {
            return DTO.VerificationAuthorisation(await Utils.V(Models.VerificationAuthorisation.ALL(SimpleQuery, StartRowIndex, MaximumRows)));
        }
        public static async Task<List<VerificationAuthorisation>> VerificationAuthorisation(string SimpleQuery, string FieldName, int FieldValue, int StartRowIndex, int MaximumRows)
        {
            // Adds one integer parameter named from FieldName, so FieldName "ResourceFK" with
            // value 7 appends "|p_ResourceFK:int7".
            return DTO.VerificationAuthorisation(await Utils.V(Models.VerificationAuthorisation.ALL(SimpleQuery, StartRowIndex, MaximumRows) + "|p_" + FieldName + ":int" + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<VerificationAuthorisation>> VerificationAuthorisation(string SimpleQuery, int StartRowIndex, int MaximumRows, string OrderBy)
        {
            // OrderBy is appended verbatim to the query string, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.VerificationAuthorisation(await Utils.V(Models.VerificationAuthorisation.ALL(SimpleQuery, StartRowIndex, MaximumRows) + OrderBy));
        }




        /// <summary>
        /// Reloads the record by EntryID and returns that stored copy, not the argument; it writes
        /// nothing itself.
        /// </summary>
        public static async Task<VerificationAuthorisation> VerificationAuthorisationSimpleUpdate(VerificationAuthorisation p_VerificationAuthorisation)
        {
            var l = await VerificationAuthorisation(p_VerificationAuthorisation.EntryID);
            // Zero matches or more than one both count as not found.
            if (l == null || l.Count != 1) throw new Exception("VerificationAuthorisation was not found.");
            var o = l[0];
            // The caller's SysRowVersion must equal the stored one, so a stale copy is rejected.
            if (o.SysRowVersion != p_VerificationAuthorisation.SysRowVersion) throw new Exception("VerificationAuthorisation was updated by another user.");

            // The extra checks run only when both IDs are set and differ; otherwise the stored
            // record is returned at once.
            if (p_VerificationAuthorisation.UpdatedBy != null && o.CreatedBy != null && (int)o.CreatedBy != (int)p_VerificationAuthorisation.UpdatedBy)
            {
                var u = await DTO.Config("select * from " + Constants.DATABASE_TABLE_USER + " where U_ID = " + p_VerificationAuthorisation.UpdatedBy.ToString());
                // A match for the updater in the user table ends the checks and returns the stored
                // record.
                if (u != null && u.Count > 0) return o;

                // Session values fall back to the text null when missing, and the creator row must
                // have both user-module flags equal to 1.
                var uc = await DTO.UserData("select * from " + Constants.DATATABLE_USERDATA + " where " + Constants.WHERE_USERDATA_P_JOB_CREATOR + " = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and " + Constants.WHERE_USERDATA_P_CODE + " = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and " + Constants.COLUMN_USERDATA_ENTRYID + " = " + ((int)o.CreatedBy).ToString() + " and " + Constants.COLUMN_USERDATA_MODUSERS + " = " + 1.ToString() + " and " + Constants.COLUMN_USERDATA_MODUSERS_DETAILS + " = " + 1.ToString());
                if (uc != null && uc.Count > 0 && uc[0].IsActive == true && uc[0].IsDeleted != true)
                {
                    // IsNull turns a missing setting into an empty string, so the query gives one
                    // row even with no match.
                    var auth = await Utils.GetDTAsync(@"select IsNull((select ES_NAME from UsersEmployees inner join EmployeeSettings on ES_E_ID = E_ID where U_E_ID =  " + p_VerificationAuthorisation.UpdatedBy.ToString() + @"  and IsNull(ES_ACTIVE,1) = 1 and ES_SETTING_SUB = 'VERIFY_CHANGE_CREATOR'" + @"  and (select U_IS_ACTIVE from Users where U_E_ID =  " + o.CreatedBy.ToString() + @" and IsNull(U_IS_INACTIVE,0) = 0) = 1 ), '')",false,"","");
                    // A missing result, or a first cell equal to Constants.TRUE, rejects the
                    // update.
                    if (auth == null || auth.Rows.Count == 0 || Convert.ToString(auth.Rows[0][0]) == Constants.TRUE) throw new Exception("User does not have rights to update Verification.");
                    auth = null;
                }

                u = null;
                uc = null;
            }
            return o;
        }


    }
}
