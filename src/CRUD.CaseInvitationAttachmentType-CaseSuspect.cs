/*
 * Reads, deletes and creates rows for two record types by assembling SQL text from model values.
 * VerifyEditable loads the stored attachment-type row by EntryID and rejects it when it is missing
 * or its SysRowVersion differs. When the editor is not the creator, it also runs role,
 * session-user and case-worker lookups. Delete runs business validation and VerifyEditable before
 * it builds its EntryID condition for Utils.M. The read overloads build query text, often from
 * CaseInvitationAttachmentType.ALL, and map the Utils.V result through DTO. Create(CaseSuspect)
 * grows column, value, SET and match strings in parallel and hands them to Utils.I.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row rather than the posted one, so callers continue with database
        /// values; every rejection is thrown as an Exception.
        /// </summary>
        public static async Task<CaseInvitationAttachmentType> VerifyEditable(CaseInvitationAttachmentType posted)
        {
            List<CaseInvitationAttachmentType> items = await CRUD.CaseInvitationAttachmentType(posted.EntryID);
            // Count != 1 treats zero matches, several matches and a null list alike as a missing
            // record.
            if (items == null || items.Count != 1) throw new Exception("Record does not exist!");
            CaseInvitationAttachmentType item = items[0];
            // Any difference in SysRowVersion means the row changed after the client read it, so
            // the post is refused.
            if (item.SysRowVersion != posted.SysRowVersion) throw new Exception("Error: SysRowVersion mismatch.");
            // Permission lookups run only when UpdatedBy and CreatedBy are both set and differ; a
            // creator editing their own row, or a post without UpdatedBy, goes straight to the
            // return.
            if (posted.UpdatedBy.HasValue && item.CreatedBy.HasValue && item.CreatedBy.Value != posted.UpdatedBy.Value)
            {
                List<Config> AppUserRolePermissions = await DTO.Config("select * FROM T_Sys_Role WHERE RoleID in( SELECT RoleID FROM T_Sys_UserRoleMap WHERE UserFK = " + posted.UpdatedBy.Value.ToString() + ")");
                // Any role row for the editor ends the checks and allows the edit; only an editor
                // with no role rows goes on to the session-user lookup.
                if (AppUserRolePermissions == null || AppUserRolePermissions.Count == 0)
                {
                    // Looks up the current session's user, with the stored creator excluded, among
                    // active, non-deleted users.
                    List<UserData> uds = await DTO.UserData("Select * from T_Sys_User where IsDeleted=0 and UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'" + " and UserEntryID<>" + item.CreatedBy.Value.ToString() + " and IsActive=" + 1 + " and IsDeleted=" + 0);
                    // The case-worker lookup is enforced only when the session user is found and
                    // is active and not deleted.
                    if (uds != null && uds.Count > 0 && uds[0].IsActive && !uds[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT UserID FROM T_App_CaseWorker WHERE " + posted.UpdatedBy.Value.ToString() + "" + item.CreatedBy.Value.ToString() + " = ANY(string_to_array(T_App_CaseWorker.UserID, ','));", false, "", "");
                        // A null table, no rows, or an empty first value all deny the edit.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "") throw new Exception("Permision Denied. User NOT permitted to Edit this data.");
                    }
                }

            }
            return item;
        }

        /// <summary>
        /// Validation and VerifyEditable both run first; if either throws, Utils.M is never
        /// reached.
        /// </summary>
        public static async Task<int> Delete(CaseInvitationAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string str = "",s="";
            // Called only for its checks, which throw on a missing, stale or forbidden row.
            object val1 = await CRUD.VerifyEditable(item);

            s = item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s))
                s = "NULL";

            str = str + " AND EntryID = " + s;
            // Substring(5) drops the leading " AND " (five characters), so EntryID 42 yields the
            // condition "EntryID = 42".
            return await Utils.M("T_App_CaseInvitationAttachmentType", str.Substring(5).Replace(" WHERE ", " AND "));
        }

        #region CRUD Stuff

        public static async Task<List<CaseInvitationAttachmentType>> CaseInvitationAttachmentType()
        {
            // With an empty filter, the default page number and page size select the first page.
            return DTO.CaseInvitationAttachmentType(await Utils.V(Models.CaseInvitationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        }
        public static async Task<List<CaseInvitationAttachmentType>> CaseInvitationAttachmentType(int EntryID)
        {
            // InvariantCulture keeps the id as plain digits whatever the server culture is.
            return DTO.CaseInvitationAttachmentType(await Utils.V("SELECT * FROM T_App_CaseInvitationAttachmentType WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<List<CaseInvitationAttachmentType>> ByColumns(string sWhere)
        {
            // Filters longer than 150 characters are refused, unless the text is exactly "where"
            // in any letter case.
            if (sWhere.ToLower() != "where" && sWhere.Length > 150)
            {
                throw new Exception("Overpost");
            }
            return DTO.CaseInvitationAttachmentType(await Utils.V("SELECT * FROM \"Sys_CaseInvitationAttachmentType\"  " + Utils.SingleQuotesExceptNull(sWhere)));
        }
        public static async Task<List<CaseInvitationAttachmentType>> ByColumns(string sWhere, int RowNo, int MaxRows)
        {
            return DTO.CaseInvitationAttachmentType(await Utils.V(Models.CaseInvitationAttachmentType.ALL(sWhere, RowNo, MaxRows)));
        }
        public static async Task<List<CaseInvitationAttachmentType>> ByColumns(string sWhere, string sWhere2, int UserFK, int RowNo, int MaxRows)
        {
            // sWhere2 and UserFK follow the ALL query text, separated by spaces, so UserFK 7 ends
            // the text with " 7".
            return DTO.CaseInvitationAttachmentType(await Utils.V(Models.CaseInvitationAttachmentType.ALL(sWhere, RowNo, MaxRows) + " " + sWhere2  +" " +  UserFK.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<List<CaseInvitationAttachmentType>> ByColumns(string sWhere, int RowNo, int MaxRows, string sSuffix)
        {
            // The suffix is appended only after IsFilterCondition accepts it; otherwise "Invalid
            // filter" is thrown.
            if (!IsFilterCondition(sSuffix)) throw new Exception("Invalid filter");
            return DTO.CaseInvitationAttachmentType(await Utils.V(Models.CaseInvitationAttachmentType.ALL(sWhere, RowNo, MaxRows) + sSuffix));
        }
        #endregion

        public static async Task<List<CaseSuspect>> Create(CaseSuspect item)
        {
            // Validation runs before any SQL is built, so a rejected item produces no insert.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string cols = "", str = "", s = "", vals = "", sets = "";

            // The JudicialCaseFK, SuspectFK and DateStarted fields are the only ones that also go
            // into the match condition str.
            s = Utils.valNull(item.JudicialCaseFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            str = str + " AND JudicialCaseFK=" + s;
            vals = vals + ", " + s;
            cols += ", JudicialCaseFK";
            sets = sets + ", JudicialCaseFK=" + s;

            s = Utils.valNull(item.SuspectFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            str = str + " AND SuspectFK=" + s;
            vals = vals + ", " + s;
            cols += ", SuspectFK";
            sets = sets + ", SuspectFK=" + s;

            s = Utils.valNull(Utils.ToDateString(item.DateStarted));
            str = str + " AND DateStarted=" + s;
            vals = vals + ", " + s;
            cols += ", DateStarted";
            sets = sets + ", DateStarted=" + s;

            // DateStopped and every later field go into the columns, values and SET lists but not
            // into the match condition.
            s = Utils.valNull(Utils.ToDateString(item.DateStopped));
            vals = vals + ", " + s;
            cols += ", DateStopped";
            sets = sets + ", DateStopped=" + s;

            s = Utils.valNull(item.Notes);
            vals = vals + ", " + s;
            cols += ", Notes";
            sets = sets + ", Notes=" + s;

            s = Utils.valNull(item.CreatedBy.ToString(), true);
            vals = vals + ", " + s;
            cols += ", CreatedBy";
            sets = sets + ", CreatedBy=" + s;

            s = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            vals = vals + ", " + s;
            cols += ", CreatedOn";
            sets = sets + ", CreatedOn=" + s;

            // On create, UpdatedBy and UpdatedOn are fixed to NULL and IsDeleted to 0, whatever
            // the item holds.
            s = "NULL";
            vals = vals + ", " + s;
            cols += ", UpdatedBy";
            sets = sets + ", UpdatedBy=" + s;

            s = "NULL";
            vals = vals + ", " + s;
            cols += ", UpdatedOn";
            sets = sets + ", UpdatedOn=" + s;

            s = "0";
            vals = vals + ", " + s;
            cols += ", IsDeleted";
            sets = sets + ", IsDeleted=" + s;

            // Substring(2) drops the leading ", " from each list, and Substring(5) drops the
            // leading " AND ", so cols starts "JudicialCaseFK, SuspectFK".
            return DTO.CaseSuspect(await Utils.I("tbCaseSuspect", cols.Substring(2), vals.Substring(2), sets.Substring(2), str.Substring(5).Replace(" WHERE ", " AND ")));
        }

    }
}
