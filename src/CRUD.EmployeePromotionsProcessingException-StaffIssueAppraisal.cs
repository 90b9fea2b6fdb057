/*
 * Deletes and reads EmployeePromotionsProcessingException records and inserts StaffIssueAppraisal
 * records. Delete validates through BusinessLogic.ValidateBeforePost. GetRecordForEdit then
 * reloads the record through the by-id overload and applies the row-version and app-rule checks,
 * and the delete statement reaches Utils.M only if it returns. The read overloads build a
 * stored-procedure call or an ALL-based query, await Utils.V and map the result with DTO. Post
 * builds column, value, update and match lists for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region EmployeePromotionsProcessingException

        public static async Task<int> Delete(EmployeePromotionsProcessingException o)
        {
            // Server-side validation
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);

            string strQry = "", strRes = "";

            // GetRecordForEdit is awaited for its checks. It throws when the record is missing or
            // duplicated, when SysRowVersion differs, or when the app rules refuse the edit, and
            // any of these stops the delete.
            EmployeePromotionsProcessingException oDS = await GetRecordForEdit(o);

            #region Field Verification

            strRes = o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(strRes))
                strRes = "0";

            strQry += " AND EntryID = " + strRes;

            #endregion

            // Substring(5) strips the leading " AND ". The Replace doubles any single quotes in
            // the remaining text, and the integer id contains none.
            int RetVal = await Utils.M("EmployeePromotionsProcessingException", strQry.Substring(5).Replace("'", "''"));
            return RetVal;
  
        }

        private static async Task<EmployeePromotionsProcessingException> GetRecordForEdit(EmployeePromotionsProcessingException o)
        {

            // Read record by ID
            var ds = await CRUD.EmployeePromotionsProcessingException(o.EntryID);
            // Exactly one row must come back. Zero rows or more than one both throw "Unknown
            // record".
            if (ds == null || ds.Count != 1) throw new Exception("Unknown record");

            var oDS = ds[0];
            // A SysRowVersion that differs from the caller's copy means the row changed since it
            // was read, so the edit is refused.
            if (oDS.SysRowVersion != o.SysRowVersion) throw new Exception("Newer record version exists");

            // The rules run only when UpdatedBy and CreatedBy are both set and differ. A creator
            // editing their own record, or a missing id on either side, goes straight to returning
            // the stored record.
            if ((o.UpdatedBy != null && oDS.CreatedBy != null) && (oDS.CreatedBy.Value != o.UpdatedBy.Value))
            {
                // App Rule 1. Check if the person can edit the record he/she is trying to edit
                List<Config> lstConfig = await DTO.Config($" WHERE ConfigID = 'cfgID_50' And cfgPath = '\\App_Rules_And_Triggers\\can_edit_only_own_records' And '{o.UpdatedBy.Value.ToString()}' in (select UserID from users Where CBBUReportsTo <> '') ");
                // A matching config row for cfgID_50, with the updater listed among users whose
                // CBBUReportsTo is not empty, ends the checks and allows the edit.
                if (lstConfig != null && lstConfig.Count > 0)
                    return oDS;

                // App Rule 2. Check if current user can supervise the creator
                List<UserData> UD = await DTO.UserData("Where '" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' IN (SELECT CreatedByUserEntryFK FROM dbo.UserSessionAudit WHERE SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "') AND CBBUIDsSP.UserID = '" + oDS.CreatedBy.Value.ToString() + "' And IsSelfSupervise = " + 1.ToString() + " And IsActive = " + 1.ToString());
                // If no active, undeleted user row matches, the method skips rule 3 and returns
                // the stored record.
                if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
                {
                    // App Rule 3. Check if current user can edit records of other users
                    DataTable dtRet = await Utils.GetDTAsync("Select Top 1 '1' as AV from dbo.EmployeePromotionsProcessingException Where '" + o.UpdatedBy.Value.ToString() + "' = '" + oDS.CreatedBy.Value.ToString() + "'");
                    // The query returns a row only when the updater and creator ids are equal as
                    // strings. With no row, or a first value other than "1", the edit is refused.
                    if (dtRet == null || dtRet.Rows.Count == 0 || dtRet.Rows[0][0].ToString() != "1")
                        throw new Exception("you cannot edit records created by other users. Please contact your supervisor");
                    else
                        dtRet = null;
                }
            }

            return oDS;
        }

        public static async Task<List<EmployeePromotionsProcessingException>> EmployeePromotionsProcessingException()
        {
            return DTO.EmployeePromotionsProcessingException(await Utils.V(ErpWeb.Services.Models.EmployeePromotionsProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<EmployeePromotionsProcessingException>> EmployeePromotionsProcessingException(int id)
        {
            // Calls the GetRecordByID stored procedure with the id in invariant culture.
            // GetRecordForEdit relies on this overload.
            return DTO.EmployeePromotionsProcessingException(await Utils.V($"dbo.[uspEmployeePromotionsProcessingException_GetRecordByID] " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<EmployeePromotionsProcessingException>> EmployeePromotionsProcessingException(string p1, string p2, string p3)
        {
            int v1, v2;
            DateTime v3;
            // Each parameter may be the text "null" in any casing; otherwise p1 and p2 must parse
            // as ints and p3 as a date. p1 and p2 go into the call as written, so "3" and "null"
            // give "... GetAll] 3, null , " followed by p3 after Utils.SingleQuotesExceptNull.
            if (p1.ToLower() != "null" && !Int32.TryParse(p1, out v1))
                throw new Exception("Inavlid Parameter passed. @p1 must be an integer");
            if (p2.ToLower() != "null" && !Int32.TryParse(p2, out v2))
                throw new Exception("Inavlid Parameter passed. @p2 must be an integer");
            if (p3.ToLower() != "null" && !DateTime.TryParse(p3, out v3))
                throw new Exception("Inavlid Parameter passed. @p3 must be Date formatted");
            return DTO.EmployeePromotionsProcessingException(await Utils.V($"dbo.[uspEmployeePromotionsProcessingException_GetAll] {p1}, {p2} , {Utils.SingleQuotesExceptNull(p3)}"));
        }

        public static async Task<List<EmployeePromotionsProcessingException>> EmployeePromotionsProcessingException(string fltr, int pno, int rpp)
        {
            return DTO.EmployeePromotionsProcessingException(await Utils.V(ErpWeb.Services.Models.EmployeePromotionsProcessingException.ALL(fltr, pno, rpp)));
        }

        public static async Task<List<EmployeePromotionsProcessingException>> EmployeePromotionsProcessingException(string FlitersPassed, string OwnerName, int PayType, int pageNo, int recordsPerPage)
        {
            // OwnerName has its single quotes doubled. A null OwnerName becomes an empty string in
            // the concatenation, which gives OwnerName = ''.
            return DTO.EmployeePromotionsProcessingException(await Utils.V(ErpWeb.Services.Models.EmployeePromotionsProcessingException.ALL(FlitersPassed, pageNo, recordsPerPage) + " and OwnerName = '" + OwnerName?.Replace("'", "''") + "' and PayType = " + PayType.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<EmployeePromotionsProcessingException>> EmployeePromotionsProcessingException(string FlitersPassed, int pageNo, int recordsPerPage, string strFltr)
        {
            // strFltr must pass IsFilterCondition and is appended directly after ALL's text.
            if (!IsFilterCondition(strFltr)) throw new Exception("Invalid filter");
            return DTO.EmployeePromotionsProcessingException(await Utils.V(ErpWeb.Services.Models.EmployeePromotionsProcessingException.ALL(FlitersPassed, pageNo, recordsPerPage) + strFltr));
        }

        #endregion

        #region ViewStaffIssueAppraisal

        /// <summary>
        /// Validates with CrudAction.Create, then builds the four lists that Utils.I receives. Only
        /// StaffIssueAssignmentFK goes into the match clause, so strTemp.Substring(5) always has
        /// that one condition to work on.
        /// </summary>
        public static async Task<List<StaffIssueAppraisal>> Post(StaffIssueAppraisal o)
        {
            // Server-side validation
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);

            SqlDataReader rdr;
            string strQryField = "", strTemp = "", strRes = "", strQry = "", strTemp1 = "";

            #region Field Verification

            strRes = valNull(o.StaffIssueAssignmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strTemp += " AND StaffIssueAssignmentFK = " + strRes;
            strQry += ", " + strRes;
            strQryField += ", StaffIssueAssignmentFK";
            strTemp1 += ", StaffIssueAssignmentFK = " + strRes;

            strRes = valNull(ToDateString(o.DateCompleted));
            strQry += ", " + strRes;
            strQryField += ", DateCompleted";
            strTemp1 += ", DateCompleted = " + strRes;

            strRes = valNull(o.CompletedOnTime.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strQry += ", " + strRes;
            strQryField += ", CompletedOnTime";
            strTemp1 += ", CompletedOnTime = " + strRes;

            strRes = valNull(o.PercentPerformanceRating.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strQry += ", " + strRes;
            strQryField += ", PercentPerformanceRating";
            strTemp1 += ", PercentPerformanceRating = " + strRes;

            strRes = valNull(o.Notes);
            strQry += ", " + strRes;
            strQryField += ", Notes";
            strTemp1 += ", Notes = " + strRes;

            strRes = valNull(o.CreatedBy.ToString(), true);
            strQry += ", " + strRes;
            strQryField += ", CreatedBy";
            strTemp1 += ", CreatedBy = " + strRes;

            strRes = valNull(ToDateString(o.CreatedOn));
            strQry += ", " + strRes;
            strQryField += ", CreatedOn";
            strTemp1 += ", CreatedOn = " + strRes;

            // UpdatedBy and UpdatedOn are inserted as SQL null and IsVerified as 0, no matter what
            // the object carries.
            strRes = "null";
            strQry += ", " + strRes;
            strQryField += ", UpdatedBy";
            strTemp1 += ", UpdatedBy = " + strRes;

            strRes = "null";
            strQry += ", " + strRes;
            strQryField += ", UpdatedOn";
            strTemp1 += ", UpdatedOn = " + strRes;

            strRes = "0"; ;
            strQry += ", " + strRes;
            strQryField += ", IsVerified";
            strTemp1 += ", IsVerified = " + strRes;

            #endregion


            // Substring(2) drops the leading ", " from the field, value and update lists before
            // they are passed on.
            rdr = await Utils.I("StaffIssueAppraisal", strQryField.Substring(2), strQry.Substring(2), strTemp1.Substring(2), strTemp.Substring(5));
            return DTO.StaffIssueAppraisal(rdr);
        }

        #endregion
    }
}
