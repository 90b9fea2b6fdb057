/*
 * Reads WsRmtValidateLinkAccountReqIn rows and inserts WsRmtValidateLinkAccountReqOut rows, all
 * under one overloaded method name. The read overloads build a SELECT, either from the model's ALL
 * query or directly by EntryID, run it through Utils.V and map it with DTO. The overload taking a
 * ReqOut object is the insert path. It validates with the Create action, builds four parallel
 * strings (columns, values, assignments and a match condition), hands them to Utils.I and maps the
 * returned reader to ReqOut items.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region wsRmtValidateLinkAccountReq

        public static async Task<List<WsRmtValidateLinkAccountReqIn>> WsRmtValidateLinkAccountReqIn()
        {
            // Empty filter with the default page number and page size.
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.WsRmtValidateLinkAccountReqIn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsRmtValidateLinkAccountReqIn(dataReader);
        }

        public static async Task<List<WsRmtValidateLinkAccountReqIn>> WsRmtValidateLinkAccountReqIn(int EntryID)
        {
            SqlDataReader dataReader = await Utils.V("Select * from WsRmtValidateLinkAccountReqIn where EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsRmtValidateLinkAccountReqIn(dataReader);
        }

        public static async Task<List<WsRmtValidateLinkAccountReqIn>> WsRmtValidateLinkAccountReqIn(string rowid, string JoinExp)
        {
            // rowid must be "null" in any case or parse as an int. JoinExp, unless "null", may be
            // at most 400 characters before SingleQuotesExceptNull wraps it.
            if ((rowid.ToLower() != "null") && (!int.TryParse(rowid, out _))) throw new Exception("Invalid Value for Int32");
            if ((JoinExp.ToLower() != "null") && (JoinExp.Length > 400)) throw new Exception("parameter JoinExp is large to receive");
            SqlDataReader dataReader = await Utils.V("Select * from WsRmtValidateLinkAccountReqIn where dbo.WsRmtValidateLinkAccountReqIn.EntryID=" + rowid + " and " + Utils.SingleQuotesExceptNull(JoinExp));
            return DTO.WsRmtValidateLinkAccountReqIn(dataReader);
        }

        public static async Task<List<WsRmtValidateLinkAccountReqIn>> WsRmtValidateLinkAccountReqIn(string globalFilter, int startRowIndex, int maximumRows)
        {
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.WsRmtValidateLinkAccountReqIn.ALL(globalFilter, startRowIndex, maximumRows));
            return DTO.WsRmtValidateLinkAccountReqIn(dataReader);
        }

        public static async Task<List<WsRmtValidateLinkAccountReqIn>> WsRmtValidateLinkAccountReqIn(string globalFilter, string fieldName, int fieldValue, int startRowIndex, int maximumRows)
        {
            // fieldName is placed into the SQL as a column name, so it must pass IsColumnName; the
            // value is written as an invariant-culture integer.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.WsRmtValidateLinkAccountReqIn.ALL(globalFilter, startRowIndex, maximumRows) + " where " + fieldName + "=" + fieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsRmtValidateLinkAccountReqIn(dataReader);
        }

        public static async Task<List<WsRmtValidateLinkAccountReqIn>> WsRmtValidateLinkAccountReqIn(string globalFilter, int startRowIndex, int maximumRows, string filter)
        {
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            // The filter is appended directly after the ALL query, so it must pass
            // IsFilterCondition first.
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.WsRmtValidateLinkAccountReqIn.ALL(globalFilter, startRowIndex, maximumRows) + filter);
            return DTO.WsRmtValidateLinkAccountReqIn(dataReader);
        }

        /// <summary>
        /// Insert path: returns a list of ReqOut, not ReqIn, built from the reader that Utils.I
        /// returns.
        /// </summary>
        public static async Task<List<WsRmtValidateLinkAccountReqOut>> WsRmtValidateLinkAccountReqIn(WsRmtValidateLinkAccountReqOut wsRmtValidateLinkAccountReqOut)
        {
            await BusinessLogic.ValidateBeforePost(wsRmtValidateLinkAccountReqOut, Utils.CrudAction.Create);
            // flds collects column names, vals the values, valsAtSession "column=value" pairs and
            // reslt " and column=value" conditions. Each string starts with a separator that is
            // cut off before the call to I.
            String flds = "", vals = "", reslt = "", valsAtSession = "";
            string varr = "";
            var WsRmtValidateLinkAccountReqHdrFK = wsRmtValidateLinkAccountReqOut.WsRmtValidateLinkAccountReqHdrFK;
            // Only the header key, RmtTransRef and accountToken go into reslt. The response and
            // audit columns are inserted but are not part of the match condition.
            varr = Utils.valNull(WsRmtValidateLinkAccountReqHdrFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); reslt += " and WsRmtValidateLinkAccountReqHdrFK=" + varr; vals += "," + varr; flds += ", WsRmtValidateLinkAccountReqHdrFK"; valsAtSession += ", WsRmtValidateLinkAccountReqHdrFK=" + varr;


            varr = Utils.valNull(wsRmtValidateLinkAccountReqOut.RmtTransRef); reslt += " and RmtTransRef=" + varr; vals += "," + varr; flds += ", RmtTransRef"; valsAtSession += ", RmtTransRef=" + varr;


            varr = Utils.valNull(wsRmtValidateLinkAccountReqOut.accountToken); reslt += " and accountToken=" + varr; vals += "," + varr; flds += ", accountToken"; valsAtSession += ", accountToken=" + varr;


            varr = Utils.valNull(wsRmtValidateLinkAccountReqOut.responseId); vals += "," + varr; flds += ", responseId"; valsAtSession += ", responseId=" + varr;


            varr = Utils.valNull(wsRmtValidateLinkAccountReqOut.responseCode); vals += "," + varr; flds += ", responseCode"; valsAtSession += ", responseCode=" + varr;


            varr = Utils.valNull(wsRmtValidateLinkAccountReqOut.status); vals += "," + varr; flds += ", status"; valsAtSession += ", status=" + varr;


            varr = Utils.valNull(wsRmtValidateLinkAccountReqOut.responseDescription); vals += "," + varr; flds += ", responseDescription"; valsAtSession += ", responseDescription=" + varr;


            varr = Utils.valNull(wsRmtValidateLinkAccountReqOut.CreatedBy.ToString(), true); vals += "," + varr; flds += ",CreatedBy"; valsAtSession += ", CreatedBy=" + varr;


            varr = Utils.valNull(Utils.ToDateString(wsRmtValidateLinkAccountReqOut.CreatedOn)); vals += "," + varr; flds += ",CreatedOn"; valsAtSession += ", CreatedOn=" + varr;


            // UpdatedBy is always inserted as null, IsActive as 1 and IsDeleted as 0, whatever the
            // input holds.
            varr = @"null"; vals += "," + varr; flds += ",UpdatedBy"; valsAtSession += ", UpdatedBy=" + varr;


            varr = @"1"; vals += "," + varr; flds += ",IsActive"; valsAtSession += ", IsActive=" + varr;


            varr = @"0"; vals += "," + varr; flds += ",IsDeleted"; valsAtSession += ", IsDeleted=" + varr;

            // The Substring lengths match each separator: 2 for ", " in flds and valsAtSession, 1
            // for "," in vals, and 5 for " and " in reslt. For example " and
            // WsRmtValidateLinkAccountReqHdrFK=7 and ..." becomes
            // "WsRmtValidateLinkAccountReqHdrFK=7 and ...". Any ", " left in the condition is then
            // turned into ",@".
            SqlDataReader dataReader = await Utils.I("WsRmtValidateLinkAccountReqOut", flds.Substring(2), vals.Substring(1), valsAtSession.Substring(2), reslt.Substring(5).Replace(", ", ",@"));
            return DTO.WsRmtValidateLinkAccountReqOut(dataReader);
        }
        #endregion
    }
}
