/*
 * Serves two record kinds: lookups and a pre-save check for bulk-send payment request details, and
 * an insert for the matching Out record. Each read builds SQL text, hands it to Utils.V and turns
 * the reader into a list through the DTO method of the same name. PUT loads the stored row through
 * the int lookup and rejects a stale SysRowVersion. When someone other than the creator edits, it
 * runs the authorization procedures, then returns the stored row. POST puts every field into four
 * parallel strings (columns, values, SET list, duplicate-check condition) and passes them to
 * Utils.I with a procedure name.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
	{
		#region WsRmtBulkSendPaymentReqIn
        /// <summary>
        /// Returns the stored row, not ObjSave, when every check passes, and signals refusal only
        /// through exceptions carrying en_Fail texts. ObjSave.EntryID is used as the
        /// WsRmtBulkSendPaymentReqInDetailsID value, and exactly one match is required.
        /// </summary>
        public static async Task<WsRmtBulkSendPaymentReqInDetails> PUT(WsRmtBulkSendPaymentReqInDetails ObjSave)
        {
            var oldResult = await WsRmtBulkSendPaymentReqInDetails (ObjSave.EntryID);
            if (oldResult == null || oldResult.Count!=1) throw new Exception(ErpWeb.Services.Models.en_Fail.ThereIsAnError.t);
            WsRmtBulkSendPaymentReqInDetails oldWsRmtBulkSendPaymentReqInDetails = oldResult[0];
            // This is an optimistic concurrency check: a SysRowVersion different from the one the
            // client loaded means the row was saved since, so the edit is refused.
            if(oldWsRmtBulkSendPaymentReqInDetails.SysRowVersion != ObjSave.SysRowVersion) throw new Exception(ErpWeb.Services.Models.en_Fail.RecordChangedSinceLoaded.t); 
            // The authorization path runs only when the editor id and the stored creator id are
            // both present and differ. A user editing their own row, or a row missing either id,
            // goes straight to the return.
            if (ObjSave.UpdatedBy.HasValue && oldWsRmtBulkSendPaymentReqInDetails.CreatedBy.HasValue && oldWsRmtBulkSendPaymentReqInDetails.CreatedBy.Value != ObjSave.UpdatedBy.Value)
            {
                // Any config row that sp_DoTransactionAuthorization returns for the editor with
                // 'Hold' ends the check early, and the creator is never consulted.
                List<Config> configs = await DTO.Config("sp_DoTransactionAuthorization " + ObjSave.UpdatedBy.Value.ToString() + ",'Hold',1,1");
                if (configs != null && configs.Count > 0) { return (oldWsRmtBulkSendPaymentReqInDetails); }

                // Passes the session's user entry id and session id, each replaced by the text
                // null when absent, then the creator id and two flags of 1.
                List<UserData> users = await DTO.UserData("sp_GetUserDatas '0','" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "','','" + Utils.GetSessionValue(Sessions.SessionID, "null") + "'," + oldWsRmtBulkSendPaymentReqInDetails.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());
                // The rights procedure is consulted only for an active, non-deleted creator. If no
                // such user comes back, no right is demanded.
                if (users != null && users.Count > 0 && users[0].IsActive == true && users[0].IsDeleted == false)
                {

                    DataTable dt = await Utils.GetDTAsync("sp_DoTransactionAuthorizationTWO "+ObjSave.UpdatedBy.Value+", " + oldWsRmtBulkSendPaymentReqInDetails.CreatedBy.Value+ ",'Hold',1,1");
                    // A missing table, no rows, or a first cell of "0" all mean the editor has no
                    // right over the creator's records.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") { throw new Exception(ErpWeb.Services.Models.en_Fail.NoAuthorizationRight.t); }
                }

            }
            return oldWsRmtBulkSendPaymentReqInDetails;
        }
        public static async Task<List<WsRmtBulkSendPaymentReqInDetails>> WsRmtBulkSendPaymentReqInDetails()
        {
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.WsRmtBulkSendPaymentReqInDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return (DTO.WsRmtBulkSendPaymentReqInDetails(rdr));
        }
        public static async Task<List<WsRmtBulkSendPaymentReqInDetails>> WsRmtBulkSendPaymentReqInDetails(int WsRmtBulkSendPaymentReqInDetailsID)
        {
            // The id is written with invariant culture, so the literal is a plain digit string.
            // Every matching row is returned, so the list may hold zero or several items.
            SqlDataReader rdr = await Utils.V("SELECT * FROM vw_TransactionsDebitWS_WS004_WsRmtBulkSendPaymentReqInDetails WHERE WsRmtBulkSendPaymentReqInDetailsID  =" + WsRmtBulkSendPaymentReqInDetailsID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return (DTO.WsRmtBulkSendPaymentReqInDetails(rdr));
        }
        public static async Task<List<WsRmtBulkSendPaymentReqInDetails>> WsRmtBulkSendPaymentReqInDetailsByIdentity(string WsRmtBulkSendPaymentReqInDetailsID)
        {
            int EntryID;
            // Accepts "null" in any casing, which becomes an IS NULL test, or an integer string,
            // which is appended as given. For example, "NULL" yields ...ID IS NULL, "42" yields
            // ...ID = 42, and "4x" throws.
            if (WsRmtBulkSendPaymentReqInDetailsID.ToLower() != "null" && !int.TryParse(WsRmtBulkSendPaymentReqInDetailsID, out EntryID))
            {
                throw new Exception("The given WsRmtBulkSendPaymentReqInDetailsID is not a valid number.");
            }
            SqlDataReader rdr = await Utils.V("SELECT * FROM vw_TransactionsDebitWS_WS004_WsRmtBulkSendPaymentReqInDetails WHERE WsRmtBulkSendPaymentReqInDetailsID" + (WsRmtBulkSendPaymentReqInDetailsID.ToLower() == "null" ? " IS NULL" : " = " + WsRmtBulkSendPaymentReqInDetailsID));
            return (DTO.WsRmtBulkSendPaymentReqInDetails(rdr));
        }
        public static async Task<List<WsRmtBulkSendPaymentReqInDetails>> WsRmtBulkSendPaymentReqInDetails(string Txt, int pageNo, int pageSize)
        {
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.WsRmtBulkSendPaymentReqInDetails.ALL(Txt, pageNo, pageSize));
            return (DTO.WsRmtBulkSendPaymentReqInDetails(rdr));
        }
        public static async Task<List<WsRmtBulkSendPaymentReqInDetails>> WsRmtBulkSendPaymentReqInDetails(string Txt, string FieldName, int FieldValue, int pageNo, int pageSize)
        {
            // Adds two arguments after the ALL text. The first is FieldName as a quoted literal
            // with inner single quotes doubled, so a'b becomes 'a''b' and null becomes ''. The
            // second is FieldValue in invariant culture.
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.WsRmtBulkSendPaymentReqInDetails.ALL(Txt, pageNo, pageSize) + ", '" + (FieldName ?? "").Replace("'", "''") + "', " + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return (DTO.WsRmtBulkSendPaymentReqInDetails(rdr));
        }
        public static async Task<List<WsRmtBulkSendPaymentReqInDetails>> WsRmtBulkSendPaymentReqInDetails(string Txt, int pageNo, int pageSize, string Condition)
        {
            // Condition is appended verbatim after the ALL text, so it must first pass
            // IsFilterCondition; a rejected value throws before any query runs.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.WsRmtBulkSendPaymentReqInDetails.ALL(Txt, pageNo, pageSize) + Condition);
            return (DTO.WsRmtBulkSendPaymentReqInDetails(rdr));
        }
        #endregion WsRmtBulkSendPaymentReqIn

        #region WsRmtBulkSendPaymentReqOut
        public static async Task<List<WsRmtBulkSendPaymentReqOut>> POST(WsRmtBulkSendPaymentReqOut ObjSave)
        {
            await BusinessLogic.ValidateBeforePost(ObjSave, CrudAction.Create);

            string col = "";
            string SQL = "";
            string Val1 = "";
            string val = "";
            string ColUpdate = "";

            // Each field adds a leading ", " to the column, value and SET strings. Numeric fields
            // pass true to valNull; text and dates use the one-argument form, with dates first
            // formatted by Utils.ToDateString.
            Val1 = valNull((ObjSave.WsRmtBulkSendPaymentReqHdrFK).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only the header key, authorizationId and transRef go into the duplicate condition,
            // and the last two are compared through Lower so case is ignored. The parentheses
            // opened here are closed by the next two appends, giving " And (FK =x) And
            // (Lower(authorizationId) =Lower(y)) And (Lower(transRef) =Lower(z))".
            SQL += " And (WsRmtBulkSendPaymentReqHdrFK =" + Val1;
            val += ", " + Val1;
            col += ", WsRmtBulkSendPaymentReqHdrFK";
            ColUpdate += ", WsRmtBulkSendPaymentReqHdrFK = " + Val1;
            Val1 = (valNull(ObjSave.authorizationId));
            SQL += ") And (Lower(authorizationId) =Lower(" + Val1;
            val += ", " + Val1;
            col += ", authorizationId";
            ColUpdate += ", authorizationId = " + Val1;
            Val1 = (valNull(ObjSave.transRef));
            SQL += ")) And (Lower(transRef) =Lower(" + Val1 + "))";
            val += ", " + Val1;
            col += ", transRef";
            ColUpdate += ", transRef = " + Val1;
            Val1 = (valNull(Utils.ToDateString(ObjSave.transDate)));
            val += ", " + Val1;
            col += ", transDate";
            ColUpdate += ", transDate = " + Val1;
            Val1 = (valNull(Utils.ToDateString(ObjSave.paymentDate)));
            val += ", " + Val1;
            col += ", paymentDate";
            ColUpdate += ", paymentDate = " + Val1;
            Val1 = (valNull(ObjSave.responseId));
            val += ", " + Val1;
            col += ", responseId";
            ColUpdate += ", responseId = " + Val1;
            Val1 = (valNull(ObjSave.responseCode));
            val += ", " + Val1;
            col += ", responseCode";
            ColUpdate += ", responseCode = " + Val1;
            Val1 = (valNull(ObjSave.status));
            val += ", " + Val1;
            col += ", status";
            ColUpdate += ", status = " + Val1;
            Val1 = (valNull(ObjSave.responseDescription));
            val += ", " + Val1;
            col += ", responseDescription";
            ColUpdate += ", responseDescription = " + Val1;
            Val1 = valNull((ObjSave.CreatedBy).ToString(), true);
            val += ", " + Val1;
            col += ", CreatedBy";
            ColUpdate += ", CreatedBy = " + Val1;
            Val1 = (valNull(Utils.ToDateString(ObjSave.CreatedOn)));
            val += ", " + Val1;
            col += ", CreatedOn";
            ColUpdate += ", CreatedOn = " + Val1;
            // Audit columns are fixed on insert: UpdatedBy and UpdatedOn are the literal null, and
            // WFRiskLevel is 0, whatever ObjSave holds.
            Val1 = "null";
            val += ", " + Val1;
            col += ", UpdatedBy";
            ColUpdate += ", UpdatedBy = " + Val1;
            Val1 = "null";
            val += ", " + Val1;
            col += ", UpdatedOn";
            ColUpdate += ", UpdatedOn = " + Val1;
            Val1 = "0";
            val += ", " + Val1;
            col += ", WFRiskLevel";
            ColUpdate += ", WFRiskLevel = " + Val1;

            // Substring(2) strips the leading ", " from the three lists. Substring(5) strips the
            // leading " And " from the condition, which then starts at its first parenthesis.
            // Every string gets at least one field, so the offsets are always in range.
            SqlDataReader rdr = await Utils.I("sp_AddTransactionsDebitWS_WS004_WsRmtBulkSendPaymentReq"
                , col.Substring(2)
                , val.Substring(2)
                , ColUpdate.Substring(2)
                , SQL.Substring(5)
                );
            return (DTO.WsRmtBulkSendPaymentReqOut(rdr));
        }
        #endregion WsRmtBulkSendPaymentReqOut
    }
}
