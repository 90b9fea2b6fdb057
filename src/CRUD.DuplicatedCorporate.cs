/*
 * Edits, deletes and reads DuplicatedCorporate rows in dbo.ErpCorporateDuplicated by building SQL
 * text. Edit and Delete both validate first and then call DuplicatedCorporateCheck, which reloads
 * the row, rejects a stale SysRowVersion and, when the updater is not the creator, consults
 * Config, UserData and IsAuthorizedToEditOthersData. Edit compares each field of the incoming
 * object with the reloaded one and passes only the changed assignments to K. The read overloads
 * pass query text to V and map the reader through DTO.DuplicatedCorporate; the filter overload
 * appends a suffix only after IsFilterCondition accepts it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.UI;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<DuplicatedCorporate>> Edit(DuplicatedCorporate Obj)
        {
            // Validation comes before the row check, so a failed validation never touches the
            // database.
            await BusinessLogic.ValidateBeforePost(Obj, CrudAction.Edit);
            string filter = "";
            string param = "", param1 = "", param0 = "";
            #region What changed and how it changed
            // OldObj supplies the stored values; this call also throws on a missing row, a changed
            // SysRowVersion or refused cross-user access.
            DuplicatedCorporate OldObj = await CRUD.DuplicatedCorporateCheck(Obj);
            param1 = Obj.EntryID.ToString(CultureInfo.InvariantCulture);
            param1 = valNull(param1, true);

            #region " BASIC PROPERTIES'
            param += @"" + "," + param1;
            param1 = Obj.DuplicatedCorporateNameFK.ToString(CultureInfo.InvariantCulture);
            param1 = valNull(param1, true);
            param0 = OldObj.DuplicatedCorporateNameFK.ToString(CultureInfo.InvariantCulture);
            param0 = valNull(param0, true);
            // Each field follows the same pattern: the new and old values are normalised through
            // valNull and compared as strings, and only a difference adds ",Column=value" to
            // filter.
            if (param1 != param0) filter += @"," + "DuplicatedCorporateNameFK=" + param1;
            param1 = Obj.CorrectedCorporateNameFK.ToString(CultureInfo.InvariantCulture);
            param1 = valNull(param1, true);
            param0 = OldObj.CorrectedCorporateNameFK.ToString(CultureInfo.InvariantCulture);
            param0 = valNull(param0, true);
            if (param1 != param0) filter += @"," + "CorrectedCorporateNameFK=" + param1;
            param1 = valNull(Obj.UpdatedBy.ToString(), true);
            param0 = valNull(OldObj.UpdatedBy.ToString(), true);
            if (param1 != param0) filter += @"," + "UpdatedBy=" + param1;
            param1 = valNull(ToDateString(Obj.UpdatedOn));
            param0 = valNull(ToDateString(OldObj.UpdatedOn));
            if (param1 != param0) filter += @"," + "UpdatedOn=" + param1;
            param1 = valNull(Obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            param0 = valNull(OldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (param1 != param0) filter += @"," + "IsDeleted=" + param1;
            #endregion
            #endregion
            // When nothing changed, Edit returns null without writing.
            if (filter == "") { return null; }

            // filter.Substring(1) drops the leading comma, so ",UpdatedBy=5,IsDeleted=1" becomes
            // "UpdatedBy=5,IsDeleted=1". Any "NULL" text in param becomes lower case.
            List<DuplicatedCorporate> lObj = DTO.DuplicatedCorporate(
                await MyCode.Utils.K("DuplicatedCorporate",
                        filter.Substring(1),
                        param.Substring(5).Replace("NULL", "null")));
            return lObj;
        }

        /// <summary>
        /// READ data for an ACTION of Update or Delete
        /// </summary>
        /// <param name="Obj">Record holding the PK EntryID</param>
        /// <returns></returns>
        public async static Task<DuplicatedCorporate> DuplicatedCorporateCheck(DuplicatedCorporate Obj)
        {
            // The single-ID reader skips rows with IsDeleted 'false' not set, so a soft-deleted
            // row is reported as unknown.
            List<DuplicatedCorporate> lObj = await CRUD.DuplicatedCorporate(Obj.EntryID);           
            if (lObj == null || lObj.Count != 1)
                throw new Exception("Duplicated Corporate Name is unknown.");
            DuplicatedCorporate OldObj = lObj[0]; // only one record is expected
            // The rowversion must match the caller's copy; otherwise another save happened after
            // the caller read the row.
            if (OldObj.SysRowVersion != Obj.SysRowVersion)
                throw new Exception("Record has already been changed.");

            // The check counts as the same user when either ID is missing, so the permission
            // lookups run only when both exist and differ.
            bool IfSameUser = (Obj.UpdatedBy.HasValue && OldObj.CreatedBy.HasValue) ? 
                (OldObj.CreatedBy.Value == Obj.UpdatedBy.Value) : true;

            if (!IfSameUser)
            {
                // Any Config row named CompanyID whose Value equals the updater's ID grants access
                // immediately.
                List<Config> config = await DTO.Config("WHERE Name ='CompanyID' AND Value='" + Obj.UpdatedBy.Value.ToString() + "'");
                if (config != null && config.Count > 0)
                    return OldObj;
                // or check a Role Authorized privilege like a SA - System Administrator or Manager
                List<UserData> rec = await DTO.UserData("WHERE iEntryID=" + GetSessionValue(Sessions.UserEntryID, "0")
                    + " AND sSessionID='" + (GetSessionValue(Sessions.SessionID, "0") + "").Replace("'", "''")
                    + "' AND iUserFK=" + OldObj.CreatedBy.Value.ToString() + " AND sRoleNames LIKE '%-" + 1.ToString()
                    + "-%' AND iIsActive=" + 1.ToString());
                // The UserData lookup above matches the session user and session ID, the creator,
                // a role list containing "-1-" and an active flag. Only an active, non-deleted
                // first row leads to the procedure check; otherwise OldObj is returned.
                if (rec != null && rec.Count > 0 && rec[0].IsActive && !rec[0].IsDeleted)
                {
                    // Calls IsAuthorizedToEditOthersData with the updater ID, the creator ID,
                    // 'DuplicatedCorporate' and 'Edit'.
                    DataTable dt = await GetDTAsync("IsAuthorizedToEditOthersData " + Obj.UpdatedBy.Value.ToString() + ","
                        + OldObj.CreatedBy.Value.ToString() + ",'DuplicatedCorporate','Edit'", false, "", "");

                    // Anything other than "OK" in the first cell, including no row at all, throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "OK")
                    {
                        throw new Exception("UNAUTHORIZED alert! YOU CANNOT EDIT THIS DATA, totally for the fact that 'CreatedBy is NOT related to UpdatedBy'");
                    }
                    dt = null;
                }
            }            
            return OldObj;
        }
        /// <summary>
        /// Delete validates, re-checks the row and its permissions, then passes the EntryID text to
        /// M and returns M's integer result.
        /// </summary>
        public async static Task<int> Delete(DuplicatedCorporate Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, CrudAction.Delete);
            string param = "",
                param1 = "";
            DuplicatedCorporate OldObj = await CRUD.DuplicatedCorporateCheck(Obj);
            param1 = Obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(param1)) { param1 = "0"; }
            param += @"," + param1;
            
            // For EntryID 42, param is ",42" and M receives "42".
            int iR = await M("DuplicatedCorporate",
                    param.Substring(1).Replace("NULL", "null"));
            return iR;
        }

        /// <summary>
        /// Reads the first page using the default page number and size with an empty branch.
        /// </summary>
        public async static Task<List<DuplicatedCorporate>> DuplicatedCorporate()
        {
            SqlDataReader dr = await V(Models.DuplicatedCorporate.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.DuplicatedCorporate(dr);
        }

        public async static Task<List<DuplicatedCorporate>> DuplicatedCorporate(int EntryID)
        {
            // Filters out soft-deleted rows, matching the read that DuplicatedCorporateCheck
            // relies on.
            SqlDataReader dr = await V("SELECT * FROM dbo.ErpCorporateDuplicated WHERE IsDeleted='false' AND EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.DuplicatedCorporate(dr);
        }

        /// <summary>
        /// </summary>
        /// <param name="BranchNo"></param>
        /// <param name="PageNo">Starts at 1</param>
        /// <param name="PageSize">Rows per Page</param>
        /// <returns></returns>
        public async static Task<List<DuplicatedCorporate>> DuplicatedCorporate(string BranchNo, int PageNo, int PageSize)
        {
            SqlDataReader dr = await V(Models.DuplicatedCorporate.ALL(BranchNo, PageNo, PageSize));
            return DTO.DuplicatedCorporate(dr);
        }

        /// <summary>
        /// Get an array of records been imported in, per session
        /// </summary>
        /// <param name="Session"></param>
        /// <returns></returns>
        public async static Task<List<DuplicatedCorporate>> DuplicatedCorporateBySession(string Session, string whereSession)
        {
            int number;
            // Both arguments must be "0" or parse as an int, and neither may be null. Session "12"
            // and whereSession "3" produce "SessionFK=12 AND CreatedBy=3".
            if (Session.ToLower() != "0" && !int.TryParse(Session, out number))
                throw new Exception("Session is not valid.");
            if (whereSession.ToLower() != "0" && !int.TryParse(whereSession, out number))
                throw new Exception("Session filter is not valid.");
            SqlDataReader dr = await V("SELECT * FROM dbo.ErpCorporateDuplicated WHERE IsDeleted='false' AND SessionFK=" + Session + " AND CreatedBy=" + whereSession);
            return DTO.DuplicatedCorporate(dr);
        }

        /// <summary>
        /// </summary>
        /// <param name="BranchNo"></param>
        /// <param name="whereObjID">Record filter</param>
        /// <param name="EntryID">Record ID</param>
        /// <param name="PageNo">Starts at 1</param>
        /// <param name="PageSize">Rows per Page</param>
        /// <returns></returns>
        public async static Task<List<DuplicatedCorporate>> DuplicatedCorporate(string BranchNo, string whereObjID, int EntryID, int PageNo, int PageSize)
        {
            // whereObjID is appended after a space, followed by " AND EntryID=" and the ID.
            SqlDataReader dr = await V((Models.DuplicatedCorporate.ALL(BranchNo, PageNo, PageSize) + " " + whereObjID + " AND EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
            return DTO.DuplicatedCorporate(dr);
        }

        /// <summary>
        /// </summary>
        /// <param name="BranchNo"></param>
        /// <param name="PageNo">Starts at 1</param>
        /// <param name="PageSize">Rows per Page</param>
        /// <param name="whereObjID">Record filter</param>
        /// <returns></returns>
        public async static Task<List<DuplicatedCorporate>> DuplicatedCorporate(string BranchNo, int PageNo, int PageSize, string whereObjID)
        {
            // The suffix is appended directly after the ALL text, so it has to begin with its own
            // separator.
            if (!IsFilterCondition(whereObjID)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V((Models.DuplicatedCorporate.ALL(BranchNo, PageNo, PageSize) + whereObjID));
            return DTO.DuplicatedCorporate(dr);
        }
    }
}
