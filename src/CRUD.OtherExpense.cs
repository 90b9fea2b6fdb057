/*
 * Reads, checks, deletes and updates OtherExpense rows, drawing fixed SQL text from A.OTWB.B by
 * number. Query overloads build a SELECT, run it through Utils.V and map the reader with
 * DTO.OtherExpense. DeleteOtherExpense and UpdateOtherExpense each validate through BusinessLogic
 * and then call CheckOtherExpense, which reloads the row, compares SysRowVersion and asks the
 * database about edits by someone other than the creator. The update sends only changed columns to
 * Utils.K and returns null when nothing differs.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Security.AccessControl;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Controllers;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<OtherExpense>> OtherExpense()
        {
            // Fetches the first page at the default size, with an empty first argument to ALL.
            SqlDataReader dataReader = await Utils.V(Models.OtherExpense.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.OtherExpense(dataReader);
        }

        public static async Task<List<OtherExpense>> OtherExpense(int EntryID)
        {
            // Appends the id in invariant digits to a fixed prefix.
            SqlDataReader dataReader = await Utils.V(global::A.OTWB.B(2777625) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.OtherExpense(dataReader);
        }

        public static async Task<List<OtherExpense>> OtherExpense(string field, string value, string suffix)
        {
            // Splices field, value and suffix, in that order, between fixed pieces, using the text
            // as given.
            SqlDataReader dataReader = await Utils.V(global::A.OTWB.B(2777736) + field + global::A.OTWB.B(1521580) + value + global::A.OTWB.B(2127287) + suffix);
            return DTO.OtherExpense(dataReader);
        }

        public static async Task<List<OtherExpense>> OtherExpense(string code, int pageIndex, int pageSize)
        {
            SqlDataReader dataReader = await Utils.V(Models.OtherExpense.ALL(code, pageIndex, pageSize));
            return DTO.OtherExpense(dataReader);
        }

        public static async Task<List<OtherExpense>> OtherExpense(string search, string orderBy, int offset, int pageIndex, int pageSize)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // orderBy must pass IsFilterCondition because it is spliced between the same two fixed
            // pieces that Q uses for attachments. offset follows it in invariant digits.
            SqlDataReader dataReader = await Utils.V(Models.OtherExpense.ALL(search, pageIndex, pageSize) + global::A.OTWB.B(1493668) + orderBy + global::A.OTWB.B(1493675) + offset.ToString(CultureInfo.InvariantCulture));
            return DTO.OtherExpense(dataReader);
        }

        public static async Task<List<OtherExpense>> OtherExpense(string search, int pageIndex, int pageSize, string filter)
        {
            // filter is appended verbatim after ALL's text, so it is checked first.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader dataReader = await Utils.V(Models.OtherExpense.ALL(search, pageIndex, pageSize) + filter);
            return DTO.OtherExpense(dataReader);
        }

        /// <summary>
        /// Returns the stored copy after three gates: exactly one row for EntryID, an equal
        /// SysRowVersion and, when the updater is not the creator, a database check. Unlike
        /// ConcurrencyCheck, there is no Config exemption step.
        /// </summary>
        public static async Task<OtherExpense> CheckOtherExpense(OtherExpense value)
        {
            List<OtherExpense> list = await CRUD.OtherExpense(value.EntryID);
            // Missing rows and duplicate rows both throw.
            if (list == null || list.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            OtherExpense Me = list[0];
            if (!(Me.SysRowVersion == value.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));

            // Skipped when either id is missing or when the updater is the creator.
            if (value.UpdatedBy.HasValue && Me.CreatedBy.HasValue && Me.CreatedBy.Value != value.UpdatedBy.Value)
            {
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + Me.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // With no active, undeleted matching user, the database check is skipped and the
                // row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + value.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + Me.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null table, no rows, or a first cell equal to the text from B(1534)
                    // throws. Any other value allows the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return Me;
        }

        public static async Task<int> DeleteOtherExpense(OtherExpense value)
        {
            // Validates as a delete and runs CheckOtherExpense first, so a stale version or a
            // failed permission throws before Utils.M. The returned int is M's result.
            await BusinessLogic.ValidateBeforePost(value, Utils.CrudAction.Delete);
            string SQL = ""; string rf = "";
            OtherExpense Me;
            Me = await CRUD.CheckOtherExpense(value);
            rf = value.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(rf)) { rf = global::A.OTWB.B(1525); }
            SQL += global::A.OTWB.B(1492638) + rf;
            string InsertQ = SQL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621));
            int recordsaffected = await Utils.M(global::A.OTWB.B(2777588), InsertQ);
            return recordsaffected;
        }

        /// <summary>
        /// Builds the key from EntryID, then compares eleven fields of the argument with the stored
        /// row after valNull. An assignment is appended only when the two differ.
        /// </summary>
        public static async Task<List<OtherExpense>> UpdateOtherExpense(OtherExpense value)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(value, Utils.CrudAction.Edit);

            string SQL = ""; string lbl = ""; string valOld = ""; string valNew = "";

            OtherExpense Me;
            // Me is the stored row. CheckOtherExpense throws on missing, stale or unpermitted
            // rows.
            Me = await CRUD.CheckOtherExpense(value);

            // valOld first carries the EntryID text into SQL, which becomes the key condition.
            valOld = Utils.valNull(value.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQL += global::A.OTWB.B(1492638) + valOld;

            // valOld holds the value from the argument and valNew the one from Me. When they
            // differ, valOld is the text written.
            valOld = Utils.valNull(value.GLTransFK.ToString(CultureInfo.InvariantCulture), true);
            valNew = Utils.valNull(Me.GLTransFK.ToString(CultureInfo.InvariantCulture), true);
            if (valOld != valNew) lbl += global::A.OTWB.B(2677706) + valOld;

            valOld = Utils.valNull(value.Amount.ToString(CultureInfo.InvariantCulture), true);
            valNew = Utils.valNull(Me.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (valOld != valNew) lbl += global::A.OTWB.B(1501474) + valOld;

            valOld = Utils.valNull(value.CurrencyFK.ToString(), true); valNew = Utils.valNull(Me.CurrencyFK.ToString(), true);
            if (valOld != valNew) lbl += global::A.OTWB.B(1506558) + valOld;

            valOld = Utils.valNull(value.EmployeeFK.ToString(CultureInfo.InvariantCulture), true); valNew = Utils.valNull(Me.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (valOld != valNew) lbl += global::A.OTWB.B(1521642) + valOld;

            valOld = Utils.valNull(value.SupplierFK.ToString(CultureInfo.InvariantCulture), true); valNew = Utils.valNull(Me.SupplierFK.ToString(CultureInfo.InvariantCulture), true);
            if (valOld != valNew) lbl += global::A.OTWB.B(2130104) + valOld;

            valOld = Utils.valNull(value.SupplierRef); valNew = Utils.valNull(Me.SupplierRef);
            if (valOld != valNew) lbl += global::A.OTWB.B(2685561) + valOld;

            valOld = Utils.valNull(value.JobFK.ToString(CultureInfo.InvariantCulture), true); valNew = Utils.valNull(Me.JobFK.ToString(CultureInfo.InvariantCulture), true);
            if (valOld != valNew) lbl += global::A.OTWB.B(1547140) + valOld;

            valOld = Utils.valNull(value.Notes); valNew = Utils.valNull(Me.Notes);
            if (valOld != valNew) lbl += global::A.OTWB.B(1493964) + valOld;

            valOld = Utils.valNull(value.UpdatedBy.ToString(), true); valNew = Utils.valNull(Me.UpdatedBy.ToString(), true);
            if (valOld != valNew) lbl += global::A.OTWB.B(1492412) + valOld;

            valOld = Utils.valNull(Utils.ToDateString(value.UpdatedOn)); valNew = Utils.valNull(Utils.ToDateString(Me.UpdatedOn));
            if (valOld != valNew) lbl += global::A.OTWB.B(1492464) + valOld;

            valOld = Utils.valNull(value.IsDeleted.ToString(CultureInfo.InvariantCulture), true); valNew = Utils.valNull(Me.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valOld != valNew) lbl += global::A.OTWB.B(1492516) + valOld;

            // No changed field means no write and a null result.
            if (lbl == "") return null;

            // Writes to the same table text as the delete. The assignment list loses its first two
            // characters and the key its first five.
            SqlDataReader dataReader = await Utils.K(global::A.OTWB.B(2777588), lbl.Substring(2), SQL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.OtherExpense(dataReader);
        }
    }
}
