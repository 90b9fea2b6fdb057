/*
 * Saves edits and deletions of life insurance policy asset records and reads them back through
 * several lookup overloads. Edit and Delete both first run the business validation and then the
 * private single-record check. That check reloads the row by EntryID, rejects a stale
 * SysRowVersion, and applies the creator and updater rights rules. Edit then compares every
 * editable field with the stored copy and sends only the changed ones. The read overloads differ
 * only in the query text they pass to Utils.V, and each one maps the returned reader through
 * DTO.ProbateAssetsLifeInsurancePolicy.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no field differs from the stored row, so callers must treat null as
        /// "nothing saved" rather than as a failure. Otherwise it returns the rows mapped from the
        /// reader that Utils.K produces.
        /// </summary>
        public static async Task<List<ProbateAssetsLifeInsurancePolicy>> Edit(ProbateAssetsLifeInsurancePolicy o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);
            string _changes = "";
            string _fields = "";
            string _original = "";
            string _current = "";
            // Any exception from the stored-row check (missing row, stale version, rights refusal)
            // ends the edit here, before any SQL text is built.
            ProbateAssetsLifeInsurancePolicy _db = await CRUD.ProbateAssetsLifeInsurancePolicy(o);
            ProbateAssetsLifeInsurancePolicy original = _db;
            _db = null;
            // EntryID goes only into _fields, the key part, and never into _changes, so the key
            // itself is never part of the change list.
            _current = Utils.valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            _fields += ", EntryID=" + _current;
            _current = Utils.valNull(o.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides pass through the same conversion, so the comparison is between the texts
            // that would be written, not between the raw values.
            _original = Utils.valNull(original.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            if (_current != _original)
            {
                _changes += ", ProbateFK=";
                _changes += _current;
            }
            _current = Utils.valNull(o.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            _original = Utils.valNull(original.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (_current != _original)
                _changes += ", CorporateFK=" + _current;
            _current = Utils.valNull(o.CurrentValuation.ToString(CultureInfo.InvariantCulture), true);
            _original = Utils.valNull(original.CurrentValuation.ToString(CultureInfo.InvariantCulture), true);
            if (_current != _original)
                _changes += ", CurrentValuation=" + _current;
            _current = Utils.valNull(o.Notes);
            _original = Utils.valNull(original.Notes);
            if (_current != _original)
                _changes += ", Notes=" + _current;
            _current = Utils.valNull(o.ProbateAttachmentFK.ToString(), true);
            _original = Utils.valNull(original.ProbateAttachmentFK.ToString(), true);
            if (_current != _original)
                _changes += ", ProbateAttachmentFK=" + _current;
            _current = Utils.valNull(o.UpdatedBy.ToString(), true);
            _original = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (_current != _original)
                _changes += ", UpdatedBy=" + _current;
            // Dates are compared by their ToDateString text, so two values that format to the same
            // text count as unchanged.
            _current = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            _original = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (_current != _original)
                _changes += ", UpdatedOn=" + _current;
            _current = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _original = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_current != _original)
                _changes += ", IsDeleted=" + _current;
            // Every field matched the stored row, so nothing is sent to the database.
            if (_changes == "")
                return null;
            // Substring(2) drops the leading ", ". For example, if only Notes changed, ",
            // Notes=<value>" becomes "Notes=<value>", and ", EntryID=<key>" becomes
            // "EntryID=<key>".
            SqlDataReader _sqlDataReader = await Utils.K(ErpWeb.Services.Models.ProbateAssetsLifeInsurancePolicy.TABLE_NAME, _changes.Substring(2), _fields.Substring(2).Replace("=", "="));
            return DTO.ProbateAssetsLifeInsurancePolicy(_sqlDataReader);
        }

        /// <summary>
        /// Returns the integer from Utils.M for the row matched by EntryID.
        /// </summary>
        public static async Task<int> Delete(ProbateAssetsLifeInsurancePolicy o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);
            string _fields = "";
            string _values = "";
            // The loaded row is discarded; the call runs only so that its concurrency and rights
            // exceptions stop the delete.
            _ = await CRUD.ProbateAssetsLifeInsurancePolicy(o);
            _values = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_values))
                _values = "null";
            _fields += ", EntryID=" + _values;
            return await Utils.M(ErpWeb.Services.Models.ProbateAssetsLifeInsurancePolicy.TABLE_NAME, _fields.Substring(2).Replace("=", "="));
        }

        /// <summary>
        /// Loads the stored row for o.EntryID and returns it only if every check passes. Exactly
        /// one row must come back, and its SysRowVersion must equal the caller's copy. When the
        /// updater differs from the creator, a Config row for the updater allows the change.
        /// Otherwise, if the creator is still active and not deleted, the security procedure
        /// decides whether the edit is allowed.
        /// </summary>
        private static async Task<ProbateAssetsLifeInsurancePolicy> ProbateAssetsLifeInsurancePolicy(
          ProbateAssetsLifeInsurancePolicy o)
        {
            List<ProbateAssetsLifeInsurancePolicy> aList = await CRUD.ProbateAssetsLifeInsurancePolicy(o.EntryID);
            List<ProbateAssetsLifeInsurancePolicy> vAllAssets = aList;
            aList = null;
            // Both no match and more than one match for the same EntryID abort the operation.
            if (vAllAssets == null || vAllAssets.Count != 1)
                throw new Exception("Error accessing current record from database");
            ProbateAssetsLifeInsurancePolicy _db = vAllAssets[0];
            // Optimistic concurrency: if the row changed after the caller read it, the versions
            // differ and the save is refused.
            if (_db.SysRowVersion != o.SysRowVersion)
                throw new Exception("Current record has been modified by someone else");
            bool flag;
            // The rights check is needed only when both ids are known and differ; if either is
            // null, or the same user edits their own row, the stored row is returned at once.
            if (o.UpdatedBy.HasValue && _db.CreatedBy.HasValue)
                flag = _db.CreatedBy.Value != o.UpdatedBy.Value;
            else
                flag = false;
            if (!flag)
                return _db;
            List<Config> vListConfig = await DTO.Config("UserNo=" + o.UpdatedBy.Value.ToString() + "");
            // Any Config row found for the updating user skips the creator checks entirely.
            if (vListConfig != null && vListConfig.Count > 0)
                return _db;
            List<UserData> vUD = await DTO.UserData("SPUserData_Security " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + _db.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
            // If the creator lookup returns nothing, or the creator is inactive or deleted, the
            // block is skipped and the edit is allowed.
            if (vUD != null && vUD.Count > 0 && (vUD[0].IsActive && !vUD[0].IsDeleted))
            {
                DataTable aDT = await Utils.GetDTAsync("ProbateAssetsLifeInsurancePolicySecurity " + o.UpdatedBy.Value.ToString() + ", " + _db.CreatedBy.Value.ToString() + ", ", false, "", "");
                DataTable vDT = aDT;
                aDT = null;
                // A missing result or a first cell of "1" both refuse the edit, so only an
                // explicit value other than "1" lets it through.
                if (vDT == null || vDT.Rows.Count == 0 || vDT.Rows[0][0].ToString() == "1")
                    throw new Exception("Security Error: attemp to edit protected data, transaction cancelled.");
                vDT = null;
            }
            vListConfig = null;
            vUD = null;
            return _db;
        }

        /// <summary>
        /// Reads with an empty filter and the default page number and size from Utils.
        /// </summary>
        public static async Task<List<ProbateAssetsLifeInsurancePolicy>> ProbateAssetsLifeInsurancePolicy()
        {
            SqlDataReader _sqlDataReader = await Utils.V(ErpWeb.Services.Models.ProbateAssetsLifeInsurancePolicy.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ProbateAssetsLifeInsurancePolicy(_sqlDataReader);
        }

        public static async Task<List<ProbateAssetsLifeInsurancePolicy>> ProbateAssetsLifeInsurancePolicy(
          int m)
        {
            // The id is appended in invariant culture after the procedure name, for example m = 42
            // gives "ProbateAssetsLifeInsurancePolicy 42".
            SqlDataReader _sqlDataReader = await Utils.V("ProbateAssetsLifeInsurancePolicy " + m.ToString(CultureInfo.InvariantCulture));
            return DTO.ProbateAssetsLifeInsurancePolicy(_sqlDataReader);
        }

        public static async Task<List<ProbateAssetsLifeInsurancePolicy>> ProbateAssetsLifeInsurancePolicy(
          string s,
          string t,
          string w)
        {
            // s and t must each be either the literal "null" (any case) or an integer text. A null
            // argument makes ToLower throw before this check.
            if (s.ToLower() != "null" && !int.TryParse(s, out int _))
                throw new Exception("ProbateAssetsLifeInsurancePolicy: Invalid parameter s requested");
            if (t.ToLower() != "null" && !int.TryParse(t, out int _))
                throw new Exception("ProbateAssetsLifeInsurancePolicy: Invalid parameter t requested");
            // w is checked only for length: "null" or at most 250 characters passes.
            if (w.ToLower() != "null" && w.Length > 250)
                throw new Exception("ProbateAssetsLifeInsurancePolicy: Invalid parameter w requested");
            // s and t are inserted as given, so "null" reaches the procedure as a SQL null.
            SqlDataReader _sqlDataReader = await Utils.V("ProbateAssetsLifeInsurancePolicySearchAwait " + s + ", " + t + ", " + Utils.SingleQuotesExceptNull(w) + ", " + 1.ToString());
            return DTO.ProbateAssetsLifeInsurancePolicy(_sqlDataReader);
        }

        public static async Task<List<ProbateAssetsLifeInsurancePolicy>> ProbateAssetsLifeInsurancePolicy(
          string s,
          int n,
          int r)
        {
            SqlDataReader _sqlDataReader = await Utils.V(ErpWeb.Services.Models.ProbateAssetsLifeInsurancePolicy.ALL(s, n, r));
            return DTO.ProbateAssetsLifeInsurancePolicy(_sqlDataReader);
        }

        public static async Task<List<ProbateAssetsLifeInsurancePolicy>> ProbateAssetsLifeInsurancePolicy(
          string s,
          string f,
          int v,
          int n,
          int r)
        {
            // f and the invariant text of v are appended directly after the ALL query with no
            // separator, for example f = "x", v = 5 adds "x5".
            SqlDataReader _sqlDataReader = await Utils.V(ErpWeb.Services.Models.ProbateAssetsLifeInsurancePolicy.ALL(s, n, r) + "" + f + "" + v.ToString(CultureInfo.InvariantCulture));
            return DTO.ProbateAssetsLifeInsurancePolicy(_sqlDataReader);
        }

        public static async Task<List<ProbateAssetsLifeInsurancePolicy>> ProbateAssetsLifeInsurancePolicy(
          string s,
          int n,
          int r,
          string u)
        {
            // Unlike the three-string overload, a null s is caught here explicitly and raises the
            // same invalid-parameter error.
            if (s == null || (s.ToLower() != "null" && !int.TryParse(s, out int _)))
                throw new Exception("ProbateAssetsLifeInsurancePolicy: Invalid parameter s requested");
            // The SQL text is built from s, n and r only.
            SqlDataReader _sqlDataReader = await Utils.V("ProbateAssetsLifeInsurancePolicySearchAwait " + s + ", " + n.ToString() + ", " + r.ToString() + ", " + 1.ToString());
            return DTO.ProbateAssetsLifeInsurancePolicy(_sqlDataReader);
        }
    }
}
