/*
 * Reads EmployeeGroupMembers rows, checks whether a member row may be deleted, and inserts a
 * ChatBota row. Every read builds SQL text, runs it through Utils.V and maps the reader with
 * DTO.EmployeeGroupMembers. CanDeleteEmployeeGroupMembers reloads the row by EntryID and checks
 * SysRowVersion. For a user other than the creator, it then works through Config, UserData and a
 * permission function. InsertChatBota validates first, then builds parallel column, value, SET and
 * WHERE lists, passes them to Utils.I, and maps the result with DTO.ChatBota.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Security.Policy;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<EmployeeGroupMembers>> EmployeeGroupMembers() 
        {
            // Uses an empty filter with Utils' default page number and size.
            return DTO.EmployeeGroupMembers(await Utils.V(ErpWeb.Services.Models.EmployeeGroupMembers.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<EmployeeGroupMembers>> EmployeeGroupMembers(int PK)
        {
            // WITH(NOLOCK) reads without taking shared locks, so the row can reflect changes that
            // are not yet committed.
            return DTO.EmployeeGroupMembers(await Utils.V("SELECT * FROM EmployeeGroupMembers WITH(NOLOCK) WHERE EntryID=" + PK.ToString(CultureInfo.InvariantCulture)));
        }


        public static async Task<List<EmployeeGroupMembers>> EmployeeGroupMembers(string GroupID,string EmpFK)
        {
            int x;
            // Each id is either the literal "null" in any letter case, which becomes an IS NULL
            // test, or must parse as an int. x only receives the parsed value.
            if (GroupID.ToLower() != "null" && !int.TryParse(GroupID, out x)) throw new Exception("GroupID is not numeric");

            if (EmpFK.ToLower() != "null" && !int.TryParse(EmpFK, out x)) throw new Exception("EmpFK is not numeric");

            // Example: GroupID "7" with EmpFK "null" gives WHERE GroupID=7 AND EmpFK IS NULL.
            return DTO.EmployeeGroupMembers(await Utils.V("SELECT * FROM EmployeeGroupMembers WITH(NOLOCK) WHERE GroupID" + (GroupID.ToLower() == "null" ? " IS NULL" : "=" + GroupID) + " AND EmpFK" + (EmpFK.ToLower() == "null" ? " IS NULL" : "=" + EmpFK)));

        }

        public static async Task<List<EmployeeGroupMembers>> EmployeeGroupMembers(String WHERE, int PageNo, int PageSize)
        {

            // WHERE, PageNo and PageSize go straight to the model's ALL builder; this overload
            // adds no checks of its own.
            return DTO.EmployeeGroupMembers(await Utils.V(ErpWeb.Services.Models.EmployeeGroupMembers.ALL(WHERE, PageNo, PageSize)));
        }

        public static async Task<List<EmployeeGroupMembers>> EmployeeGroupMembers(String WHERE, string FKColumn, int FKValue, int PageNo, int PageSize)
        {

            // FKColumn must pass IsColumnName because it is inserted unquoted. FKValue is an int,
            // so ("GroupID", 4) appends AND GroupID=4.
            if (!IsColumnName(FKColumn)) throw new ArgumentException("Invalid column name.", nameof(FKColumn));
            return DTO.EmployeeGroupMembers(await Utils.V(ErpWeb.Services.Models.EmployeeGroupMembers.ALL(WHERE, PageNo, PageSize) + " AND " + FKColumn + "=" + FKValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<EmployeeGroupMembers>> EmployeeGroupMembers(String WHERE, int PageNo, int PageSize, string OrderBy)
        {

            // OrderBy is appended as raw SQL text after the ALL query once IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.EmployeeGroupMembers(await Utils.V(ErpWeb.Services.Models.EmployeeGroupMembers.ALL(WHERE, PageNo, PageSize) + OrderBy));
        }

        /// <summary>
        /// Returns the stored row when deletion is allowed and throws otherwise; it deletes nothing
        /// itself.
        /// </summary>
        public static async Task<EmployeeGroupMembers> CanDeleteEmployeeGroupMembers(EmployeeGroupMembers obj)
        {
            EmployeeGroupMembers row = null;
            List<EmployeeGroupMembers> rows= await CRUD.EmployeeGroupMembers(obj.EntryID);
                // Zero rows and several rows for the EntryID both count as not found.
                if (rows == null || rows.Count != 1) throw new Exception("Record not found.");
                row = rows[0];
                // A SysRowVersion mismatch means the row changed after the client read it.
                if (row.SysRowVersion != obj.SysRowVersion) throw new Exception("Record has been changed by another user.");
                if (obj.UpdatedBy.HasValue && row.CreatedBy.HasValue && row.CreatedBy.Value!= obj.UpdatedBy.Value)
                {
                    List<Config> lstSystemData;
                    // The Config lookup receives only the updating user's id wrapped in single
                    // quotes, so UpdatedBy 12 gives '12'. Any result skips the remaining checks.
                    lstSystemData = await DTO.Config($@"{"'"}{obj.UpdatedBy.Value}{"'"}");
                    if (lstSystemData == null || lstSystemData.Count == 0)
                    {
                        List<UserData> lstUserData;
                        // Both session values fall back to the text "null" when absent. The
                        // session id goes through SingleQuotesExceptNull, while the user entry id
                        // is placed bare.
                        lstUserData = await DTO.UserData(@"SELECT * FROM UserData WITH(NOLOCK) WHERE U_Entry=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + @" AND U_Validation=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + @" AND U_Entry=" + row.CreatedBy.Value.ToString() + @" AND U_UserDateRead=" + 1.ToString() + " AND U_UserDateWrite=" + 1.ToString());
                        if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                        {
                            // Asks Fn_GetScreenActionPermission2 for DELETE rights on
                            // EmployeeGroupMembers for the updating user against the creator. No
                            // row, or a first value of 0, refuses the delete.
                            DataTable dt = await Utils.GetDTAsync("SELECT dbo.Fn_GetScreenActionPermission2(" + obj.UpdatedBy.Value.ToString() + ", " + row.CreatedBy.Value.ToString() + ",'EmployeeGroupMembers','DELETE')", false, "", "");
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            {
                                throw new Exception("You do not have permission to delete this record.");
                            }
                        }
                    }

                }
                return row;
            }

        public static async Task<List<ChatBota>> InsertChatBota(ChatBota obj)
        {
            // Validation must finish before any SQL text is built; a failure throws and nothing is
            // inserted.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            // Each field adds a ", x" entry to these lists, so every list starts with a
            // two-character separator that the final call removes with Substring(2). where starts
            // with " AND " and loses five characters.
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string sets = "";

            // Only ChatBotSessionFK, ChatBotqFK and ChoiceLetter feed where, so those three
            // columns form the match condition given to Utils.I. The numeric fields pass true to
            // valNull, while ChoiceLetter and Notes use its default.
            value = Utils.valNull(obj.ChatBotSessionFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND ChatBotSessionFK = " + value;
            values = values + ", " + value;
            columns += ", ChatBotSessionFK";
            sets = sets + ", ChatBotSessionFK = " + value;

            value = Utils.valNull(obj.ChatBotqFK.ToString(), true);
            where = where + " AND ChatBotqFK = " + value;
            values = values + ", " + value;
            columns += ", ChatBotqFK";
            sets = sets + ", ChatBotqFK = " + value;

            value = Utils.valNull(obj.ChoiceLetter);
            where = where + " AND ChoiceLetter = " + value;
            values = values + ", " + value;
            columns += ", ChoiceLetter";
            sets = sets + ", ChoiceLetter = " + value;

            value = Utils.valNull(obj.Notes);
            values = values + ", " + value;
            columns += ", Notes";
            sets = sets + ", Notes = " + value;

            value = Utils.valNull(obj.Eid.ToString(), true);
            values = values + ", " + value;
            columns += ", Eid";
            sets = sets + ", Eid = " + value;

            value = Utils.valNull(obj.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns += ", CreatedBy";
            sets = sets + ", CreatedBy = " + value;

            value = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            values = values + ", " + value;
            columns += ", CreatedOn";
            sets = sets + ", CreatedOn = " + value;

            // On insert, UpdatedBy and UpdatedOn are always written as SQL null and IsDeleted as
            // 0, whatever the object carries.
            value = "null";
            values = values + ", " + value;
            columns += ", UpdatedBy";
            sets = sets + ", UpdatedBy = " + value;

            value = "null";
            values = values + ", " + value;
            columns += ", UpdatedOn";
            sets = sets + ", UpdatedOn = " + value;

            value = "0";
            values = values + ", " + value;
            columns += ", IsDeleted";
            sets = sets + ", IsDeleted = " + value;

            // Replacing " = null" with " is null" turns any match condition whose value is the
            // text null into a valid SQL null test; for example, "ChoiceLetter = null" becomes
            // "ChoiceLetter is null".
            return DTO.ChatBota(await Utils.I("ChatBota", columns.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace(" = null", " is null")));
        }
    }    
}
