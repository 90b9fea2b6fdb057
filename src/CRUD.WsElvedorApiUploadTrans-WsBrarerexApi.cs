/*
 * Reads and checks WsElvedorApiUploadTrans rows and inserts WsBrarerexApi rows. Reads pass SQL
 * text to MyCode.Utils.V, the insert goes through MyCode.Utils.I, and DTO maps each reader to a
 * list. The single-object overload reloads the stored row by EntryID and compares SysRowVersion.
 * It runs session-based user and company lookups only when the editor differs from the creator.
 * The other read overloads vary the query: the default page, an exact id, a paged condition, an
 * appended filter, an ORDER BY, or a stored procedure call whose arguments are format and length
 * checked. CreateWsBrarerexApi validates the object, then builds column, value and parameter lists
 * field by field before a single insert call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row, not ws, so callers continue with database values. It throws when
        /// EntryID does not match exactly one row, or when SysRowVersion differs from the copy the
        /// caller holds.
        /// </summary>
        public static async System.Threading.Tasks.Task<WsElvedorApiUploadTrans> WsElvedorApiUploadTrans(WsElvedorApiUploadTrans ws)
        {
            List<WsElvedorApiUploadTrans> obj;
            WsElvedorApiUploadTrans ret;

            obj = await CRUD.WsElvedorApiUploadTrans(ws.EntryID);
            if (obj == null || obj.Count != 1) throw new Exception("??, INVALID!");
            ret = obj[0];

            if (ret.SysRowVersion != ws.SysRowVersion) throw new Exception("??, SysRowVersion!");

            // Skipped when either id is missing or when the editor is the row's creator.
            if (ws.UpdatedBy.HasValue && ret.CreatedBy.HasValue && ret.CreatedBy.Value != ws.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("getting user WsElvedorApiUploadTrans enablecompanies... UserID=" + ws.UpdatedBy.Value.ToString() + " ");

                List<UserData> user;
                // Any returned config row lets the edit through without the user and company
                // checks.
                if (config == null || config.Count == 0)
                {
                    // ROW_NUMBER ordered by UserEntryID descending, with BETWEEN 1 and 1, keeps
                    // only the first row, so at most one user record is examined. The session's
                    // user id and session id feed the filter.
                    user = await DTO.UserData("select IsActive,IsDeleted from (SELECT ROW_NUMBER() OVER (ORDER BY UserEntryID desc) AS RowNumber,IsActive,IsDeleted FROM v_UserData where UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " and UserEntryID <> " + ret.CreatedBy.Value.ToString() + ")  WHERE RowNumber BETWEEN " + 1.ToString() + " and " + 1.ToString());
                    // When the session user is not found, inactive or deleted, the company check
                    // is not run and the method goes on to return the stored row.
                    if(user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        // TOP 1 over both the editor's and the creator's ids, so whichever row
                        // comes back first decides. No row, or a CompanyInfoEntryID of 0, throws.
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT TOP 1 [CompanyInfoEntryID] as CIEID FROM v_CompanyInfo WHERE UserEntryID IN (" + ws.UpdatedBy.Value.ToString() + "," + ret.CreatedBy.Value.ToString() + ") ", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("??, INVALID!");
                        }
                    }
                }

                config = null;
                user = null;
            }

            return ret;
        }

        public static async System.Threading.Tasks.Task<List<WsElvedorApiUploadTrans>> WsElvedorApiUploadTrans()
        {
            System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(Models.WsElvedorApiUploadTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsElvedorApiUploadTrans(rdr);
        }

        public static async System.Threading.Tasks.Task<List<WsElvedorApiUploadTrans>> WsElvedorApiUploadTrans(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so the WHERE clause holds
            // only a number.
            System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V("SELECT * FROM [WsElvedorApiUploadTrans] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsElvedorApiUploadTrans(rdr);
        }

        public static async System.Threading.Tasks.Task<List<WsElvedorApiUploadTrans>> WsElvedorApiUploadTrans(String condition, int limitLB, int limitUB)
        {
            System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(Models.WsElvedorApiUploadTrans.ALL(condition, limitLB, limitUB));
            return DTO.WsElvedorApiUploadTrans(rdr);
        }
        public static async System.Threading.Tasks.Task<List<WsElvedorApiUploadTrans>> WsElvedorApiUploadTrans(String condition, int limitLB, int limitUB, String arguments)
        {
            // arguments is appended with no separator after the generated query, so it must begin
            // with its own clause text and pass IsFilterCondition.
            if (!IsFilterCondition(arguments)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(Models.WsElvedorApiUploadTrans.ALL(condition, limitLB, limitUB) + arguments);
            return DTO.WsElvedorApiUploadTrans(rdr);
        }
        public static async System.Threading.Tasks.Task<List<WsElvedorApiUploadTrans>> WsElvedorApiUploadTrans(String condition, String orderby, int sense, int limitLB, int limitUB)
        {
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            // sense is an int written after the order text and is not filtered. For example,
            // orderby "EntryID" with sense 1 gives " ORDER BY EntryID 1".
            System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(Models.WsElvedorApiUploadTrans.ALL(condition, limitLB, limitUB) + " ORDER BY " + orderby + " " + sense.ToString(CultureInfo.InvariantCulture));
            return DTO.WsElvedorApiUploadTrans(rdr);
        }

        public static async System.Threading.Tasks.Task<List<WsElvedorApiUploadTrans>> GetWsElvedorApiUploadTransByEntryID(string EntryID, string whrVals)
        {
            int iEntryID;

            // "null" in any case is sent unparsed; otherwise EntryID must parse as an int, so "12"
            // passes and "12a" throws. A null reference in either argument throws on ToLower.
            if (EntryID.ToLower() != "null")
            {
                if (int.TryParse(EntryID, out iEntryID) == false) throw new Exception("??, INVALID!");
            }
            if (whrVals.ToLower() != "null")
            {
                // Values longer than 50 characters are refused before the procedure call. whrVals
                // is then quoted by SingleQuotesExceptNull, while EntryID is written bare.
                if (whrVals.Length > 50) throw new Exception("??, INVALID!");
            }

            System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(" usp_GetWsElvedorApiUploadTransByEntryID WhereCondition = " + EntryID + ", WhereValues = " + MyCode.Utils.SingleQuotesExceptNull(whrVals));

            return DTO.WsElvedorApiUploadTrans(rdr);
        }

        /// <summary>
        /// Returns what DTO.WsBrarerexApi maps from the reader Utils.I returns, after
        /// ValidateBeforePost has been awaited for the Create action.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsBrarerexApi>> CreateWsBrarerexApi(WsBrarerexApi ws)
        {
            await BusinessLogic.ValidateBeforePost(ws, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // cols, vals and spnames get one entry per field. sparams only receives FunctionName,
            // so it ends up with a single assignment.
            string cols = "", vals = "", val = "", spnames = "", sparams = "";

            val = MyCode.Utils.valNull(ws.FunctionName);
            cols += ",[FunctionName]";
            vals += "," + val;
            spnames += ", FunctionName=" + val;
            sparams += ",[FunctionName] = " + val;

            val = MyCode.Utils.valNull(ws.HttpEndPoint);
            cols += ",[HttpEndPoint]";
            vals += "," + val;
            spnames += ", HttpEndPoint=" + val;

            val = MyCode.Utils.valNull(ws.HttpMethod);
            cols += ",[HttpMethod]";
            vals += "," + val;
            spnames += ", HttpMethod=" + val;

            val = MyCode.Utils.valNull(ws.XmlRoot);
            cols += ",[XmlRoot]";
            vals += "," + val;
            spnames += ", XmlRoot=" + val;

            val = MyCode.Utils.valNull(ws.XmlRootUser);
            cols += ",[XmlRootUser]";
            vals += "," + val;
            spnames += ", XmlRootUser=" + val;

            val = MyCode.Utils.valNull(ws.XmlRootTrans);
            cols += ",[XmlRootTrans]";
            vals += "," + val;
            spnames += ", XmlRootTrans=" + val;

            val = MyCode.Utils.valNull(ws.Notes);
            cols += ",[Notes]";
            vals += "," + val;
            spnames += ", Notes=" + val;

            val = MyCode.Utils.valNull(ws.CreatedBy.ToString(), true);
            cols += ",[CreatedBy]";
            vals += "," + val;
            spnames += ", CreatedBy=" + val;

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(ws.CreatedOn));
            cols += ",[CreatedOn]";
            vals += "," + val;
            spnames += ", CreatedOn=" + val;

            // RevisedBy and RevisedOn are always inserted as null and UpdatedBy as 0, whatever ws
            // carries.
            val = "null";
            cols += ",[RevisedBy]";
            vals += "," + val;
            spnames += ", RevisedBy=" + val;

            val = "null";
            cols += ",[RevisedOn]";
            vals += "," + val;
            spnames += ", RevisedOn=" + val;

            val = "0";
            cols += ",[UpdatedBy]";
            vals += "," + val;
            spnames += ", UpdatedBy=" + val;

            val = MyCode.Utils.valNull(ws.HttpResponseEndPoint);
            cols += ",[HttpResponseEndPoint]";
            vals += "," + val;
            spnames += ", HttpResponseEndPoint=" + val;

            // cols, vals and sparams start with a comma and lose one character, and spnames starts
            // with ", " and loses two. Any doubled comma left in sparams is collapsed to one.
            System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.I("usp_Create_WsBrarerexApi", cols.Substring(1), vals.Substring(1), spnames.Substring(2), sparams.Substring(1).Replace(",,", ","));

            return DTO.WsBrarerexApi(rdr);
        }
    }
}
