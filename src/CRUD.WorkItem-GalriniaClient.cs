/*
 * Reads WorkItem rows, inserts GalriniaClient rows and deletes WorkItem rows; most literal text is
 * written as OTWB.B(n) calls. Reads build SQL text, pass it to Utils.V and map the reader through
 * DTO.WorkItem. DeleteWorkItem validates the record, then calls WorkItemBeforeChange, which
 * reloads the row by EntryID and requires a single match with an equal SysRowVersion. When the
 * updater and creator differ, WorkItemBeforeChange also runs config, session-user and
 * database-function checks. Only after these checks does DeleteWorkItem build its condition and
 * call Utils.M.
 */
using A;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async System.Threading.Tasks.Task<List<WorkItem>> WorkItem()
		{
			// Uses an empty condition with the default page number and page size from Utils.
			String sql = ErpWeb.Services.Models.WorkItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
			SqlDataReader dataReader = await Utils.V(sql);
			return DTO.WorkItem(dataReader);
		}

		public static async System.Threading.Tasks.Task<List<WorkItem>> WorkItem(int val)
		{
			// The id is appended in the invariant culture, so it stays a plain integer.
			String sql = OTWB.B(2330140) + val.ToString(System.Globalization.CultureInfo.InvariantCulture);
			SqlDataReader dataReader = await Utils.V(sql);
			return DTO.WorkItem(dataReader);
		}

		public static async System.Threading.Tasks.Task<List<WorkItem>> WorkItemByValue(string val)
		{
			// Unless the lowercased val equals OTWB.B(1525), val is limited to 800 characters, and
			// a longer one throws.
			if (val.ToLower() != OTWB.B(1525) && val.Length > 800)
				throw new Exception(OTWB.B(2330243));
			// val is passed through Utils.SingleQuotesExceptNull before it is appended.
			String sql = OTWB.B(2330362) + Utils.SingleQuotesExceptNull(val);
			SqlDataReader dataReader = await Utils.V(sql);
			return DTO.WorkItem(dataReader);
		}

		public static async System.Threading.Tasks.Task<List<WorkItem>> WorkItemPage(string jqgridCondition, int page, int rows)
		{
			// jqgridCondition is passed to ALL as its first argument, together with the page and
			// rows.
			String sql = ErpWeb.Services.Models.WorkItem.ALL(jqgridCondition, page, rows);
			SqlDataReader dataReader = await Utils.V(sql);
			return DTO.WorkItem(dataReader);
		}

		public static async System.Threading.Tasks.Task<List<WorkItem>> WorkItemPageFiltered(string jqgridCondition, string sortCondition, int entryID, int page, int rows)
		{
			// sortCondition must pass IsFilterCondition before it and entryID are placed between
			// OTWB.B fragments.
			if (!IsFilterCondition(sortCondition)) throw new Exception("Invalid filter");
			String sql = ErpWeb.Services.Models.WorkItem.ALL(jqgridCondition, page, rows) + OTWB.B(1493668) + sortCondition + OTWB.B(1493675) + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			SqlDataReader dataReader = await Utils.V(sql);
			return DTO.WorkItem(dataReader);
		}

		public static async System.Threading.Tasks.Task<List<WorkItem>> WorkItemPageSorted(string jqgridCondition, int page, int rows, string sortCondition)
		{
			String sql = ErpWeb.Services.Models.WorkItem.ALL(jqgridCondition, page, rows) + sortCondition;
			SqlDataReader dataReader = await Utils.V(sql);
			return DTO.WorkItem(dataReader);
		}

		public static async System.Threading.Tasks.Task<List<GalriniaClient>> InsertGalriniaClient(GalriniaClient jtItem)
		{
			// Validation runs before any SQL text is built, so a rejected record never reaches
			// Utils.I.
			await BusinessLogic.ValidateBeforePost(jtItem, Utils.CrudAction.Create);

			String sql = "";
			String paramSql;
			String fieldSql;
			String paramSqlTyped;

			paramSql = "";
			fieldSql = "";
			paramSqlTyped = "";

			String value;

			value = Utils.valNull(jtItem.MainEmailAddress);
			// sql collects only the MainEmailAddress part, and later serves as the match condition
			// after its first five characters are dropped; the other three builders collect every
			// field.
			sql = sql + OTWB.B(2330475) + value;
			fieldSql = fieldSql + OTWB.B(2226) + value;
			paramSqlTyped += OTWB.B(2330524);
			paramSql = paramSql + OTWB.B(2330561) + value;
			value = Utils.valNull(jtItem.OtherEmails);
			fieldSql = fieldSql + OTWB.B(2226) + value;
			paramSqlTyped += OTWB.B(2330604);
			paramSql = paramSql + OTWB.B(2330631) + value;
			value = Utils.valNull(jtItem.PhoneNumbers);
			fieldSql = fieldSql + OTWB.B(2226) + value;
			paramSqlTyped += OTWB.B(2330664);
			paramSql = paramSql + OTWB.B(2330693) + value;
			value = Utils.valNull(jtItem.CreatedBy.ToString(), true);
			fieldSql = fieldSql + OTWB.B(2226) + value;
			paramSqlTyped += OTWB.B(1492285);
			paramSql = paramSql + OTWB.B(1492308) + value;
			value = Utils.valNull(Utils.ToDateString(jtItem.CreatedOn));
			fieldSql = fieldSql + OTWB.B(2226) + value;
			paramSqlTyped += OTWB.B(1492337);
			paramSql = paramSql + OTWB.B(1492360) + value;
			// The last three fields take OTWB.B values instead of values from jtItem.
			value = OTWB.B(1525);
			fieldSql = fieldSql + OTWB.B(2226) + value;
			paramSqlTyped += OTWB.B(1492389);
			paramSql = paramSql + OTWB.B(1492412) + value;
			value = OTWB.B(1525);
			fieldSql = fieldSql + OTWB.B(2226) + value;
			paramSqlTyped += OTWB.B(1492441);
			paramSql = paramSql + OTWB.B(1492464) + value;
			value = OTWB.B(1534);
			fieldSql = fieldSql + OTWB.B(2226) + value;
			paramSqlTyped += OTWB.B(1492493);
			paramSql = paramSql + OTWB.B(1492516) + value;

			SqlDataReader dataReader;

			// Substring(2) strips the leading separator from three of the builders and
			// Substring(5) strips it from sql before the call.
			dataReader =
				 await Utils.I(OTWB.B(2330728), paramSqlTyped.Substring(2), fieldSql.Substring(2), paramSql.Substring(2), sql.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

			return DTO.GalriniaClient(dataReader);
		}

		public static async System.Threading.Tasks.Task<WorkItem> WorkItemBeforeChange(WorkItem lregacyItemBeforeChange)
		{
			List<WorkItem> xRecordSet;
			// Reloads the stored row by EntryID through the int overload.
			xRecordSet = await WorkItem(lregacyItemBeforeChange.EntryID);

			// Exactly one stored row must exist; none or several both throw.
			if (xRecordSet == null || xRecordSet.Count != 1)
				throw new Exception(OTWB.B(1492669));
			var recordBeforeChanges = xRecordSet[0];

			// A different SysRowVersion means the row changed since the caller read it.
			if (recordBeforeChanges.SysRowVersion != lregacyItemBeforeChange.SysRowVersion)
				throw new Exception(OTWB.B(1492740));

			if (lregacyItemBeforeChange.UpdatedBy.HasValue && recordBeforeChanges.CreatedBy.HasValue && recordBeforeChanges.CreatedBy.Value != lregacyItemBeforeChange.UpdatedBy.Value)
			{
				List<Config> yRecordSet;
				yRecordSet = await DTO.Config(OTWB.B(14533) + lregacyItemBeforeChange.UpdatedBy.Value.ToString() + OTWB.B(14705));
				// The further checks run only when the Config lookup for the updater returns no
				// rows; any row ends the checks.
				if (yRecordSet == null || yRecordSet.Count == 0)
				{
					List<UserData> zRecordSet;
					zRecordSet = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + recordBeforeChanges.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
					// The function check runs only when the session user comes back active and not
					// deleted.
					if (zRecordSet != null && zRecordSet.Count > 0 && zRecordSet[0].IsActive && !zRecordSet[0].IsDeleted)
					{
						DataTable dt;
						dt = await Utils.GetDTAsync(OTWB.B(1492892) + lregacyItemBeforeChange.UpdatedBy.Value.ToString() + OTWB.B(2226) + recordBeforeChanges.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
						// A null or empty result, or a first cell equal to OTWB.B(1534), throws.
						if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
							throw new Exception(OTWB.B(1492988));
						dt = null;
					}
					zRecordSet = null;
				}
				yRecordSet = null;
			}
			// Returns the stored row, not the caller's copy.
			return recordBeforeChanges;
		}

		public static async System.Threading.Tasks.Task<int> DeleteWorkItem(WorkItem jtItem)
		{
			await BusinessLogic.ValidateBeforePost(jtItem, Utils.CrudAction.Delete);

			String nameSql = "";
			String valueSql = "";

			// Called for its exceptions only; the returned row is not used.
			await WorkItemBeforeChange(jtItem);

			valueSql = jtItem.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			// Falls back to OTWB.B(1525) if the EntryID text is empty.
			if (string.IsNullOrEmpty(valueSql))
				valueSql = OTWB.B(1525);
			nameSql = nameSql + OTWB.B(1492638) + valueSql;

			int @return;
			// The int from Utils.M is returned as is.
			@return = await Utils.M(OTWB.B(2330111), nameSql.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return @return;
		}
	}
}
