/*
 * Reads, updates and deletes AddressStreetList records by building SQL text, sending it through
 * the Utils reader and command helpers, and mapping the rows with DTO.AddressStreetList. The read
 * overloads differ only in the query text they send: the paged text from AddressStreetList.ALL,
 * with an optional filter or sort suffix, or a lookup by EntryID. Update and Delete first run
 * BusinessLogic.ValidateBeforePost and then GetModifiedRecord, which reloads the stored row and
 * throws before any write if the row is missing, is stale or fails an ownership check. Update
 * sends only the columns whose value differs from the stored row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// One sort key: a plain or bracketed identifier that may be dotted, or a column number,
        /// optionally followed by ASC or DESC, so "[Street Name] DESC", "t.EntryID" and "2 asc" all
        /// match.
        /// </summary>
        private const string SortTerm = @"(?:(?:\[[A-Za-z0-9_ ]+\]|[A-Za-z_][A-Za-z0-9_]*)(?:\.(?:\[[A-Za-z0-9_ ]+\]|[A-Za-z_][A-Za-z0-9_]*))*|\d+)(?:\s+(?:ASC|DESC))?";

        /// <summary>
        /// Anchored at both ends, so the whole input must be an optional ORDER BY followed by
        /// comma-separated sort keys; "StreetAreaName, 2 DESC" matches, while anything containing a
        /// semicolon or a quote does not.
        /// </summary>
        private static readonly Regex OrderByPattern = new Regex(@"^\s*(?:ORDER\s+BY\s+)?" + SortTerm + @"(?:\s*,\s*" + SortTerm + @")*\s*$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// Passes an empty keyword and the default page number and size, so the result holds one
        /// default page and not every row.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AddressStreetList>> AddressStreetListAll()
        {
            SqlDataReader DataReader = await ErpWeb.Services.MyCode.Utils.GetDataReaderAsync(ErpWeb.Services.Models.AddressStreetList.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.AddressStreetList(DataReader);
        }

        public static async System.Threading.Tasks.Task<List<AddressStreetList>> AddressStreetList(int EntryID)
        {
            // Formatting with the invariant culture keeps the digits appended to the query
            // independent of the server culture.
            SqlDataReader DataReader = await ErpWeb.Services.MyCode.Utils.GetDataReaderAsync(global::A.OTWB.B(2435098) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.AddressStreetList(DataReader);
        }

        public static async System.Threading.Tasks.Task<List<AddressStreetList>> AddressStreetList(string TownEntryID, string Keyword)
        {
            // Each argument is compared case-insensitively with a fixed token, and only other
            // values are checked; a null argument throws at ToLower.
            if(TownEntryID.ToLower() != global::A.OTWB.B(1525))
            {
                int Itmp;

                if (!Int32.TryParse(TownEntryID, out Itmp))
                {
                    throw new Exception(global::A.OTWB.B(1528197));
                }
            }
            if(Keyword.ToLower() != global::A.OTWB.B(1525))
            {
                // Keywords over 850 characters are rejected before any query is built.
                if(Keyword.Length > 850)
                {
                    throw new Exception(global::A.OTWB.B(1528284));
                }
            }
            
            // Keyword goes through SingleQuotesExceptNull before it is appended, while TownEntryID
            // is appended exactly as checked above.
            SqlDataReader DataReader = await ErpWeb.Services.MyCode.Utils.GetDataReaderAsync(global::A.OTWB.B(2435173) + TownEntryID + global::A.OTWB.B(1527884) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Keyword));

            return DTO.AddressStreetList(DataReader);
        }

        public static async System.Threading.Tasks.Task<List<AddressStreetList>> AddressStreetList(string NameOrLocation, int PageIndex, int PageSize)
        {
            SqlDataReader DataReader = await ErpWeb.Services.MyCode.Utils.GetDataReaderAsync(ErpWeb.Services.Models.AddressStreetList.ALL(NameOrLocation, PageIndex, PageSize));

            return DTO.AddressStreetList(DataReader);
        }

        public static async System.Threading.Tasks.Task<List<AddressStreetList>> AddressStreetList(string Keyword, string FilterColumn, int FilterValue, int PageIndex, int PageSize)
        {
            // FilterColumn is concatenated into the SQL, so it must be a bare identifier that
            // starts with a letter or an underscore; a null or empty value skips the check.
            // FilterValue is an int, so only digits and a sign can reach the text.
            if (!string.IsNullOrEmpty(FilterColumn) && !Regex.IsMatch(FilterColumn, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                throw new ArgumentException("Invalid filter column.");

            SqlDataReader DataReader = await ErpWeb.Services.MyCode.Utils.GetDataReaderAsync(ErpWeb.Services.Models.AddressStreetList.ALL(Keyword, PageIndex, PageSize) + global::A.OTWB.B(1493668) + FilterColumn + global::A.OTWB.B(1493675) + FilterValue.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.AddressStreetList(DataReader);
        }

        public static async System.Threading.Tasks.Task<List<AddressStreetList>> AddressStreetList(string Keyword, int PageIndex, int PageSize, string OrderBy)
        {
            // A null or blank OrderBy skips the pattern and is appended unchanged; any other value
            // must match OrderByPattern or an ArgumentException is thrown.
            if (!string.IsNullOrWhiteSpace(OrderBy) && !OrderByPattern.IsMatch(OrderBy))
                throw new ArgumentException("Invalid sort order.");

            SqlDataReader DataReader = await ErpWeb.Services.MyCode.Utils.GetDataReaderAsync(ErpWeb.Services.Models.AddressStreetList.ALL(Keyword, PageIndex, PageSize) + OrderBy);

            return DTO.AddressStreetList(DataReader);
        }

        public static async System.Threading.Tasks.Task<List<AddressStreetList>> Update(AddressStreetList m)
        {
            // Validation runs before the stored row is read, so a rejected model never causes a
            // lookup.
            await BusinessLogic.ValidateBeforePost(m, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string WhereClause = "";
            string WhereText = "";
            string OriginalValue = "";
            string ActualValue = "";

            // tmp is the stored row, so an edit made from an outdated SysRowVersion throws here
            // and is never written.
            AddressStreetList tmp = await CRUD.GetModifiedRecord(m);

            WhereText = WhereText + global::A.OTWB.B(1492638) + ErpWeb.Services.MyCode.Utils.valNull(m.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            
            // Each block compares the submitted value in m with the stored value in tmp as strings
            // and keeps the submitted one only when they differ. If only Lat changed from 1.5 to
            // 1.6, WhereClause ends up holding just the Lat fragment with 1.6.
            OriginalValue = ErpWeb.Services.MyCode.Utils.valNull(m.AddressTownFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ActualValue = ErpWeb.Services.MyCode.Utils.valNull(tmp.AddressTownFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (OriginalValue != ActualValue) WhereClause = WhereClause + global::A.OTWB.B(1527847) + OriginalValue;
            
            OriginalValue = ErpWeb.Services.MyCode.Utils.valNull(m.StreetAreaName);
            ActualValue = ErpWeb.Services.MyCode.Utils.valNull(tmp.StreetAreaName);
            if (OriginalValue != ActualValue) WhereClause = WhereClause + global::A.OTWB.B(1527962) + OriginalValue;
            
            OriginalValue = ErpWeb.Services.MyCode.Utils.valNull(m.Lat.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ActualValue = ErpWeb.Services.MyCode.Utils.valNull(tmp.Lat.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (OriginalValue != ActualValue) WhereClause = WhereClause + global::A.OTWB.B(1498695) + OriginalValue;
            
            OriginalValue = ErpWeb.Services.MyCode.Utils.valNull(m.Lng.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ActualValue = ErpWeb.Services.MyCode.Utils.valNull(tmp.Lng.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (OriginalValue != ActualValue) WhereClause = WhereClause + global::A.OTWB.B(1498723) + OriginalValue;
            
            OriginalValue = ErpWeb.Services.MyCode.Utils.valNull(m.UpdatedBy.ToString(), true);
            ActualValue = ErpWeb.Services.MyCode.Utils.valNull(tmp.UpdatedBy.ToString(), true);
            if (OriginalValue != ActualValue) WhereClause = WhereClause + global::A.OTWB.B(1492412) + OriginalValue;
            
            // Both dates go through the same ToDateString formatting, so they are compared as text
            // in that format.
            OriginalValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(m.UpdatedOn));
            ActualValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(tmp.UpdatedOn));
            if (OriginalValue != ActualValue) WhereClause = WhereClause + global::A.OTWB.B(1492464) + OriginalValue;
            
            OriginalValue = ErpWeb.Services.MyCode.Utils.valNull(m.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ActualValue = ErpWeb.Services.MyCode.Utils.valNull(tmp.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (OriginalValue != ActualValue) WhereClause = WhereClause + global::A.OTWB.B(1492516) + OriginalValue;
            
            OriginalValue = ErpWeb.Services.MyCode.Utils.valNull(m.GoogleStreetName);
            ActualValue = ErpWeb.Services.MyCode.Utils.valNull(tmp.GoogleStreetName);
            if (OriginalValue != ActualValue) WhereClause = WhereClause + global::A.OTWB.B(1530046) + OriginalValue;
            
            OriginalValue = ErpWeb.Services.MyCode.Utils.valNull(m.AddressStreetFK.ToString(), true);
            ActualValue = ErpWeb.Services.MyCode.Utils.valNull(tmp.AddressStreetFK.ToString(), true);
            if (OriginalValue != ActualValue) WhereClause = WhereClause + global::A.OTWB.B(1763464) + OriginalValue;
            
            // When no column differs, null is returned without a database call, so callers must
            // handle null as well as lists.
            if (WhereClause == "") return null;

            // Substring(2) and Substring(5) drop the first 2 and 5 characters of the built
            // strings, which the code expects to be the separator placed before the first
            // fragment.
            SqlDataReader DataReader = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2435051), WhereClause.Substring(2), WhereText.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.AddressStreetList(DataReader);
        }

        public static async System.Threading.Tasks.Task<int> Delete(AddressStreetList m)
        {
            await BusinessLogic.ValidateBeforePost(m, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string WhereClause = "";
            string EntryID;

            // The returned row is not used, but the call still throws for a missing, stale or
            // unauthorised record, and that guards the delete.
            AddressStreetList tmp = await CRUD.GetModifiedRecord(m);

            EntryID = m.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if(string.IsNullOrEmpty(EntryID)) EntryID = global::A.OTWB.B(1525);
            WhereClause = WhereClause + global::A.OTWB.B(1492638) + EntryID;

            // The integer from Utils.M is returned unchanged.
            int rvi = await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2435051), WhereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return rvi;
            
        }

        public static async System.Threading.Tasks.Task<AddressStreetList> GetModifiedRecord(AddressStreetList m)
        {
            List<AddressStreetList> all = await CRUD.AddressStreetList(m.EntryID);

            // Exactly one stored row is required; both no match and duplicate matches throw.
            if(!(all != null && all.Count == 1)) throw new Exception(global::A.OTWB.B(1492669));
            AddressStreetList actual = all[0];

            // Optimistic concurrency: the stored SysRowVersion must equal the one the caller read,
            // or the change is refused.
            if(!(actual.SysRowVersion == m.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));

            // The ownership check runs only when UpdatedBy and CreatedBy are both set and name
            // different users.
            if(m.UpdatedBy != null && actual.CreatedBy != null && actual.CreatedBy.Value != m.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + m.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // If the config lookup for the updating user returns any rows, the rest of the
                // check is skipped.
                if(config == null || config.Count == 0)
                {
                    // The creator's user data is fetched with the current session's user ID and
                    // session ID, for a single row.
                    List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + actual.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // An inactive or deleted creator lets the update through without the further
                    // check.
                    if(users != null &&  users.Count > 0 &&  users[0].IsActive && !users[0].IsDeleted)
                    {
                        System.Data.DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + m.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + actual.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969));
                            
                        // The update is refused when the query about the updater and creator
                        // returns no rows or its first cell equals a fixed token.
                        if(dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534) )
                            throw new Exception(global::A.OTWB.B(1492988));

                        dt = null;
                    }
                    users = null;
                }
                config = null;
            }
            
            // The stored row is returned, not m, so Update compares the submitted values against
            // the database's current values.
            return actual;
        }
    }
}
