/*
 * Reads, checks, updates and deletes WsRmtValidateLinkAccountReqOut rows by building SQL text and
 * handing it to V, K or M. DTO.WsRmtValidateLinkAccountReqOut turns the returned reader into a
 * list. Reads use either the paged statement from Models.WsRmtValidateLinkAccountReqOut.ALL or a
 * select by EntryID. Update and delete first run BusinessLogic.ValidateBeforePost and load the
 * stored row through GetDbObject, and update then writes only the columns whose formatted text
 * changed. EditWsRmtValidateLinkAccountReqOut reloads the row, matches SysRowVersion and checks
 * the editor's rights when the editor is not the creator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region WsRmtValidateLinkAccountReqOut

        /// <summary>
        /// Lists the first page with an empty condition, using the default page number and size
        /// from Utils.
        /// </summary>
        public static async Task<List<WsRmtValidateLinkAccountReqOut>> WsRmtValidateLinkAccountReqOut(String name)
        {
            string Cond = "";
            var reader = await V(Models.WsRmtValidateLinkAccountReqOut.ALL(Cond, MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.WsRmtValidateLinkAccountReqOut(reader);
        }


        public static async Task<List<WsRmtValidateLinkAccountReqOut>> CheckWsRmtValidateLinkAccountReqOut(string EntryID, string RmtTransRef, string accountToken)
        {





            // Each argument may be the word null in any case; that skips its check and puts it in
            // the exec text unchanged. Otherwise EntryID must parse as an int, and the two strings
            // may hold at most 400 characters. A null reference throws from ToLower before any
            // check runs.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int EntryIDInt)) { throw new Exception("Bad EntryID es- code-li5"); } 
            if (RmtTransRef.ToLower() != "null" && RmtTransRef.Length > 400) { throw new Exception("Bad RmtTransRef es-name-li12"); } 
            if (accountToken.ToLower() != "null" && accountToken.Length > 400) { throw new Exception("Bad accountToken es-othername-li19"); } 
            // Arguments are positional for WsRmtValidateLinkAccountReqOut_Check: EntryID goes in
            // raw, while RmtTransRef and accountToken go through SingleQuotesExceptNull.
            var reader = await V("exec WsRmtValidateLinkAccountReqOut_Check " + EntryID + " , " + SingleQuotesExceptNull(RmtTransRef) + " , " + SingleQuotesExceptNull(accountToken));
            return DTO.WsRmtValidateLinkAccountReqOut(reader);
    
        }
        
        
        public static async Task<List<WsRmtValidateLinkAccountReqOut>> WsRmtValidateLinkAccountReqOut(int EntryID) // PK of Main table and it may be the PK of all DataSet tables too or some of them
        {
            // Invariant culture fixes how the key's digits and sign are written, whatever the
            // thread culture.
            var reader = await V("select * from WsRmtValidateLinkAccountReqOut where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtValidateLinkAccountReqOut(reader);
        }        
        
        public static async Task<List<WsRmtValidateLinkAccountReqOut>> WsRmtValidateLinkAccountReqOut(string Cond, int PageNumber, int PageSize)
        {
            var reader = await V(Models.WsRmtValidateLinkAccountReqOut.ALL(Cond, PageNumber, PageSize));
            return DTO.WsRmtValidateLinkAccountReqOut(reader);
        }        
        
        public static async Task<List<WsRmtValidateLinkAccountReqOut>> WsRmtValidateLinkAccountReqOut(string Cond, string SearchText, int SearchType, int PageNumber, int PageSize)
        {
            // Search text and type become two extra arguments after the ALL statement. Quotes are
            // doubled inside an N'' literal, so it's is sent as N'it''s', and null text is sent as
            // an empty string.
            var reader = await V(Models.WsRmtValidateLinkAccountReqOut.ALL(Cond, PageNumber, PageSize) + " , N'" + (SearchText ?? "").Replace("'", "''") + "' , " + SearchType.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtValidateLinkAccountReqOut(reader);
        }        
        
        
        public static async Task<List<WsRmtValidateLinkAccountReqOut>> UpdateWsRmtValidateLinkAccountReqOut(WsRmtValidateLinkAccountReqOut obj)
        {
            // Validation runs first, so a rejected object never reaches the database read or
            // write.
            await BusinessLogic.ValidateBeforePost(obj, CrudAction.Edit);
            string DynamicSet = "";
            string DynamicWhere = "";
            string NewValue = "";
            string OldValue = "";
            // DB holds the stored values that each submitted field is compared with.
            var DB = await GetDbObject(obj);
            NewValue = valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key only goes into the WHERE text and is never part of the SET list.
            DynamicWhere = DynamicWhere + " and EntryID = " + NewValue;
            NewValue = valNull(obj.WsRmtValidateLinkAccountReqHdrFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = valNull(DB.WsRmtValidateLinkAccountReqHdrFK.ToString(CultureInfo.InvariantCulture), true);
            // Columns are compared as the text valNull produces, and only differing ones are
            // appended as ", col = value". CreatedBy and CreatedOn are never compared or written
            // here.
            if (NewValue != OldValue) DynamicSet = DynamicSet + ", WsRmtValidateLinkAccountReqHdrFK = " + NewValue;
            NewValue = valNull(obj.RmtTransRef);
            OldValue = valNull(DB.RmtTransRef);
            if (NewValue != OldValue) DynamicSet = DynamicSet + ", RmtTransRef = " + NewValue;
            NewValue = valNull(obj.accountToken);
            OldValue = valNull(DB.accountToken);
            if (NewValue != OldValue) DynamicSet = DynamicSet + ", accountToken = " + NewValue;
            NewValue = valNull(obj.responseId);
            OldValue = valNull(DB.responseId);
            if (NewValue != OldValue) DynamicSet = DynamicSet + ", responseId = " + NewValue;
            NewValue = valNull(obj.responseCode);
            OldValue = valNull(DB.responseCode);
            if (NewValue != OldValue) DynamicSet = DynamicSet + ", responseCode = " + NewValue;
            NewValue = valNull(obj.status);
            OldValue = valNull(DB.status);
            if (NewValue != OldValue) DynamicSet = DynamicSet + ", status = " + NewValue;
            NewValue = valNull(obj.responseDescription);
            OldValue = valNull(DB.responseDescription);
            if (NewValue != OldValue) DynamicSet = DynamicSet + ", responseDescription = " + NewValue;
            NewValue = valNull(obj.UpdatedBy.ToString(), true);
            OldValue = valNull(DB.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) DynamicSet = DynamicSet + ", UpdatedBy = " + NewValue;
            NewValue = valNull(ToDateString(obj.UpdatedOn));
            OldValue = valNull(ToDateString(DB.UpdatedOn));
            if (NewValue != OldValue) DynamicSet = DynamicSet + ", UpdatedOn = " + NewValue;
            NewValue = valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = valNull(DB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) DynamicSet = DynamicSet + ", IsDeleted = " + NewValue;
            // When nothing differs, the method returns null instead of a list, so callers must
            // handle null.
            if (DynamicSet == "") return null;
            // Substring(2) drops the leading ", " of the SET text, and Substring(5) drops the
            // leading " and ". For example, " and EntryID = 42" becomes "EntryID = 42", and ",
            // status = <value>" becomes "status = <value>".
            var reader = await K(Models.WsRmtValidateLinkAccountReqOut.TableName(), DynamicSet.Substring(2), DynamicWhere.Substring(5).Replace("and", "Where"));
            return DTO.WsRmtValidateLinkAccountReqOut(reader);
        }
        
        
       public static async Task<int>DeleteWsRmtValidateLinkAccountReqOut(WsRmtValidateLinkAccountReqOut obj)
        {
            // Validation with the Delete action must pass before the row is looked up or removed.
            await BusinessLogic.ValidateBeforePost(obj, CrudAction.Delete);
            string DynamicWhere = "";
            var DB = await GetDbObject(obj);
            var Pk  = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Pk)) Pk = "null";
            // Deletion is keyed on EntryID alone, so EntryID 7 gives the condition "EntryID = 7".
            DynamicWhere = DynamicWhere + " and EntryID = " + Pk;
            return await M(Models.WsRmtValidateLinkAccountReqOut.TableName(), DynamicWhere.Substring(5).Replace("and", "Where"));
        }







        public static async Task<WsRmtValidateLinkAccountReqOut> EditWsRmtValidateLinkAccountReqOut(WsRmtValidateLinkAccountReqOut obj)
        {
            // Exactly one stored row must exist for the key; none or several both throw.
            var List = await WsRmtValidateLinkAccountReqOut(obj.EntryID);
            if (List == null || !(List.Count == 1)) throw new Exception("بيانات برجاء تحديث الشاشة والتاكد من ال");
            var DB = List[0];
            // The row version sent by the client must equal the stored one, otherwise the edit is
            // refused.
            if (!(DB.SysRowVersion == obj.SysRowVersion)) throw new Exception("تم تحديث البيانات من شخص");
            // Permission checks apply only when both ids are present and the editor is not the
            // creator; otherwise the stored row is returned.
            if (obj.UpdatedBy.HasValue && DB.CreatedBy.HasValue && (DB.CreatedBy.Value != obj.UpdatedBy.Value))
            {


                // Any Config match for the editor's code returns the stored row without further
                // checks.
                var loggedUser = await DTO.Config("Code=" + obj.UpdatedBy.Value.ToString() + "");
                if (loggedUser != null && loggedUser.Count > 0)
                {
                    return DB;
                }

                // The filter combines the session's user id and session id with the creator's id.
                // With no active, undeleted match, nothing more is checked and the stored row is
                // returned.
                List<UserData> userData = await DTO.UserData("Code=" + (GetSessionValue(Sessions.UserEntryID, "null")) + " AND SessionId=" + (GetSessionValue(Sessions.SessionID, "null")) + " AND MainScreenId=" + DB.CreatedBy.Value.ToString() + " AND SubScreenId=" + (1).ToString() + " AND AddEditScreenId=" + (1).ToString() + "");
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    DataTable InChargeTable = await GetDTAsync("select R.ManagerID from  UserRoles R where R.Code=" + (obj.UpdatedBy.Value).ToString() + " and R.MainscreenRoleID=" + (DB.CreatedBy.Value).ToString() + "", loggedUser: false);
                    // Refuses the edit when UserRoles has no row linking the editor and the
                    // creator, or when the first ManagerID is 1.
                    if (InChargeTable == null || InChargeTable.Rows.Count == 0 || InChargeTable.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("لا يمكنك تعديل البيانات التى تم الادخال عليها");
                    }
                    InChargeTable = null;
                }
                loggedUser = null;
                userData = null;
            }
            return DB;
        }








        #endregion // WsRmtValidateLinkAccountReqOut


    }



}
