/*
 * Inserts CustomsDuty rows and reads, checks and deletes VerifyResource rows, all by building SQL
 * text that is handed to Utils.I, Utils.M and Utils.V, with results mapped through DTO. Create
 * turns each field into text and appends it to several parallel strings, which are trimmed and
 * passed to Utils.I together. Delete first calls VerifyUpdate, which reloads the stored row,
 * compares its SysRowVersion and may check whether the caller may act on another user's record.
 * Only after both pass does Delete run Utils.M. The VerifyResource overloads differ only in how
 * they build the query's filter and paging.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.SessionState;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Runs business validation, then grows four strings together: the column list, the insert
        /// values, "column = value" pairs, and a match condition that only AWB and ItemShipmentFK
        /// join. Each piece starts with ", " or " AND ", so the first separator is cut off when the
        /// strings are passed to Utils.I.
        /// </summary>
        public static async Task<List<CustomsDuty>> Create(CustomsDuty passedData)
        {
            await BusinessLogic.ValidateBeforePost(passedData, Utils.CrudAction.Create);

            string sql1, sql2, columns, content;

            columns = "";
            sql1 = "";
            sql2 = "";
            content = "";
            string tmp;


                // Only this field and ItemShipmentFK are added to sql1, so the condition given to
                // Utils.I compares just these two columns.
                tmp = Utils.valNull(passedData.AWB);
                columns += ", AWB";
                sql1 += " AND AWB = " + tmp;
                sql2 += ", "+tmp;
                content += ", AWB = " + tmp;

                tmp = Utils.valNull(passedData.ItemShipmentFK.ToString(), true);
                columns += ", ItemShipmentFK";
                sql1 += " AND ItemShipmentFK = " + tmp;
                sql2 += ", "+tmp;
                content += ", ItemShipmentFK = " + tmp;

                tmp = Utils.valNull(passedData.ShipperFK.ToString(), true);
                columns += ", ShipperFK";
                sql2 += ", "+tmp;
                content += ", ShipperFK = " + tmp;

                tmp = Utils.valNull(passedData.SourceCountryFK.ToString(), true);
                columns += ", SourceCountryFK";
                sql2 += ", "+tmp;
                content += ", SourceCountryFK = " + tmp;

                tmp = Utils.valNull(Utils.ToDateString(passedData.ArrivalDate));
                columns += ", ArrivalDate";
                sql2 += ", "+tmp;
                content += ", ArrivalDate = " + tmp;

                tmp = Utils.valNull(passedData.ArrivalPort.ToString(), true);
                columns += ", ArrivalPort";
                sql2 += ", "+tmp;
                content += ", ArrivalPort = " + tmp;

                tmp = Utils.valNull(Utils.ToDateString(passedData.AssessedDate));
                columns += ", AssessedDate";
                sql2 += ", "+tmp;
                content += ", AssessedDate = " + tmp;

                tmp = Utils.valNull(passedData.AssessedDuty?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                columns += ", AssessedDuty";
                sql2 += ", "+tmp;
                content += ", AssessedDuty = " + tmp;

                tmp = Utils.valNull(passedData.CurrencyFK.ToString(), true);
                columns += ", CurrencyFK";
                sql2 += ", "+tmp;
                content += ", CurrencyFK = " + tmp;

                tmp = Utils.valNull(passedData.ClearingAgent.ToString(), true);
                columns += ", ClearingAgent";
                sql2 += ", "+tmp;
                content += ", ClearingAgent = " + tmp;

                tmp = Utils.valNull(passedData.CreatedBy.ToString(), true);
                columns += ", CreatedBy";
                sql2 += ", "+tmp;
                content += ", CreatedBy = " + tmp;

                tmp = Utils.valNull(Utils.ToDateString(passedData.CreatedOn));
                columns += ", CreatedOn";
                sql2 += ", "+tmp;
                content += ", CreatedOn = " + tmp;

                // IsDeleted and IsActive take Lib.TNBNull and RowKey takes Utils.QNullX instead of
                // values from passedData.
                tmp = Lib.TNBNull;
                columns += ", IsDeleted";
                sql2 += ", "+tmp;
                content += ", IsDeleted = " + tmp;

                tmp = Lib.TNBNull;
                columns += ", IsActive";
                sql2 += ", "+tmp;
                content += ", IsActive = " + tmp;

                tmp = Utils.QNullX;
                columns += ", RowKey";
                sql2 += ", "+tmp;
                content += ", RowKey = " + tmp;

                tmp = Utils.valNull(passedData.BankTransactionFK.ToString(), true);
                columns += ", BankTransactionFK";
                sql2 += ", "+tmp;
                content += ", BankTransactionFK = " + tmp;

                tmp = Utils.valNull(passedData.BankTransactionObjectFK.ToString(), true);
                columns += ", BankTransactionObjectFK";
                sql2 += ", "+tmp;
                content += ", BankTransactionObjectFK = " + tmp;


            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, " AND AWB = x AND ItemShipmentFK = 5" becomes "AWB = x AND ItemShipmentFK =
            // 5". Every string has at least one piece, so the cuts stay in range. The
            // Utils.commanull replacement applies only to the condition.
            return DTO.CustomsDuty(await Utils.I(
                "dbo.CustomsDuty", columns.Substring(2), sql2.Substring(2), content.Substring(2),
                sql1.Substring(5).Replace(Utils.commanull,Utils.nullString)));

        }

        /// <summary>
        /// VerifyUpdate throws if the row is missing, if its version differs, or if permission is
        /// refused, so Utils.M runs only after all three checks pass. Returns whatever count
        /// Utils.M returns.
        /// </summary>
        public static async Task<int> Delete(VerifyResource passedData)
        {
            await BusinessLogic.ValidateBeforePost(passedData, Utils.CrudAction.Delete);

            string sql1, entryID;

            sql1 = "";
            entryID = "";

            await VerifyUpdate(passedData);

            entryID = passedData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) entryID = Lib.TNBNull;
            sql1 += " AND EntryID = " + entryID;

            return await Utils.M("VerifyResource", sql1.Substring(5).Replace(Utils.commanull, Utils.nullString));
        }

        /// <summary>
        /// Needs exactly one stored row and an equal SysRowVersion. It returns at once when
        /// UpdatedBy or CreatedBy is missing or both are the same user. Otherwise a Config lookup
        /// for the updater that returns any row allows the change. If not, a UserData lookup keyed
        /// by the session's user, the session ID and the creator decides whether dbo.IsTeamMate is
        /// asked at all. When that lookup finds no active, undeleted user, the stored row is
        /// returned without the team check.
        /// </summary>
        public static async Task<VerifyResource> VerifyUpdate(VerifyResource passedData)
        {
            List<VerifyResource> rvDTO = await VerifyResource(passedData.EntryID);
            if(rvDTO == null || rvDTO.Count != 1) throw new Exception(Lib.TNotFoundMessage);
            VerifyResource rv = rvDTO[0];
            if(rv.SysRowVersion != passedData.SysRowVersion) throw new Exception(Lib.TVerionErrorMessage);
            if (!passedData.UpdatedBy.HasValue || !rv.CreatedBy.HasValue || rv.CreatedBy.Value == passedData.UpdatedBy.Value) { return rv; }
            List<Config> CU = await DTO.Config(Lib.TCompany + passedData.UpdatedBy.Value.ToString() + Lib.TSecurityLink);
            if (CU != null && CU.Count > 0) { return rv; }
            List<UserData> UD = await DTO.UserData(Lib.TProfile + Utils.GetSessionValue(Sessions.UserEntryID, Lib.TNBNull) + Lib.TSID + Utils.GetSessionValue(Sessions.SessionID, Lib.TNBNull) + Lib.TWId + rv.CreatedBy.Value.ToString() + Lib.TMId + Lib.WIEntry._Manager.ToString() + Lib.TDId + Lib.WIRDesignation._GeneralManager.ToString());
            if(UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted) {
                DataTable dt = await Utils.GetDTAsync("SELECT dbo.IsTeamMate(" + passedData.UpdatedBy.Value.ToString() + ", " + rv.CreatedBy.Value.ToString() + ");", false);
                // A missing result, an empty table or a first cell equal to Utils.QNullX refuses
                // the change.
                if(dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Utils.QNullX) { 
                    throw new Exception("You are not allowed to update this record.");
                }
                dt = null;
            }
            return rv;
        }

        /// <summary>
        /// First page with the default page number and size and no filter.
        /// </summary>
        public static async Task<List<VerifyResource>> VerifyResource() {
            return DTO.VerifyResource(await Utils.V(Models.VerifyResource.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<VerifyResource>> VerifyResource(int paramEntryID) {
            return DTO.VerifyResource(await Utils.V("SELECT * FROM " +
                "VerifyResource WHERE EntryID = " + paramEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Keys over 150 characters are rejected unless the key, in lower case, equals Lib.TNBNull.
        /// The key is quoted through Utils.SingleQuotesExceptNull before it is compared with
        /// EntryID.
        /// </summary>
        public static async Task<List<VerifyResource>> VerifyResource(string paramEntryFK) {
            if(paramEntryFK.ToLower() != Lib.TNBNull && paramEntryFK.Length > 150 ){
                throw new Exception("Validation Error.");
            }
	        return DTO.VerifyResource(await Utils.V("SELECT * FROM " +
		        "VerifyResource WHERE EntryID =" + Utils.SingleQuotesExceptNull(paramEntryFK)));
        }

        public static async Task<List<VerifyResource>> VerifyResource(string paramCN, int paramStart = 1, int paramEnd = 25) {
	        return DTO.VerifyResource(await Utils.V(Models.VerifyResource.ALL(paramCN, paramStart, paramEnd)));
        }

        /// <summary>
        /// paramWhere is appended to the ALL query only after IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<VerifyResource>> VerifyResource(string paramCN, int paramStart, int paramEnd, string paramWhere) {
	        if (!IsFilterCondition(paramWhere)) throw new Exception("Invalid filter");
	        return DTO.VerifyResource(await Utils.V(Models.VerifyResource.ALL(paramCN, paramStart, paramEnd) + paramWhere));
        }
        
        public static async Task<List<VerifyResource>> VerifyResourceBy(string paramCN, string paramColumn, int paramValue, int paramStart = 1, int paramEnd = 25) {
            // Column names may hold only letters, digits, '_', '.', '[' and ']'. An empty or null
            // name skips this check. paramValue is appended as invariant integer text.
            if (!string.IsNullOrEmpty(paramColumn) && !paramColumn.All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == '[' || ch == ']')) {
                throw new Exception("Validation Error.");
            }
	        return DTO.VerifyResource(await Utils.V(Models.VerifyResource.ALL(paramCN, paramStart, paramEnd) + " AND " + paramColumn + " = " + paramValue.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
