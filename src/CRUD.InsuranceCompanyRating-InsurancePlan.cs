/*
 * Reads, inserts, updates and deletes InsuranceCompanyRating and InsurancePlan rows by building
 * SQL text for the Utils helpers, then mapping each returned reader to a typed list through DTO.
 * Update and delete first call BusinessLogic.ValidateBeforePost and then
 * GetCurrentInsurancePlanAsync, which reloads the row, rejects a stale SysRowVersion and checks
 * whether the caller may edit another user's record. Insert and update build each SQL string one
 * column at a time, prefixing every piece with its separator and cutting the first separator off
 * at the end.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<InsuranceCompanyRating>> InsuranceCompanyRating (string where, int top = 0, int startFromRow = 0, string orderByClause = "")
		{
			// orderByClause is appended verbatim after the generated query, so it is checked with
			// IsFilterCondition first, and rejected text throws before the database is reached.
			if (!IsFilterCondition(orderByClause)) throw new Exception("Invalid filter");
			var sqlReader = await Utils.V(ErpWeb.Services.Models.InsuranceCompanyRating.ALL(where, top, startFromRow) + orderByClause);
			return DTO.InsuranceCompanyRating(sqlReader);
		}

		public static async Task<List<InsurancePlan>> InsurancePlan (string where, int top = 0, int startFromRow = 0, string orderByClause = "")
		{
			if (!IsFilterCondition(orderByClause)) throw new Exception("Invalid filter");
			var sqlReader = await Utils.V(ErpWeb.Services.Models.InsurancePlan.ALL(where, top, startFromRow) + orderByClause);
			return DTO.InsurancePlan(sqlReader);
		}

		public static async Task<List<InsurancePlan>> InsurancePlanDefault ()
		{
			var sqlReader = await Utils.V(ErpWeb.Services.Models.InsurancePlan.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.InsurancePlan(sqlReader);
		}

		public static async Task<List<InsurancePlan>> InsurancePlan (int entryID)
		{
			// InvariantCulture keeps the id as plain digits whatever the server culture;
			// GetCurrentInsurancePlanAsync expects exactly one row in the returned list.
			var sqlReader = await Utils.V("SELECT * FROM InsurancePlan WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
			return DTO.InsurancePlan(sqlReader);
		}

		public static async Task<List<InsurancePlan>> InsertAsync (InsurancePlan cs)
		{
			await BusinessLogic.ValidateBeforePost(cs, MyCode.Utils.CrudAction.Create);

			// mySql collects column names, values the matching values, selectColumns 'column =
			// value' pairs, and columns an AND-joined match condition on InsuranceTypeFK and
			// InsurancePlanName only.
			var mySql = ""; var values = ""; var v = ""; var columns = ""; var selectColumns = "";

			v = cs.InsuranceTypeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
			mySql += ", InsuranceTypeFK"; values += ", " + v; columns += " AND InsuranceTypeFK = " + v; selectColumns += ", InsuranceTypeFK = " + v;

			v = cs.InsurancePlanName.valNull();
			mySql += ", InsurancePlanName"; values += ", " + v; columns += " AND InsurancePlanName = " + v; selectColumns += ", InsurancePlanName = " + v;

			v = cs.CreatedBy.ToString().valNull(true);
			mySql += ", CreatedBy"; values += ", " + v; selectColumns += ", CreatedBy = " + v;

			v = cs.CreatedOn.ToDateString().valNull();
			mySql += ", CreatedOn"; values += ", " + v; selectColumns += ", CreatedOn = " + v;

			// UpdatedBy, UpdatedOn and IsDeleted are fixed to NULL, NULL and 0 on insert, whatever
			// the record holds.
			v = "NULL";
			mySql += ", UpdatedBy"; values += ", " + v; selectColumns += ", UpdatedBy = " + v;

			v = "NULL";
			mySql += ", UpdatedOn"; values += ", " + v; selectColumns += ", UpdatedOn = " + v;

			v = "0";
			mySql += ", IsDeleted"; values += ", " + v; selectColumns += ", IsDeleted = " + v;

			const string tableName = "InsurancePlan";

			// Each string begins with its separator, so Substring(2) drops the leading ', ' and
			// Substring(5) the leading ' AND '; e.g. ' AND InsuranceTypeFK = 3 AND
			// InsurancePlanName = x' becomes 'InsuranceTypeFK = 3 AND InsurancePlanName = x'.
			var sqlReader = await Utils.I(tableName
				, mySql.Substring(2)
				, values.Substring(2)
				, selectColumns.Substring(2)
				, columns.Substring(5).Replace(", TransGUID", ""));

			return DTO.InsurancePlan(sqlReader);
		}

		public static async Task<List<InsurancePlan>> UpdateAsync (InsurancePlan cs)
		{
			await BusinessLogic.ValidateBeforePost(cs, MyCode.Utils.CrudAction.Edit);

			string columns = "", columns2 = "", v1 = "", v2= "";

			// Throws if the row is missing, changed since it was read, or not editable by
			// cs.UpdatedBy; the returned row is the baseline for the comparisons below.
			var oldCs = await GetCurrentInsurancePlanAsync(cs);


			v1 = cs.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
			columns2 += " AND EntryID = " + v1;

			// Only columns whose formatted text differs from the stored row enter the SET list;
			// CreatedBy and CreatedOn are never compared, so an edit cannot change them.
			v1 = cs.InsuranceTypeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
			v2 = oldCs.InsuranceTypeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
			if (v1 != v2) columns += ", InsuranceTypeFK = " + v1;

			v1 = cs.InsurancePlanName.valNull();
			v2 = oldCs.InsurancePlanName.valNull();
			if (v1 != v2) columns += ", InsurancePlanName = " + v1;

			v1 = cs.UpdatedBy.ToString().valNull(true);
			v2 = oldCs.UpdatedBy.ToString().valNull(true);
			if (v1 != v2) columns += ", UpdatedBy = " + v1;

			v1 = cs.UpdatedOn.ToDateString().valNull();
			v2 = oldCs.UpdatedOn.ToDateString().valNull();
			if (v1 != v2) columns += ", UpdatedOn = " + v1;

			v1 = cs.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
			v2 = oldCs.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
			if (v1 != v2) columns += ", IsDeleted = " + v1;


			// When nothing differs, no statement is sent and callers receive null rather than a
			// list.
			if (columns == "") 
				return null; // No columns updated

			var sqlReader = await Utils.K("InsurancePlan", columns.Substring(2), columns2.Substring(5).Replace(", TransGUID", ""));

			return DTO.InsurancePlan(sqlReader);
		}

		public static async Task<int> DeleteAsync (InsurancePlan cs)
		{
			await BusinessLogic.ValidateBeforePost(cs, MyCode.Utils.CrudAction.Delete);
			
			// Called for its checks: a missing, stale or forbidden row throws here and the delete
			// never runs.
			var oldCs = await GetCurrentInsurancePlanAsync(cs);

			string mySql = "", v = "";


			v = cs.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(v)) v = "NULL";
			mySql += " AND EntryID = " + v;

			
			var sqlReader = await Utils.M("InsurancePlan", mySql.Substring(5).Replace(", TransGUID", ""));
			
			return sqlReader;
		}

		private static async Task<InsurancePlan> GetCurrentInsurancePlanAsync (InsurancePlan cs)
		{
			var list = await InsurancePlan(cs.EntryID);

			if (list == null || list.Count != 1)
				throw new Exception("The record could not be found.");

			var oldCs = list[0];

			// SysRowVersion must equal the value the caller read; a mismatch means the row was
			// saved in between.
			if (oldCs.SysRowVersion != cs.SysRowVersion)
				throw new Exception("The record has been changed by another user.");

			if (cs.UpdatedBy.HasValue && oldCs.CreatedBy.HasValue && oldCs.CreatedBy.Value != cs.UpdatedBy.Value)
			{
				// An AdminUser config entry matching the updater skips the owner checks.
				var config = await DTO.Config("ConfigName = 'AdminUser' AND ConfigValue = '" + cs.UpdatedBy.Value.ToString() + "'");
				if (config != null && config.Count > 0)
					return oldCs;

				var users = await DTO.UserData("EXEC spGetUserData @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
					+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL")
					+ "', @EntryID = " + oldCs.CreatedBy.Value.ToString()
					+ ", @IsActive = " + 1.ToString()
					+ ", @Top = " + 1.ToString());

				// The edit rule is consulted only when the creator is found active and not
				// deleted; otherwise the stored row is returned without that check.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					var dt = await Utils.GetDTAsync("SELECT dbo.fnCanEditUserRecords(" + cs.UpdatedBy.Value.ToString() + ", " + oldCs.CreatedBy.Value.ToString() + ")", false, "", "");

					// A null table, no rows or a first cell of '0' from fnCanEditUserRecords all
					// count as refusal.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
						throw new Exception("You are not allowed to change records of another user.");
				}
			}

			return oldCs;
		}

	}
}
