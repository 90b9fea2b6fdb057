/*
 * Checks a VesselEngine row before an edit, offers several VesselEngine list and lookup queries,
 * and builds the insert fragments for a VesselFlag. Query text and messages are taken from
 * A.OTWB.B lookups by number. The pre-edit check reads by EntryID, demands one row with an equal
 * SysRowVersion, and only when the editor differs from the creator goes on to the Config, creator
 * and edit-right lookups. VesselFlag(item) awaits ValidateBeforePost before building any of its
 * lists.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Check before update
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static async Task<VesselEngine> VesselEngine(VesselEngine item)
        {
            // Exactly one row must come back for the EntryID; otherwise the exception is raised
            // before any other check.
            List<VesselEngine> items = await VesselEngine(item.EntryID);
            if (items == null || items.Count != 1) throw new Exception(B(1492669));
            VesselEngine current = items[0];
            // Row versions must match, so a stale copy is refused before any permission lookup
            // runs.
            if (current.SysRowVersion != item.SysRowVersion) throw new Exception(B(1492740));
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(B(14533) + item.UpdatedBy.Value.ToString() + B(14705));
                // Here a null or empty Config result is what continues the check; a non-empty
                // result skips straight to returning the stored row.
                if (configs == null || configs.Count == 0)
                {
                    List<UserData> users = await DTO.UserData(B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + current.CreatedBy.Value.ToString() + B(16452) + 1.ToString() + B(16477) + 1.ToString());
                    // The edit-right query runs only when the creator's user row is active and not
                    // deleted; otherwise the stored row is returned.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable table = await Utils.GetDTAsync(B(1492892) + item.UpdatedBy.Value.ToString() + B(2226) + current.CreatedBy.Value.ToString() + B(1492969));
                        // Refuses when the table is missing or empty, or when its first cell
                        // equals the B(1534) text; any other value passes.
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == B(1534))
                        {
                            throw new Exception(B(1492988));
                        }
                    }
                }
            }
            return current;
        }

        /// <summary>
        /// Read
        /// </summary>
        /// <returns></returns>
        public static async Task<List<VesselEngine>> VesselEngine()
        {
            // Uses an empty first argument and the default page number and page size.
            return DTO.VesselEngine(await Utils.V(ErpWeb.Services.Models.VesselEngine.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Read by entry id
        /// </summary>
        /// <param name="Number"></param>
        /// <returns></returns>
        public static async Task<List<VesselEngine>> VesselEngine(int Number)
        {
            // The int is written with invariant culture straight after the query text.
            return DTO.VesselEngine(await Utils.V(B(1898362) + Number.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// GetFunc
        /// </summary>
        /// <param name="Vessel"></param>
        /// <param name="Page"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static async Task<List<VesselEngine>> VesselEngine(string Vessel, string Page, string PageSize)
        {
            int Number;
            // Each argument must either equal the B(1525) text after ToLower or parse as an int,
            // or the matching exception is thrown. The original strings, not the parsed numbers,
            // go into the query, so "007" is sent as "007"; Number only receives the TryParse
            // result.
            if (Vessel.ToLower() != B(1525) && !int.TryParse(Vessel, out Number)) throw new Exception(B(1891929));
            if (Page.ToLower() != B(1525) && !int.TryParse(Page, out Number)) throw new Exception(B(1898473));
            if (PageSize.ToLower() != B(1525) && !int.TryParse(PageSize, out Number)) throw new Exception(B(1898558));
            return DTO.VesselEngine(await Utils.V(B(1898651) + Vessel + B(1898067) + Page + B(1898172) + PageSize));
        }

        /// <summary>
        /// Function
        /// PageNumber
        /// </summary>
        /// <param name="Vessel"></param>
        /// <param name="Hits"></param>
        /// <param name="Page"></param>
        /// <returns></returns>
        public static async Task<List<VesselEngine>> VesselEngine(string Vessel, int Hits, int Page)
        {
            // ALL takes the page before the size, so Page goes second and Hits third, while Vessel
            // fills the first argument.
            return DTO.VesselEngine(await Utils.V(ErpWeb.Services.Models.VesselEngine.ALL(Vessel, Page, Hits)));
        }

        /// <summary>
        /// Function
        /// PageNumber
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="sortBy"></param>
        /// <param name="sortDirection"></param>
        /// <param name="PageSize"></param>
        /// <param name="PageNumber"></param>
        /// <returns></returns>
        public static async Task<List<VesselEngine>> VesselEngine(string searchText, string sortBy, int sortDirection, int PageSize, int PageNumber)
        {
            // Every character other than word characters (letters, digits, underscore) and dots is
            // removed, so "Vessel.Name desc" becomes "Vessel.Namedesc". The sort direction
            // therefore comes only from sortDirection, and a null sortBy gives an empty column.
            string sortColumn = Regex.Replace(sortBy ?? "", @"[^\w\.]", "");
            return DTO.VesselEngine(await Utils.V(ErpWeb.Services.Models.VesselEngine.ALL(searchText, PageNumber, PageSize) + B(1493668) + sortColumn + B(1493675) + sortDirection.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Function
        /// PageNumber
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="PageSize"></param>
        /// <param name="PageNumber"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static async Task<List<VesselEngine>> VesselEngine(string searchText, int PageSize, int PageNumber, string filter)
        {
            // The filter is appended verbatim after the ALL text, so IsFilterCondition must accept
            // it first.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            return DTO.VesselEngine(await Utils.V(ErpWeb.Services.Models.VesselEngine.ALL(searchText, PageNumber, PageSize) + filter));
        }

        /// <summary>
        /// Create
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static async Task<List<VesselFlag>> VesselFlag(VesselFlag item)
        {
            // Create validation runs before any text is built, and its exceptions stop the call.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string sets = "";
            // Every field feeds a values list, a column list and a column=value list. Only
            // VesselFK, FlagFK and DateStarted also enter the where list, which forms the match
            // condition.
            value = Utils.valNull(item.VesselFK.ToString(CultureInfo.InvariantCulture), true);
            where += B(1891684) + value;
            values += B(2226) + value;
            columns += B(1891717);
            sets += B(1891738) + value;
            value = Utils.valNull(item.FlagFK.ToString(CultureInfo.InvariantCulture), true);
            where += B(1898764) + value;
            values += B(2226) + value;
            columns += B(1898793);
            sets += B(1898810) + value;
            value = Utils.valNull(Utils.ToDateString(item.DateStarted));
            where += B(1494544) + value;
            values += B(2226) + value;
            columns += B(1494583);
            sets += B(1494610) + value;
            // DateStopped, CreatedBy and CreatedOn go into the insert lists but not into the match
            // condition.
            value = Utils.valNull(Utils.ToDateString(item.DateStopped));
            values += B(2226) + value;
            columns += B(1494682);
            sets += B(1494709) + value;
            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values += B(2226) + value;
            columns += B(1492285);
            sets += B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values += B(2226) + value;
            columns += B(1492337);
            sets += B(1492360) + value;
            // The last three columns take fixed texts (B(1525) twice, then B(1534)) whatever the
            // item holds.
            value = B(1525);
            values += B(2226) + value;
            columns += B(1492389);
            sets += B(1492412) + value;
            value = B(1525);
            values += B(2226) + value;
            columns += B(1492441);
            sets += B(1492464) + value;
            value = B(1534);
            values += B(2226) + value;
            columns += B(1492493);
            sets += B(1492516) + value;
            // Substring(2) and Substring(5) strip one leading separator from each list, so the
            // separator texts must keep those lengths.
            return DTO.VesselFlag(await Utils.I(B(1898833), columns.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace(B(1492606), B(1492621))));
        }
    }
}
