/*
 * Reads, creates, edits and deletes ComplianceExpense rows through overloads of one method name,
 * chosen by signature. An int looks a row up by EntryID. A string plus an int does the same
 * lookup. An entity alone creates, an entity plus a string edits, and an entity plus a bool
 * deletes. The SQL text is built by appending string fragments and values rendered through valNull
 * and ToDateString. Edit and delete first call CheckExisting, which throws on a missing record, a
 * row-version mismatch or an edit the user is not permitted to make.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// EntryID is rendered in the invariant culture before it is appended to the query text, so
		/// 1234 stays "1234".
		/// </summary>
		public static async Task<List<ComplianceExpense>> ComplianceExpense(int EntryID)
		{
			var T = await Utils.V(global::A.OTWB.B(1640603) + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.ComplianceExpense(T);
		}

		/// <summary>
		/// UserRights is not consulted, so the result is the same as the EntryID lookup.
		/// </summary>
		public static async Task<List<ComplianceExpense>> ComplianceExpense(string UserRights, int ExpenseEntryID)
		{
			return await ComplianceExpense(ExpenseEntryID);
		}

		public static async Task<List<ComplianceExpense>> ComplianceExpense(ComplianceExpense g)
		{
			await BusinessLogic.ValidateBeforePost(g, Utils.CrudAction.Create);

			// insFields, insValues and insParams grow in step, one entry per column. condition
			// collects only ComplianceVisitFK, ExpenseDate and Purpose, so those three are the
			// match criteria for the insert call.
			string condition = "", insFields = "", insValues = "", paramField = "", insParams = "";

			paramField = valNull(g.ComplianceVisitFK.ToString(CultureInfo.InvariantCulture), true);
			condition += global::A.OTWB.B(1639227) + paramField;
			insValues += global::A.OTWB.B(2226) + paramField;
			insFields += global::A.OTWB.B(1639278);
			insParams += global::A.OTWB.B(1639317) + paramField;

			paramField = valNull(ToDateString(g.ExpenseDate));
			condition += global::A.OTWB.B(1640314) + paramField;
			insValues += global::A.OTWB.B(2226) + paramField;
			insFields += global::A.OTWB.B(1640353);
			insParams += global::A.OTWB.B(1640380) + paramField;

			paramField = valNull(g.ExpenseAmount.ToString(CultureInfo.InvariantCulture), true);
			insValues += global::A.OTWB.B(2226) + paramField;
			insFields += global::A.OTWB.B(1640413);
			insParams += global::A.OTWB.B(1640444) + paramField;

			paramField = valNull(g.Purpose);
			condition += global::A.OTWB.B(1640481) + paramField;
			insValues += global::A.OTWB.B(2226) + paramField;
			insFields += global::A.OTWB.B(1640512);
			insParams += global::A.OTWB.B(1640531) + paramField;

			paramField = valNull(g.CashFlowFK.ToString(), true);
			insValues += global::A.OTWB.B(2226) + paramField;
			insFields += global::A.OTWB.B(1543972);
			insParams += global::A.OTWB.B(1543997) + paramField;

			paramField = valNull(g.PostingChartFK.ToString(), true);
			insValues += global::A.OTWB.B(2226) + paramField;
			insFields += global::A.OTWB.B(1547633);
			insParams += global::A.OTWB.B(1547666) + paramField;

			paramField = valNull(g.CreatedBy.ToString(), true);
			insValues += global::A.OTWB.B(2226) + paramField;
			insFields += global::A.OTWB.B(1492285);
			insParams += global::A.OTWB.B(1492308) + paramField;

			paramField = valNull(ToDateString(g.CreatedOn));
			insValues += global::A.OTWB.B(2226) + paramField;
			insFields += global::A.OTWB.B(1492337);
			insParams += global::A.OTWB.B(1492360) + paramField;

			// UpdatedBy, UpdatedOn and IsDeleted take fixed fragments instead of values from g, so
			// posted values for these three columns are ignored when creating.
			paramField = global::A.OTWB.B(1525);
			insValues += global::A.OTWB.B(2226) + paramField;
			insFields += global::A.OTWB.B(1492389);
			insParams += global::A.OTWB.B(1492412) + paramField;

			paramField = global::A.OTWB.B(1525);
			insValues += global::A.OTWB.B(2226) + paramField;
			insFields += global::A.OTWB.B(1492441);
			insParams += global::A.OTWB.B(1492464) + paramField;

			paramField = global::A.OTWB.B(1534);
			insValues += global::A.OTWB.B(2226) + paramField;
			insFields += global::A.OTWB.B(1492493);
			insParams += global::A.OTWB.B(1492516) + paramField;

			// Substring(2) trims the first two characters of each list and Substring(5) trims the
			// first five of the condition before the pieces are passed to Utils.I along with the
			// table fragment.
			var T = await Utils.I(global::A.OTWB.B(1640556), insFields.Substring(2),
						insValues.Substring(2), insParams.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.ComplianceExpense(T);
		}

		public static async Task<List<ComplianceExpense>> ComplianceExpense(ComplianceExpense g, string updates)
		{
			await BusinessLogic.ValidateBeforePost(g, Utils.CrudAction.Edit);

			// The incoming updates argument is overwritten. From here on the parameter collects
			// the changed-column assignments.
			updates = "";
			string condition = "", paramField = "";

			// pg is the stored row. CheckExisting has already thrown if the row is missing, stale
			// or not permitted.
			ComplianceExpense pg = await CheckExisting(g);

			paramField = valNull(g.EntryID.ToString(CultureInfo.InvariantCulture), true);
			// The update is aimed by EntryID alone. CreatedBy and CreatedOn are never compared, so
			// an edit cannot change them.
			condition += global::A.OTWB.B(1492638) + paramField;

			paramField = valNull(g.ComplianceVisitFK.ToString(CultureInfo.InvariantCulture), true);
			string pField = valNull(pg.ComplianceVisitFK.ToString(CultureInfo.InvariantCulture), true);
			// Posted and stored values pass through the same conversion and are compared as text.
			// Only differing columns are appended, so changing just Purpose sends one assignment.
			if (paramField != pField) updates += global::A.OTWB.B(1639317) + paramField;

			paramField = valNull(ToDateString(g.ExpenseDate));
			pField = valNull(ToDateString(pg.ExpenseDate));
			if (paramField != pField) updates += global::A.OTWB.B(1640380) + paramField;

			paramField = valNull(g.ExpenseAmount.ToString(CultureInfo.InvariantCulture), true);
			pField = valNull(pg.ExpenseAmount.ToString(CultureInfo.InvariantCulture), true);
			if (paramField != pField) updates += global::A.OTWB.B(1640444) + paramField;

			paramField = valNull(g.Purpose);
			pField = valNull(pg.Purpose);
			if (paramField != pField) updates += global::A.OTWB.B(1640531) + paramField;

			paramField = valNull(g.CashFlowFK.ToString(), true);
			pField = valNull(pg.CashFlowFK.ToString(), true);

			if (paramField != pField) updates += global::A.OTWB.B(1543997) + paramField;

			paramField = valNull(g.PostingChartFK.ToString(), true);
			pField = valNull(pg.PostingChartFK.ToString(), true);

			if (paramField != pField) updates += global::A.OTWB.B(1547666) + paramField;

			paramField = valNull(g.UpdatedBy.ToString(), true);
			pField = valNull(pg.UpdatedBy.ToString(), true);

			if (paramField != pField) updates += global::A.OTWB.B(1492412) + paramField;

			paramField = valNull(ToDateString(g.UpdatedOn));
			pField = valNull(ToDateString(pg.UpdatedOn));
			if (paramField != pField) updates += global::A.OTWB.B(1492464) + paramField;

			paramField = valNull(g.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			pField = valNull(pg.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

			if (paramField != pField) updates += global::A.OTWB.B(1492516) + paramField;

			// When nothing differs, the method returns null without a database call.
			if (updates == "") return null;

			var T = await Utils.K(global::A.OTWB.B(1640556), updates.Substring(2),
				condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.ComplianceExpense(T);
		}

		/// <summary>
		/// Chosen through its bool parameter. It runs delete validation and CheckExisting, then
		/// removes the row matched by EntryID and returns the count from Utils.M.
		/// </summary>
		public static async Task<int> ComplianceExpense(ComplianceExpense g, bool deleteAction)
		{
			await BusinessLogic.ValidateBeforePost(g, Utils.CrudAction.Delete);

			string condition = "", paramField = "";

			// Awaited so that its exceptions stop the delete. The returned row is not read
			// afterwards.
			ComplianceExpense pg = await CheckExisting(g);

			paramField = g.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(paramField)) paramField = global::A.OTWB.B(1525);
			condition += global::A.OTWB.B(1492638) + paramField;

			return await Utils.M(global::A.OTWB.B(1640556), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}

		private static async Task<ComplianceExpense> CheckExisting(ComplianceExpense g)
		{
			// Exactly one stored row must match. A null list or any count other than one throws.
			var lst = await ComplianceExpense(g.EntryID);
			if (lst == null || lst.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
			ComplianceExpense pg = lst[0];

			// Throws when the stored SysRowVersion differs from the posted one, which stops a save
			// from overwriting a change made since the record was loaded.
			if (pg.SysRowVersion != g.SysRowVersion)
				throw new Exception(global::A.OTWB.B(1492740));

			// The permission checks apply only when UpdatedBy and CreatedBy are both set and
			// differ. A matching Config row for the updater skips the remaining checks.
			if (g.UpdatedBy.HasValue && pg.CreatedBy.HasValue && pg.CreatedBy.Value != g.UpdatedBy.Value)
			{
				var Config = await DTO.Config(global::A.OTWB.B(14533)
									+ g.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

				if (Config == null || Config.Count == 0)
				{
					// The creator lookup adds the session's user and session ids, the creator id,
					// and the numeric values of UserStatus.Admin and UserType.Officer.
					var UserData = await DTO.UserData(global::A.OTWB.B(393123)
										+ GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392)
										+ GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + pg.CreatedBy.Value.ToString() + global::A.OTWB.B(16452)
										+ ((int)UserDetails.UserStatus.Admin).ToString() + global::A.OTWB.B(16477) + ((int)
										UserDetails.UserType.Officer).ToString());

					// The permission query runs only when the creator is found, active and not
					// deleted. Otherwise the stored row is returned without it.
					if (UserData != null && UserData.Count > 0 && UserData[0].IsActive == true && UserData[0].IsDeleted == false)
					{
						var T = await GetDTAsync(global::A.OTWB.B(1492892) + g.UpdatedBy.Value.ToString()
							+ global::A.OTWB.B(2226) + pg.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

						// Throws when the query returns no rows or its first cell equals the
						// compared fragment.
						if (T == null || T.Rows.Count == 0 || T.Rows[0][0].ToString() == global::A.OTWB.B(1534))
							throw new Exception(global::A.OTWB.B(1492988));
						T = null;
					}
				}
			}
			// Returns the stored row, which the edit uses as its comparison baseline.
			return pg;
		}
	}
}
