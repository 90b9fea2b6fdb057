/*
 * Updates, deletes, reads and searches Medical rows, reading them by joining Medical with
 * VOMedical on EntryID. Update and Delete validate through BusinessLogic.ValidateBeforePost and
 * then call CheckConcurrency. That method reloads the row through Medical(int) and throws when it
 * is missing, stale, or not permitted for the updater. Update compares each writable field against
 * the stored row, passes only the changed ones to Utils.K, and returns null if none changed.
 * MedicalSearch checks each optional filter before building its where clause, and the paged
 * overload appends a caller condition only after IsFilterCondition accepts it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Twelve fields are compared. Dates go through Utils.ToDateString on both sides and most
        /// ids through invariant-culture ToString, so new and stored values are compared in the
        /// same text form; PatientFK and UpdatedBy use plain ToString.
        /// </summary>
        public static async Task<List<Medical>> Update(Medical entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Edit);

            string changes = "";
            string where = "";
            string newValue = "";
            string oldValue = "";

            // Must precede the comparisons. current supplies the old values, and a stale
            // SysRowVersion throws here before any change is built.
            Medical current = await CheckConcurrency(entry);

            // EntryID forms only the where clause and is never part of changes.
            newValue = Utils.valNull(entry.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1492638) + newValue;

            newValue = Utils.valNull(entry.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1521642) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(entry.DateRequested));
            oldValue = Utils.valNull(Utils.ToDateString(current.DateRequested));
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1639498) + newValue;

            newValue = Utils.valNull(entry.Ailment);
            oldValue = Utils.valNull(current.Ailment);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(2745663) + newValue;

            newValue = Utils.valNull(entry.HospitalFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.HospitalFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(2683421) + newValue;

            newValue = Utils.valNull(entry.HODNotes);
            oldValue = Utils.valNull(current.HODNotes);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(2187971) + newValue;

            newValue = Utils.valNull(entry.HRNotes);
            oldValue = Utils.valNull(current.HRNotes);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(2188017) + newValue;

            newValue = Utils.valNull(entry.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1492412) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(entry.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1492464) + newValue;

            newValue = Utils.valNull(entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1492516) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(entry.ExpectedVisitDate));
            oldValue = Utils.valNull(Utils.ToDateString(current.ExpectedVisitDate));
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(2745727) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(entry.ActualVisitDate));
            oldValue = Utils.valNull(Utils.ToDateString(current.ActualVisitDate));
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(2745807) + newValue;

            newValue = Utils.valNull(entry.PatientFK.ToString(), true);
            oldValue = Utils.valNull(current.PatientFK.ToString(), true);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1679160) + newValue;

            // Returning null tells the caller that no update ran. Without this check, an empty
            // changes string would reach Substring(2) and throw.
            if (changes == "")
            {
                return null;
            }

            // Substring(2) and Substring(5) drop the leading characters of the first fragment in
            // each string, and the where clause also has one fragment replaced by another before
            // the call.
            SqlDataReader reader = await Utils.K(global::A.OTWB.B(2745848), changes.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.Medical(reader);
        }

        /// <summary>
        /// Delete ignores the row that CheckConcurrency returns. The call matters for the
        /// exceptions it throws on a missing, stale or unpermitted row.
        /// </summary>
        public static async Task<int> Delete(Medical entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete);

            string where = "";
            string entryID = "";

            await CheckConcurrency(entry);

            entryID = entry.EntryID.ToString(CultureInfo.InvariantCulture);
            where = where + global::A.OTWB.B(1492638) + entryID;

            return await Utils.M(global::A.OTWB.B(2745848), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Concurrency and ownership gate shared by Update and Delete. Exactly one stored row must
        /// exist, and its SysRowVersion must equal entry's. If UpdatedBy and CreatedBy are both set
        /// and differ, any Config row for the updater returns current at once. Otherwise, an
        /// active, non-deleted UserData for the creator triggers the permission query, which throws
        /// on a missing table, no rows, or a first cell equal to the B(1534) fragment. A creator
        /// whose UserData is missing or inactive skips the query and passes.
        /// </summary>
        private static async Task<Medical> CheckConcurrency(Medical entry)
        {
            List<Medical> stored = await Medical(entry.EntryID);
            if (stored == null || stored.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }

            Medical current = stored[0];
            if (current.SysRowVersion != entry.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }

            if (entry.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != entry.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + entry.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (config != null && config.Count > 0)
                {
                    return current;
                }

                // The session user and session id are read with empty defaults, and the last two
                // values appended are both 1.
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, "") + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, "") + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + entry.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            return current;
        }

        /// <summary>
        /// Default listing, using an empty filter with the default page number and size.
        /// </summary>
        public static async Task<List<Medical>> Medical()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.Medical.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Medical(reader);
        }

        /// <summary>
        /// Filters the Medical/VOMedical join by A.EntryID. The id is written in invariant culture,
        /// so the query text does not depend on the server culture.
        /// </summary>
        public static async Task<System.Collections.Generic.List<Medical>> Medical(int entryID)
        {
            SqlDataReader reader = await MyCode.Utils.V("SELECT A.* , B.Ailment, B.HODNotes, B.HRNotes, B.Diagnose, B.PayrollNo, B.Employee, B.Department, B.Hospital, B.DateRequested, B.IsDeleted, B.ExpectedVisitDate, B.ActualVisitDate, B.PatientFK, B.UpdatedBy, B.UpdatedOn, B.SysRowVersion FROM Medical A  INNER JOIN VOMedical B on A.EntryID = B.EntryID WHERE A.EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.Medical(reader);
        }  
        /// <summary>
        /// Each argument is optional. An empty string skips both its check and its condition, while
        /// any other value must parse or the method throws before querying. A null argument throws
        /// at ToLower.
        /// </summary>
        public static async Task<List<Medical>> MedicalSearch(string employeeFK, string dateRequested, string hospitalFK)
        {
            int number;
            DateTime date;

            if (employeeFK.ToLower() != "" && !int.TryParse(employeeFK, out number))
            {
                throw new System.Exception("EmployeeFK can only be a number, received ");
            }

            if (dateRequested.ToLower() != "" && !DateTime.TryParse(dateRequested, out date))
            {
                throw new System.Exception("DateRequested can only be a Date/Time, received ");
            }

            if (hospitalFK.ToLower() != "" && !int.TryParse(hospitalFK, out number))
            {
                throw new Exception("HospitalFK can only be a number, received ");
            }

            // Starting from WHERE 1 = 1 lets each filter append with AND whichever others are set,
            // and with all three empty every joined row is returned. For example, employeeFK
            // "0042" passes TryParse and adds " AND A.EmployeeFK = 42".
            string where = " WHERE 1 = 1";
            if (employeeFK != "") where += " AND A.EmployeeFK = " + int.Parse(employeeFK).ToString(CultureInfo.InvariantCulture);
            // The date is parsed with the current culture but written in invariant
            // yyyy-MM-ddTHH:mm:ss form. Because the match is on equality, a stored time of day
            // must equal the parsed one.
            if (dateRequested != "") where += " AND A.DateRequested = '" + DateTime.Parse(dateRequested).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'";
            if (hospitalFK != "") where += " AND A.HospitalFK = " + int.Parse(hospitalFK).ToString(CultureInfo.InvariantCulture);
            SqlDataReader reader = await Utils.V("SELECT A.* , B.Ailment, B.HODNotes, B.HRNotes, B.Diagnose, B.PayrollNo, B.Employee, B.Department, B.Hospital, B.DateRequested, B.IsDeleted, B.ExpectedVisitDate, B.ActualVisitDate, B.PatientFK, B.UpdatedBy, B.UpdatedOn, B.SysRowVersion FROM Medical A  INNER JOIN VOMedical B on A.EntryID = B.EntryID" + where);
            return DTO.Medical(reader);
        }

        public static async Task<List<Medical>> Medical(string filter, int page, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.Medical.ALL(filter, page, pageSize));
            return DTO.Medical(reader);
        }

        /// <summary>
        /// condition must pass IsFilterCondition before it is placed between two fragments and
        /// followed by conditionValue in invariant culture.
        /// </summary>
        public static async Task<List<Medical>> Medical(string filter, string condition, int conditionValue, int page, int pageSize)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.Medical.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + condition + global::A.OTWB.B(1493675) + conditionValue.ToString(CultureInfo.InvariantCulture));
            return DTO.Medical(reader);
        }
    }
}
