/*
 * Edits, deletes and searches Job_ContractPayment rows. Edit and Delete validate, then call CRC,
 * which loads the stored row by EntryID. CRC rejects a missing or stale row and applies the
 * Config, UserData and Sys_Session checks before any write. Edit builds a message of the fields
 * whose incoming value differs from the stored one and passes it with the key to Utils.K; Delete
 * passes only the key to Utils.M. The read methods each build one query for Utils.V and map it
 * with DTO.JobContractPayment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Job Contract Payment

        /// <summary>
        /// Returns null when nothing differs, otherwise the rows mapped from Utils.K.
        /// </summary>
        public static async Task<List<JobContractPayment>> Edit(JobContractPayment E)
        {
            await BusinessLogic.ValidateBeforePost(E, Utils.CrudAction.Edit);

            JobContractPayment R = new JobContractPayment();

            string Msg = string.Empty,
                    NewV = string.Empty,
                    OldV = string.Empty,
                    MsgOldV = string.Empty;

            // CRC throws for a missing, stale or unpermitted record, so nothing below runs in
            // those cases.
            R = await CRC(E);

            // MsgOldV carries only the key; the caller's EntryID is also what CRC looked up, so
            // the key and the stored row always match.
            OldV = Utils.valNull(E.EntryID.ToString(CultureInfo.InvariantCulture), true);
            MsgOldV = MsgOldV + " EntryID:" + OldV;
            OldV = Utils.valNull(E.JobFK.ToString(CultureInfo.InvariantCulture), true);
            NewV = Utils.valNull(R.JobFK.ToString(CultureInfo.InvariantCulture), true);
            // OldV holds the caller's value and NewV the stored one, so each entry in Msg records
            // the incoming value of a changed field, after a ,<br/> separator.
            if (OldV != NewV) Msg = Msg + ",<br/>JobFK: " + OldV;
            OldV = Utils.valNull(E.ContractAwardMilestoneFK.ToString(CultureInfo.InvariantCulture), true);
            NewV = Utils.valNull(R.ContractAwardMilestoneFK.ToString(CultureInfo.InvariantCulture), true);
            if (OldV != NewV) Msg = Msg + ",<br/>ContractAwardMilestoneFK: " + OldV;
            OldV = Utils.valNull(E.Amount.ToString(CultureInfo.InvariantCulture), true);
            NewV = Utils.valNull(R.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (OldV != NewV) Msg = Msg + ",<br/>Amount: " + OldV;
            OldV = Utils.valNull(E.CurrencyFK.ToString(), true);
            NewV = Utils.valNull(R.CurrencyFK.ToString(), true);
            if (OldV != NewV) Msg = Msg + ",<br/>CurrencyFK: " + OldV;
            OldV = Utils.valNull(Utils.ToDateString(E.TransDate));
            NewV = Utils.valNull(Utils.ToDateString(R.TransDate));
            if (OldV != NewV) Msg = Msg + ",<br/>TransDate: " + OldV;
            OldV = Utils.valNull(E.Reference);
            NewV = Utils.valNull(R.Reference);
            if (OldV != NewV) Msg = Msg + ",<br/>Reference: " + OldV;
            OldV = Utils.valNull(E.Notes);
            NewV = Utils.valNull(R.Notes);
            if (OldV != NewV) Msg = Msg + ",<br/>Notes: " + OldV;
            OldV = Utils.valNull(E.UpdatedBy.ToString(), true);
            NewV = Utils.valNull(R.UpdatedBy.ToString(), true);
            if (OldV != NewV) Msg = Msg + ",<br/>UpdatedBy: " + OldV;
            OldV = Utils.valNull(Utils.ToDateString(E.UpdatedOn));
            NewV = Utils.valNull(Utils.ToDateString(R.UpdatedOn));
            if (OldV != NewV) Msg = Msg + ",<br/>UpdatedOn: " + OldV;
            OldV = Utils.valNull(E.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewV = Utils.valNull(R.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OldV != NewV) Msg = Msg + ",<br/>IsDeleted : " + OldV;
            OldV = Utils.valNull(E.CostAllocation.ToString(), true);
            NewV = Utils.valNull(R.CostAllocation.ToString(), true);
            if (OldV != NewV) Msg = Msg + ",<br/>CostAllocationFK: " + OldV;
            OldV = Utils.valNull(E.ItemCount.ToString(), true);
            NewV = Utils.valNull(R.ItemCount.ToString(), true);
            if (OldV != NewV) Msg = Msg + ",<br/>ItemCount: " + OldV;
            // No changed field means no write and a null result.
            if (Msg == "") return null;

            // Both texts are trimmed by a fixed count before Utils.K, two characters from Msg and
            // five from MsgOldV, and then EntryID is rewritten as Entry ID.
            SqlDataReader ret = await Utils.K("Job_ContractPayment",
                                        Msg.Substring(2),
                                        MsgOldV.Substring(5).Replace("EntryID", "Entry ID"));
            return DTO.JobContractPayment(ret);
        }

        public static async Task<int> Delete(JobContractPayment E)
        {
            await BusinessLogic.ValidateBeforePost(E, Utils.CrudAction.Delete);
            string Msg = string.Empty,
                    OldV = string.Empty;

            // CRC runs for its checks; a missing, stale or unpermitted record throws before
            // Utils.M is reached.
            JobContractPayment R = await CRC(E);

            OldV = E.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(OldV))
                OldV = "null";
            Msg = Msg + " EntryID:" + OldV;

            // The key text gets the same five-character trim and Entry ID rewrite as in Edit;
            // Utils.M's int is returned unchanged.
            int ret = await Utils.M("Job_ContractPayment",
                Msg.Substring(5).Replace("EntryID", "Entry ID"));
            return ret;
        }

        /// <summary>
        /// Returns the stored row after checks in this order: exactly one row, equal SysRowVersion,
        /// and, only when both ids are set and differ, the extra permission chain.
        /// </summary>
        private static async Task<JobContractPayment> CRC(JobContractPayment E)
        {
            List<JobContractPayment> ret = await JobContractPayment(E.EntryID);
            if (ret == null || ret.Count != 1) throw new Exception("Record not found.");
            JobContractPayment R = ret[0];
            if (R.SysRowVersion != E.SysRowVersion) throw new Exception("Record has been changed by another user.");

            if (E.UpdatedBy.HasValue && R.CreatedBy.HasValue && R.CreatedBy.Value != E.UpdatedBy.Value)
            {
                List<Config> Config = null;
                List<UserData> UserData = null;
                // Any SameUviPrev Config row for the editor accepts the change without the later
                // checks.
                Config = await DTO.Config("SELECT SettingValue FROM [Config] WHERE SettingName = 'SameUviPrev' AND UpdatedBy = " + E.UpdatedBy.Value.ToString());
                if (Config != null && Config.Count > 0)
                {
                    return R;
                }

                // Missing session values fall back to the text null; the session id goes through
                // SingleQuotesExceptNull, while the user id and the fixed 1 flags are spliced as
                // they are.
                string glsql = "SELECT * FROM UserData WHERE Call='Check' AND UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " AND EntryID=" + R.CreatedBy.Value.ToString() + " AND CreatedBy=" + 1.ToString() + " AND IsActive=" + 1.ToString();
                UserData = await DTO.UserData(glsql);
                if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                {
                    var lsql = "SELECT Seq AS SettingValue FROM Sys_Session WHERE UserEntryID = " + E.UpdatedBy.Value.ToString() + " AND CreatedBy = " + R.CreatedBy.Value.ToString() + " AND IsDeleted = 0";
                    DataTable DT = await Utils.GetDTAsync(lsql, false, "", "");
                    // Throws when the Sys_Session query returns no row or its first cell reads 1;
                    // any other first value lets the edit through.
                    if (!(DT != null && DT.Rows.Count != 0) || DT.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("Second instance is not allowed.");
                    }
                    DT = null;
                }
                Config = null;
                UserData = null;
            }
            return R;
        }

        public static async Task<List<JobContractPayment>> JobContractPayment()
        {
            // Empty search with Utils' default page number and size.
            var ret = await Utils.V(ErpWeb.Services.Models.JobContractPayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobContractPayment(ret);
        }

        /// <summary>
        /// Each argument is either null in any letter case or must parse: strTransDate as a
        /// DateTime, the other four as ints. A null passes through as the SQL literal null, and
        /// only the date is quoted, via SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<JobContractPayment>> SchOrderBy(string strSortColumn, string strSortOrderby, string strTransDate, string strPageNumber, string strPageSize)
        {
            int intValue;
            DateTime dtValue;
            if (strSortColumn.ToLower() != "null")
            {
                if (!int.TryParse(strSortColumn, out intValue)) throw new Exception("Invalid strSortColumn");
            }
            if (strSortOrderby.ToLower() != "null")
            {
                if (!int.TryParse(strSortOrderby, out intValue)) throw new Exception("Invalid strSortOrderby");
            }
            if (strTransDate.ToLower() != "null")
            {
                if (!DateTime.TryParse(strTransDate, out dtValue)) throw new Exception("Invalid strTransDate");
            }
            if (strPageNumber.ToLower() != "null")
            {
                if (!int.TryParse(strPageNumber, out intValue)) throw new Exception("Invalid strPageNumber");
            }
            if (strPageSize.ToLower() != "null")
            {
                if (!int.TryParse(strPageSize, out intValue)) throw new Exception("Invalid strPageSize");
            }
            var ret = await Utils.V("SELECT * FROM dbo.Job_ContractPayment_Sch(" + strSortColumn + ", " + strSortOrderby + ", " + Utils.SingleQuotesExceptNull(strTransDate) + ", " + strPageNumber + ", " + strPageSize + ")");
            return DTO.JobContractPayment(ret);
        }

        public static async Task<List<JobContractPayment>> SchAll(string strsearch, int intPageNumber, int intPageSize)
        {
            // Thin wrapper over ALL with the caller's search text and paging.
            var ret = await Utils.V(ErpWeb.Services.Models.JobContractPayment.ALL(strsearch, intPageNumber, intPageSize));
            return DTO.JobContractPayment(ret);
        }

        public static async Task<List<JobContractPayment>> SchPageNum(string strsearch, string strSortColumn, int intSortOrderby, int intPageNumber, int intPageSize)
        {
            // The pattern allows only letters, digits, underscore, dot and square brackets, so
            // [TransDate] or dbo.Col passes but TransDate DESC fails on its space; the direction
            // is appended as an int in invariant form.
            if (!Regex.IsMatch(strSortColumn ?? "", @"^[A-Za-z0-9_\.\[\]]*$")) throw new Exception("Invalid strSortColumn");
            var ret = await Utils.V(ErpWeb.Services.Models.JobContractPayment.ALL(strsearch, intPageNumber, intPageSize) + " ORDER BY " + strSortColumn + " " + intSortOrderby.ToString(CultureInfo.InvariantCulture));
            return DTO.JobContractPayment(ret);
        }

        public static async Task<List<JobContractPayment>> JobContractPayment(int entryID)
        {
            // Formats the id invariantly and maps whatever rows come back; CRC requires exactly
            // one.
            var ret = await Utils.V("SELECT * FROM Job_ContractPayment WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.JobContractPayment(ret);
        }
        #endregion
    }
}
