/*
 * Adds route fare editing, deleting and lookups to the CRUD class. Edit and Delete first run
 * business validation, then call GetForUpdate, which reloads the stored row by EntryID, compares
 * row versions and, when the editor is not the creator, checks whether the editor may change that
 * creator's records. Edit compares the string form of each new value with the stored one and sends
 * only the differing fields, along with the EntryID key, to K. Delete sends only the key to M. The
 * lookup overloads build query text, run it through V and map the rows with DTO.RouteFare.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<RouteFare>> Edit(RouteFare routeFare)
		{
			string changes, keys, value, oldValue;
			//validate before post-----------------------------------------------------
			await BusinessLogic.ValidateBeforePost(routeFare, MyCode.Utils.CrudAction.Edit);
			//-------------------------------------------------------------------------
			changes = "";
			keys = "";
			value = "";
			oldValue = "";
			// The stored row must be loaded before any comparison. GetForUpdate throws if the row
			// is missing, its version differs, or the editor lacks permission, so no change list
			// is built from stale data.
			RouteFare existing = await GetForUpdate(routeFare);
			// The key list holds only EntryID. Its leading ", " is removed by Substring(2) when
			// the call is made.
			value = routeFare.EntryID.ToString(CultureInfo.InvariantCulture);
			value = value.valNull(true);
			keys = keys + ", EntryID = " + value;
			value = routeFare.RouteFareName.valNull();
			oldValue = existing.RouteFareName.valNull();
			// Each change is written as Name = value after a leading ", ". For example, RouteFK
			// going from 3 to 4 adds ", RouteFK = 4".
			if (value != oldValue) changes += ", RouteFareName = " + value;
			value = routeFare.RouteFK.ToString().valNull(true);
			oldValue = existing.RouteFK.ToString().valNull(true);
			if (value != oldValue) changes += ", RouteFK = " + value;
			value = routeFare.FareTypeFK.ToString().valNull(true);
			oldValue = existing.FareTypeFK.ToString().valNull(true);
			if (value != oldValue) changes += ", FareTypeFK = " + value;
			value = routeFare.TicketTypeFK.ToString().valNull(true);
			oldValue = existing.TicketTypeFK.ToString().valNull(true);
			if (value != oldValue) changes += ", TicketTypeFK = " + value;
			value = routeFare.TicketTenorFK.ToString().valNull(true);
			oldValue = existing.TicketTenorFK.ToString().valNull(true);
			if (value != oldValue) changes += ", TicketTenorFK = " + value;
			value = routeFare.FareAmountFixed.ToString().valNull(true);
			oldValue = existing.FareAmountFixed.ToString().valNull(true);
			if (value != oldValue) changes += ", FareAmountFixed = " + value;
			value = routeFare.FareAmountPerMinute.ToString().valNull(true);
			oldValue = existing.FareAmountPerMinute.ToString().valNull(true);
			if (value != oldValue) changes += ", FareAmountPerMinute = " + value;
			value = routeFare.FareAmountPerKilometre.ToString().valNull(true);
			oldValue = existing.FareAmountPerKilometre.ToString().valNull(true);
			if (value != oldValue) changes += ", FareAmountPerKilometre = " + value;
			value = routeFare.FareCommissionPercent.ToString().valNull(true);
			oldValue = existing.FareCommissionPercent.ToString().valNull(true);
			if (value != oldValue) changes += ", FareCommissionPercent = " + value;
			value = routeFare.CurrencyFK.ToString().valNull(true);
			oldValue = existing.CurrencyFK.ToString().valNull(true);
			if (value != oldValue) changes += ", CurrencyFK = " + value;
			value = routeFare.DateStarted.ToDateString().valNull();
			oldValue = existing.DateStarted.ToDateString().valNull();
			if (value != oldValue) changes += ", DateStarted = " + value;
			value = routeFare.DateStopped.ToDateString().valNull();
			oldValue = existing.DateStopped.ToDateString().valNull();
			if (value != oldValue) changes += ", DateStopped = " + value;
			// UpdatedBy and UpdatedOn are compared like the other fields, so a different editor or
			// timestamp alone counts as a change.
			value = routeFare.UpdatedBy.ToString().valNull(true);
			oldValue = existing.UpdatedBy.ToString().valNull(true);
			if (value != oldValue) changes += ", UpdatedBy = " + value;
			value = routeFare.UpdatedOn.ToDateString().valNull();
			oldValue = existing.UpdatedOn.ToDateString().valNull();
			if (value != oldValue) changes += ", UpdatedOn = " + value;
			value = routeFare.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
			oldValue = existing.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
			if (value != oldValue) changes += ", IsDeleted = " + value;
			// When nothing differs, the result is null rather than an empty list, so callers must
			// check for null.
			if (changes == "")
			{
				return null;
			}
			// Substring(2) strips the leading ", " from both lists. It cannot fail here, because
			// changes is non-empty past the check above and keys always holds EntryID.
			var p = await MyCode.Utils.K("SPWebCRUDRouteFare", changes.Substring(2), keys.Substring(2).Replace("','", "~"));
			List<RouteFare> results = DTO.RouteFare(p);
			return results;
		}

		public static async Task<int> Delete(RouteFare routeFare)
		{
			string keys, value;
			//validate before post-----------------------------------------------------
			await BusinessLogic.ValidateBeforePost(routeFare, MyCode.Utils.CrudAction.Delete);
			//-------------------------------------------------------------------------
			keys = "";
			value = "";
			// Delete discards the returned row. The call is made only for its existence, version
			// and permission checks, which throw on failure.
			await GetForUpdate(routeFare);
			value = routeFare.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(value)) value = "NULL";
			keys += ", EntryID = " + value;
			// The integer from M is returned unchanged.
			int results = await MyCode.Utils.M("SPWebCRUDRouteFare", keys.Substring(2).Replace("','", "~"));
			return results;
		}

		private static async Task<RouteFare> GetForUpdate(RouteFare routeFare)
		{
			List<RouteFare> found = await RouteFare(routeFare.EntryID);
			// No match and more than one match are both treated as not found.
			if (found == null || found.Count != 1)
				throw new Exception("The record could not be found.");
			RouteFare existing = found[0];
			// The caller must send back the SysRowVersion it read. Any difference means the row
			// was saved in between, and the update is refused.
			if (existing.SysRowVersion != routeFare.SysRowVersion)
				throw new Exception("The record has been changed by another user.");
			// The ownership check runs only when both UpdatedBy and CreatedBy are set and differ.
			// It is skipped when the editor is the creator or either id is missing.
			if (routeFare.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != routeFare.UpdatedBy.Value)
			{
				// An EditOthersRecords config row for the editor allows the edit without any
				// further check.
				List<Config> config = await DTO.Config(" AND UserFK = " + routeFare.UpdatedBy.Value.ToString() + " AND ConfigKey = 'EditOthersRecords'");
				if (config != null && config.Count > 0)
				{
					return existing;
				}
				// Looks up the creator's user record, page 1 with size 1, passing the session's
				// user id and session id, or NULL when a session value is absent.
				List<UserData> users = await DTO.UserData("EXEC SPWebUserData @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
					+ ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))
					+ ", @EntryID = " + existing.CreatedBy.Value.ToString()
					+ ", @PageIndex = " + 1.ToString()
					+ ", @PageSize = " + 1.ToString());
				// The database permission function is consulted only for an active, undeleted
				// creator. If no user row is found, or the creator is inactive or deleted, the
				// edit is allowed.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable table = await MyCode.Utils.GetDTAsync("SELECT dbo.fnCanEditUserRecords(" + routeFare.UpdatedBy.Value.ToString()
						+ ", " + existing.CreatedBy.Value.ToString() + ")", false, "", "");
					// An empty result or a first cell of "0" refuses the edit. Any other value
					// allows it.
					if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "0")
					{
						throw new Exception("You are not allowed to change records created by another user.");
					}
				}
			}
			return existing;
		}

		public static async Task<List<RouteFare>> RouteFare()
		{
			// Returns the first page of 25 rows with an empty search.
			var p = await MyCode.Utils.V(global::ErpWeb.Services.Models.RouteFare.ALL(
				"", 1, 25));
			List<RouteFare> results = DTO.RouteFare(p);
			return results;
		}

		public static async Task<List<RouteFare>> RouteFare(int id)
		{
			// GetForUpdate relies on this returning exactly one row for an existing EntryID.
			var p = await MyCode.Utils.V("EXEC SPWebRouteFareByID @EntryID = " + id.ToString(CultureInfo.InvariantCulture));
			List<RouteFare> results = DTO.RouteFare(p);
			return results;
		}

		public static async Task<List<RouteFare>> RouteFare(string routeFK, string fareTypeFK, string ticketTypeFK, string ticketTenorFK, string fareDate)
		{
			int number;
			DateTime date;
			// Each key argument must be either the text "null", in any case, or an integer. For
			// example, "12" becomes "@RouteFK = 12". A null argument fails at ToLower before
			// reaching any check.
			if (routeFK.ToLower() != "null" && !int.TryParse(routeFK, out number))
			{
				throw new Exception("Invalid route.");
			}
			if (fareTypeFK.ToLower() != "null" && !int.TryParse(fareTypeFK, out number))
			{
				throw new Exception("Invalid fare type.");
			}
			if (ticketTypeFK.ToLower() != "null" && !int.TryParse(ticketTypeFK, out number))
			{
				throw new Exception("Invalid ticket type.");
			}
			if (ticketTenorFK.ToLower() != "null" && !int.TryParse(ticketTenorFK, out number))
			{
				throw new Exception("Invalid ticket tenor.");
			}
			// The date must be "null" or text that DateTime.TryParse accepts under the current
			// culture. The text is then passed on as given, not in its parsed form.
			if (fareDate.ToLower() != "null" && !DateTime.TryParse(fareDate, out date))
			{
				throw new Exception("Invalid date.");
			}
			var p = await MyCode.Utils.V("EXEC SPWebRouteFareFind @RouteFK = " + routeFK
				+ ", @FareTypeFK = " + fareTypeFK
				+ ", @TicketTypeFK = " + ticketTypeFK
				+ ", @TicketTenorFK = " + ticketTenorFK
				+ ", @Date = " + MyCode.Utils.SingleQuotesExceptNull(fareDate));
			List<RouteFare> results = DTO.RouteFare(p);
			return results;
		}

		public static async Task<List<RouteFare>> RouteFare(string search, int pageIndex, int pageSize)
		{
			var p = await MyCode.Utils.V(global::ErpWeb.Services.Models.RouteFare.ALL(search, pageIndex, pageSize));
			List<RouteFare> results = DTO.RouteFare(p);
			return results;
		}

		public static async Task<List<RouteFare>> RouteFare(string search, string fieldName, int fieldValue, int pageIndex, int pageSize)
		{
			// The field name must look like an identifier, such as "RouteFK". An empty name passes
			// this check, and a name containing spaces or quotes is rejected.
			if (!string.IsNullOrEmpty(fieldName) && !Regex.IsMatch(fieldName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
			{
				throw new ArgumentException("Invalid field name.", nameof(fieldName));
			}
			// The filter is appended after the text from ALL. For example, fieldName "RouteFK"
			// with fieldValue 7 adds " AND RouteFK = 7".
			var p = await MyCode.Utils.V(global::ErpWeb.Services.Models.RouteFare.ALL(search, pageIndex, pageSize)
				+ " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
			List<RouteFare> results = DTO.RouteFare(p);
			return results;
		}
	}
}
