/*
 * Edits, deletes and reads PatientRegistration rows, with ValidateConcurrency as the gate that
 * both writes pass through. Edit and Delete first await BusinessLogic.ValidateBeforePost;
 * ValidateConcurrency then reloads the row by EntryID. It rejects a missing row or a SysRowVersion
 * mismatch and checks whether a user other than the creator may change it. Edit then sends only
 * the columns whose rendered text differs from the stored row, while Delete sends just the EntryID
 * condition. The read overloads build SQL from PatientRegistration.ALL or a direct select, append
 * caller fragments only after IsColumnName or IsFilterCondition accept them, and map results with
 * DTO.PatientRegistration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Dynamic;
using System.Net.Http;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PatientRegistration>> Edit(PatientRegistration RowToUpdate)
        {
            await BusinessLogic.ValidateBeforePost(RowToUpdate, Utils.CrudAction.Edit);

            string sKeys = "";
            string sValues = "";
            string n = "";
            string s = "";
            // Throws on a missing row, a version conflict or a refused ownership check; oR is the
            // stored copy used for the comparisons below.
            PatientRegistration oR = await CRUD.ValidateConcurrency(RowToUpdate);

            n = Utils.valNull(RowToUpdate.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The condition starts with the seven-character prefix " Where ", which is removed
            // before sending.
            sValues = sValues + " Where EntryID=" + n;

            // Each pair renders the new and the stored value the same way, so only changed columns
            // are appended to sKeys, each with a leading comma. CreatedBy and CreatedOn are not
            // compared.
            n = Utils.valNull(RowToUpdate.PatientFK.ToString(CultureInfo.InvariantCulture), true); s = Utils.valNull(oR.PatientFK.ToString(CultureInfo.InvariantCulture), true);
            if (n != s) sKeys = sKeys + ",PatientFK=" + n;

            n = Utils.valNull(RowToUpdate.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true); s = Utils.valNull(oR.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (n != s) sKeys = sKeys + ",AddressLocationFK=" + n;

            n = Utils.valNull(RowToUpdate.MedicalHospitalFK.ToString(CultureInfo.InvariantCulture), true); s = Utils.valNull(oR.MedicalHospitalFK.ToString(CultureInfo.InvariantCulture), true);
            if (n != s) sKeys = sKeys + ",MedicalHospitalFK=" + n;

            n = Utils.valNull(Utils.ToDateString(RowToUpdate.DateRegistered)); s = Utils.valNull(Utils.ToDateString(oR.DateRegistered));
            if (n != s) sKeys = sKeys + ",DateRegistered=" + n;

            n = Utils.valNull(RowToUpdate.BillingServiceItemFK.ToString(), true); s = Utils.valNull(oR.BillingServiceItemFK.ToString(), true);
            if (n != s) sKeys = sKeys + ",BillingServiceItemFK=" + n;

            n = Utils.valNull(RowToUpdate.UpdatedBy.ToString(), true); s = Utils.valNull(oR.UpdatedBy.ToString(), true);
            if (n != s) sKeys = sKeys + ",UpdatedBy=" + n;

            n = Utils.valNull(Utils.ToDateString(RowToUpdate.UpdatedOn)); s = Utils.valNull(Utils.ToDateString(oR.UpdatedOn));
            if (n != s) sKeys = sKeys + ",UpdatedOn=" + n;

            n = Utils.valNull(RowToUpdate.IsDeleted.ToString(CultureInfo.InvariantCulture), true); s = Utils.valNull(oR.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (n != s) sKeys = sKeys + ",IsDeleted=" + n;

            if (sKeys == "") return null; // NO CHANGES WERE DONE IN THE RECORD, NO NEED TO CONTINUE, THEREFORE NO NEED TO UPDATE SysRowVersion 

            // Substring(1) drops the first comma of sKeys, and Substring(7) drops " Where "; any
            // null text left in the condition becomes [LAST_GENERATED_IDENTIFIER]. For example,
            // sKeys ",PatientFK=5,IsDeleted=1" with an id rendered as 9 sends
            // PatientFK=5,IsDeleted=1 and EntryID=9.
            var oDR = await Utils.K("PatientRegistration", sKeys.Substring(1), sValues.Substring(7).Replace("null", "[LAST_GENERATED_IDENTIFIER]"));
            return DTO.PatientRegistration(oDR);
        }

        public static async Task<int> Delete(PatientRegistration RowToDelete)
        {
            await BusinessLogic.ValidateBeforePost(RowToDelete, Utils.CrudAction.Delete);

            string sWhereClause = "";
            // The same version and ownership gate as Edit runs before the delete.
            PatientRegistration oR = await CRUD.ValidateConcurrency(RowToDelete);

            sWhereClause = RowToDelete.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sWhereClause)) sWhereClause = "null";

            sWhereClause = " Where EntryID=" + sWhereClause;

            // The condition is trimmed and null-substituted exactly as in Edit.
            int i = await Utils.M("PatientRegistration", sWhereClause.Substring(7).Replace("null", "[LAST_GENERATED_IDENTIFIER]"));
            return i;
        }

        /// <summary>
        /// Returns the stored row when the caller's copy is current and the caller may change it,
        /// and throws otherwise; both Edit and Delete call it before building SQL.
        /// </summary>
        public static async Task<PatientRegistration> ValidateConcurrency(PatientRegistration RowToCheck)
        {
            var List = await CRUD.PatientRegistration(RowToCheck.EntryID);
            // Zero rows and duplicate rows both count as not found.
            if (List == null || List.Count != 1) throw new Exception("A record that matches the specified criteria cannot be found");
            PatientRegistration oE = List[0];
            if (oE.SysRowVersion != RowToCheck.SysRowVersion) throw new Exception("The record has been modified by another user since it was loaded");

            // The ownership checks run only when both ids are present and differ.
            if (RowToCheck.UpdatedBy.HasValue && oE.CreatedBy.HasValue && oE.CreatedBy.Value != RowToCheck.UpdatedBy.Value)
            {
                // Any Config row granting the updater CanEditAllRecords=1 ends the check in favour
                // of the change.
                var oConfig = await DTO.Config("Config.UserFK=" + RowToCheck.UpdatedBy.Value.ToString() + " and Config.CanEditAllRecords=1");
                if (oConfig != null && oConfig.Count > 0) return oE;

                // The creator is looked up with a query-string style argument that carries the
                // session values, the creator's id, and a page number and page size of 1.
                var oUsers = await DTO.UserData("?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "&EntryID=" + oE.CreatedBy.Value.ToString() + "&PageNumber=" + 1.ToString() + "&PageSize=" + 1.ToString());
                // Only an active, non-deleted creator is protected; an unknown, inactive or
                // deleted creator lets the change through.
                if (oUsers != null && oUsers.Count > 0 && oUsers[0].IsActive && !oUsers[0].IsDeleted)
                {
                    // Counts non-deleted UserHierarchy links with the updater as parent and the
                    // creator as child. No result or a count of 0 throws, so only a recorded
                    // parent user may change such a row.
                    DataTable oDT = await Utils.GetDTAsync("select count(*) from UserHierarchy where ParentUserFK=" + RowToCheck.UpdatedBy.Value.ToString() + " and ChildUserFK=" + oE.CreatedBy.Value.ToString() + " and IsDeleted=0", false, "", "");
                    if (oDT == null || oDT.Rows.Count == 0 || oDT.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to modify a record created by another user");
                }
            }
            return oE;
        }

        public static async Task<List<PatientRegistration>> PatientRegistration()
        {
            // This uses an empty filter with the Utils default paging.
            var obj = await Utils.V(ErpWeb.Services.Models.PatientRegistration.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PatientRegistration(obj);
        }

        public static async Task<List<PatientRegistration>> PatientRegistration(int EntryID)
        {
            // The EntryID is rendered in the invariant culture; no row-count check is made.
            var obj = await Utils.V("select * from PatientRegistration where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PatientRegistration(obj);
        }

        //Get the results for the correspending typeahead
        public static async Task<List<PatientRegistration>> GetPatientRegistration_typeahead(string s, string prefixText, string count)
        {
            int i;
            // Each of the three strings must be the word null in any case or parse as an int. s
            // becomes the TOP count, prefixText the PatientFK value, and count the
            // MedicalHospitalFK value.
            if (s.ToLower() != "null" && !int.TryParse(s, out i) ) throw new Exception("Provided parameter value 'table_name' cannot be converted to string");
            if (prefixText.ToLower() != "null" && !int.TryParse(prefixText, out i) ) throw new Exception("Provided parameter value 'column_name' cannot be converted to string");
            if (count.ToLower() != "null" && !int.TryParse(count, out i) ) throw new Exception("Provided parameter value 'sKeyword' cannot be converted to string");
            // Null selects IS NULL, and other values are spliced as digits. For example, s "10",
            // prefixText "5" and count "null" give select TOP 10 * from PatientRegistration where
            // PatientFK=5 and MedicalHospitalFK IS NULL.
            var obj = await Utils.V("select TOP " + s + " * from PatientRegistration where PatientFK" + (prefixText.ToLower() == "null" ? " IS NULL" : "=" + prefixText) + " and MedicalHospitalFK" + (count.ToLower() == "null" ? " IS NULL" : "=" + count));
            return DTO.PatientRegistration(obj);
        }

        //Get the results paged
        public static async Task<List<PatientRegistration>> GetPatientRegistration_table(string sWhere, int skipIndex, int take)
        {
            // sWhere, skipIndex and take are passed to ALL unchanged.
            var obj = await Utils.V(ErpWeb.Services.Models.PatientRegistration.ALL(sWhere, skipIndex, take));
            return DTO.PatientRegistration(obj);
        }

        public static async Task<List<PatientRegistration>> GetPatientRegistration_table(string sWhere, string sColumn, int iValue, int skipIndex, int take)
        {
            // sColumn is spliced in as an identifier, so IsColumnName must accept it; the tail is
            // " and " + column + "=" + the invariant-culture int.
            if (!IsColumnName(sColumn)) throw new ArgumentException("Invalid column name.", nameof(sColumn));
            var obj = await Utils.V(ErpWeb.Services.Models.PatientRegistration.ALL(sWhere, skipIndex, take) + " and " + sColumn + "=" + iValue.ToString(CultureInfo.InvariantCulture));
            return DTO.PatientRegistration(obj);
        }

        //Get the results paged
        public static async Task<List<PatientRegistration>> GetPatientRegistration_table(string sWhere, int skipIndex, int take, string sOrder)
        {
            // sOrder is appended verbatim after the ALL text, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(sOrder)) throw new Exception("Invalid filter");
            var obj = await Utils.V(ErpWeb.Services.Models.PatientRegistration.ALL(sWhere, skipIndex, take) + sOrder);
            return DTO.PatientRegistration(obj);
        }
    }
}
