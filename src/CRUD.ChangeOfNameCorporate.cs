/*
 * Undeletes and edits ChangeOfNameCorporate rows, loads single rows with concurrency and
 * permission checks, and runs read queries, all as part of the CRUD class. UndeleteAsync and
 * EditAsync each run BusinessLogic.ValidateBeforePost and then OneAsync. A missing row, a
 * SysRowVersion mismatch or a failed mail check throws there, before Utils.M or Utils.K is called.
 * EditAsync compares each field's valNull form against the stored row and sends only the
 * differences. The read methods build query text against the ChangeOfNameCorporate table or
 * ChangeOfNameCorporate.ALL, await Utils.V and map through DTO.ChangeOfNameCorporate.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Security;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<int> UndeleteAsync(ChangeOfNameCorporate ChangeOfNameCorporate)
        {
            // Undelete is validated under CrudAction.Delete.
            await BusinessLogic.ValidateBeforePost(ChangeOfNameCorporate, CrudAction.Delete);
            string strFieldNameList = "", strNotes = "";
            int intResult;

            // Awaited for its checks; OneAsync throws on a missing row, a row-version mismatch or
            // a failed mail check.
            ChangeOfNameCorporate oldChangeOfNameCorporate = await CRUD.OneAsync(ChangeOfNameCorporate);
            strNotes = ChangeOfNameCorporate.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(strNotes)) strNotes = "null";
            // The five leading spaces are cut by Substring(5) below. For EntryID 42, "
            // EntryID=42" becomes "EntryID=42", and any commas become newlines.
            strFieldNameList = strFieldNameList + "     EntryID=" + strNotes;

            intResult = await Utils.M("ChangeOfNameCorporate", strFieldNameList.Substring(5).Replace(",", "\n"));
            return intResult;
        }
        public async static Task<List<ChangeOfNameCorporate>> EditAsync(ChangeOfNameCorporate ChangeOfNameCorporate)
        {
            // Validation uses CrudAction.Edit before the stored row is loaded.
            await BusinessLogic.ValidateBeforePost(ChangeOfNameCorporate, CrudAction.Edit);
            string strNotes = "",
                strChangedFields = "",
                strValue = "",
                strNewValue = "";

            // Stored row, loaded under the same checks as UndeleteAsync.
            ChangeOfNameCorporate oldChangeOfNameCorporate = await CRUD.OneAsync(ChangeOfNameCorporate);

            // strNotes ends up as "EntryID=<valNull form of the key>" after trimming, and
            // identifies the row for Utils.K.
            strValue = ErpWeb.Services.MyCode.Utils.valNull(ChangeOfNameCorporate.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strNotes = strNotes + "     EntryID=" + strValue;

            // In each pair, strValue is the incoming value and strNewValue the stored one. Only a
            // difference appends ", Field : incoming value".
            strValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ChangeOfNameCorporate.DateOfChange));
            strNewValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oldChangeOfNameCorporate.DateOfChange));
            if (strValue != strNewValue) strChangedFields = strChangedFields + ", DateOfChange : " + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(ChangeOfNameCorporate.Notes);
            strNewValue = ErpWeb.Services.MyCode.Utils.valNull(oldChangeOfNameCorporate.Notes);
            if (strValue != strNewValue) strChangedFields = strChangedFields + ", Notes : " + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(ChangeOfNameCorporate.BillDetailsFK.ToString(), true);
            strNewValue = ErpWeb.Services.MyCode.Utils.valNull(oldChangeOfNameCorporate.BillDetailsFK.ToString(), true);
            if (strValue != strNewValue) strChangedFields = strChangedFields + ", BillDetailsFK : " + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(ChangeOfNameCorporate.Applicant.ToString(CultureInfo.InvariantCulture), true);
            strNewValue = ErpWeb.Services.MyCode.Utils.valNull(oldChangeOfNameCorporate.Applicant.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != strNewValue) strChangedFields = strChangedFields + ", Applicant : " + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(ChangeOfNameCorporate.IsExpired.ToString(), true);
            strNewValue = ErpWeb.Services.MyCode.Utils.valNull(oldChangeOfNameCorporate.IsExpired.ToString(), true);
            if (strValue != strNewValue) strChangedFields = strChangedFields + ", IsExpired : " + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(ChangeOfNameCorporate.NewCorporateFullName);
            strNewValue = ErpWeb.Services.MyCode.Utils.valNull(oldChangeOfNameCorporate.NewCorporateFullName);
            if (strValue != strNewValue) strChangedFields = strChangedFields + ", NewCorporateFullName : " + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(ChangeOfNameCorporate.OldCorporateFullName);
            strNewValue = ErpWeb.Services.MyCode.Utils.valNull(oldChangeOfNameCorporate.OldCorporateFullName);
            if (strValue != strNewValue) strChangedFields = strChangedFields + ", OldCorporateFullName : " + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(ChangeOfNameCorporate.UpdatedBy.ToString(), true);
            strNewValue = ErpWeb.Services.MyCode.Utils.valNull(oldChangeOfNameCorporate.UpdatedBy.ToString(), true);
            if (strValue != strNewValue) strChangedFields = strChangedFields + ", UpdatedBy : " + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ChangeOfNameCorporate.UpdatedOn));
            strNewValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oldChangeOfNameCorporate.UpdatedOn));
            if (strValue != strNewValue) strChangedFields = strChangedFields + ", UpdatedOn : " + strValue;
            // IsDeleted is compared too, so a change to it alone still counts as an edit.
            strValue = ErpWeb.Services.MyCode.Utils.valNull(ChangeOfNameCorporate.IsDeleted.ToString(), true);
            strNewValue = ErpWeb.Services.MyCode.Utils.valNull(oldChangeOfNameCorporate.IsDeleted.ToString(), true);
            if (strValue != strNewValue) strChangedFields = strChangedFields + ", IsDeleted : " + strValue;

            // With no differences, nothing is sent and null is returned, not an empty list.
            if (strChangedFields == "") return null;
            // Substring(2) removes the leading ", ". If Notes and IsExpired changed to X and Y, ",
            // Notes : X, IsExpired : Y" is sent as "Notes : X, IsExpired : Y".
            return DTO.ChangeOfNameCorporate(await Utils.K("ChangeOfNameCorporate", strChangedFields.Substring(2), strNotes.Substring(5).Replace(",", "\n")));
        }

        public async static Task<ChangeOfNameCorporate> OneAsync(ChangeOfNameCorporate ChangeOfNameCorporate)
        {

            // A missing or duplicated EntryID, meaning anything other than one row, throws.
            List<ChangeOfNameCorporate> lstDto = await CRUD.ChangeOfNameCorporate(ChangeOfNameCorporate.EntryID);
            if (lstDto == null || lstDto.Count != 1) throw new Exception("The requested ChangeOfNameCorporate record was not found.");
            ChangeOfNameCorporate dbChangeOfNameCorporate = lstDto[0];

            // Concurrency guard: the caller must hold the current SysRowVersion.
            if (dbChangeOfNameCorporate.SysRowVersion != ChangeOfNameCorporate.SysRowVersion) throw new Exception("The ChangeOfNameCorporate record you are trying to adjust has already been changed by the system or another user. The process can not proceed.");

            // The mail-permission checks apply only when an updater and a creator are both known
            // and they differ.
            if (ChangeOfNameCorporate.UpdatedBy.HasValue && dbChangeOfNameCorporate.CreatedBy.HasValue)
                if (dbChangeOfNameCorporate.CreatedBy.Value != ChangeOfNameCorporate.UpdatedBy.Value)
                {
                    // Any non-deleted Config row for the updater returns the stored row at once,
                    // skipping the mail checks.
                    List<Config> ccConfigs = await DTO.Config("Select * From Config Where UserFK=" + ChangeOfNameCorporate.UpdatedBy.Value.ToString() + " And IsDeleted=0");
                    if (ccConfigs != null && ccConfigs.Count > 0)
                        return dbChangeOfNameCorporate;
                    // Matches UserData on the session user id and the quoted session id ("null"
                    // when absent), with the creator as AdminRoleFK. GridFK and SecurityLevelFK
                    // come from _GridEnum.ActionOfAllUserRolesForRoleIn and
                    // _SecurityLevelEnum.EMail.
                    List<UserData> mailUrUD = await DTO.UserData("Select * From UserData Where EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + " And AdminRoleFK=" + dbChangeOfNameCorporate.CreatedBy.Value.ToString() + " And GridFK=" + _GridEnum.ActionOfAllUserRolesForRoleIn.ToString() + " And SecurityLevelFK=" + _SecurityLevelEnum.EMail.ToString());
                    // Only an active, non-deleted first row leads to the fnIsMailApplicable call.
                    if (mailUrUD != null && mailUrUD.Count > 0 && mailUrUD[0].IsActive && !mailUrUD[0].IsDeleted)
                    {
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select dbo.fnIsMailApplicable(" + ChangeOfNameCorporate.UpdatedBy.Value.ToString() + "," + dbChangeOfNameCorporate.CreatedBy.Value.ToString() + ")", false, "", "");
                        // An empty result or "0" throws. The exception leaves OneAsync, so
                        // EditAsync and UndeleteAsync stop before sending anything.
                        if ((dt == null || dt.Rows.Count == 0) || dt.Rows[0][0].ToString() == "0")
                        { throw new Exception("Your Filing was updated but no email was sent as per your user profile settings."); }
                        dt = null;
                    }
                }


            // Returned when no rule threw; callers use it as the stored state.
            return dbChangeOfNameCorporate;

        }

        /// <summary>
        /// Returns every matching row as a list, which may be empty; OneAsync enforces exactly one.
        /// </summary>
        public async static Task<List<ChangeOfNameCorporate>> ChangeOfNameCorporate(int EntryID)
        {
            return DTO.ChangeOfNameCorporate(await Utils.V("Select * from ChangeOfNameCorporate where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<ChangeOfNameCorporate>> ChangeOfNameCorporateAll()
        {
            // Default page with no filter.
            return DTO.ChangeOfNameCorporate(await Utils.V(ErpWeb.Services.Models.ChangeOfNameCorporate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<ChangeOfNameCorporate>> ChangeOfNameCorporateByDateOfChangeAndNotes(string DateOfChange, string Notes)
        {
            DateTime dtDateOfChange;
            // Null arguments throw NullReferenceException at ToLower. "null" in any case skips the
            // date check; any other text must parse under the current culture.
            if (DateOfChange.ToLower() != "null" && !DateTime.TryParse(DateOfChange, out dtDateOfChange)) throw new Exception("The value for DateOfChange is not a valid date.");
            // Notes is limited to 550 characters unless it is "null".
            if (Notes.ToLower() != "null" && Notes.Length > 550) throw new Exception("The value for Notes can not be longer than 550 characters.");
            // A Notes value of "null" becomes "Notes IS NULL", while DateOfChange is always passed
            // through SingleQuotesExceptNull.
            return DTO.ChangeOfNameCorporate(await Utils.V("Select * from ChangeOfNameCorporate where DateOfChange=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(DateOfChange) + " and Notes" + (Notes.ToLower() == "null" ? " IS NULL" : "=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Notes))));
        }

        public async static Task<List<ChangeOfNameCorporate>> ChangeOfNameCorporateWhere(string whereClause, int iFirstRowOnPage, int iLastRowOnPage)
        {
            // whereClause and the row bounds go to ALL unchanged.
            return DTO.ChangeOfNameCorporate(await Utils.V(ErpWeb.Services.Models.ChangeOfNameCorporate.ALL(whereClause, iFirstRowOnPage, iLastRowOnPage)));
        }

        public async static Task<List<ChangeOfNameCorporate>> ChangeOfNameCorporateFilter(string strWhere, string strSortOrder, int iOrderByColumn, int iFirstRowOnPage, int iLastRowOnPage)
        {
            // strSortOrder must pass IsFilterCondition because it is appended raw. With "Notes
            // DESC" and 2 the query ends "ORDER BY Notes DESC, 2", using the column ordinal as the
            // second sort key.
            if (!IsFilterCondition(strSortOrder)) throw new Exception("Invalid filter");
            return DTO.ChangeOfNameCorporate(await Utils.V(ErpWeb.Services.Models.ChangeOfNameCorporate.ALL(strWhere, iFirstRowOnPage, iLastRowOnPage) + " ORDER BY " + strSortOrder + ", " + iOrderByColumn.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
