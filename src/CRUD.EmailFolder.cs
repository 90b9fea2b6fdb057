/*
 * Deletes and reads EmailFolder rows, with the Email_Folder table as the single-ID source. DELETE
 * validates, then calls Query, which reloads the row, requires a matching SysRowVersion and, for a
 * different updater, checks Config, UserData and FnUser_RecordOwnerCanModifyForOthers before
 * passing the EntryID to M. The read overloads hand SQL text or an EmailFolder_Search call to
 * Utils.V and map the reader through DTO.EmailFolder. Callers-supplied column names and filters
 * are passed through IsColumnName or IsFilterCondition first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        internal static async Task<int> DELETE(EmailFolder LocalData)
        {
            // Validation precedes Query, so an invalid record fails before any lookup.
            await BusinessLogic.ValidateBeforePost(LocalData, Utils.CrudAction.Delete);
            var Sql = "";
            var EntryID = "";
            // Query throws for a missing row, a stale rowversion or refused cross-user access;
            // awaiting it here stops the delete in those cases.
            var CurrentData = await Query(LocalData);
            EntryID = LocalData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = "";
            }
            // The text starts with "\r\n", which Substring(2) removes, so EntryID 5 reaches M as
            // "5". Any "^" becomes a single quote.
            Sql = Sql + "\r\n" + EntryID;
            return await Utils.M("ICT_UP", Sql.Substring(2).Replace("^", "'"));
        }

        internal static async Task<EmailFolder> Query(EmailFolder LocalData)
        {
            // Exactly one row must come back from the EmailFolderID lookup; otherwise "Client
            // Error" is thrown.
            var obj_LocalData = await EmailFolder(LocalData.EntryID);
            if (!(obj_LocalData != null && obj_LocalData.Count == 1)) throw new Exception("Client Error");
            var CurrentDTOData = obj_LocalData[0];
            if (!(CurrentDTOData.SysRowVersion == LocalData.SysRowVersion)) throw new Exception("Record changed by other user! Kindly query again.");
            // The cross-user checks apply only when both IDs have values and differ; otherwise the
            // stored row is returned.
            if (LocalData.UpdatedBy.HasValue && CurrentDTOData.CreatedBy.HasValue && CurrentDTOData.CreatedBy.Value != LocalData.UpdatedBy.Value)
            {
                List<Config> obj_Writable = await DTO.Config("Select SettingsDetailDataAccess From Gbl_SettingsDetail Where SettingsDetailKey=" + LocalData.UpdatedBy.Value.ToString() + " ");
                // Any SettingsDetailDataAccess row for the updater grants access without the later
                // checks.
                if (obj_Writable != null && obj_Writable.Count > 0)
                {
                    return CurrentDTOData;
                }
                List<UserData> obj_UserAccess = await DTO.UserData("Select UserName,UserDepartment,SupremeAdmin,SettingsDetailDataAccess From v_Gbl_Users Where CompanyKey=0 And UserLogKey=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " And UserLogSessionKey=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " And SettingsDetailKey=" + CurrentDTOData.CreatedBy.Value.ToString() + " And IsActive=" + 1.ToString() + " And IsDeleted<>" + 1.ToString());
                // Only an active, non-deleted first user row triggers the function check;
                // otherwise the stored row is returned.
                if (obj_UserAccess != null && obj_UserAccess.Count > 0 && obj_UserAccess[0].IsActive && !obj_UserAccess[0].IsDeleted)
                {
                    DataTable Dt_ = await Utils.GetDTAsync("Select dbo.FnUser_RecordOwnerCanModifyForOthers(" + LocalData.UpdatedBy.Value.ToString() + "," + CurrentDTOData.CreatedBy.Value.ToString() + ",Null) ", false, "", "");
                    // The first cell of the function result must not read "False"; no row at all
                    // also denies access.
                    if (Dt_ == null || Dt_.Rows.Count == 0 || Dt_.Rows[0][0].ToString() == "False")
                    {
                        throw new Exception("You cannot edit other user's record, Kindly contact your administrator!");
                    }
                    Dt_ = null;
                }
            }
            var ResultData = CurrentDTOData;
            return ResultData;
        }

        public static async Task<List<EmailFolder>> EmailFolder()
        {
            SqlDataReader SqlReader = await Utils.V(ErpWeb.Services.Models.EmailFolder.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var Result = DTO.EmailFolder(SqlReader);
            return Result;
        }

        public static async Task<List<EmailFolder>> EmailFolder(int EntryID)
        {
            SqlDataReader SqlReader = await Utils.V("SELECT EmailFolderID,EmailFolderDesc,CompanyKey,FacilityKey,SubFacilityKey,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn FROM Email_Folder Where EmailFolderID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            var Result = DTO.EmailFolder(SqlReader);
            return Result;
        }

        public static async Task<List<EmailFolder>> EmailFolder(string objString, string pageNo, string pageSize)
        {
            int intPageNumber = 0;
            int intPageSize = 0;
            // objString may not exceed 150 characters, and it must not be null since ToLower is
            // called on it.
            if (objString.ToLower() != "" && objString.Length > 150)
            {
                throw new Exception("EntryID Length Is > 100 Char");
            }
            // An empty page number or size is sent as Null; otherwise the text must parse as an
            // int. pageNo "2" with pageSize "" ends the call with ",2,Null".
            if (pageNo.ToLower() != "" && !int.TryParse(pageNo, out intPageNumber))
            {
                throw new Exception("Invalid Page Number");
            }
            if (pageSize.ToLower() != "" && !int.TryParse(pageSize, out intPageSize))
            {
                throw new Exception("Invalid Page Size");
            }

            SqlDataReader SqlReader = await Utils.V("Exec dbo.EmailFolder_Search " + Utils.SingleQuotesExceptNull(objString) + "," + (pageNo == "" ? "Null" : intPageNumber.ToString(CultureInfo.InvariantCulture)) + "," + (pageSize == "" ? "Null" : intPageSize.ToString(CultureInfo.InvariantCulture)));
            var Result = DTO.EmailFolder(SqlReader);
            return Result;
        }

        public static async Task<List<EmailFolder>> EmailFolder(string objString, int pageNo, int pageSize)
        {
            SqlDataReader SqlReader = await Utils.V(ErpWeb.Services.Models.EmailFolder.ALL(objString, pageNo, pageSize));
            var Result = DTO.EmailFolder(SqlReader);
            return Result;
        }

        public static async Task<List<EmailFolder>> EmailFolder(string objString, string columnName, int columnValue, int pageNo, int pageSize)
        {
            // Only a name accepted by IsColumnName reaches the SQL; the value is an int in
            // invariant form, appended after " And ".
            if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
            SqlDataReader SqlReader = await Utils.V(ErpWeb.Services.Models.EmailFolder.ALL(objString, pageNo, pageSize) + " And " + columnName + "=" + columnValue.ToString(CultureInfo.InvariantCulture));
            var Result = DTO.EmailFolder(SqlReader);
            return Result;
        }

        public static async Task<List<EmailFolder>> EmailFolder(string objString, int pageNo, int pageSize, string whereClause)
        {
            // whereClause is appended straight after the ALL text once IsFilterCondition accepts
            // it.
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            SqlDataReader SqlReader = await Utils.V(ErpWeb.Services.Models.EmailFolder.ALL(objString, pageNo, pageSize) + whereClause);
            var Result = DTO.EmailFolder(SqlReader);
            return Result;
        }
    }
}
