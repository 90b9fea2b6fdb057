/*
 * Updates, deletes and reads NqrBankNo records. Edit and delete both go through GetByKeys first,
 * which requires exactly one stored row at the caller's SysRowVersion and applies an ownership
 * rule when the editor is not the creator. GetExisting then compares six fields and sends only the
 * changed ones, with an EntryID condition, to Utils.K under the key "Crud00020", while Delete
 * sends the EntryID condition to Utils.M. The selector overloads run stored procedures or
 * Models.NqrBankNo.ALL text through Utils.V and map the rows with DTO.NqrBankNo.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region :: Service API's direct call methods ::
        /// <summary>
        /// Despite its name, this prepares and submits an edit, and returns null when no compared
        /// field differs from the stored row.
        /// </summary>
        public async Task<List<NqrBankNo>> GetExisting(NqrBankNo model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

            string whereClause1 = "";
            string whereClause2 = "";
            string dbValue = "";
            string hostValue = "";

            // GetByKeys throws on a missing row, a stale version or a refused owner check, so the
            // comparisons below always run against a verified row.
            NqrBankNo existngObj = await GetByKeys(model);

            #region :: Audit variable prepartion ::

            // The condition always targets a single row by EntryID, whichever fields changed.
            whereClause2 += " and EntryID=" + Utils.valNull(model.EntryID.ToString(), true);

            #region :: NIPCode ::
            // dbValue holds the incoming model's formatted value and hostValue holds the stored
            // one. Only when the two strings differ does ", column=value" get added.
            dbValue = Utils.valNull(model.NIPCode);
            hostValue = Utils.valNull(existngObj.NIPCode);
            if (dbValue != hostValue)
                whereClause1 += ", NIPCode=" + dbValue;
            #endregion

            #region :: CustomerBankAccountFK ::
            dbValue = Utils.valNull(model.CustomerBankAccountFK.ToString(), true);
            hostValue = Utils.valNull(existngObj.CustomerBankAccountFK.ToString(), true);
            if (dbValue != hostValue)
                whereClause1 += ", CustomerBankAccountFK=" + dbValue;
            #endregion

            #region :: InstitutionName ::
            dbValue = Utils.valNull(model.InstitutionName);
            hostValue = Utils.valNull(existngObj.InstitutionName);
            if (dbValue != hostValue)
                whereClause1 += ", InstitutionName=" + dbValue;
            #endregion

            #region :: UpdatedBy ::
            dbValue = Utils.valNull(model.UpdatedBy.ToString(), true);
            hostValue = Utils.valNull(existngObj.UpdatedBy.ToString(), true);
            if (dbValue != hostValue)
                whereClause1 += ", UpdatedBy=" + dbValue;
            #endregion 

            #region :: UpdatedOn ::
            dbValue = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            hostValue = Utils.valNull(Utils.ToDateString(existngObj.UpdatedOn));
            if (dbValue != hostValue)
                whereClause1 += ", UpdatedOn=" + dbValue;
            #endregion 

            #region :: IsDeleted ::
            dbValue = Utils.valNull(model.IsDeleted.ToString(), true);
            hostValue = Utils.valNull(existngObj.IsDeleted.ToString(), true);
            if (dbValue != hostValue)
                whereClause1 += ", IsDeleted=" + dbValue;
            #endregion 

            // No changed field means nothing is sent and the caller receives null rather than a
            // list.
            if (whereClause1 == "")
                return null;
            #endregion

            // Substring(2) and Substring(5) strip the leading ", " and " and ". Any quoted '1' in
            // the condition is rewritten to '0' before the call.
            return DTO.NqrBankNo(await Utils.K("Crud00020", whereClause1.Substring(2), whereClause2.Substring(5).Replace("'1'", "'0'")));
        }

        /// <summary>
        /// Returns the integer result of Utils.M for the EntryID condition, after GetByKeys has
        /// checked existence, version and ownership; its returned row is not used.
        /// </summary>
        public async Task<int> Delete(NqrBankNo model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

            string whereClause1 = "";
            NqrBankNo existingObj = await GetByKeys(model);

            string conflictRslt = model.EntryID.ToString(); /*Should have only one primary key*/
            if (string.IsNullOrEmpty(conflictRslt)) conflictRslt = "null";

            whereClause1 += " and EntryID=" + conflictRslt;

            return await Utils.M("Crud00020", whereClause1.Substring(5).Replace("'1'", "'0'"));
        }

        /// <summary>
        /// Shared gate for edit and delete. When editor and creator differ, access is granted if
        /// the editor has any Config row with key EditOthersRecords. Otherwise it is refused only
        /// when the creator's user row is active and undeleted and dbo.CanEditUserRecord returns 0
        /// or nothing.
        /// </summary>
        static private async Task<NqrBankNo> GetByKeys(NqrBankNo model)
        {
            List<NqrBankNo> existingList = await NqrBankNo(model.EntryID);

            if (existingList == null || existingList.Count != 1)
                throw new Exception("No record found against NqrBankNos entry id. Seems you're trying to update a deleted record.");

            NqrBankNo existingObj = existingList[0];

            if (existingObj.SysRowVersion != model.SysRowVersion)
                throw new Exception("Record has been modified by another user. Please reload it and try again.");

            if (model.UpdatedBy.HasValue && existingObj.CreatedBy.HasValue && existingObj.CreatedBy.Value != model.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("select * from Config where UserID=" + model.UpdatedBy.Value.ToString() + " and ConfigKey='EditOthersRecords'");
                if (configs != null && configs.Count > 0)
                    return existingObj;

                // Asks UserData_ALL for page 1, size 1, filtered to the creator's EntryID, passing
                // the session user and session id, or the text null when they are missing.
                List<UserData> users = await DTO.UserData("exec UserData_ALL " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', 'EntryID=" + existingObj.CreatedBy.Value.ToString() + "', " + 1.ToString() + ", " + 1.ToString());

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // The scalar function receives the editor first and the creator second. A text
                    // result of "0", no rows or a null table all refuse the edit.
                    DataTable dt = await Utils.GetDTAsync("select dbo.CanEditUserRecord(" + model.UpdatedBy.Value.ToString() + ", " + existingObj.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to update a record created by another user.");
                }
            }

            return existingObj;
        }
        #endregion

        #region :: DB Selecter methods ::
        static public async Task<List<NqrBankNo>> NqrBankNo(int EntryID)
        {
            return DTO.NqrBankNo(await Utils.V("exec NqrBankNo_SEL " + EntryID.ToString()));
        }

        static public async Task<List<NqrBankNo>> NqrBankNo()
        {
            return DTO.NqrBankNo(await Utils.V(Models.NqrBankNo.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        static public async Task<List<NqrBankNo>> NqrBankNo(string pkFields)
        {
            // Unless it is the literal "null", the key text may be at most 20 characters, which is
            // enough for any Int32 written with its sign.
            if(pkFields.ToLower() != "null" && pkFields.Length > 20)
                throw new Exception("Int32 input expected");

            return DTO.NqrBankNo(await Utils.V("exec NqrBankNo_ALL " + Utils.SingleQuotesExceptNull(pkFields)));
        }

        static public async Task<List<NqrBankNo>> NqrBankNo(string CustomWhere, int PageNo, int PageSize)
        {
            return DTO.NqrBankNo(await Utils.V(Models.NqrBankNo.ALL(CustomWhere, PageNo, PageSize)));
        }

        static public async Task<List<NqrBankNo>> NqrBankNo(string CustomWhere, int PageNo, int PageSize, string orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            return DTO.NqrBankNo(await Utils.V(Models.NqrBankNo.ALL(CustomWhere, PageNo, PageSize) + orderBy));
        }

        static public async Task<List<NqrBankNo>> NqrBankNo(string CustomWhere, string fkName, int fkValue, int PageNo, int PageSize)
        {
            // Appends a named parameter to ALL's text. For example, fkName "CustomerBankAccountFK"
            // and fkValue 5 add ", @CustomerBankAccountFK=5".
            return DTO.NqrBankNo(await Utils.V(Models.NqrBankNo.ALL(CustomWhere, PageNo, PageSize) + ", @" + fkName + "=" + fkValue.ToString()));
        }
        #endregion
    }
}
