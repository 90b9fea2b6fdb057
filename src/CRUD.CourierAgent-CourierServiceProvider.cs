/*
 * Reads courier agents and inserts courier service providers for the shared CRUD partial class.
 * Each read overload builds one query text, either from CourierAgent.ALL or from a B(...) prefix
 * plus its arguments, passes it to Utils.V and hands the result to DTO.CourierAgent.
 * CheckCourierAgent reloads a record by EntryID and throws unless the caller's copy is current and
 * the updater/creator checks pass. Insert runs BusinessLogic.ValidateBeforePost, then collects
 * column, value, assignment and key texts field by field and passes all four to Utils.I, mapping
 * its result with DTO.CourierServiceProvider.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy, not the argument, so a caller that passes gets the database
        /// values. Every failure here is a plain Exception whose message comes from B(...).
        /// </summary>
        public static async Task<CourierAgent> CheckCourierAgent(CourierAgent agent)
        {
            var agentResult = await CourierAgent(agent.EntryID);
            var agents = agentResult;
            // Zero rows and more than one row are treated alike and both throw.
            if (agents == null || agents.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            var current = agents[0];
            // A caller holding an older SysRowVersion is stopped here, so a copy read before
            // another save cannot go on.
            if (current.SysRowVersion != agent.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            List<Config> configs;
            // Skipped when either id is null or they match. For example, UpdatedBy 7 on a row with
            // CreatedBy 7 goes straight to the return.
            if (agent.UpdatedBy != null && current.CreatedBy != null && current.CreatedBy.Value != agent.UpdatedBy.Value)
            {
                var configResult = await DTO.Config(global::A.OTWB.B(14533) + agent.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                var configList = configResult;
                configs = configList;
                // Any config row for the updater ends the checks. Only a null or empty list leads
                // on to the user and pair lookups.
                if (configs == null || configs.Count == 0)
                {
                    var userResult = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    var users = userResult;
                    // A creator that is not found, inactive or deleted skips the pair check, and
                    // the row is returned.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        var tableResult = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + agent.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        var table = tableResult;
                        // A null table, an empty table or a first cell equal to B(1534) throws.
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return current;
        }
        /// <summary>
        /// Uses an empty filter with Utils' default page number and page size.
        /// </summary>
        public static async Task<List<CourierAgent>> CourierAgent()
        {
            var result = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourierAgent.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var reader = result;

            return DTO.CourierAgent(reader);
        }
        public static async Task<List<CourierAgent>> CourierAgent(int entryID)
        {
            // The id is formatted with the invariant culture, so its digits in the query text do
            // not depend on the server's locale.
            var result = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1539065) + entryID.ToString(CultureInfo.InvariantCulture));
            var reader = result;

            return DTO.CourierAgent(reader);
        }
        /// <summary>
        /// Each argument must either equal B(1525) after ToLower or parse, the five filters as int
        /// and dateFilter as DateTime. The first one that fails throws its own message, and a null
        /// argument throws NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<CourierAgent>> CourierAgent(string filter1, string filter2, string filter3, string filter4, string filter5, string dateFilter)
        {
            int number = 0;
            DateTime date = DateTime.Now;
            if (filter1.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(filter1, out number)) throw new Exception(global::A.OTWB.B(1539176));
            if (filter2.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(filter2, out number)) throw new Exception(global::A.OTWB.B(1539275));
            if (filter3.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(filter3, out number)) throw new Exception(global::A.OTWB.B(1539378));
            if (filter4.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(filter4, out number)) throw new Exception(global::A.OTWB.B(1539487));
            if (filter5.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(filter5, out number)) throw new Exception(global::A.OTWB.B(1539586));
            if (dateFilter.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(dateFilter, out date)) throw new Exception(global::A.OTWB.B(1495405));
            // The parsed numbers serve only as checks. The original strings go into the text
            // unchanged, filter1 to filter5 and then dateFilter.
            var result = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1539691) + filter1 + global::A.OTWB.B(1539853) + filter2 + global::A.OTWB.B(1539946) + filter3 + global::A.OTWB.B(1540019) + filter4 + global::A.OTWB.B(1540100) + filter5 + global::A.OTWB.B(1540195) + dateFilter);
            var reader = result;

            return DTO.CourierAgent(reader);
        }
        public static async Task<List<CourierAgent>> CourierAgent(string filter, int page, int pageSize)
        {
            var result = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourierAgent.ALL(filter, page, pageSize));
            var reader = result;

            return DTO.CourierAgent(reader);
        }
        public static async Task<List<CourierAgent>> CourierAgent(string filter, string column, int value, int page, int pageSize)
        {
            // column is joined into the query text, so it is rejected with ArgumentException
            // unless IsColumnName accepts it. value follows it in invariant form.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            var result = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourierAgent.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            var reader = result;

            return DTO.CourierAgent(reader);
        }
        public static async Task<List<CourierAgent>> CourierAgent(string filter, int page, int pageSize, string condition)
        {
            // condition is appended after the ALL text as it stands, so IsFilterCondition must
            // accept it first.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var result = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourierAgent.ALL(filter, page, pageSize) + condition);
            var reader = result;

            return DTO.CourierAgent(reader);
        }
        /// <summary>
        /// Each field adds a value to values, a column piece to columns and an assignment to
        /// assignments. Only CustomerFK, CoverageTownFK and CourierCustomerFK are also added to
        /// keyFilter, so the last text passed to Utils.I is built from those three alone.
        /// </summary>
        public static async Task<List<CourierServiceProvider>> Insert(CourierServiceProvider item)
        {
            // Validation runs before any text is built, so if it throws, nothing reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            var columns = "";
            var keyFilter = "";
            var value = "";
            var values = "";
            var assignments = "";
            // Numeric ids get valNull's second argument set to true. Url and the CreatedOn date
            // string are passed without it.
            value = ErpWeb.Services.MyCode.Utils.valNull(item.CustomerFK.ToString(), true);
            keyFilter = keyFilter + global::A.OTWB.B(1540242) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1498183);
            assignments = assignments + global::A.OTWB.B(1498208) + value;
            var coverageTown = item.CoverageTownFK;
            value = ErpWeb.Services.MyCode.Utils.valNull(coverageTown.ToString(CultureInfo.InvariantCulture), true);
            keyFilter = keyFilter + global::A.OTWB.B(1538911) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1538956);
            assignments = assignments + global::A.OTWB.B(1538989) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.Url);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1540279);
            assignments = assignments + global::A.OTWB.B(1540290) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;
            // These three entries take fixed B(...) values rather than anything from item.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            assignments = assignments + global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            assignments = assignments + global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            assignments = assignments + global::A.OTWB.B(1492516) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.CourierCustomerFK.ToString(), true);
            keyFilter = keyFilter + global::A.OTWB.B(1524344) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1524395);
            assignments = assignments + global::A.OTWB.B(1524434) + value;
            // Substring(2) cuts two characters from the front of columns, values and assignments,
            // and Substring(5) cuts five from keyFilter, which then gets one Replace. Each list
            // has at least one entry, so Substring does not throw.
            var result = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(1540307), columns.Substring(2), values.Substring(2), assignments.Substring(2), keyFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            var reader = result;

            return DTO.CourierServiceProvider(reader);
        }
    }
}
