/*
 * Reads case hearing appearances by id pair, by page, by one column value or by an extra
 * condition, and creates, updates and deletes case judge records. SQL fragments and messages come
 * from OTWB.B by numeric key. Judge creation builds column, value, assignment and key lists field
 * by field for Utils.I. Update compares each field against the record from ValidateUpdate and
 * sends only the changes to Utils.K. Delete awaits ValidateUpdate and then passes an EntryID
 * condition to Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using A;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<CaseHearingAppearance>> GetCaseHearingAppearances(string firstId, string secondId)
		{
			int parsed;
			// Each id must either equal the OTWB.B(1525) string, compared case-insensitively, or
			// parse as an int; "12" passes and "12a" throws. This limits what reaches the
			// concatenated query below.
			if (firstId.ToLower() != OTWB.B(1525) && !int.TryParse(firstId, out parsed))
			{
				throw new Exception(OTWB.B(1660590));
			}
			if (secondId.ToLower() != OTWB.B(1525) && !int.TryParse(secondId, out parsed))
			{
				throw new Exception(OTWB.B(1660677));
			}
			// Both ids are placed between fixed query fragments exactly as the caller passed them.
			SqlDataReader reader = await Utils.V(OTWB.B(1660758) + firstId + OTWB.B(1660124) + secondId);
			return DTO.CaseHearingAppearance(reader);
		}

		public static async Task<List<CaseHearingAppearance>> GetCaseHearingAppearances(string search, int pageIndex, int pageSize)
		{
			SqlDataReader reader = await Utils.V(Models.CaseHearingAppearance.ALL(search, pageIndex, pageSize));
			return DTO.CaseHearingAppearance(reader);
		}

		public static async Task<List<CaseHearingAppearance>> GetCaseHearingAppearancesByField(string search, int pageIndex, int pageSize, string field, int fieldValue)
		{
			// field becomes part of the SQL text, so IsColumnName must accept it; otherwise an
			// ArgumentException names the field parameter.
			if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
			// fieldValue is formatted with the invariant culture, so -5 is always "-5" whatever
			// the thread culture.
			SqlDataReader reader = await Utils.V(Models.CaseHearingAppearance.ALL(search, pageIndex, pageSize) + OTWB.B(1493668) + field + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
			return DTO.CaseHearingAppearance(reader);
		}

		public static async Task<List<CaseHearingAppearance>> GetCaseHearingAppearancesWhere(string search, int pageIndex, int pageSize, string condition)
		{
			// condition is appended exactly as given, so IsFilterCondition must accept it first.
			if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
			SqlDataReader reader = await Utils.V(Models.CaseHearingAppearance.ALL(search, pageIndex, pageSize) + condition);
			return DTO.CaseHearingAppearance(reader);
		}

		public static async Task<List<CaseJudge>> CreateCaseJudge(CaseJudge entry)
		{
			await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Create);
			string columns = "";
			string keys = "";
			string value = "";
			string values = "";
			string assignments = "";

			// Each field is formatted, then appended to values, columns and assignments. Only
			// JudicialCaseFK, JudgeFK and DateStarted also enter keys, so the key condition
			// matches on those three.
			value = Utils.valNull(entry.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
			keys = keys + OTWB.B(1654399) + value;
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1654444);
			assignments = assignments + OTWB.B(1654477) + value;

			value = Utils.valNull(entry.JudgeFK.ToString(CultureInfo.InvariantCulture), true);
			keys = keys + OTWB.B(1660900) + value;
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1660931);
			assignments = assignments + OTWB.B(1660950) + value;

			value = Utils.valNull(Utils.ToDateString(entry.DateStarted));
			keys = keys + OTWB.B(1494544) + value;
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1494583);
			assignments = assignments + OTWB.B(1494610) + value;

			value = Utils.valNull(Utils.ToDateString(entry.DateStopped));
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1494682);
			assignments = assignments + OTWB.B(1494709) + value;

			value = Utils.valNull(entry.IsChairman.ToString(CultureInfo.InvariantCulture), true);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1660975);
			assignments = assignments + OTWB.B(1661000) + value;

			value = Utils.valNull(entry.CreatedBy.ToString(), true);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492285);
			assignments = assignments + OTWB.B(1492308) + value;

			value = Utils.valNull(Utils.ToDateString(entry.CreatedOn));
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492337);
			assignments = assignments + OTWB.B(1492360) + value;

			// The last three fields take fixed OTWB.B strings instead of values from entry.
			value = OTWB.B(1525);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492389);
			assignments = assignments + OTWB.B(1492412) + value;

			value = OTWB.B(1525);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492441);
			assignments = assignments + OTWB.B(1492464) + value;

			value = OTWB.B(1534);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492493);
			assignments = assignments + OTWB.B(1492516) + value;

			// Substring(2) and Substring(5) must equal the lengths of the separators each list
			// starts with. The Replace applies to the key condition only.
			SqlDataReader reader = await Utils.I(OTWB.B(1661031), columns.Substring(2), values.Substring(2), assignments.Substring(2), keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return DTO.CaseJudge(reader);
		}

		public static async Task<List<CaseJudge>> UpdateCaseJudge(CaseJudge entry)
		{
			await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Edit);
			string assignments = "";
			string keys = "";
			string value = "";
			string oldValue = "";
			// The record from ValidateUpdate is the baseline each field is compared against; the
			// method goes on only if the call returns.
			CaseJudge existing = await ValidateUpdate(entry);

			value = Utils.valNull(entry.EntryID.ToString(CultureInfo.InvariantCulture), true);
			keys = keys + OTWB.B(1492638) + value;

			value = Utils.valNull(entry.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(existing.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
			// An assignment is added only when the formatted new value differs from the stored
			// one. Created fields are never compared, so an update does not write them.
			if (value != oldValue) assignments = assignments + OTWB.B(1654477) + value;

			value = Utils.valNull(entry.JudgeFK.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(existing.JudgeFK.ToString(CultureInfo.InvariantCulture), true);
			if (value != oldValue) assignments = assignments + OTWB.B(1660950) + value;

			value = Utils.valNull(Utils.ToDateString(entry.DateStarted));
			oldValue = Utils.valNull(Utils.ToDateString(existing.DateStarted));
			if (value != oldValue) assignments = assignments + OTWB.B(1494610) + value;

			value = Utils.valNull(Utils.ToDateString(entry.DateStopped));
			oldValue = Utils.valNull(Utils.ToDateString(existing.DateStopped));
			if (value != oldValue) assignments = assignments + OTWB.B(1494709) + value;

			value = Utils.valNull(entry.IsChairman.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(existing.IsChairman.ToString(CultureInfo.InvariantCulture), true);
			if (value != oldValue) assignments = assignments + OTWB.B(1661000) + value;

			value = Utils.valNull(entry.UpdatedBy.ToString(), true);
			oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
			if (value != oldValue) assignments = assignments + OTWB.B(1492412) + value;

			value = Utils.valNull(Utils.ToDateString(entry.UpdatedOn));
			oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
			if (value != oldValue) assignments = assignments + OTWB.B(1492464) + value;

			value = Utils.valNull(entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (value != oldValue) assignments = assignments + OTWB.B(1492516) + value;

			// When nothing changed, the method returns null and sends no statement.
			if (assignments == "")
			{
				return null;
			}

			SqlDataReader reader = await Utils.K(OTWB.B(1661031), assignments.Substring(2), keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return DTO.CaseJudge(reader);
		}

		public static async Task<int> DeleteCaseJudge(CaseJudge entry)
		{
			await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete);
			string keys = "";
			string id = "";
			// The delete is built only after ValidateUpdate returns; its result is not used here.
			CaseJudge existing = await ValidateUpdate(entry);

			id = entry.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(id))
			{
				// An empty id is replaced by the OTWB.B(1525) string before it enters the
				// condition.
				id = OTWB.B(1525);
			}
			keys = keys + OTWB.B(1492638) + id;

			return await Utils.M(OTWB.B(1661031), keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
		}
	}
}
