/*
 * Reads, updates and deletes ChatAttachmentType rows by building SQL text, handing it to the Utils
 * helpers and turning the results into lists through DTO.ChatAttachmentType. The read overloads
 * differ only in how the query is built: by EntryID, by name, by keyword with paging, or with an
 * extra filter that must pass IsFilterCondition. Update and Delete first run
 * BusinessLogic.ValidateBeforePost and then CheckBeforeChange, which reloads the stored row and
 * rejects a stale SysRowVersion. Update writes only the columns whose formatted value differs from
 * the stored row.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Data;
using System.Web;

namespace ErpWeb.Services
{
    namespace Models
    {
        public partial class CRUD
        {
            public static async Task<List<ChatAttachmentType>> ChatAttachmentType()
            {
                var sqlDataReader = await Utils.V(ErpWeb.Services.Models.ChatAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.ChatAttachmentType(sqlDataReader);
            }

            public static async Task<List<ChatAttachmentType>> Attachment(string ID)
            {
                // Any ID longer than 150 characters is rejected before a query is built; a null ID
                // throws at ToLower.
                if (ID.ToLower() != "" && ID.Length > 150)
                    throw new Exception("Độ dài ID thư mục attachment rất dài");
                // Returns only active, non-deleted rows whose name matches and for which the table
                // function, given that row's EntryID, yields IsName=1.
                var sqlDataReader = await Utils.V("select a.* from ChatAttachmentType a, dbo.FN_DTQYTRINH_Ton_I(a.EntryID) f where a.IsActive=1 and f.IsName=1  and a.IsDeleted=0 and a.ChatAttachmentTypeName=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ID));
                return DTO.ChatAttachmentType(sqlDataReader);
            }

            public static async Task<List<ChatAttachmentType>> Update(ChatAttachmentType C)
            {
                // Validation runs before the stored row is read, so a failed validation touches
                // nothing.
                await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

                // sql3 collects ", Column=value" pieces for the SET list and sql2 collects " and
                // Column=value" pieces for the WHERE clause.
                string sql3 = "";
                string sql2 = "";
                string S;
                string S2;

                // oldRow is the stored row; this call throws if it is missing or its SysRowVersion
                // differs from C's.
                ChatAttachmentType oldRow = await CRUD.CheckBeforeChange(C);
                S = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
                sql2 += " and EntryID=" + S;

                // Each column is compared as its formatted text. If only IsRequired changed, sql3
                // becomes ", IsRequired=..." and the other columns are left out of the statement.
                S = Utils.valNull(C.ChatAttachmentTypeName);
                S2 = Utils.valNull(oldRow.ChatAttachmentTypeName);
                if (S != S2) sql3 += ", ChatAttachmentTypeName=" + S;
                S = Utils.valNull(C.IsRequired.ToString(), true); S2 = Utils.valNull(oldRow.IsRequired.ToString(), true);
                if (S != S2) sql3 += ", IsRequired=" + S;
                S = Utils.valNull(C.UpdatedBy.ToString(), true); S2 = Utils.valNull(oldRow.UpdatedBy.ToString(), true);
                if (S != S2) sql3 += ", UpdatedBy=" + S;
                S = Utils.valNull(Utils.ToDateString(C.UpdatedOn)); S2 = Utils.valNull(Utils.ToDateString(oldRow.UpdatedOn)); //datetime
                if (S != S2) sql3 += ", UpdatedOn=" + S;
                S = Utils.valNull(C.IsDeleted.ToString(), true); S2 = Utils.valNull(oldRow.IsDeleted.ToString(), true);
                if (S != S2) sql3 += ", IsDeleted=" + S;

                // When no column differs, nothing is written and null is returned rather than an
                // empty list.
                if (sql3 == "") return null;
                // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ",
                // so " and EntryID=7" becomes "EntryID=7".
                var row = await Utils.K("ChatAttachmentType", sql3.Substring(2), sql2.Substring(5).Replace("null", "NULL"));
                return DTO.ChatAttachmentType(row);
            }
            public static async Task<int> Delete(ChatAttachmentType C)
            {
                await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
                String sqlFieldValue = "";
                // The result is not read, but the call still throws on a missing row or a version
                // mismatch, which stops the delete.
                var chatAttachmentType = await CRUD.CheckBeforeChange(C);
                String strEntryID = C.EntryID.ToString(CultureInfo.InvariantCulture);

                if (String.IsNullOrEmpty(strEntryID))
                {
                    strEntryID = "Null";
                }

                // Substring(5) below strips " and ", leaving "EntryID=<id>" as the condition
                // passed to Utils.M.
                sqlFieldValue = sqlFieldValue + " and EntryID=" + strEntryID;

                return await Utils.M("ChatAttachmentType", sqlFieldValue.Substring(5).Replace("null", "NULL"));
            }

            /// <summary>
            /// The row is accepted only if exactly one row matches C.EntryID and its SysRowVersion
            /// equals C's; any other case throws with an empty message.
            /// </summary>
            private static async Task<ChatAttachmentType> CheckBeforeChange(ChatAttachmentType C)
            {
                List<ChatAttachmentType> rows = await CRUD.ChatAttachmentType(C.EntryID);
                if (rows == null || rows.Count != 1) throw new Exception("");
                ChatAttachmentType row = rows[0];
                if (row.SysRowVersion != C.SysRowVersion) throw new Exception("");

                // Further checks run only when both user ids are set and the updater is not the
                // creator. A non-empty Config result accepts at once. If the creator's user record
                // is active and not deleted, the first cell of the GetDTAsync table must be
                // non-empty. If that record is missing or inactive, the row is accepted.
                if (C.UpdatedBy.HasValue && row.CreatedBy.HasValue && row.CreatedBy.Value != C.UpdatedBy.Value)
                {
                    List<Config> configs = await DTO.Config("" + C.UpdatedBy.Value.ToString() + "");
                    if (configs != null && configs.Count > 0) return row;

                    List<UserData> users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "" + Utils.GetSessionValue(Sessions.SessionID, "") + "" + row.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable table = await Utils.GetDTAsync("" + C.UpdatedBy.Value.ToString() + "" + row.CreatedBy.Value.ToString() + "", false, "", "");
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "")
                            throw new Exception("");
                    }
                }
                return row;
            }

            public static async Task<List<ChatAttachmentType>> ChatAttachmentType(int EntryID)
            {
                // InvariantCulture keeps the number free of culture-specific formatting in the SQL
                // text.
                var sqlDataReader = await Utils.V("select * from ChatAttachmentType where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
                return DTO.ChatAttachmentType(sqlDataReader);
            }
            public static async Task<List<ChatAttachmentType>> ChatAttachmentType(string KeyWord, int Page, int ItemsPerPage)
            {
                var sqlDataReader = await Utils.V(ErpWeb.Services.Models.ChatAttachmentType.ALL(KeyWord, Page, ItemsPerPage));
                return DTO.ChatAttachmentType(sqlDataReader);
            }
            public static async Task<List<ChatAttachmentType>> ChatAttachmentType(string KeyWord, string advSearch, int orderBy, int Page, int ItemsPerPage)
            {
                if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(advSearch)) throw new Exception("Invalid filter");
                // advSearch is appended after " where " and must first pass IsFilterCondition.
                // orderBy is a column position, so 2 gives "ORDER BY 2", which sorts by the second
                // column.
                var sqlDataReader = await Utils.V(ErpWeb.Services.Models.ChatAttachmentType.ALL(KeyWord, Page, ItemsPerPage) + " where " + advSearch + " ORDER BY " + orderBy.ToString(CultureInfo.InvariantCulture));
                return DTO.ChatAttachmentType(sqlDataReader);
            }
            public static async Task<List<ChatAttachmentType>> ChatAttachmentType(string KeyWord, int Page, int ItemsPerPage, string sqlCondition)
            {
                if (!IsFilterCondition(sqlCondition)) throw new Exception("Invalid filter");
                // sqlCondition is appended with no space or keyword in front, so it must carry its
                // own leading text.
                var sqlDataReader = await Utils.V(ErpWeb.Services.Models.ChatAttachmentType.ALL(KeyWord, Page, ItemsPerPage) + sqlCondition);
                return DTO.ChatAttachmentType(sqlDataReader);
            }

        }

    }
}
