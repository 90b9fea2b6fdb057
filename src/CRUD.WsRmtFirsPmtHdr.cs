/*
 * Reads and deletes WsRmtFirsPmtHdr rows for the partial CRUD class. Each read overload builds
 * query text, awaits Utils.V with it and maps the reader to a list through DTO.WsRmtFirsPmtHdr.
 * The delete overload first awaits BusinessLogic.ValidateBeforePost. It then awaits
 * RequestUpdateWsRmtFirsPmtHdr, which re-reads the row by EntryID, compares SysRowVersion and
 * checks ownership rights. Only after both return does it send the delete procedure text to
 * Utils.GetExecAsync. Every failed check throws an Exception, so a failed check stops the delete
 * before any delete text is sent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Unfiltered listing: empty search text with the default page number and page size from
        /// Utils.
        /// </summary>
        public static async Task<List<WsRmtFirsPmtHdr>> WsRmtFirsPmtHdr()
        {
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtFirsPmtHdr.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsRmtFirsPmtHdr(dr);
        }
        public static async Task<List<WsRmtFirsPmtHdr>> WsRmtFirsPmtHdr(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader dr = await Utils.V("[dbo].[API_Get_WsRmtFirsPmtHdr] @Action=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtFirsPmtHdr(dr);
        }
        public static async Task<List<WsRmtFirsPmtHdr>> WsRmtFirsPmtHdr(string Action, string SearchParam)
        {
            // Action must be the word "null" in any letter case or parse as an int, e.g. "12"
            // passes and "abc" throws. A null Action throws NullReferenceException at ToLower.
            if (Action.ToLower() != "null" && !int.TryParse(Action, out _))
            {
                throw new Exception("Search parameter is incorrect");
            }
            // Search text longer than 500 characters is rejected unless it is the word "null".
            if (SearchParam.ToLower() != "null" && SearchParam.Length > 500)
            {
                throw new Exception("Search param too long");
            }

            // Action is wrapped in single quotes directly, while SearchParam goes through
            // Utils.SingleQuotesExceptNull.
            System.Data.SqlClient.SqlDataReader dr =  await Utils.V("[dbo].[API_Get_WsRmtFirsPmtHdr] @Action='" + Action + "', @SearchParam=" + Utils.SingleQuotesExceptNull(SearchParam));
            return DTO.WsRmtFirsPmtHdr(dr);
        }

        public static async Task<List<WsRmtFirsPmtHdr>> WsRmtFirsPmtHdr(string SearchParam, int Index, int Size)
        {
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtFirsPmtHdr.ALL(SearchParam, Index, Size));
            return DTO.WsRmtFirsPmtHdr(dr);
        }

        public static async Task<List<WsRmtFirsPmtHdr>> WsRmtFirsPmtHdr(string SearchParam, string Column, int Value, int Index, int Size)
        {
            // A null Column becomes empty text and its single quotes are doubled, e.g. O'Neil
            // becomes O''Neil. Value is appended as an invariant-culture integer.
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtFirsPmtHdr.ALL(SearchParam, Index, Size) + ",@Column='" + (Column ?? "").Replace("'", "''") + "',@Value=" + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtFirsPmtHdr(dr);
        }

        public static async Task<List<WsRmtFirsPmtHdr>> WsRmtFirsPmtHdr(string SearchParam, int Index, int Size, string AdditionalParams)
        {
            // AdditionalParams is appended verbatim after the ALL text, so it must pass
            // IsFilterCondition. A false result throws before Utils.V is called.
            if (!IsFilterCondition(AdditionalParams)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtFirsPmtHdr.ALL(SearchParam, Index, Size) + AdditionalParams);
            return DTO.WsRmtFirsPmtHdr(dr);
        }

        /// <summary>
        /// Delete overload. It returns the int that Utils.GetExecAsync gives for the delete
        /// procedure call.
        /// </summary>
        public static async Task<int> WsRmtFirsPmtHdr(WsRmtFirsPmtHdr _WsRmtFirsPmtHdr)
        {

            await BusinessLogic.ValidateBeforePost(_WsRmtFirsPmtHdr, Services.MyCode.Utils.CrudAction.Delete);

            string query = "";
            string EntryID = "";

            // Called for its exceptions: a missing row, a changed SysRowVersion or denied rights
            // all throw here and stop the delete. EX is not read afterwards.
            WsRmtFirsPmtHdr EX = await RequestUpdateWsRmtFirsPmtHdr(_WsRmtFirsPmtHdr);

            EntryID = _WsRmtFirsPmtHdr.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)){EntryID = "NULL";}
            // The text starts with a space, which TrimStart removes before execution.
            query = query + " [dbo].[API_Delete_WsRmtFirsPmtHdr] @EntryID=" + EntryID + "";

            return await Utils.GetExecAsync(
                query.TrimStart()
            );
        }

        /// <summary>
        /// Concurrency and ownership gate used by the delete. It returns the stored row when every
        /// check passes and throws otherwise.
        /// </summary>
        public static async Task<WsRmtFirsPmtHdr> RequestUpdateWsRmtFirsPmtHdr(WsRmtFirsPmtHdr _WsRmtFirsPmtHdr)
        {
           List<WsRmtFirsPmtHdr> WsRmtFirsPmtHdr = await CRUD.WsRmtFirsPmtHdr(_WsRmtFirsPmtHdr.EntryID);
            // Zero rows and duplicate rows are both treated as a missing record.
            if (WsRmtFirsPmtHdr == null || WsRmtFirsPmtHdr.Count != 1)
                throw new Exception("WsRmtFirsPmtHdr doesn't exist, save your information as a new record");

            var EX = WsRmtFirsPmtHdr[0];

            // A different SysRowVersion means the stored row changed after the caller loaded it.
            if (EX.SysRowVersion != _WsRmtFirsPmtHdr.SysRowVersion)
                throw new Exception("Please re-load the data. Another user modified this information.");

            // Rights are checked only when UpdatedBy and CreatedBy are both set and differ. For
            // example, creator 5 acting as user 5 skips straight to the return.
            if (_WsRmtFirsPmtHdr.UpdatedBy.HasValue && EX.CreatedBy.HasValue && EX.CreatedBy.Value != _WsRmtFirsPmtHdr.UpdatedBy.Value)
            {
                // The Config code is CRUDFullAccessRole with the updater's id appended, e.g. user
                // 7 gives CRUDFullAccessRole7. Any matching row returns EX at once and skips the
                // role check.
                List<Config> CRUDFullAccessRole = await DTO.Config("[Conf-Code]='CRUDFullAccessRole" + _WsRmtFirsPmtHdr.UpdatedBy.Value.ToString() + "' AND IsActive=1 ANDIsDeleted=0");
                if(CRUDFullAccessRole != null && CRUDFullAccessRole.Count > 0)
                    return EX;

                    // The session user id and session id fall back to the text NULL when absent
                    // from the session. The creator's id is passed as @UserID.
                    List<UserData> UPDATABLEINFO2 = await DTO.UserData("[Conf-Code]='CRUDFullAccessRole' AND SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ",@UserID=" + EX.CreatedBy.Value + ",@MaxIndex=" + 1 + ",@Index=" + 1);
                    if(UPDATABLEINFO2 != null && UPDATABLEINFO2.Count > 0 && UPDATABLEINFO2[0].IsActive && !UPDATABLEINFO2[0].IsDeleted)
                    {
                        // When the UserData row is active and not deleted, the updater's roles
                        // must grant For_Update for this controller. Only the cell text "1"
                        // passes; no row or any other value throws.
                        System.Data.DataTable dt = await Utils.GetDTAsync("SELECT TOP 1 CRUI.For_Update FROM CRUDRecordUpdatableByRole AS CRUI INNER JOIN Sec_UserRoles AS U ON CRUI.Sec_Role=U.Sec_Role WHERE U.Sec_User=" + _WsRmtFirsPmtHdr.UpdatedBy.Value + " AND CRUI.API_Controller='WsRmtFirsPmtHdr' ANDCRUI.ClassName='"+EX.CreatedBy.Value+"' ", false, "", "");
                        if(dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1")
                            throw new Exception("Full control. Updates allowed only by role");
                        dt = null;
                    }
                CRUDFullAccessRole = null;
                UPDATABLEINFO2 = null;
            }

            // This is the same object as EX.
            return WsRmtFirsPmtHdr[0];
        }
    }
}
