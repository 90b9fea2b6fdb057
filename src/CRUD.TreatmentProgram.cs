/*
 * Reads, deletes and updates TreatmentProgram rows by building SQL text, passing it to Utils
 * helpers and mapping the results with DTO.TreatmentProgram. DELETE and PUT both call
 * BusinessLogic.ValidateBeforePost first and then DBChanges. DBChanges reloads the stored row by
 * EntryID and rejects the call when the row is missing or its SysRowVersion differs. When the
 * updater is not the creator, it can also require a Sharing grant. PUT then diffs the incoming
 * object against that stored row and writes only the changed columns.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The id is formatted with the invariant culture so the literal is plain digits. DBChanges
        /// relies on this returning exactly one element for an existing EntryID.
        /// </summary>
        public static async Task<List<TreatmentProgram>> TreatmentProgram(int id)
        {
            var dr = await Utils.V(@"
SELECT     TreatmentProgram.*
FROM         TreatmentProgram 
WHERE     TreatmentProgram.EntryID = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.TreatmentProgram(dr);
        }
        public static async Task<List<TreatmentProgram>> LIST(TreatmentProgram p)
        {
            // Asks ALL for an empty condition at the Utils default page number and size.
            var dr = await Utils.V(ErpWeb.Services.Models.TreatmentProgram.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TreatmentProgram(dr);
        }
        public static async Task<List<TreatmentProgram>> LIST(string cond, string orderby)
        {
            // Each string must pass IsFilterCondition before being concatenated. A failure throws
            // a plain Exception with "Invalid filter".
            if (!IsFilterCondition(cond)) throw new Exception("Invalid filter");
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            var dr = await Utils.V("SELECT TreatmentProgram.* FROM TreatmentProgram WHERE " + cond + " ORDER BY " + orderby);
            return DTO.TreatmentProgram(dr);
        }
        public static async Task<List<TreatmentProgram>> TreatmentProgram(string cond, int skip, int take)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.TreatmentProgram.ALL(cond, skip, take));
            return DTO.TreatmentProgram(dr);
        }
        public static async Task<List<TreatmentProgram>> TreatmentProgram(string cond, string orderby, int pageNum, int skip, int take)
        {
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            // The batch is the ALL query plus an ORDER BY clause, followed by a second statement
            // that selects pageNum as a literal.
            var dr = await Utils.V(ErpWeb.Services.Models.TreatmentProgram.ALL(cond, skip, take) + " ORDER BY " + orderby + "; SELECT " + pageNum.ToString(CultureInfo.InvariantCulture));
            return DTO.TreatmentProgram(dr);
        }
        public static async Task<List<TreatmentProgram>> TreatmentProgram(string cond, int skip, int take, string orderby)
        {
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            // Here orderby is appended straight after the ALL text with no " ORDER BY " inserted,
            // so the string must already read as a valid tail of that query.
            var dr = await Utils.V(ErpWeb.Services.Models.TreatmentProgram.ALL(cond, skip, take) + orderby);
            return DTO.TreatmentProgram(dr);
        }

        private static async Task<TreatmentProgram> DBChanges(TreatmentProgram p)
        {
            // The record counts as not found when the reload yields null, zero rows or more than
            // one row.
            var dbps = await TreatmentProgram(p.EntryID);
            if (dbps == null || !(dbps.Count == 1)) throw new Exception("The record was not found.");
            var dbp = dbps[0];
            // Rejects the write when the stored SysRowVersion differs from the caller's, so an
            // edit based on stale data fails instead of overwriting.
            if (!(dbp.SysRowVersion == p.SysRowVersion)) throw new Exception("The record was changed by another user.");
            if (p.UpdatedBy.HasValue && dbp.CreatedBy.HasValue && dbp.CreatedBy.Value != p.UpdatedBy.Value)
            {
                // Looks up the session user, with the user id defaulting to "0" and apostrophes in
                // the session id doubled. The user must not be the record's creator and must be
                // neither hidden nor deleted.
                var users = await DTO.UserData("Select * From [User] Where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND SessionID = '" + ("" + Utils.GetSessionValue(Sessions.SessionID, "0")).Replace("'", "''") + "' AND EntryID <> " + dbp.CreatedBy.Value.ToString() + " AND HideRecords = 0 AND IsDeleted = 0 AND " + (1).ToString() + " = 1 AND 1 = " + (1).ToString());
                // The Sharing check runs only when that user is found, active and not deleted.
                // Otherwise DBChanges returns without it.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Matches a grant from updater to creator whose TableColNames is 'All' or
                    // contains ",|TreatmentProgram," or ",|TreatmentProgram.". For example,
                    // ",|TreatmentProgram.Notes," matches the second pattern.
                    var streams = await Utils.GetDTAsync(
@"Select [SharingStatus]
From [Sharing]
Where
    SharedFrom = " + p.UpdatedBy.Value.ToString() + @"
    AND
    SharedTo = " + dbp.CreatedBy.Value.ToString() + @"
    AND
    (TableColNames = 'All' OR TableColNames Like '%,|TreatmentProgram'+',%' OR TableColNames Like '%,|TreatmentProgram'+'.%')", false, "", "");
                    // Only the first returned row is examined. Access is denied when no row exists
                    // or when its status equals the fixed value shown.
                    if (streams == null || streams.Rows.Count == 0 || (streams.Rows[0][0].ToString() == "ERMJC8DAF3FZUJZJBVD4JPMW4BNDRQUEJ")) throw new Exception("Access denied.");
                    streams = null;
                }
                users = null;
            }
            // The stored row is returned so PUT can compare each column against it.
            return dbp;
        }

        public static async Task<int> DELETE(TreatmentProgram p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Delete);
            string qparts = "", where = "";
            await DBChanges(p);
            where = p.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(where)) where = "0"; qparts += " AND EntryID = " + where;
            // Replace turns any empty quoted literal '' in the condition into NULL.
            return await Utils.M("TreatmentProgram", qparts.Substring(5).Replace("''", "NULL"));
        }
        public static async Task<List<TreatmentProgram>> PUT(TreatmentProgram p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Edit);
            string qparts = "", where = "", pname = "", dbname = "";
            var dbp = await DBChanges(p);
            pname = Utils.valNull(p.EntryID.ToString(CultureInfo.InvariantCulture), true); where += " AND EntryID = " + pname;
            // Each column is formatted the same way for the new and the stored value. A ",
            // Col=value" part is added only when the two texts differ, so unchanged columns are
            // left out of the SET list.
            pname = Utils.valNull(p.PatientFK.ToString(CultureInfo.InvariantCulture), true); dbname = Utils.valNull(dbp.PatientFK.ToString(CultureInfo.InvariantCulture), true); if (pname != dbname) qparts += ", PatientFK=" + pname;
            pname = Utils.valNull(p.IsAdmitted.ToString(CultureInfo.InvariantCulture), true); dbname = Utils.valNull(dbp.IsAdmitted.ToString(CultureInfo.InvariantCulture), true); if (pname != dbname) qparts += ", IsAdmitted=" + pname;
            // Dates go through Utils.ToDateString before comparison, so the change test compares
            // formatted text rather than the date values themselves.
            pname = Utils.valNull(Utils.ToDateString(p.TreatmentStarted)); dbname = Utils.valNull(Utils.ToDateString(dbp.TreatmentStarted)); if (pname != dbname) qparts += ", TreatmentStarted=" + pname;
            pname = Utils.valNull(Utils.ToDateString(p.TreatmentStopped)); dbname = Utils.valNull(Utils.ToDateString(dbp.TreatmentStopped)); if (pname != dbname) qparts += ", TreatmentStopped=" + pname;
            pname = Utils.valNull(p.TreatmentStopReasonFK.ToString(), true); dbname = Utils.valNull(dbp.TreatmentStopReasonFK.ToString(), true); if (pname != dbname) qparts += ", TreatmentStopReasonFK=" + pname;
            pname = Utils.valNull(p.HealthInsuranceFK.ToString(), true); dbname = Utils.valNull(dbp.HealthInsuranceFK.ToString(), true); if (pname != dbname) qparts += ", HealthInsuranceFK=" + pname;
            pname = Utils.valNull(p.RetainershipFK.ToString(), true); dbname = Utils.valNull(dbp.RetainershipFK.ToString(), true); if (pname != dbname) qparts += ", RetainershipFK=" + pname;
            pname = Utils.valNull(p.NextOfKin01.ToString(), true); dbname = Utils.valNull(dbp.NextOfKin01.ToString(), true); if (pname != dbname) qparts += ", NextOfKin01=" + pname;
            pname = Utils.valNull(p.NextOfKin02.ToString(), true); dbname = Utils.valNull(dbp.NextOfKin02.ToString(), true); if (pname != dbname) qparts += ", NextOfKin02=" + pname;
            pname = Utils.valNull(p.NextOfKin03.ToString(), true); dbname = Utils.valNull(dbp.NextOfKin03.ToString(), true); if (pname != dbname) qparts += ", NextOfKin03=" + pname;
            pname = Utils.valNull(p.Notes); dbname = Utils.valNull(dbp.Notes); if (pname != dbname) qparts += ", Notes=" + pname;
            pname = Utils.valNull(p.UpdatedBy.ToString(), true); dbname = Utils.valNull(dbp.UpdatedBy.ToString(), true); if (pname != dbname) qparts += ", UpdatedBy=" + pname;
            pname = Utils.valNull(Utils.ToDateString(p.UpdatedOn)); dbname = Utils.valNull(Utils.ToDateString(dbp.UpdatedOn)); if (pname != dbname) qparts += ", UpdatedOn=" + pname;
            pname = Utils.valNull(p.IsDeleted.ToString(CultureInfo.InvariantCulture), true); dbname = Utils.valNull(dbp.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (pname != dbname) qparts += ", IsDeleted=" + pname;
            // When nothing differs, no write happens and the caller receives null instead of a
            // list.
            if (qparts == "") return null;
            // Substring(2) removes the leading ", " of the first SET part, and Substring(5)
            // removes the leading " AND " of the condition. The '' to NULL replacement applies
            // only to the condition.
            var dr = await Utils.K("TreatmentProgram", qparts.Substring(2), where.Substring(5).Replace("''", "NULL"));
            return DTO.TreatmentProgram(dr);
        }
    }
}
