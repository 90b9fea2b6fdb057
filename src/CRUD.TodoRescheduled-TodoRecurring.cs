/*
 * Creates reschedule entries and reads recurring tasks, with a concurrency and permission gate
 * that returns the stored recurring row. Most SQL fragments and messages come from OTWB.B lookups
 * by number and are joined with formatted values before going to Utils.I or Utils.V, whose readers
 * are mapped by DTO converters. The recurring readers either wrap the ALL query or run a
 * parameter-checked statement, and caller-supplied fragments pass IsColumnName or
 * IsFilterCondition first.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TodoRescheduled>> TodoRescheduled(TodoRescheduled C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string ColA = "", ColB = "", valcol = "", sColname = "", sVals = "";
            valcol = Utils.valNull(C.TodoFK.ToString(CultureInfo.InvariantCulture), true); ColA += global::A.OTWB.B(1509362) + valcol; ColB += global::A.OTWB.B(2226) + valcol; sColname += global::A.OTWB.B(1509391); sVals += global::A.OTWB.B(1509408) + valcol;
            valcol = Utils.valNull(Utils.ToDateString(C.NextDueDate)); ColB += global::A.OTWB.B(2226) + valcol; sColname += global::A.OTWB.B(1513558); sVals += global::A.OTWB.B(1513585) + valcol;
            valcol = Utils.valNull(C.NextDueTime.ToString(CultureInfo.InvariantCulture), true); ColB += global::A.OTWB.B(2226) + valcol; sColname += global::A.OTWB.B(1513618); sVals += global::A.OTWB.B(1513645) + valcol;
            valcol = Utils.valNull(C.CreatedBy.ToString(), true); ColB += global::A.OTWB.B(2226) + valcol; sColname += global::A.OTWB.B(1492285); sVals += global::A.OTWB.B(1492308) + valcol;
            valcol = Utils.valNull(Utils.ToDateString(C.CreatedOn)); ColB += global::A.OTWB.B(2226) + valcol; sColname += global::A.OTWB.B(1492337); sVals += global::A.OTWB.B(1492360) + valcol;
            // The last three fields take fixed OTWB.B values instead of values from C, the same
            // for every insert.
            valcol = global::A.OTWB.B(1525); ColB += global::A.OTWB.B(2226) + valcol; sColname += global::A.OTWB.B(1492389); sVals += global::A.OTWB.B(1492412) + valcol;
            valcol = global::A.OTWB.B(1525); ColB += global::A.OTWB.B(2226) + valcol; sColname += global::A.OTWB.B(1492441); sVals += global::A.OTWB.B(1492464) + valcol;
            valcol = global::A.OTWB.B(1534); ColB += global::A.OTWB.B(2226) + valcol; sColname += global::A.OTWB.B(1492493); sVals += global::A.OTWB.B(1492516) + valcol;

            // Substring(2) and Substring(5) strip the leading separators that every appended
            // fragment carries before the lists go to Utils.I.
            var dr = await Utils.I(global::A.OTWB.B(1513678), sColname.Substring(2), ColB.Substring(2), sVals.Substring(2), ColA.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.TodoRescheduled(dr);
        }
        /// <summary>
        /// Reads one default page with an empty filter and the Utils default page number and size.
        /// </summary>
        public static async Task<List<TodoRecurring>> TodoRecurring()
        {
            var dr = await Utils.V(global::ErpWeb.Services.Models.TodoRecurring.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TodoRecurring(dr);
        }
        public static async Task<List<TodoRecurring>> TodoRecurring(int EntryID)
        {
            // Single-row read by EntryID; the concurrency check below requires exactly one result.
            var dr = await Utils.V(global::A.OTWB.B(1512990) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TodoRecurring(dr);
        }
        /// <summary>
        /// Every argument is either the OTWB.B(1525) bypass value or must parse: Filter and
        /// TimeInterval as int, ActiveFrom and ActiveTo as DateTime. Each failure throws its own
        /// message, and a null argument throws NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<TodoRecurring>> TodoRecurring(string Filter, string TimeInterval, string ActiveFrom, string ActiveTo)
        {
            int tmprsv; DateTime dtmsv;
            if (Filter.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Filter, out tmprsv)) throw new Exception(global::A.OTWB.B(1509757));
            if (TimeInterval.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(TimeInterval, out tmprsv)) throw new Exception(global::A.OTWB.B(1513103));

            if (ActiveFrom.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(ActiveFrom, out dtmsv)) throw new Exception(global::A.OTWB.B(1513186));
            if (ActiveTo.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(ActiveTo, out dtmsv)) throw new Exception(global::A.OTWB.B(1513269));
            // The checked strings are concatenated exactly as the caller passed them, not in their
            // parsed form.
            var dr = await Utils.V(global::A.OTWB.B(1513358) + Filter + global::A.OTWB.B(1512690) + TimeInterval + global::A.OTWB.B(1512789) + ActiveFrom + global::A.OTWB.B(1513469) + ActiveTo + global::A.OTWB.B(1495838));
            return DTO.TodoRecurring(dr);
        }
        public static async Task<List<TodoRecurring>> TodoRecurring(string Filter, int Pages, int Top)
        {
            var dr = await Utils.V(global::ErpWeb.Services.Models.TodoRecurring.ALL(Filter, Pages, Top));
            return DTO.TodoRecurring(dr);
        }
        public static async Task<List<TodoRecurring>> TodoRecurring(string Filter, string Column, int Value, int Pages, int Top)
        {
            // Column must pass IsColumnName before it is placed between the two OTWB.B fragments;
            // Value is formatted with the invariant culture.
            if (!IsColumnName(Column)) throw new ArgumentException("Invalid column name.", nameof(Column));
            var dr = await Utils.V(global::ErpWeb.Services.Models.TodoRecurring.ALL(Filter, Pages, Top) + global::A.OTWB.B(1493668) + Column + global::A.OTWB.B(1493675) + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.TodoRecurring(dr);
        }
        public static async Task<List<TodoRecurring>> TodoRecurring(string Filter, int Pages, int Top, string Condition)
        {
            // Condition is appended unchanged once IsFilterCondition accepts it.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            var dr = await Utils.V(global::ErpWeb.Services.Models.TodoRecurring.ALL(Filter, Pages, Top) + Condition);
            return DTO.TodoRecurring(dr);
        }
        /// <summary>
        /// Returns the stored row once it exists, matches the caller's SysRowVersion and, for a
        /// different updater, passes the permission steps.
        /// </summary>
        public static async Task<TodoRecurring> TodoRecurring(TodoRecurring C)
        {
            var D = await TodoRecurring(C.EntryID);
            if (D == null || D.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            TodoRecurring Current = D[0];

            if (Current.SysRowVersion != C.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            if (C.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != C.UpdatedBy.Value)
            {
                var O = await DTO.Config(global::A.OTWB.B(14533) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // A Config match for the updater returns at once, skipping the user and permission
                // queries.
                if (O != null && O.Count > 0)
                {
                    return Current;
                }
                var A = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + Current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // The permission query runs only for an active, non-deleted user; otherwise the
                // row is returned without one.
                if (A != null && A.Count > 0 && A[0].IsActive && !A[0].IsDeleted)
                {
                    var dr = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + Current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // Access is denied when the table is empty or its first cell equals the
                    // OTWB.B(1534) string.
                    if (dr == null || dr.Rows.Count == 0 || dr.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                    dr = null;
                }
                A = null;
            }

            return Current;
        }
    }
}
