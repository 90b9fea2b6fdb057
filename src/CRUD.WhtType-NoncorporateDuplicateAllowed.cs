/*
 * Reads WhtType rows by page, by a single EntryID or by a comma-separated ID list, checks a record
 * before change, and inserts NoncorporateDuplicateAllowed rows. Every read sends SQL text to
 * Utils.V and maps the reader through DTO.WhtType. WhtTypeLockCheck reloads the row through the
 * int overload and rejects a missing row or a changed SysRowVersion. When the updater differs from
 * the creator, it also runs config, session-user and database-function checks. Callers such as Put
 * and Delete use the row it returns as the stored state. The insert validates the record, builds
 * name, value, SET and match strings, and passes them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // =============================
        // SELECT (ALL & PK)
        // =============================
        public static async Task<List<WhtType>> WhtType()
        {
            // Uses an empty condition with the default page number and page size from Utils.
            var qData = await Utils.V(ErpWeb.Services.Models.WhtType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WhtType(qData);
        }

        public static async Task<List<WhtType>> WhtType(int entryID)
        {
            // Reads the view vadm_TBMST_WhtType directly by EntryID instead of going through ALL.
            var qData = await Utils.V("SELECT * FROM vadm_TBMST_WhtType WHERE EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WhtType(qData);
        }

        public static async Task<List<WhtType>> WhtType(string entryIDsCommaSeparated)
        {
            // The literal "null", in any letter case, bypasses the limit; any other list longer
            // than 150 characters throws.
            if(entryIDsCommaSeparated.ToLower() != "null" && entryIDsCommaSeparated.Length > 150)
            {
                throw new Exception("Comma separated IDs more than 150 chars length");
            }

            // The list is passed through Utils.SingleQuotesExceptNull and sent as @IDs to
            // spTBMST_WhtType_ByIDs.
            var qData = await Utils.V("EXEC spTBMST_WhtType_ByIDs @IDs=" + Utils.SingleQuotesExceptNull(entryIDsCommaSeparated));

            return DTO.WhtType(qData);
        }

        // =============================
        // PAGED
        // =============================
        public static async Task<List<WhtType>> WhtType(string conditionSQLWhereClause, int page, int pageSize)
        {
            var qData = await Utils.V(ErpWeb.Services.Models.WhtType.ALL(conditionSQLWhereClause, page, pageSize));
            return DTO.WhtType(qData);
        }

        public static async Task<List<WhtType>> WhtType(string conditionSQLWhereClause, string procedureName, int procedureArg, int page, int pageSize)
        {
            // A second statement after ";" executes procedureName with procedureArg as @EntryID,
            // formatted with the invariant culture.
            var qData = await Utils.V(ErpWeb.Services.Models.WhtType.ALL(conditionSQLWhereClause, page, pageSize) + " ;EXEC " + procedureName + " @EntryID=" + procedureArg.ToString(CultureInfo.InvariantCulture));
            return DTO.WhtType(qData);
        }

        public static async Task<List<WhtType>> WhtType(string conditionSQLWhereClause, int page, int pageSize, string appendSQL)
        {
            // appendSQL is appended raw after the query from ALL, so it must first pass
            // IsFilterCondition.
            if (!IsFilterCondition(appendSQL)) throw new Exception("Invalid filter");
            var qData = await Utils.V(ErpWeb.Services.Models.WhtType.ALL(conditionSQLWhereClause, page, pageSize) + appendSQL);
            return DTO.WhtType(qData);
        }

        // =============================
        // LOCK CHECK
        // =============================
        public static async Task<WhtType> WhtTypeLockCheck(WhtType c)
        {
            // Reloads the stored row by EntryID through the int overload.
            var currentData = await CRUD.WhtType(c.EntryID);

            // Exactly one stored row must exist; none or several both throw.
            if (currentData == null || currentData.Count != 1)
                throw new Exception("No such data found with this ID in database. Please contact support");

            var obj = currentData[0];

            // A different SysRowVersion means another user changed the row after the caller read
            // it.
            if (obj.SysRowVersion != c.SysRowVersion)
                throw new Exception("Current record on database has been modified by another user, please refresh or redo.");

            // The extra checks run only when both ids are present and differ; a null UpdatedBy or
            // CreatedBy skips them.
            bool isOtherUser = (c.UpdatedBy.HasValue && obj.CreatedBy.HasValue && obj.CreatedBy.Value != c.UpdatedBy.Value);

            if (isOtherUser)
            {
                // Any Config row whose AdministrativePrivillegeOnGeneralLedger equals the
                // updater's id lets the change pass without further checks.
                var rA = await DTO.Config("SELECT AdministrativePrivillegeOnGeneralLedger FROM TBMST_Config WHERE AdministrativePrivillegeOnGeneralLedger=" + c.UpdatedBy.Value.ToString() + " ;");
                if (rA != null && rA.Count > 0)
                    return obj;

                // Requires the session user to be active, not deleted, matching the session id and
                // not the creator, and takes only the first row through OFFSET 0 ROWS FETCH FIRST
                // 1 ROWS ONLY.
                var x = await DTO.UserData("SELECT * FROM vPortal_TBMST_UserData WHERE IsActive=1 AND IsDeleted=0" +
                    " AND EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    " AND SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") +
                    "' AND UserEntryID<>" + obj.CreatedBy.Value.ToString() + " ORDER BY 1 OFFSET " + 0.ToString() + " ROWS FETCH FIRST " + 1.ToString() + " ROWS ONLY");

                if (x != null && x.Count > 0 && x[0].IsActive && !x[0].IsDeleted)
                {
                    var rao = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.fnValidationGridRecords(" + c.UpdatedBy.Value.ToString() + "," + obj.CreatedBy.Value.ToString() + ",1)", false, "", "");
                    // A null or empty result, or a first cell of "1", throws the locked-month
                    // message; "1" blocks here, while the remittance check blocks on "0".
                    if (rao == null || rao.Rows.Count == 0 || rao.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("Current record cannot be modified as it is done on a date which has been locked in the accounting month process.");
                    }
                }
            }

            // Returns the stored row so callers compare against database values.
            return obj;
        }

        // =============================
        // INSERT
        // =============================
        public static async Task<List<NoncorporateDuplicateAllowed>> InsertNoncorporateDuplicateAllowed( NoncorporateDuplicateAllowed c)
        {
            await BusinessLogic.ValidateBeforePost(c, MyCode.Utils.CrudAction.Create);

            string dataColsName = "", keyColsName = "", tmp = "", dataColsVal = "", keyColsVal = "";

            // The two name FKs and NoncorporateFK form the AND match condition in keyColsName; the
            // other fields go only into the name, value and SET lists.
            tmp = Utils.valNull(c.NoncorporateDuplicateFullNameFK.ToString(), true);
            keyColsName = keyColsName + " AND NoncorporateDuplicateFullNameFK=" + tmp;
            dataColsVal = dataColsVal + ", " + tmp;
            dataColsName += ", NoncorporateDuplicateFullNameFK";
            keyColsVal = keyColsVal + ", NoncorporateDuplicateFullNameFK="+tmp;

            tmp = Utils.valNull(c.NoncorporateDuplicateFirstLastNameFK.ToString(), true);
            keyColsName = keyColsName + " AND NoncorporateDuplicateFirstLastNameFK=" + tmp;
            dataColsVal = dataColsVal + ", " + tmp;
            dataColsName += ", NoncorporateDuplicateFirstLastNameFK";
            keyColsVal = keyColsVal + ", NoncorporateDuplicateFirstLastNameFK="+tmp;

            tmp = Utils.valNull(c.RequestedBy.ToString(CultureInfo.InvariantCulture), true);
            dataColsVal = dataColsVal + ", " + tmp;
            dataColsName += ", RequestedBy";
            keyColsVal = keyColsVal + ", RequestedBy="+tmp;

            tmp = Utils.valNull(c.Notes);
            dataColsVal = dataColsVal + ", " + tmp;
            dataColsName += ", Notes";
            keyColsVal = keyColsVal + ", Notes="+tmp;

            tmp = Utils.valNull(c.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            keyColsName = keyColsName + " AND NoncorporateFK=" + tmp;
            dataColsVal = dataColsVal + ", " + tmp;
            dataColsName += ", NoncorporateFK";
            keyColsVal = keyColsVal + ", NoncorporateFK="+tmp;

            tmp = Utils.valNull(c.CreatedBy.ToString(), true);
            dataColsVal = dataColsVal + ", " + tmp;
            dataColsName += ", CreatedBy";
            keyColsVal = keyColsVal + ", CreatedBy="+tmp;

            tmp = Utils.valNull(Utils.ToDateString(c.CreatedOn));
            dataColsVal = dataColsVal + ", " + tmp;
            dataColsName += ", CreatedOn";
            keyColsVal = keyColsVal + ", CreatedOn="+tmp;

            // A new row always gets UpdatedBy and UpdatedOn set to NULL and SYSRecordStatus set to
            // 1, whatever the record holds.
            tmp = ("NULL");
            dataColsVal = dataColsVal + ", " + tmp;
            dataColsName += ", UpdatedBy";
            keyColsVal = keyColsVal + ", UpdatedBy="+tmp;

            tmp = ("NULL");
            dataColsVal = dataColsVal + ", " + tmp;
            dataColsName += ", UpdatedOn";
            keyColsVal = keyColsVal + ", UpdatedOn="+tmp;

            tmp = ("1");
            dataColsVal = dataColsVal + ", " + tmp;
            dataColsName += ", SYSRecordStatus";
            keyColsVal = keyColsVal + ", SYSRecordStatus="+tmp;
               
            // Substring(2) removes each leading ", " and Substring(5) removes the leading " AND "
            // from the match condition.
            var qData = await MyCode.Utils.I("TBMST_NoncorporateDuplicateAllowed", 
                    dataColsName.Substring(2), dataColsVal.Substring(2),
                    keyColsVal.Substring(2), keyColsName.Substring(5).Replace("''", "''"));

            return DTO.NoncorporateDuplicateAllowed(qData);

        }
    }
}
