/*
 * Reads WsSterlingAccountStmt rows and deletes them, always passing the query result to
 * DTO.WsSterlingAccountStmt. The strings used in queries and exception messages are A.OTWB.B calls
 * with fixed numbers, joined to caller values. The ordering overloads run CheckSortExpression on
 * the sort text first. Delete runs BusinessLogic.ValidateBeforePost and then CheckBeforeChange
 * before calling M. CheckBeforeChange throws on a missing row, a stale SysRowVersion, or an
 * updater who fails the rights checks.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region WsSterlingAccountStmt
        public static async Task<List<WsSterlingAccountStmt>> WsSterlingAccountStmt()
        {
            return DTO.WsSterlingAccountStmt(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsSterlingAccountStmt.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<WsSterlingAccountStmt>> WsSterlingAccountStmt(int EntryId)
        {
            return DTO.WsSterlingAccountStmt(await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(2179249) + EntryId.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each argument skips its check when its lowercase form equals A.OTWB.B(1525). Otherwise
        /// EntryIDList must parse as int, SortExpression must be at most 50 characters, and
        /// AccountID must parse as a date. Example: EntryIDList "5,6" fails int parsing and throws.
        /// </summary>
        public static async Task<List<WsSterlingAccountStmt>> WsSterlingAccountStmt(string EntryIDList, string SortExpression, string AccountID)
        {
            // prevent SQL Injection
            if (EntryIDList.ToLower() != A.OTWB.B(1525) && !int.TryParse(EntryIDList, out int iEntryIDList))
            {
                throw new Exception(A.OTWB.B(2178951));
            }

            if (SortExpression.ToLower() != A.OTWB.B(1525) && SortExpression.Length > 50)
            {
                throw new Exception(A.OTWB.B(1958440));
            }

            if (AccountID.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(AccountID, out DateTime dAccountID))
            {
                throw new Exception(A.OTWB.B(2070402));
            }

            SqlDataReader R;

            // EntryIDList and AccountID are joined unquoted, and only SortExpression is wrapped by
            // SingleQuotesExceptNull.
            R = await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(2179332) + EntryIDList + A.OTWB.B(1858465) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(SortExpression) + A.OTWB.B(2069870) + AccountID);

            return DTO.WsSterlingAccountStmt(R);
        }

        /// <summary>
        /// page and count go to ALL. Top is written in the invariant culture after SortExpression.
        /// </summary>
        public static async Task<List<WsSterlingAccountStmt>> WsSterlingAccountStmt(string ParamList, string SortExpression, int Top, int page, int count)
        {
            // Must run before the query text is built, since SortExpression is appended exactly as
            // given.
            CheckSortExpression(SortExpression);
            SqlDataReader R;
            R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsSterlingAccountStmt.ALL(ParamList, page, count) + A.OTWB.B(1493668) + SortExpression + A.OTWB.B(1493675) + Top.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsSterlingAccountStmt(R);
        }

        public static async Task<List<WsSterlingAccountStmt>> WsSterlingAccountStmt(string ParamList, int page, int count, string SortExpression)
        {
            CheckSortExpression(SortExpression);
            SqlDataReader R;
            // SortExpression is appended with no separator, so it needs its own leading space,
            // which the pattern in CheckSortExpression allows.
            R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsSterlingAccountStmt.ALL(ParamList, page, count) + SortExpression);
            return DTO.WsSterlingAccountStmt(R);
        }

        /// <summary>
        /// BeginEntryBound and EndEntryBound fill the ALL positions that the other overloads give
        /// to page and count. No sort check runs here.
        /// </summary>
        public static async Task<List<WsSterlingAccountStmt>> WsSterlingAccountStmt(string ParamList, int BeginEntryBound, int EndEntryBound)
        {
            SqlDataReader R;
            R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsSterlingAccountStmt.ALL(ParamList, BeginEntryBound, EndEntryBound));
            return DTO.WsSterlingAccountStmt(R);
        }

        public static async Task<int> Delete(WsSterlingAccountStmt o)
        {
            await BusinessLogic.ValidateBeforePost(o, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string Sparams = "";
            string sEntryID = "";
            // Called for its exceptions: a missing, changed or blocked row stops the delete before
            // M.
            WsSterlingAccountStmt oExisting = await CheckBeforeChange(o);
            sEntryID = o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sEntryID))
            {
                sEntryID = A.OTWB.B(1525);
            }

            Sparams = Sparams + A.OTWB.B(1492638) + sEntryID;

            int i;
            // The built text loses its first five characters and has one A.OTWB.B value replaced
            // by another. M then receives it together with A.OTWB.B(2179194).
            i = await ErpWeb.Services.MyCode.Utils.M(A.OTWB.B(2179194), Sparams.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return i;
        }

        /// <summary>
        /// Returns the stored row for o.EntryID. It throws if the lookup does not give exactly one
        /// row or if that row's SysRowVersion differs. When UpdatedBy is set and differs from the
        /// stored CreatedBy, a matching Config entry returns at once. Otherwise an active,
        /// undeleted UserData match for the session and creator triggers a table query. That query
        /// throws when its result is empty or its first cell equals A.OTWB.B(1534).
        /// </summary>
        private static async Task<WsSterlingAccountStmt> CheckBeforeChange(WsSterlingAccountStmt o)
        {
            List<WsSterlingAccountStmt> lstExisting = await WsSterlingAccountStmt(o.EntryID);
            if (lstExisting == null || lstExisting.Count != 1)
            {
                throw new Exception(A.OTWB.B(1492669));
            }

            WsSterlingAccountStmt oExisting = lstExisting[0];
            if (oExisting.SysRowVersion != o.SysRowVersion)
            {
                throw new Exception(A.OTWB.B(1492740));
            }

            // Updates without UpdatedBy, or made by the creator, skip the rights checks.
            if (o.UpdatedBy.HasValue && oExisting.CreatedBy.HasValue && oExisting.CreatedBy.Value != o.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config(A.OTWB.B(14533) + o.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                if (lstConfig != null && lstConfig.Count > 0)
                {
                    return oExisting;
                }

                List<UserData> lstUser = await DTO.UserData(A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + oExisting.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(A.OTWB.B(1492892) + o.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + oExisting.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534))
                    {
                        throw new Exception(A.OTWB.B(1492988));
                    }
                }
            }

            return oExisting;
        }

        /// <summary>
        /// Accepts null, empty or whitespace-only text. Otherwise it accepts an optional "order by"
        /// followed by comma-separated names made of letters, digits, underscores, dots and
        /// brackets, each optionally followed by asc or desc, ignoring case. Example: "order by
        /// t.[Name] desc, EntryID" passes, while "Name;x" or "Name + 1" throws.
        /// </summary>
        private static void CheckSortExpression(string SortExpression)
        {
            if (!string.IsNullOrEmpty(SortExpression) && !Regex.IsMatch(SortExpression, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new Exception("Invalid sort expression.");
            }
        }
        #endregion
    }
}
