/*
 * Provides edit, delete and lookup operations for WsElvedorAccountBalance rows, building each SQL
 * fragment as a string. EDIT and DEL both call BusinessLogic.ValidateBeforePost first and then
 * GetOldData. GetOldData reloads the row by EntryID, rejects a mismatched SysRowVersion and runs a
 * cross-user permission check, all before any write is issued. EDIT compares every field's
 * formatted value with the stored row and collects only the changed ones into an assignment list,
 * which it passes with an EntryID condition to Utils.K. DEL passes only the EntryID condition to
 * Utils.M. The read overloads build a select or stored-procedure call and map the rows through
 * DTO.WsElvedorAccountBalance.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no field differs from the stored row; otherwise returns the mapped
        /// result of Utils.K for the changed columns.
        /// </summary>
        public async static Task<List<WsElvedorAccountBalance>> EDIT(WsElvedorAccountBalance x)
        {
            // COLUMNS and WHERE gather fragments that each start with a comma, stripped by
            // Substring(1) at the end; X holds the incoming value and Y the stored one, both in
            // valNull's SQL-literal form.
            string COLUMNS = "", WHERE = "", X = "", Y = "";
            WsElvedorAccountBalance oldData;

            // If validation throws, neither the lookup nor any write happens.
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Edit);

            // GetOldData throws on a missing row, a version mismatch or a failed permission check,
            // so every comparison below runs against the same stored version the client read.
            oldData = await GetOldData(x);


            // EntryID goes only into WHERE and is never added to COLUMNS, so the key itself is not
            // rewritten.
            X = Utils.valNull(x.EntryID.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            WHERE = WHERE + ",EntryID = " + X;


            X = Utils.valNull(x.WsElvedorApiFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            // Fields are compared as the strings valNull produces, not as typed values; a column
            // is listed only when those strings differ, e.g. incoming WsElvedorApiFK 7 against
            // stored 5 appends ",WsElvedorApiFK = " plus valNull's text for 7.
            Y = Utils.valNull(oldData.WsElvedorApiFK.ToString(CultureInfo.InvariantCulture), isNumeric: true); if (X != Y) COLUMNS = COLUMNS + ",WsElvedorApiFK = " + X;

            X = Utils.valNull(x.BatchId); Y = Utils.valNull(oldData.BatchId); if (X != Y) COLUMNS = COLUMNS + ",BatchId = " + X;

            X = Utils.valNull(x.CustomerId); Y = Utils.valNull(oldData.CustomerId); if (X != Y) COLUMNS = COLUMNS + ",CustomerId = " + X;

            X = Utils.valNull(x.Username); Y = Utils.valNull(oldData.Username); if (X != Y) COLUMNS = COLUMNS + ",Username = " + X;

            X = Utils.valNull(x.Password); Y = Utils.valNull(oldData.Password); if (X != Y) COLUMNS = COLUMNS + ",Password = " + X;

            X = Utils.valNull(x.AccountNumber); Y = Utils.valNull(oldData.AccountNumber); if (X != Y) COLUMNS = COLUMNS + ",AccountNumber = " + X;

            X = Utils.valNull(x.Hash); Y = Utils.valNull(oldData.Hash); if (X != Y) COLUMNS = COLUMNS + ",Hash = " + X;

            X = Utils.valNull(x.Responsecode); Y = Utils.valNull(oldData.Responsecode); if (X != Y) COLUMNS = COLUMNS + ",Responsecode = " + X;

            X = Utils.valNull(x.Responsedesc); Y = Utils.valNull(oldData.Responsedesc); if (X != Y) COLUMNS = COLUMNS + ",Responsedesc = " + X;


            X = Utils.valNull(x.SenderFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            Y = Utils.valNull(oldData.SenderFK.ToString(CultureInfo.InvariantCulture), isNumeric: true); if (X != Y) COLUMNS = COLUMNS + ",SenderFK = " + X;

            // A null nullable balance becomes "" before valNull, so null on both sides gives equal
            // strings and the column is left out.
            X = Utils.valNull(x.DrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true);
            Y = Utils.valNull(oldData.DrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true); if (X != Y) COLUMNS = COLUMNS + ",DrLedgerBal = " + X;

            X = Utils.valNull(x.CrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true);
            Y = Utils.valNull(oldData.CrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true); if (X != Y) COLUMNS = COLUMNS + ",CrLedgerBal = " + X;

            X = Utils.valNull(x.Ccy); Y = Utils.valNull(oldData.Ccy); if (X != Y) COLUMNS = COLUMNS + ",Ccy = " + X;

            // Dates are compared by their ToDateString text rather than as DateTime values.
            X = Utils.valNull(Utils.ToDateString(x.BalDate)); Y = Utils.valNull(Utils.ToDateString(oldData.BalDate)); if (X != Y) COLUMNS = COLUMNS + ",BalDate = " + X;

            X = Utils.valNull(x.UpdatedBy.ToString(), isNumeric: true);
            Y = Utils.valNull(oldData.UpdatedBy.ToString(), isNumeric: true); if (X != Y) COLUMNS = COLUMNS + ",UpdatedBy = " + X;

            X = Utils.valNull(Utils.ToDateString(x.UpdatedOn)); Y = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn)); if (X != Y) COLUMNS = COLUMNS + ",UpdatedOn = " + X;

            X = Utils.valNull(x.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            Y = Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true); if (X != Y) COLUMNS = COLUMNS + ",IsDeleted = " + X;



            X = Utils.valNull(x.DrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true);
            Y = Utils.valNull(oldData.DrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true); if (X != Y) COLUMNS = COLUMNS + ",DrAvailBal = " + X;

            X = Utils.valNull(x.CrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true);
            Y = Utils.valNull(oldData.CrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true); if (X != Y) COLUMNS = COLUMNS + ",CrAvailBal = " + X;



            // Nothing changed: returns null without touching the database, so callers must handle
            // a null list as well as a populated one.
            if (COLUMNS == "") return null;
            // Substring(1) drops the leading comma of each list, and any "@NulL" in the condition
            // becomes "Null"; e.g. WHERE ",EntryID = 12" is passed as "EntryID = 12".
            return DTO.WsElvedorAccountBalance(
                await Utils.K(
                    "WsElvedorAccountBalance", COLUMNS.Substring(1),
                    WHERE.Substring(1).Replace("@NulL", "Null")
                )
            );


        }

        /// <summary>
        /// Returns the int from Utils.M for a condition built only from EntryID.
        /// </summary>
        public async static Task<int> DEL(WsElvedorAccountBalance x)
        {
            string COLUMNS = "", GUID, X, Y;
            WsElvedorAccountBalance oldData;

            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Delete);


            // Called for its checks: a missing row, stale version or failed permission check
            // throws and stops the delete.
            oldData = await GetOldData(x);
            GUID = x.EntryID.ToString(CultureInfo.InvariantCulture);


            if (string.IsNullOrEmpty(GUID)) GUID = "null";
            COLUMNS = COLUMNS + ",EntryID= " + GUID;

            // For EntryID 12 the condition passed is "EntryID= 12".
            return await Utils.M("WsElvedorAccountBalance", COLUMNS.Substring(1).Replace("@NulL", "Null"));


        }

        /// <summary>
        /// Loads the stored row for x.EntryID and returns it only if the row exists once, its
        /// version matches and the permission rules below allow the change.
        /// </summary>
        private async static Task<WsElvedorAccountBalance> GetOldData(WsElvedorAccountBalance x)
        {
            WsElvedorAccountBalance oldData;

            List<WsElvedorAccountBalance> l = await CRUD.WsElvedorAccountBalance(x.EntryID);
            // Zero rows and duplicate rows both throw.
            if (l == null || l.Count != 1) throw new Exception("Unable to find row to update");
            oldData = l[0];

            // Optimistic concurrency: the client must send back the SysRowVersion it read, and any
            // difference aborts the operation.
            if (x.SysRowVersion != oldData.SysRowVersion) throw new Exception("ROW ALREADY UPDATED BY ANOTHER USER");


            List<UserData> ud;
            DataTable dt;


            // The permission check runs only when UpdatedBy and CreatedBy are both set and differ;
            // a creator editing their own row, or a row missing either value, skips it.
            if (x.UpdatedBy.HasValue && oldData.CreatedBy.HasValue && oldData.CreatedBy.Value != x.UpdatedBy.Value)
            {
                // If this Config query returns any row the remaining checks are skipped; a null
                // result counts as zero rows.
                if (((await DTO.Config($"SELECT ConfigKey,ConfigValue FROM Config WHERE ConfigKey = 'AuthenticationLevel' OR(ConfigKey LIKE '%VerifyUserOnEdit' AND ModuleEntryFk = {x.UpdatedBy.Value}) "))?.Count ?? 0) == 0)
                {

                    // Looks for an active, non-deleted ViUserData entry tying the current
                    // session's user and session to the row's creator at level 1; without such a
                    // match the method returns without throwing.
                    if ((ud = (await DTO.UserData($"select * from ViUserData where UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "null")} and SessionID= {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))} and InstanceEntryFK = {oldData.CreatedBy.Value.ToString()} and Level = {1} and ReportingLevel= {1}"))) != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {

                        // Throws when the query returns null, no rows, or a first cell of "True";
                        // e.g. a first ConfigValue of "False" lets the change through.
                        if ((dt = (await Utils.GetDTAsync("SELECT ConfigValue FROM Config WHERE(ConfigKey = 'FinancialYearLock' AND ModuleEntryFk =" + x.UpdatedBy.Value.ToString() + ") OR(ConfigKey = 'PasswordPolicyEnabled' AND ModuleEntryFk =" + oldData.CreatedBy.Value.ToString() + ")"))) == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "True")
                        {
                            throw new Exception("You are NOT Authorized to make changes");
                        }
                        dt = null;
                    }
                    ud = null;
                }
            }

            return oldData;
        }

        /// <summary>
        /// Returns the first page at the default page number and size with an empty filter.
        /// </summary>
        public async static Task<List<WsElvedorAccountBalance>> WsElvedorAccountBalance()
        {

            return DTO.WsElvedorAccountBalance(await Utils.V(ErpWeb.Services.Models.WsElvedorAccountBalance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// EntryID is formatted with the invariant culture, so the query always gets a plain
        /// integer literal.
        /// </summary>
        public async static Task<List<WsElvedorAccountBalance>> WsElvedorAccountBalance(int EntryID)
        {

            return DTO.WsElvedorAccountBalance(await Utils.V("select * from WsElvedorAccountBalance where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each argument may be the literal "null" in any case; otherwise it must pass its type or
        /// length check before the stored procedure SpRptRef runs.
        /// </summary>
        public async static Task<List<WsElvedorAccountBalance>> WsElvedorAccountBalance(string refCode, string refType, string loginEntryID, string x)
        {
            int temp;

            // e.g. refCode "NULL" passes and is inserted into the EXEC text unchanged, while "12a"
            // throws.
            if (refCode.ToLower() != "null" && int.TryParse(refCode, out temp) == false)
            {
                throw (new Exception("Non Numeric Value for Ref Code"));
            }

            if (refType.ToLower() != "null" && refType.Length > 50)
            {
                throw (new Exception("Exceeded Limit of '50' characters for Ref Type"));
            }

            if (loginEntryID.ToLower() != "null" && int.TryParse(loginEntryID, out temp) == false)
            {
                throw (new Exception("Non Numeric Value for Login Entry ID"));
            }

            // The parsed DateTime is used only for this check; the original string is what gets
            // sent.
            if (x.ToLower() != "null" && DateTime.TryParse(x, out DateTime X) == false)
            {
                throw (new Exception("Non Date/Time Value for x"));
            }

            // refCode and loginEntryID go in without quotes, which is why they must be numeric or
            // "null"; refType and x are wrapped by SingleQuotesExceptNull.
            return DTO.WsElvedorAccountBalance(await Utils.V("EXEC SpRptRef @RptRefCode=" + refCode + ",@RptRefType=" + Utils.SingleQuotesExceptNull(refType) + ",@LoginEntryID=" + loginEntryID + ",@_2=" + Utils.SingleQuotesExceptNull(x)));
        }

        /// <summary>
        /// The where text goes to ALL unchanged, together with the caller's page number and size.
        /// </summary>
        public async static Task<List<WsElvedorAccountBalance>> WsElvedorAccountBalance(string where, int pageNumber, int pageSize)
        {

            return DTO.WsElvedorAccountBalance(await Utils.V(ErpWeb.Services.Models.WsElvedorAccountBalance.ALL(where, pageNumber, pageSize)));
        }
    }

}
