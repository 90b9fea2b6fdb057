/*
 * Implements insert, update, delete and reads for WsSynenexUserNameReset rows in
 * [dbo].[WsSynenexUserNameReset], using bracketed column names and literal "NULL" and "0" text.
 * Insert builds the column, value and SET lists plus a match condition on WsNibssppApiFK and
 * Username, and passes them to Utils.I. Update and delete first call GetPreValue, which loads the
 * row by EntryID, checks SysRowVersion and applies the creator/editor permission rules. Update
 * then sends only the changed columns through Utils.K, and delete removes by EntryID through
 * Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Insert path. Validation runs before any SQL is built, so a validation exception leaves
        /// the table untouched.
        /// </summary>
        public static async Task<List<WsSynenexUserNameReset>> Insert(WsSynenexUserNameReset oClass)
        {
            String sSQL;

            await BusinessLogic.ValidateBeforePost(oClass, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // sSQL is the match condition (WsNibssppApiFK AND Username), ValStr the values,
            // ColumnStr the columns and SetStr the col=value pairs. Each entry starts with " ,",
            // which Substring(2) trims later.
            sSQL = "";
            string ColumnStr = "";
            string ValStr = "";
            string SetStr = "";
            string Val;
            // Numeric fields pass true as valNull's second argument, as the other numeric and id
            // fields in this file do.
            Val = Utils.valNull(oClass.WsNibssppApiFK.ToString(CultureInfo.InvariantCulture), true); sSQL += " AND [WsNibssppApiFK]=" + Val; ValStr += " ," + Val; ColumnStr += " ," + "[WsNibssppApiFK]"; SetStr += " ," + "[WsNibssppApiFK]" + '=' + Val;
            Val = Utils.valNull(oClass.RequestID); ValStr += " ," + Val; ColumnStr += " ," + "[RequestID]"; SetStr += " ," + "[RequestID]" + '=' + Val;
            Val = Utils.valNull(oClass.Username); sSQL += " AND [Username]=" + Val; ValStr += " ," + Val; ColumnStr += " ," + "[Username]"; SetStr += " ," + "[Username]" + '=' + Val;
            Val = Utils.valNull(oClass.HashedPassword); ValStr += " ," + Val; ColumnStr += " ," + "[HashedPassword]"; SetStr += " ," + "[HashedPassword]" + '=' + Val;
            Val = Utils.valNull(oClass.PrincipalInstitutionCode.ToString(CultureInfo.InvariantCulture), true); ValStr += " ," + Val; ColumnStr += " ," + "[PrincipalInstitutionCode]"; SetStr += " ," + "[PrincipalInstitutionCode]" + '=' + Val;
            Val = Utils.valNull(oClass.ResponseCode); ValStr += " ," + Val; ColumnStr += " ," + "[ResponseCode]"; SetStr += " ," + "[ResponseCode]" + '=' + Val;
            Val = Utils.valNull(Utils.ToDateString(oClass.ResponseDate)); ValStr += " ," + Val; ColumnStr += " ," + "[ResponseDate]"; SetStr += " ," + "[ResponseDate]" + '=' + Val;
            Val = Utils.valNull(oClass.CreatedBy.ToString(), true); ValStr += " ," + Val; ColumnStr += " ," + "[CreatedBy]"; SetStr += " ," + "[CreatedBy]" + '=' + Val;
            Val = Utils.valNull(Utils.ToDateString(oClass.CreatedOn)); ValStr += " ," + Val; ColumnStr += " ," + "[CreatedOn]"; SetStr += " ," + "[CreatedOn]" + '=' + Val;
            // UpdatedBy and UpdatedOn are always inserted as NULL and IsDeleted as 0, whatever the
            // caller sent.
            Val = "NULL"; ValStr += " ," + Val; ColumnStr += " ," + "[UpdatedBy]"; SetStr += " ," + "[UpdatedBy]" + '=' + Val;
            Val = "NULL"; ValStr += " ," + Val; ColumnStr += " ," + "[UpdatedOn]"; SetStr += " ," + "[UpdatedOn]" + '=' + Val;
            Val = "0"; ValStr += " ," + Val; ColumnStr += " ," + "[IsDeleted]"; SetStr += " ," + "[IsDeleted]" + '=' + Val;

            // Replace("''", "null") turns an empty quoted literal into null in the match
            // condition. For example, "[Username]=''" becomes "[Username]=null".
            var rd = await Utils.I("[dbo].[WsSynenexUserNameReset]", ColumnStr.Substring(2), ValStr.Substring(2), SetStr.Substring(2), sSQL.Substring(5).Replace("''", "null"));

            return DTO.WsSynenexUserNameReset(rd);
        }

        /// <summary>
        /// Edit path. Each field is compared with the stored row, and only the differing ones end
        /// up in W as " ,[Col]=value".
        /// </summary>
        public static async Task<List<WsSynenexUserNameReset>> Update(WsSynenexUserNameReset oClass)
        {
            String FilterStr;
            String FilterVal;
            String W;
            WsSynenexUserNameReset oPreValue;

            await BusinessLogic.ValidateBeforePost(oClass, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            FilterStr = "";
            FilterVal = "";
            W = "";

            // Must run before the comparisons: it supplies the old values and throws on a missing,
            // stale or forbidden row.
            oPreValue = await GetPreValue(oClass);

            // EntryID is the sole filter; FilterVal is reused below for each field's new value.
            FilterVal = Utils.valNull(oClass.EntryID.ToString(CultureInfo.InvariantCulture), true); FilterStr += " AND [EntryID]=" + FilterVal;

            FilterVal = Utils.valNull(oClass.WsNibssppApiFK.ToString(CultureInfo.InvariantCulture), true); if (FilterVal != Utils.valNull(oPreValue.WsNibssppApiFK.ToString(CultureInfo.InvariantCulture), true)) W += " ," + "[WsNibssppApiFK]" + '=' + FilterVal;
            FilterVal = Utils.valNull(oClass.RequestID); if (FilterVal != Utils.valNull(oPreValue.RequestID)) { W += " ," + "[RequestID]" + '=' + FilterVal; }
            FilterVal = Utils.valNull(oClass.Username); if (FilterVal != Utils.valNull(oPreValue.Username)) W += " ," + "[Username]" + '=' + FilterVal;
            FilterVal = Utils.valNull(oClass.HashedPassword); if (FilterVal != Utils.valNull(oPreValue.HashedPassword)) W += " ," + "[HashedPassword]" + '=' + FilterVal;
            // PrincipalInstitutionCode is compared through its invariant-culture text, so the
            // formatting is the same on both sides.
            FilterVal = Utils.valNull(oClass.PrincipalInstitutionCode.ToString(CultureInfo.InvariantCulture), true); if (FilterVal != Utils.valNull(oPreValue.PrincipalInstitutionCode.ToString(CultureInfo.InvariantCulture), true)) W += " ," + "[PrincipalInstitutionCode]" + '=' + FilterVal;
            FilterVal = Utils.valNull(oClass.ResponseCode); if (FilterVal != Utils.valNull(oPreValue.ResponseCode)) W += " ," + "[ResponseCode]" + '=' + FilterVal;
            FilterVal = Utils.valNull(Utils.ToDateString(oClass.ResponseDate)); if (FilterVal != Utils.valNull(Utils.ToDateString(oPreValue.ResponseDate))) W += " ," + "[ResponseDate]" + '=' + FilterVal;
            // UpdatedBy and UpdatedOn are compared like any other field, so they change only if
            // the caller sends new values.
            FilterVal = Utils.valNull(oClass.UpdatedBy.ToString(), true); if (FilterVal != Utils.valNull(oPreValue.UpdatedBy.ToString(), true)) W += " ," + "[UpdatedBy]" + '=' + FilterVal;
            FilterVal = Utils.valNull(Utils.ToDateString(oClass.UpdatedOn)); if (FilterVal != Utils.valNull(Utils.ToDateString(oPreValue.UpdatedOn))) W += " ," + "[UpdatedOn]" + '=' + FilterVal;
            FilterVal = Utils.valNull(oClass.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (FilterVal != Utils.valNull(oPreValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) W += " ," + "[IsDeleted]" + '=' + FilterVal;

            // When nothing changed, returns null without calling the database.
            if (W == "") return null;

            // W.Substring(2) drops the leading " ,". The filter is trimmed of " AND " and gets the
            // same '' to null rewrite as insert.
            var rd = await Utils.K("[dbo].[WsSynenexUserNameReset]", W.Substring(2), FilterStr.Substring(5).Replace("''", "null"));

            return DTO.WsSynenexUserNameReset(rd);
        }

        /// <summary>
        /// Delete path. It returns the integer from Utils.M.
        /// </summary>
        public static async Task<int> Delete(WsSynenexUserNameReset oClass)
        {
            String FilterStr;
            String FilterVal;
            WsSynenexUserNameReset oPreValue;

            await BusinessLogic.ValidateBeforePost(oClass, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            FilterStr = "";
            FilterVal = "";

            // The row itself is unused here; the call only enforces existence, the version match
            // and permissions.
            oPreValue = await GetPreValue(oClass);

            FilterVal = oClass.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(FilterVal)) FilterVal = "NULL";
            FilterStr += " AND [EntryID]=" + FilterVal;

            // The filter is "[EntryID]=n" after trimming the leading " AND ".
            return await Utils.M("[dbo].[WsSynenexUserNameReset]", FilterStr.Substring(5).Replace("''", "null"));
        }

        /// <summary>
        /// Guard shared by Update and Delete. It returns the stored row or throws.
        /// </summary>
        private static async Task<WsSynenexUserNameReset> GetPreValue(WsSynenexUserNameReset oClass)
        {
            List<WsSynenexUserNameReset> oList;
            WsSynenexUserNameReset oPreValue;

            oList = await WsSynenexUserNameReset(oClass.EntryID);

            // Anything other than exactly one row for the EntryID throws.
            if (oList == null || oList.Count != 1) throw new Exception("Your selection must return just one value");
            oPreValue = oList[0];

            // The SysRowVersion sent by the caller must equal the stored one, or the change is
            // refused.
            if (oPreValue.SysRowVersion != oClass.SysRowVersion) throw new Exception("This record has been changed by another user");

            // Ownership rules apply only when the editor and the creator are both known and
            // different.
            if (oClass.UpdatedBy.HasValue && oPreValue.CreatedBy.HasValue && oPreValue.CreatedBy.Value != oClass.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the editor's UserFK makes the editor exempt from
                // the remaining checks.
                List<Config> oConfig = await DTO.Config("WHERE [UserFK]=" + oClass.UpdatedBy.Value.ToString() + " AND [IsDeleted]=0");
                if (oConfig != null && oConfig.Count > 0) return oPreValue;

                // Looks up the creator, page 1 with one row per page, with the session's user and
                // session ids or "NULL" when unset.
                List<UserData> oUser = await DTO.UserData("@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ", @EntryID=" + oPreValue.CreatedBy.Value.ToString() + ", @PageNumber=" + 1.ToString() + ", @RowsPerPage=" + 1.ToString());
                if (oUser != null && oUser.Count > 0 && oUser[0].IsActive && !oUser[0].IsDeleted)
                {
                    // Runs CanEditUserData(editor, creator) only for an active, non-deleted
                    // creator. No row or "0" refuses the change.
                    DataTable dt = await Utils.GetDTAsync("SELECT [dbo].[CanEditUserData](" + oClass.UpdatedBy.Value.ToString() + " ," + oPreValue.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change this record");
                }
            }

            return oPreValue;
        }

        /// <summary>
        /// First page at the default page size, with an empty column/filter argument to ALL.
        /// </summary>
        public static async Task<List<WsSynenexUserNameReset>> WsSynenexUserNameReset()
        {
            SqlDataReader rd;

            rd = await Utils.V(ErpWeb.Services.Models.WsSynenexUserNameReset.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.WsSynenexUserNameReset(rd);
        }
        /// <summary>
        /// Reads every column of the single row with this EntryID, formatted with the invariant
        /// culture.
        /// </summary>
        public static async Task<List<WsSynenexUserNameReset>> WsSynenexUserNameReset(Int32 EntryID)
        {
            SqlDataReader rd;

            rd = await Utils.V("SELECT * FROM dbo.WsSynenexUserNameReset WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.WsSynenexUserNameReset(rd);
        }
    }
}
