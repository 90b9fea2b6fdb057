/*
 * Provides the CaseWitness read, insert, update and delete operations, which build SQL text from
 * valNull renderings written in extension-method form. Writes run BusinessLogic.ValidateBeforePost
 * first. Update and delete then call CheckCaseWitness, which reloads the row by EntryID, compares
 * SysRowVersion and decides whether a user may change a record created by someone else. The
 * single-row read leaves out soft-deleted rows, so a record with IsDeleted = 1 can't pass that
 * check. Results are mapped through DTO.CaseWitness.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CaseWitness>> CaseWitness(int EntryID)
        {
            // Rows count as live when IsDeleted is null or 0; EntryID is appended in
            // invariant-culture digits.
            string sql = "SELECT * " +
                         "  FROM CaseWitness " +
                         " WHERE (IsDeleted IS NULL OR IsDeleted = 0) " +
                         "   AND EntryID = ";

            SqlDataReader reader = await Utils.V(sql + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.CaseWitness(reader);
        }
        public static async Task<List<CaseWitness>> GetCaseWitness()
        {
            // Reads the first page with the default page number and size and no extra filter.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CaseWitness.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.CaseWitness(reader);
        }
        public static async Task<List<CaseWitness>> InsertCaseWitness(CaseWitness entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Create);

            // s collects column names, f the values, update a "col=value" list and placeholders an
            // " AND "-joined match clause.
            string f = "";
            string s = "";
            string update = "";
            string placeholders = "";
            string _value = "";

            _value = entry.JudicialCaseFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            // JudicialCaseFK, WitnessFK and DateStarted form the match clause; the later columns
            // are only written.
            s += ", JudicialCaseFK"; f += ", " + _value; update += ", JudicialCaseFK=" + _value; placeholders += " AND JudicialCaseFK=" + _value;
            _value = entry.WitnessFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            s += ", WitnessFK"; f += ", " + _value; update += ", WitnessFK=" + _value; placeholders += " AND WitnessFK=" + _value;
            _value = entry.DateStarted.ToDateString().valNull();
            s += ", DateStarted"; f += ", " + _value; update += ", DateStarted=" + _value; placeholders += " AND DateStarted=" + _value;
            _value = entry.DateStopped.ToDateString().valNull();
            s += ", DateStopped"; f += ", " + _value; update += ", DateStopped=" + _value;
            _value = entry.Notes.valNull();
            s += ", Notes"; f += ", " + _value; update += ", Notes=" + _value;
            _value = entry.CreatedBy.ToString().valNull(true);
            s += ", CreatedBy"; f += ", " + _value; update += ", CreatedBy=" + _value;
            _value = entry.CreatedOn.ToDateString().valNull();
            s += ", CreatedOn"; f += ", " + _value; update += ", CreatedOn=" + _value;
            // On insert, UpdatedBy and UpdatedOn are always null and IsDeleted is always 0.
            _value = "null";
            s += ", UpdatedBy"; f += ", " + _value; update += ", UpdatedBy=" + _value;
            _value = "null";
            s += ", UpdatedOn"; f += ", " + _value; update += ", UpdatedOn=" + _value;
            _value = "0";
            s += ", IsDeleted"; f += ", " + _value; update += ", IsDeleted=" + _value;

            // Only the match clause has "'null'" replaced by a bare null; for example
            // "JudicialCaseFK=4 AND WitnessFK='null'" becomes "JudicialCaseFK=4 AND
            // WitnessFK=null".
            SqlDataReader reader = await Utils.I("CaseWitness", s.Substring(2), f.Substring(2), update.Substring(2), placeholders.Substring(5).Replace("'null'", "null"));

            return DTO.CaseWitness(reader);
        }
        public static async Task<List<CaseWitness>> UpdateCaseWitness(CaseWitness entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Edit);

            CaseWitness oldValues = new CaseWitness();

            // CheckCaseWitness throws before any SQL is built when the row is missing, has changed
            // or belongs to another user who is protected.
            oldValues = await CheckCaseWitness(entry);

            string update = "";
            string placeholders = "";
            string _value = "";
            string _oldValue = "";

            _value = entry.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            placeholders += " AND EntryID=" + _value;

            _value = entry.JudicialCaseFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            _oldValue = oldValues.JudicialCaseFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            // Old and new values go through the same rendering, so only columns whose text differs
            // are added to the SET list.
            if (_value != _oldValue) update += ", JudicialCaseFK=" + _value;
            _value = entry.WitnessFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            _oldValue = oldValues.WitnessFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (_value != _oldValue) update += ", WitnessFK=" + _value;
            _value = entry.DateStarted.ToDateString().valNull();
            _oldValue = oldValues.DateStarted.ToDateString().valNull();
            if (_value != _oldValue) update += ", DateStarted=" + _value;
            _value = entry.DateStopped.ToDateString().valNull();
            _oldValue = oldValues.DateStopped.ToDateString().valNull();
            if (_value != _oldValue) update += ", DateStopped=" + _value;
            _value = entry.Notes.valNull();
            _oldValue = oldValues.Notes.valNull();
            if (_value != _oldValue) update += ", Notes=" + _value;
            _value = entry.UpdatedBy.ToString().valNull(true);
            _oldValue = oldValues.UpdatedBy.ToString().valNull(true);
            if (_value != _oldValue) update += ", UpdatedBy=" + _value;
            _value = entry.UpdatedOn.ToDateString().valNull();
            _oldValue = oldValues.UpdatedOn.ToDateString().valNull();
            if (_value != _oldValue) update += ", UpdatedOn=" + _value;
            _value = entry.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            _oldValue = oldValues.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (_value != _oldValue) update += ", IsDeleted=" + _value;

            // No differing column means nothing is sent to K, and the caller receives null.
            if (update == "")
            {
                return null;
            }

            SqlDataReader reader = await Utils.K("CaseWitness", update.Substring(2), placeholders.Substring(5).Replace("'null'", "null"));

            return DTO.CaseWitness(reader);
        }
        public static async Task<int> DeleteCaseWitness(CaseWitness entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete);

            CaseWitness oldValues = new CaseWitness();
            // Run for its exceptions before the delete; the fetched row is not used here.
            oldValues = await CheckCaseWitness(entry);

            string placeholders = "";
            string _value = "";
            _value = entry.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_value)) _value = "null";
            placeholders += " AND EntryID=" + _value;

            int Status = await Utils.M("CaseWitness", placeholders.Substring(5).Replace("'null'", "null"));

            return Status;
        }
        /// <summary>
        /// Returns the stored row and throws when the update or delete must not go ahead; it needs
        /// entry.EntryID and entry.SysRowVersion to be set.
        /// </summary>
        public static async Task<CaseWitness> CheckCaseWitness(CaseWitness entry)
        {
            List<CaseWitness> entries = await CaseWitness(entry.EntryID);

            // Zero rows, which includes soft-deleted ones, or more than one row is reported as not
            // found.
            if (entries == null || entries.Count != 1)
            {
                throw new Exception("The record could not be found.");
            }

            CaseWitness current = entries[0];

            // A SysRowVersion mismatch means the stored row changed after the caller read it.
            if (current.SysRowVersion != entry.SysRowVersion)
            {
                throw new Exception("The record has been changed by another user.");
            }

            // The ownership checks apply only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (entry.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != entry.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(" WHERE UserFK = " + entry.UpdatedBy.Value.ToString() + " AND IsSuperUser = 1 ");

                // A Config row marking the updater with IsSuperUser = 1 allows the change at once.
                if (config != null && config.Count > 0)
                {
                    return current;
                }

                // Looks up the creator by EntryID with page size 1, so only users[0] is examined.
                List<UserData> users = await DTO.UserData("EXEC UserData_Sel @CurrentUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                                                          ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                                                          ", @EntryID=" + current.CreatedBy.Value.ToString() +
                                                          ", @PageNumber=" + "1" +
                                                          ", @PageSize=" + "1");

                // An inactive, deleted or missing creator skips the permission query, and the
                // change is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // The first cell of dbo.CanEditRecordsOf(updater, creator) decides the
                    // outcome; no row, or the text "0", is refused.
                    DataTable table = await Utils.GetDTAsync("SELECT dbo.CanEditRecordsOf(" + entry.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");

                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record of another user.");
                    }
                }
            }

            return current;
        }
    }
}
