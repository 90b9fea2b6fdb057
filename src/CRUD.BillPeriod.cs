/*
 * Inserts, reads, edits and deletes amt_BillPeriod rows for the partial CRUD class. Writes first
 * call BusinessLogic.ValidateBeforePost. Edit and Delete then call GetOldBillPeriod, which reloads
 * the row through the int overload, rejects a stale SysRowVersion and runs the cross-user
 * permission checks, throwing before any write. Insert and Edit build SQL fragments from
 * valNull-formatted values and hand them to Utils.I or Utils.K, while Delete hands a key fragment
 * to Utils.M. Reads pass SQL text to Utils.V, and every returned reader is mapped by
 * DTO.BillPeriod.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Threading.Tasks;
    using static ErpWeb.Services.MyCode.Utils;

    public partial class CRUD
    {
        /// <summary>The prefix of the column names of amt_BillPeriod (none: BillPeriodName ...).</summary>
        private const string colpfx = "";

        /// <summary>
        /// Builds four parallel lists: opOperation holds column names, param the values, strUpdate
        /// the column = value pairs prefixed by colpfx, and strValues a date-range condition.
        /// </summary>
        public static async Task<List<BillPeriod>> BillPeriod(BillPeriod pBillPeriod)
        {
            await BusinessLogic.ValidateBeforePost(pBillPeriod, CrudAction.Create);

            string opOperation = "";
            string param = "";
            string strUpdate = "";
            string strValues = "";
            string val;

            val = valNull(pBillPeriod.BillPeriodName);
            param += ", " + val;
            opOperation += ", BillPeriodName";
            strUpdate += ", " + colpfx + "BillPeriodName = " + val;

            val = valNull(pBillPeriod.Startdate.ToDateString());
            // Startdate and Enddate also form the condition sent as the last argument to Utils.I:
            // a start on or after and an end on or before the new period's dates. BillPeriodName
            // is not part of that condition.
            strValues += " and Startdate >= " + val;
            param += ", " + val;
            opOperation += ", Startdate";
            strUpdate += ", " + colpfx + "Startdate = " + val;

            val = valNull(pBillPeriod.Enddate.ToDateString());
            strValues += " and Enddate <= " + val;
            param += ", " + val;
            opOperation += ", Enddate";
            strUpdate += ", " + colpfx + "Enddate = " + val;

            val = valNull(pBillPeriod.CreatedBy.ToString(), true);
            param += ", " + val;
            opOperation += ", CreatedBy";
            strUpdate += ", " + colpfx + "CreatedBy = " + val;

            val = valNull(pBillPeriod.CreatedOn.ToDateString());
            param += ", " + val;
            opOperation += ", CreatedOn";
            strUpdate += ", " + colpfx + "CreatedOn = " + val;

            // UpdatedBy and UpdatedOn start as SQL null and IsDeleted as 0, regardless of the
            // object.
            val = "null";
            param += ", " + val;
            opOperation += ", UpdatedBy";
            strUpdate += ", " + colpfx + "UpdatedBy = " + val;

            val = "null";
            param += ", " + val;
            opOperation += ", UpdatedOn";
            strUpdate += ", " + colpfx + "UpdatedOn = " + val;

            val = "0";
            param += ", " + val;
            opOperation += ", IsDeleted";
            strUpdate += ", " + colpfx + "IsDeleted = " + val;

            // Substring(2) drops the leading ", " of each list and Substring(5) the leading " and
            // " of the condition, so " and Startdate >= X and Enddate <= Y" becomes "Startdate >=
            // X and Enddate <= Y". The condition is never empty because both date terms are always
            // added.
            return DTO.BillPeriod(
                await MyCode.Utils.I("amt_BillPeriod",
                opOperation.Substring(2), param.Substring(2),
                strUpdate.Substring(2), strValues.Substring(5).Replace("[EntryID],", "")
                ));

        }

        public static async Task<List<BillPeriod>> BillPeriod()
        {
            return DTO.BillPeriod(await MyCode.Utils.V(ErpWeb.Services.Models.BillPeriod.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<BillPeriod>> BillPeriod(int pEntryID)
        {
            // Only an "AND A.EntryID = n" fragment is passed, for example "AND A.EntryID = 7".
            // GetOldBillPeriod depends on this overload returning exactly one row.
            return DTO.BillPeriod(await MyCode.Utils.V($"AND A.EntryID = {pEntryID.ToString(CultureInfo.InvariantCulture)}"));
        }

        public static async Task<List<BillPeriod>> BillPeriod(string FTS, int pPage, int pPageSize)
        {
            return DTO.BillPeriod(await MyCode.Utils.V(ErpWeb.Services.Models.BillPeriod.ALL(FTS, pPage, pPageSize)));
        }

        public static async Task<List<BillPeriod>> BillPeriod(string pStartdate, string pEnddate)
        {
            // Each bound is the literal null in any case, or it must parse with DateTime.TryParse,
            // which uses the current culture's conventions.
            if (pStartdate.ToLower() != "null")
            {
                if (!DateTime.TryParse(pStartdate, out DateTime _))
                {
                    throw new Exception("Startdate should be valid date with (MM/DD/YYYY) format");
                }
            }

            if (pEnddate.ToLower() != "null" && !DateTime.TryParse(pEnddate, out DateTime _))
            {
                throw new Exception("Enddate should be valid date with (MM/DD/YYYY) format");
            }

            // Both bounds go through SingleQuotesExceptNull. The query keeps rows whose Startdate
            // is on or after the first bound and whose Enddate is on or before the second.
            return DTO.BillPeriod(await MyCode.Utils.V("SELECT * FROM dbo.amt_BillPeriod WHERE 1=1 and Startdate >= " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(pStartdate) + " and Enddate <= " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(pEnddate)));
        }

        public static async Task<int> Delete(BillPeriod pBillPeriod)
        {
            await BusinessLogic.ValidateBeforePost(pBillPeriod, CrudAction.Delete);

            string opOperation = "";
            string strEntryId = "";
            BillPeriod old = null;

            // GetOldBillPeriod is awaited for its checks: a missing row, a stale SysRowVersion or
            // a refused cross-user edit throws here, before Utils.M is called.
            old = await GetOldBillPeriod(pBillPeriod);

            strEntryId = pBillPeriod.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryId)) strEntryId = "null";
            // For EntryID 12 the fragment ends up as "postEntryID = 12" once Substring(2) removes
            // the leading ", ".
            opOperation = opOperation + ", postEntryID = " + strEntryId;

            return await MyCode.Utils.M("amt_BillPeriod", opOperation.Substring(2).Replace("[EntryID],", ""));
        }

        public static async Task<List<BillPeriod>> Edit(BillPeriod pBillPeriod)
        {
            await BusinessLogic.ValidateBeforePost(pBillPeriod, CrudAction.Edit);

            string opOperation = "";
            string strEntryId = "";
            BillPeriod old = null;

            // The stored row from GetOldBillPeriod is the baseline, and each field below is sent
            // only when its valNull form differs from the stored one.
            old = await GetOldBillPeriod(pBillPeriod);

            string val;
            val = valNull(pBillPeriod.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key goes into strEntryId, separate from the SET list, so it is always sent but
            // never counted as a change.
            strEntryId = strEntryId + ", postEntryID = " + val;
            val = valNull(pBillPeriod.BillPeriodName);
            if (val != valNull(old.BillPeriodName)) opOperation += ", " + colpfx + "BillPeriodName = " + val;
            val = valNull(pBillPeriod.Startdate.ToDateString());
            if (val != valNull(old.Startdate.ToDateString())) opOperation += ", " + colpfx + "Startdate = " + val;
            val = valNull(pBillPeriod.Enddate.ToDateString());
            if (val != valNull(old.Enddate.ToDateString())) opOperation += ", " + colpfx + "Enddate = " + val;
            // CreatedBy and CreatedOn are not compared, so Edit never changes creation data.
            val = valNull(pBillPeriod.UpdatedBy.ToString(), true);
            if (val != valNull(old.UpdatedBy.ToString(), true)) opOperation += ", " + colpfx + "UpdatedBy = " + val;
            val = valNull(pBillPeriod.UpdatedOn.ToDateString());
            if (val != valNull(old.UpdatedOn.ToDateString())) opOperation += ", " + colpfx + "UpdatedOn = " + val;
            val = valNull(pBillPeriod.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) opOperation += ", " + colpfx + "IsDeleted = " + val;
            // With no changed field nothing is sent and null is returned, so callers must handle a
            // null list.
            if (opOperation == "") return null;

            return DTO.BillPeriod(
                await MyCode.Utils.K("amt_BillPeriod",
                opOperation.Substring(2),
                strEntryId.Substring(2).Replace("[EntryID],", "")
                ));

        }

        public static async Task<BillPeriod> GetOldBillPeriod(BillPeriod pBillPeriod)
        {
            List<BillPeriod> list = await CRUD.BillPeriod(pBillPeriod.EntryID);

            // Zero matches, or more than one, are treated as an invalid id.
            if (list == null || list.Count != 1) throw new Exception("Invalid EntryID!");
            BillPeriod old = list[0];

            // The caller's SysRowVersion must equal the stored one; otherwise another save
            // happened after the caller read the row.
            if (old.SysRowVersion != pBillPeriod.SysRowVersion) throw new Exception("The record was modified by another user!");

            // The permission checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (pBillPeriod.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != pBillPeriod.UpdatedBy.Value)
            {
                // An amt_Config row with KeyName CheckUpdate and KeyValue ME for the updater's id
                // skips all further checks.
                List<Config> configs = await DTO.Config("select * from amt_Config where KeyName = 'CheckUpdate' AND EntryID = " + pBillPeriod.UpdatedBy.Value.ToString() + " AND KeyValue = 'ME'");

                if (configs == null || configs.Count == 0)
                {
                    // The row must match the session's user and session id as well as the
                    // creator's UserEntryID. If no active, non-deleted row returns, the edit is
                    // allowed without the next query.
                    List<UserData> users = await DTO.UserData("select *, '58#34#35#36#7#37#39#32#1#2#4#5#22#23#24#25#3#9#27' permList from vw_UserInfo where UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + " and UserEntryID = " + old.CreatedBy.Value.ToString() + "  and permissionType = " + (1).ToString() + " and permissionLevel = " + (1).ToString());
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // Reads the upper-cased NotAllowUpdateByUser value for the updater and the
                        // creator. No rows, or YES in the first row, refuses the edit.
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select Upper(KeyValue) from amt_Config where KeyName='NotAllowUpdateByUser' and EntryID in (" + pBillPeriod.UpdatedBy.Value.ToString() + ", " + old.CreatedBy.Value.ToString() + ")", false, "", "");

                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "YES")
                        {
                            throw new Exception("You are not permitted to edit the record created by other user!");
                        }

                        dt = null;
                    }

                    users = null;
                }
                configs = null;
            }

            // The stored row is returned so that Edit can compare against it.
            return old;
        }
    }
}
