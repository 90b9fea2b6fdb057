/*
 * Reads and deletes processing-charge rows held in dbo.ScannedDocs. DeleteProcessingCharge runs
 * the shared pre-post validation and then calls UpdateProcessingCharge, which reloads the row by
 * EntryID, rejects a stale copy by SysRowVersion, and runs extra user and permission lookups when
 * the editor is not the creator. Only when all of that passes does it issue Utils.M. The read
 * overloads build SQL text, either from ProcessingCharge.ALL or inline, run it through Utils.V and
 * map the reader with DTO.ProcessingCharge.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<int> DeleteProcessingCharge(ProcessingCharge o)
		{
			await BusinessLogic.ValidateBeforePost(o, MyCode.Utils.CrudAction.Delete);

			string sql = "";

			// Called for its checks: it throws on a missing row, a version mismatch or a refused
			// permission, so Utils.M below is never reached in those cases.
			ProcessingCharge existing = await UpdateProcessingCharge(o);

			string entryId = o.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(entryId))
				entryId = "null";

			sql += "\r\n" + entryId;

			// sql starts empty and becomes "\r\n" plus the id, and Substring(2) drops that leading
			// pair. For EntryID 42 the condition passed is "EntryID = 42".
			return await MyCode.Utils.M("dbo.ScannedDocs", "EntryID = " + sql.Substring(2).Replace("\r", ""));
		}

		public static async Task<ProcessingCharge> UpdateProcessingCharge(ProcessingCharge o)
		{
			List<ProcessingCharge> e = await ProcessingCharge(o.EntryID);

			// Exactly one stored row must match; zero rows, or a null list, throws.
			if (e == null || e.Count != 1)
				throw new Exception("Unable to find the item.");

			ProcessingCharge existing = e[0];

			// A differing SysRowVersion means the row was saved since this copy was loaded, so the
			// save is refused.
			if (!(existing.SysRowVersion == o.SysRowVersion))
				throw new Exception("Cannot save an old copy.");

			// The extra checks run only when both ids are present and differ; an edit by the
			// creator skips straight to the return.
			if (o.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != o.UpdatedBy.Value)
			{
				List<Config> ee = await DTO.Config("select value from dbo.config where [key] = 'phpEnableRoleBasedNotifications_" + o.UpdatedBy.Value.ToString() + "'");

				// If any config row exists for this key and user, the stored row is returned with
				// no further checks.
				if (ee != null && ee.Count > 0)
				{
					return existing;
				}

				string currentUserLogin = MyCode.Utils.GetSessionValue(Sessions.UserEntryID);
				string currentSessionID = MyCode.Utils.GetSessionValue(Sessions.SessionID);

				// A session user id that is not an integer becomes the SQL literal null. Single
				// quotes in the session id are doubled before it is quoted.
				string safeUserLogin = int.TryParse(currentUserLogin, out int userEntryId) ? userEntryId.ToString(CultureInfo.InvariantCulture) : "null";
				string safeSessionID = (currentSessionID ?? "").Replace("'", "''");

				List<UserData> u = await DTO.UserData("select entryId, roleId from dbo.users where entryId = " + safeUserLogin + " and SessionID = '" + safeSessionID + "' and created_by = " + existing.CreatedBy.Value.ToString() + " and InTransaction = " + 1.ToString() + " and IsDeleted = " + 0.ToString());

				// The permission count is queried only when an active, undeleted user row comes
				// back; otherwise the method falls through and returns the stored row.
				if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
				{
					DataTable dt = await MyCode.Utils.GetDTAsync("select count(*), entryId from dbo.users where entryid in (select roleid as roldId from dbo.users where entryid = " + o.UpdatedBy.Value.ToString() + ") and roleId = " + existing.CreatedBy.Value.ToString() + " and SessionID = 'web site' group by EntryID;");

					// No rows, or a first-column count of "0", means the editor lacks the required
					// role link, so the call throws.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
					{
						throw new Exception("Not permitted.");
					}

					dt = null;
				}
			}
			return existing;
		}

		public static async Task<List<ProcessingCharge>> ProcessingCharge()
		{
			SqlDataReader dR = await MyCode.Utils.V(Models.ProcessingCharge.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
			return DTO.ProcessingCharge(dR);
		}

        public static async Task<List<ProcessingCharge>> ProcessingCharge(int entryID)
		{
			SqlDataReader dR = await MyCode.Utils.V("select * from dbo.ScannedDocs where entryID = " + entryID.ToString(CultureInfo.InvariantCulture));
			return DTO.ProcessingCharge(dR);
		}

        public static async Task<List<ProcessingCharge>> ProcessingCharge(string pc, int PgNo, int Nr)
		{
			SqlDataReader dR = await MyCode.Utils.V(Models.ProcessingCharge.ALL(pc, PgNo, Nr));
			return DTO.ProcessingCharge(dR);
		}

		public static async Task<List<ProcessingCharge>> ProcessingCharge(string query, int PgNo, int Nr, string SID, string SVal)
		{
			// The page type must be "total" or parse as an integer. The sort value must be "total"
			// or at most 50 characters.
			if (query.ToLower() != "total" && !int.TryParse(query, out int result))
				throw new Exception("Invalid page type!");

			if (SVal.ToLower() != "total" && SVal.Length > 50)
				throw new Exception("Invalid sort parameter!");

			SqlDataReader dR = await MyCode.Utils.V("EXEC GETLISTOFDOCS " + query + ", " + MyCode.Utils.SingleQuotesExceptNull(SVal));
			return DTO.ProcessingCharge(dR);
		}

		public static async Task<List<ProcessingCharge>> ProcessingCharge(string q, string SID, int sessionUserId, int PgNo, int Nr)
		{
			// The column name is limited to word characters, dots and square brackets, because it
			// is spliced into the WHERE text.
			if (SID == null || !Regex.IsMatch(SID, @"^[\w\.\[\]]+$"))
				throw new Exception("Invalid sort parameter!");

			SqlDataReader dR = await MyCode.Utils.V(Models.ProcessingCharge.ALL(q, PgNo, Nr) + " where VATTaxName not like 'ADM%' and " + SID + " = " + sessionUserId.ToString(CultureInfo.InvariantCulture));
			return DTO.ProcessingCharge(dR);
		}

		public static async Task<List<ProcessingCharge>> ProcessingCharge(string q, int PgNo, int Nr, string filter)
		{
			// The filter is appended directly after the ALL query, so it must pass
			// IsFilterCondition first.
			if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
			SqlDataReader dR = await MyCode.Utils.V(Models.ProcessingCharge.ALL(q, PgNo, Nr) + filter);
			return DTO.ProcessingCharge(dR);
		}
	}
}
