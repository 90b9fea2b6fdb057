/*
 * Reads WsUbaApi rows through several query overloads, checks whether a WsUbaApi edit may go
 * ahead, and inserts WsBankAccountBalance rows. Every read builds a SQL string, awaits it through
 * Utils.V and hands the reader to DTO.WsUbaApi for mapping. VerifyWsUbaApi reuses the EntryID
 * lookup, then adds a row-version check and a creator-versus-updater permission check backed by
 * Config, UserData and UserAccessControl queries. CreateWsBankAccountBalance validates through
 * BusinessLogic first, then assembles parallel column, value and key-filter lists for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Data;
using ErpWeb.Services.MyCode;
using System.IO;
using System.Globalization;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsUbaApi>> WsUbaApi()
        {
            // Loads the default page with an empty filter, using the paging defaults from Utils.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsUbaApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsUbaApi(reader);
        }
        public static async Task<List<WsUbaApi>> WsUbaApi(int entryId)
        {
            // Only rows with ACTIVE = 1 and DELETED = 0 match, so an inactive or deleted EntryID
            // yields an empty list; the id is formatted with the invariant culture so the text
            // does not depend on the server culture.
            SqlDataReader reader = await Utils.V("SELECT * FROM WsUbaApi WHERE ACTIVE = 1 AND DELETED = 0 AND EntryID ="
            + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.WsUbaApi(reader);
        }
        public static async Task<List<WsUbaApi>> WsUbaApi(string name)
        {
            // Names longer than 250 characters are rejected before any query runs; a null name
            // throws at ToLower.
            if (name.ToLower() != "0" && name.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1932544));
            }
            // The name goes through Utils.SingleQuotesExceptNull before being appended to the Name
            // comparison.
            SqlDataReader reader = await Utils.V("SELECT * FROM WsUbaApi WHERE ACTIVE = 1 AND DELETED = 0 AND Name = "
            + Utils.SingleQuotesExceptNull(name));
            return DTO.WsUbaApi(reader);
        }
        public static async Task<List<WsUbaApi>> WsUbaApi(string filter, int pageNumber, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsUbaApi.ALL(filter, pageNumber, pageSize));
            return DTO.WsUbaApi(reader);
        }
        public static async Task<List<WsUbaApi>> WsUbaApi(string filter, string columnName, int columnValue, int pageNumber, int pageSize)
        {
            // The column name is spliced into the SQL as text, so it has to pass IsColumnName
            // first; the value is an int formatted invariantly.
            if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
            // Appends the comparison directly after the paged ALL query text, e.g. column Status
            // and value 3 add " AND Status = 3".
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsUbaApi.ALL(filter, pageNumber, pageSize) + " AND " + columnName
            + " = " + columnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsUbaApi(reader);
        }
        public static async Task<List<WsUbaApi>> WsUbaApi(string filter, int pageNumber, int pageSize, string condition)
        {
            // The condition is concatenated verbatim after the ALL query, so anything
            // IsFilterCondition does not accept is refused.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsUbaApi.ALL(filter, pageNumber, pageSize) + condition);
            return DTO.WsUbaApi(reader);
        }
        public static async Task<WsUbaApi> VerifyWsUbaApi(WsUbaApi item)
        {
            List<WsUbaApi> found = await WsUbaApi(item.EntryID);
            // Zero matches and several matches both fail; the lookup already excludes inactive and
            // deleted rows.
            if (found == null || found.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            WsUbaApi existing = found[0];
            // A differing SysRowVersion means the stored row changed after the caller read it, so
            // the edit is refused.
            if (existing.SysRowVersion != item.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));
            // The permission checks below run only when both UpdatedBy and CreatedBy are set and
            // name different users; editing one's own record skips them.
            if (item.UpdatedBy != null && existing.CreatedBy != null
            && existing.CreatedBy != item.UpdatedBy)
            {
                // Any Config row whose EntryID equals the updater grants the edit outright and
                // returns the stored record.
                List<Config> configs = await DTO.Config("SELECT * FROM Config WHERE EntryID = " + item.UpdatedBy.Value +
                "");
                if (configs != null && configs.Count > 0)
                    return existing;

                // Looks up the active, undeleted UserData row for the current session's user and
                // SessionId whose CustomerId is the record's creator.
                List<UserData> users = await DTO.UserData(@"
SELECT * FROM UserData with(nolock)
WHERE EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,
"0") + @"
AND SessionId = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,
"0")) + @"
AND CustomerId = " + existing.CreatedBy.Value + @"
AND Active = " + 1 + @"
AND Deleted = " + 0);
                // If no active, undeleted user row matches, the rank check is skipped and the
                // stored record is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Yields '1' when the updater's UserTypeCode is greater than the creator's,
                    // otherwise '3'; if either subquery finds no row the comparison is not true,
                    // so '3' results.
                    DataTable rank = await Utils.GetDTAsync(@"
SELECT
  CASE
    WHEN
    (SELECT UserAccessControl.UserTypeCode FROM UserAccessControl WHERE
    UserAccessControl.CustomerId = "
+ item.UpdatedBy.Value + @"
) > (
SELECT UserAccessControl.UserTypeCode FROM UserAccessControl WHERE
UserAccessControl.CustomerId =
" + existing.CreatedBy.Value + @"
) THEN '1' ELSE '3'
END", false);

                    // An empty result, or a first cell equal to the string returned by
                    // global::A.OTWB.B(1534), blocks the edit.
                    if (rank == null || rank.Rows.Count == 0 || rank.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception("You have no permission to modify this"
                        + " record because it was created by"
                        + " another user of higher rank.");
                    }
                }
            }
            return existing;
        }
        public static async Task<List<WsBankAccountBalance>> CreateWsBankAccountBalance
        (WsBankAccountBalance item)
        {
            // Validation runs before any SQL is built, so a rejected item never reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            // paramNames, values and paramValues grow in step, one " , " entry per column in @P1
            // to @P21 order; keyFilter collects " AND [column] = value" only for WsBankApiFK,
            // BatchId, SenderFK and BalDate.
            string paramNames = "", keyFilter = "", value = "", values ="", paramValues ="";

            // Numeric columns call valNull with true as the second argument; text columns use the
            // one-argument form.
            value = Utils.valNull(item.WsBankApiFK.ToString(CultureInfo.InvariantCulture), true);
            keyFilter+= " AND [WsBankApiFK] = " + value;
            values += " , " + value;
            paramNames += " , @P1";
            paramValues += " , " + value;

            value = Utils.valNull(item.BatchId);
            keyFilter+= " AND [BatchId] = " + value;
            values += " , " + value;
            paramNames += " , @P2";
            paramValues += " , " + value;

            // Columns outside the key go into the three value lists only, not into keyFilter.
            value = Utils.valNull(item.CustomerId);
            values += " , " + value;
            paramNames += " , @P3";
            paramValues += " , " + value;

            value = Utils.valNull(item.Username);
            values += " , " + value;
            paramNames += " , @P4";
            paramValues += " , " + value;

            value = Utils.valNull(item.Password);
            values += " , " + value;
            paramNames += " , @P5";
            paramValues += " , " + value;

            value = Utils.valNull(item.AccountNumber);
            values += " , " + value;
            paramNames += " , @P6";
            paramValues += " , " + value;

            value = Utils.valNull(item.Hash);
            values += " , " + value;
            paramNames += " , @P7";
            paramValues += " , " + value;

            value = Utils.valNull(item.Responsecode);
            values += " , " + value;
            paramNames += " , @P8";
            paramValues += " , " + value;

            value = Utils.valNull(item.Responsedesc);
            values += " , " + value;
            paramNames += " , @P9";
            paramValues += " , " + value;

            value = Utils.valNull(item.SenderFK.ToString(CultureInfo.InvariantCulture), true);
            keyFilter+= " AND [SenderFK] = " + value;
            values += " , " + value;
            paramNames += " , @P10";
            paramValues += " , " + value;

            // A null balance becomes an empty string before reaching valNull, so unset nullable
            // balances take the same path as set ones.
            value = Utils.valNull(item.DrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values += " , " + value;
            paramNames += " , @P11";
            paramValues += " , " + value;

            value = Utils.valNull(item.CrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values += " , " + value;
            paramNames += " , @P12";
            paramValues += " , " + value;

            value = Utils.valNull(item.DrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values += " , " + value;
            paramNames += " , @P13";
            paramValues += " , " + value;

            value = Utils.valNull(item.CrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values += " , " + value;
            paramNames += " , @P14";
            paramValues += " , " + value;

            value = Utils.valNull(item.Ccy);
            values += " , " + value;
            paramNames += " , @P15";
            paramValues += " , " + value;

            // BalDate is formatted by Utils.ToDateString and is the last column added to
            // keyFilter.
            value = Utils.valNull(Utils.ToDateString(item.BalDate));
            keyFilter+= " AND [BalDate] = " + value;
            values += " , " + value;
            paramNames += " , @P16";
            paramValues += " , " + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values += " , " + value;
            paramNames += " , @P17";
            paramValues += " , " + value;

            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values += " , " + value;
            paramNames += " , @P18";
            paramValues += " , " + value;

            // @P19 to @P21 take fixed literals instead of item fields: 0, 0 and 01-01-1900.
            value = "0";
            values += " , " + value;
            paramNames += " , @P19";
            paramValues += " , " + value;

            value = "0";
            values += " , " + value;
            paramNames += " , @P20";
            paramValues += " , " + value;

            value = "01-01-1900";
            values += " , " + value;
            paramNames += " , @P21";
            paramValues += " , " + value;

            // Substring(2) strips the leading " ," of each list and Substring(5) the leading " AND
            // ", e.g. " AND [WsBankApiFK] = 7 AND [BatchId] = ..." becomes "[WsBankApiFK] = 7 AND
            // [BatchId] = ..."; the Replace then swaps one string from global::A.OTWB.B for
            // another in the key filter.
            SqlDataReader reader = await Utils.I("WsBankAccountBalance",
                paramNames.Substring(2), values.Substring(2), paramValues.Substring(2),
                keyFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            // The reader returned by Utils.I is mapped into the returned list.
            return DTO.WsBankAccountBalance(reader);
        }
    }
}
