/*
 * Inserts, updates, deletes and looks up ProjectBilling rows by building query fragments as
 * strings, running them through Utils.I, K, M and V, and mapping the resulting readers with
 * DTO.ProjectBilling. Every write first awaits BusinessLogic.ValidateBeforePost. Update and Delete
 * then call LoadForChange, which rereads the row and applies the version and permission checks
 * before any statement is sent. Fixed text fragments come from OTWB.B by numeric key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using OTWB = global::A.OTWB;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Builds four parallel accumulators: columns, values, updates (column assignments), and
		/// where, a key condition made only from ProjectFK and BillHeaderFK. Each field adds the
		/// same valNull text to every list it joins, so positions in columns and values line up.
		/// CreatedBy and CreatedOn come from the item, while the last three columns get fixed
		/// OTWB.B values.
		/// </summary>
		public static async Task<List<ProjectBilling>> Insert(ProjectBilling item)
		{
			await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Create);
			string columns = "";
			string where = "";
			string value = "";
			string values = "";
			string updates = "";

			value = MyCode.Utils.valNull(item.ProjectFK.ToString(CultureInfo.InvariantCulture), true);
			where = where + OTWB.B(2112534) + value;
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(2112569);
			updates = updates + OTWB.B(2112592) + value;

			value = MyCode.Utils.valNull(item.BillHeaderFK.ToString(CultureInfo.InvariantCulture), true);
			where = where + OTWB.B(2023865) + value;
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(2023906);
			updates = updates + OTWB.B(2023935) + value;

			value = MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492285);
			updates = updates + OTWB.B(1492308) + value;

			value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.CreatedOn));
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492337);
			updates = updates + OTWB.B(1492360) + value;

			value = OTWB.B(1525);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492389);
			updates = updates + OTWB.B(1492412) + value;

			value = OTWB.B(1525);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492441);
			updates = updates + OTWB.B(1492464) + value;

			value = OTWB.B(1534);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492493);
			updates = updates + OTWB.B(1492516) + value;

			// Substring(2) drops a fixed two-character lead from each list and Substring(5) a
			// five-character lead from the key condition, so the first fragment appended to each
			// must keep that length.
			SqlDataReader reader = await MyCode.Utils.I(OTWB.B(2113238), columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return DTO.ProjectBilling(reader);
		}

		/// <summary>
		/// Sends only changed columns: each field's new valNull text is compared with the stored
		/// row's, and only differences are appended. CreatedBy and CreatedOn are never compared, so
		/// they cannot change here.
		/// </summary>
		public static async Task<List<ProjectBilling>> Update(ProjectBilling item)
		{
			await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Edit);
			string updates = "";
			string where = "";
			string value = "";
			string current = "";

			// Throws before any write when the row is missing, stale or the permission check
			// fails.
			ProjectBilling existing = await LoadForChange(item);

			value = MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
			where = where + OTWB.B(1492638) + value;

			value = MyCode.Utils.valNull(item.ProjectFK.ToString(CultureInfo.InvariantCulture), true);
			current = MyCode.Utils.valNull(existing.ProjectFK.ToString(CultureInfo.InvariantCulture), true);
			if (value != current) updates = updates + OTWB.B(2112592) + value;

			value = MyCode.Utils.valNull(item.BillHeaderFK.ToString(CultureInfo.InvariantCulture), true);
			current = MyCode.Utils.valNull(existing.BillHeaderFK.ToString(CultureInfo.InvariantCulture), true);
			if (value != current) updates = updates + OTWB.B(2023935) + value;

			value = MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
			current = MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
			if (value != current) updates = updates + OTWB.B(1492412) + value;

			value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.UpdatedOn));
			current = MyCode.Utils.valNull(MyCode.Utils.ToDateString(existing.UpdatedOn));
			if (value != current) updates = updates + OTWB.B(1492464) + value;

			value = MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			current = MyCode.Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (value != current) updates = updates + OTWB.B(1492516) + value;

			// No differences means no statement is sent and the result is null rather than an
			// empty list, so callers must check for null.
			if (updates == "")
			{
				return null;
			}

			SqlDataReader reader = await MyCode.Utils.K(OTWB.B(2113238), updates.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return DTO.ProjectBilling(reader);
		}

		public static async Task<int> Delete(ProjectBilling item)
		{
			await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Delete);
			string where = "";
			string value = "";

			// The returned row is discarded; the call is made for its exceptions, which stop the
			// delete.
			await LoadForChange(item);

			value = item.EntryID.ToString(CultureInfo.InvariantCulture);
			where = where + OTWB.B(1492638) + value;

			return await MyCode.Utils.M(OTWB.B(2113238), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
		}

		/// <summary>
		/// Requires exactly one row for EntryID, then requires the caller's SysRowVersion to equal
		/// the stored one, so edits based on a stale copy are refused. The permission branch runs
		/// only when UpdatedBy and the stored CreatedBy both have values and differ.
		/// </summary>
		private static async Task<ProjectBilling> LoadForChange(ProjectBilling item)
		{
			List<ProjectBilling> found = await ProjectBilling(item.EntryID);
			if (found == null || found.Count != 1)
			{
				throw new Exception(OTWB.B(1492669));
			}

			ProjectBilling existing = found[0];
			if (existing.SysRowVersion != item.SysRowVersion)
			{
				throw new Exception(OTWB.B(1492740));
			}

			if (item.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != item.UpdatedBy.Value)
			{
				List<Config> configs = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value.ToString() + OTWB.B(14705));
				// Any Config row for the updater ends the checks and allows the change.
				if (configs != null && configs.Count > 0)
				{
					return existing;
				}

				List<UserData> users = await DTO.UserData(OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + existing.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
				// If the creator lookup returns no user, or an inactive or deleted one, the
				// hierarchy query is skipped and the change is allowed.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable table = await MyCode.Utils.GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + OTWB.B(2226) + existing.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
					// A missing row or a first cell equal to OTWB.B(1534) counts as a denial and
					// throws.
					if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == OTWB.B(1534))
					{
						throw new Exception(OTWB.B(1492988));
					}
				}
			}

			return existing;
		}

		public static async Task<List<ProjectBilling>> ProjectBilling()
		{
			// First page at the default page size from ProjectBilling.ALL, with no filter.
			SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.ProjectBilling.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.ProjectBilling(reader);
		}

		public static async Task<List<ProjectBilling>> ProjectBilling(int entryID)
		{
			SqlDataReader reader = await MyCode.Utils.V(OTWB.B(2113279) + entryID.ToString(CultureInfo.InvariantCulture));
			return DTO.ProjectBilling(reader);
		}

		/// <summary>
		/// Each key must, lowercased, equal the OTWB.B(1525) text or be accepted by int.TryParse,
		/// because both strings are concatenated into the query unchanged; anything else throws
		/// before the query runs. A null argument throws NullReferenceException at ToLower.
		/// </summary>
		public static async Task<List<ProjectBilling>> ProjectBilling(string projectFK, string billHeaderFK)
		{
			int parsed;
			if (projectFK.ToLower() != OTWB.B(1525) && !int.TryParse(projectFK, out parsed))
			{
				throw new Exception(OTWB.B(2113394));
			}

			if (billHeaderFK.ToLower() != OTWB.B(1525) && !int.TryParse(billHeaderFK, out parsed))
			{
				throw new Exception(OTWB.B(2113473));
			}

			SqlDataReader reader = await MyCode.Utils.V(OTWB.B(2113558) + projectFK + OTWB.B(2023865) + billHeaderFK);
			return DTO.ProjectBilling(reader);
		}

		public static async Task<List<ProjectBilling>> ProjectBilling(string filter, int pageNumber, int pageSize)
		{
			SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.ProjectBilling.ALL(filter, pageNumber, pageSize));
			return DTO.ProjectBilling(reader);
		}
	}
}
