/*
 * Builds SQL text for VerificationMode lookups and for PayRollProcessProcessing create, update and
 * delete, hands it to Utils helpers, and maps any returned reader with DTO. Each write awaits
 * BusinessLogic.ValidateBeforePost first. Update and Delete then call GetOldValues, which reloads
 * the stored row by EntryID and enforces row-version and ownership checks before anything is
 * written. Statements are assembled from OTWB.B fragments joined to valNull-formatted values, and
 * Create and Update use the same fragment keys for the same fields.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.Models.CRUD;
using static ErpWeb.Services.MyCode.Utils;
using A;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{

		#region "VerificationMode"

		public static async Task<List<VerificationMode>> VerificationMode(string Action, string Search, int Distinct, int ViewHideIDs, int VerificationID)
		{
			// Search goes into the SQL text as a field name, not as a parameter, so IsColumnName
			// must accept it; otherwise ArgumentException is thrown before any query runs.
			if (!IsColumnName(Search)) throw new ArgumentException("Invalid field name.", nameof(Search));
			string sql = ErpWeb.Services.Models.VerificationMode.ALL(Action, ViewHideIDs, VerificationID) + OTWB.B(1493668) + Search + OTWB.B(1493675) + Distinct.ToString(CultureInfo.InvariantCulture);
			SqlDataReader rdr = await V(sql);
			return DTO.VerificationMode(rdr);
		}

		public static async Task<List<VerificationMode>> VerificationMode(string Action, int Distinct, int ViewHideIDs, string Filter)
		{
			// Filter is appended as given, so it must already continue the ALL text as valid SQL;
			// an empty string adds nothing.
			string sql = ErpWeb.Services.Models.VerificationMode.ALL(Action, Distinct, ViewHideIDs) + Filter;
			SqlDataReader rdr = await V(sql);
			return DTO.VerificationMode(rdr);
		}

		#endregion

		#region "PayRollProcessProcessing"

		public static async Task<List<PayRollProcessProcessing>> Create(PayRollProcessProcessing o)
		{
			await BusinessLogic.ValidateBeforePost(o, CrudAction.Create);
			// Five accumulators grow in step for each field. SqlValuesName takes the column
			// fragment, SqlValues the value, and SqlName a column-with-value fragment. SqlEndpoint
			// takes only the first four fields, so those four alone make up the fifth argument to
			// I.
			string SqlValuesName = "";
			string SqlEndpoint = "";
			string valToSave = "";
			string SqlValues = "";
			string SqlName = "";
			valToSave = valNull(o.PayRollProcessFK.ToString(CultureInfo.InvariantCulture), true); SqlEndpoint += OTWB.B(2043333) + valToSave; SqlValues += OTWB.B(2226) + valToSave; SqlValuesName += OTWB.B(2043382); SqlName += OTWB.B(2043419) + valToSave;
			valToSave = valNull(o.PayRollProcessProcessingActionFK.ToString(CultureInfo.InvariantCulture), true); SqlEndpoint += OTWB.B(2043462) + valToSave; SqlValues += OTWB.B(2226) + valToSave; SqlValuesName += OTWB.B(2043543); SqlName += OTWB.B(2043612) + valToSave;
			valToSave = valNull(o.ActionBy.ToString(CultureInfo.InvariantCulture), true); SqlEndpoint += OTWB.B(1588574) + valToSave; SqlValues += OTWB.B(2226) + valToSave; SqlValuesName += OTWB.B(1529909); SqlName += OTWB.B(1529930) + valToSave;
			valToSave = valNull(ToDateString(o.DateStarted)); SqlEndpoint += OTWB.B(1494544) + valToSave; SqlValues += OTWB.B(2226) + valToSave; SqlValuesName += OTWB.B(1494583); SqlName += OTWB.B(1494610) + valToSave;
			valToSave = valNull(ToDateString(o.DateCompleted)); SqlValues += OTWB.B(2226) + valToSave; SqlValuesName += OTWB.B(1508966); SqlName += OTWB.B(1508997) + valToSave;
			valToSave = valNull(o.Notes); SqlValues += OTWB.B(2226) + valToSave; SqlValuesName += OTWB.B(1493949); SqlName += OTWB.B(1493964) + valToSave;
			valToSave = valNull(o.CreatedBy.ToString(), true); SqlValues += OTWB.B(2226) + valToSave; SqlValuesName += OTWB.B(1492285); SqlName += OTWB.B(1492308) + valToSave;
			valToSave = valNull(ToDateString(o.CreatedOn)); SqlValues += OTWB.B(2226) + valToSave; SqlValuesName += OTWB.B(1492337); SqlName += OTWB.B(1492360) + valToSave;
			// The last three columns take fixed OTWB.B values and nothing from o. Their SqlName
			// keys are the ones Update uses for UpdatedBy, UpdatedOn and IsDeleted, so a caller
			// cannot preset those on a new row.
			valToSave = OTWB.B(1525); SqlValues += OTWB.B(2226) + valToSave; SqlValuesName += OTWB.B(1492389); SqlName += OTWB.B(1492412) + valToSave;
			valToSave = OTWB.B(1525); SqlValues += OTWB.B(2226) + valToSave; SqlValuesName += OTWB.B(1492441); SqlName += OTWB.B(1492464) + valToSave;
			valToSave = OTWB.B(1534); SqlValues += OTWB.B(2226) + valToSave; SqlValuesName += OTWB.B(1492493); SqlName += OTWB.B(1492516) + valToSave;
			SqlDataReader rdr = await I(OTWB.B(2043687), SqlValuesName.Substring(2), SqlValues.Substring(2), SqlName.Substring(2), SqlEndpoint.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return DTO.PayRollProcessProcessing(rdr);
		}

		public static async Task<List<PayRollProcessProcessing>> Update(PayRollProcessProcessing o)
		{
			await BusinessLogic.ValidateBeforePost(o, CrudAction.Edit);
			string sqlChanges = "";
			string SqlValues = "";
			string newVal = "";
			string oldVal = "";
			// GetOldValues throws unless exactly one stored row matches and its SysRowVersion
			// equals the incoming one, so a stale copy fails before any comparison is made.
			PayRollProcessProcessing OldValues = await GetOldValues(o);

			newVal = valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
			SqlValues += OTWB.B(1492638) + newVal;

			// Each field is compared in valNull form, incoming against stored, and only a
			// difference adds its fragment. Example: if only Notes differs, sqlChanges holds just
			// the OTWB.B(1493964) fragment and the new Notes value. CreatedBy and CreatedOn are
			// never compared, so an update never rewrites them.
			newVal = valNull(o.PayRollProcessFK.ToString(CultureInfo.InvariantCulture), true);
			oldVal = valNull(OldValues.PayRollProcessFK.ToString(CultureInfo.InvariantCulture), true);
			if (newVal != oldVal) sqlChanges += OTWB.B(2043419) + newVal;

			newVal = valNull(o.PayRollProcessProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
			oldVal = valNull(OldValues.PayRollProcessProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
			if (newVal != oldVal) sqlChanges += OTWB.B(2043612) + newVal;

			newVal = valNull(o.ActionBy.ToString(CultureInfo.InvariantCulture), true);
			oldVal = valNull(OldValues.ActionBy.ToString(CultureInfo.InvariantCulture), true);
			if (newVal != oldVal) sqlChanges += OTWB.B(1529930) + newVal;

			newVal = valNull(ToDateString(o.DateStarted));
			oldVal = valNull(ToDateString(OldValues.DateStarted));
			if (newVal != oldVal) sqlChanges += OTWB.B(1494610) + newVal;

			newVal = valNull(ToDateString(o.DateCompleted));
			oldVal = valNull(ToDateString(OldValues.DateCompleted));
			if (newVal != oldVal) sqlChanges += OTWB.B(1508997) + newVal;

			newVal = valNull(o.Notes);
			oldVal = valNull(OldValues.Notes);
			if (newVal != oldVal) sqlChanges += OTWB.B(1493964) + newVal;

			newVal = valNull(o.UpdatedBy.ToString(), true);
			oldVal = valNull(OldValues.UpdatedBy.ToString(), true);
			if (newVal != oldVal) sqlChanges += OTWB.B(1492412) + newVal;

			newVal = valNull(ToDateString(o.UpdatedOn));
			oldVal = valNull(ToDateString(OldValues.UpdatedOn));
			if (newVal != oldVal) sqlChanges += OTWB.B(1492464) + newVal;

			newVal = valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldVal = valNull(OldValues.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (newVal != oldVal) sqlChanges += OTWB.B(1492516) + newVal;

			// When nothing differs, null is returned without calling K, so callers must treat null
			// as nothing to save.
			if (sqlChanges == "") return null;

			SqlDataReader rdr = await K(OTWB.B(2043687), sqlChanges.Substring(2), SqlValues.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return DTO.PayRollProcessProcessing(rdr);
		}

		public static async Task<int> Delete(PayRollProcessProcessing o)
		{
			await BusinessLogic.ValidateBeforePost(o, CrudAction.Delete);
			string SqlEndpoint = "";
			// The stored row is discarded; the call is made for its exceptions, so a stale or
			// foreign record stops the delete before M runs.
			await GetOldValues(o);
			string val = o.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(val)) val = OTWB.B(1525);
			SqlEndpoint += OTWB.B(1492638) + val;
			int RecsAffected = await M(OTWB.B(2043687), SqlEndpoint.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return RecsAffected;
		}

		private static async Task<PayRollProcessProcessing> GetOldValues(PayRollProcessProcessing o)
		{
			// EntryID is bound as a SqlParameter; zero rows and several rows both throw the same
			// exception.
			List<PayRollProcessProcessing> records = await PayRollProcessProcessing(o.EntryID);
			if (records == null || records.Count != 1) throw new Exception(OTWB.B(1492669));
			PayRollProcessProcessing OldValues = records[0];
			if (OldValues.SysRowVersion != o.SysRowVersion) throw new Exception(OTWB.B(1492740));
			// The ownership check applies only when the incoming UpdatedBy and the stored
			// CreatedBy both have values and differ. Any Config row returned for the editor ends
			// the check and returns the stored row.
			if (o.UpdatedBy.HasValue && OldValues.CreatedBy.HasValue && OldValues.CreatedBy.Value != o.UpdatedBy.Value)
			{
				List<Config> config = await DTO.Config(OTWB.B(14533) + o.UpdatedBy.Value.ToString() + OTWB.B(14705));
				if (config != null && config.Count > 0)
				{
					return OldValues;
				}
				List<UserData> users = await DTO.UserData(OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + OldValues.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
				// The GetDTAsync check runs only when the user lookup yields an active,
				// non-deleted first row; otherwise the stored row is returned without it. No
				// table, no rows, or a first cell equal to the OTWB.B(1534) text all throw.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable dt = await GetDTAsync(OTWB.B(1492892) + o.UpdatedBy.Value.ToString() + OTWB.B(2226) + OldValues.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
					{
						throw new Exception(OTWB.B(1492988));
					}
				}
			}
			return OldValues;
		}
		#endregion

		public static async Task<List<PayRollProcessProcessing>> PayRollProcessProcessing(int EntryID)
		{
			// Uses SELECT * with no IsDeleted condition, so the checks above still find rows
			// flagged as deleted.
			return DTO.PayRollProcessProcessing(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPayRollProcessProcessing] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
		}
	}
}
