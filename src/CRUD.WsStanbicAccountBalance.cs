/*
 * Updates, deletes and reads WsStanbicAccountBalance rows, with every SQL fragment, table name and
 * error message supplied by OTWB.B calls. GetCurrent is the gate shared by Update and Delete: it
 * reloads the row by EntryID, requires exactly one match and an equal SysRowVersion, and checks
 * rights when the editor is not the creator. Update compares each submitted field with the stored
 * one and sends only changed columns to K, while Delete sends the key condition to M. The read
 * methods hand ALL statements or assembled queries to V and map the reader with
 * DTO.WsStanbicAccountBalance.
 */
using System;
using System.Net.Http;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Globalization;
using System.Xml.Serialization;
using System.Net.Http.Headers;

using A;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
	{
		public static async Task<List<WsStanbicAccountBalance>> Update(WsStanbicAccountBalance item)
		{
			// Validation for the Edit action must pass before the stored row is loaded.
			await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

			string changes = "";
			string keys = "";
			string newValue = "";
			string oldValue = "";

			// Throws if the row is missing, has changed since it was read or may not be edited by
			// this user; otherwise current supplies the stored values.
			WsStanbicAccountBalance current = await GetCurrent(item);

			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
			// Only the key goes into keys, and it is never part of the change list.
			keys = keys + OTWB.B(1492638) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.WsStanbicApiFK.ToString(CultureInfo.InvariantCulture), true);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.WsStanbicApiFK.ToString(CultureInfo.InvariantCulture), true);
			// Each column is compared as the text valNull produces and appended with its OTWB.B
			// piece only when it differs. CreatedBy and CreatedOn are never compared or written.
			if (newValue != oldValue) changes = changes + OTWB.B(2098863) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) changes = changes + OTWB.B(1494491) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.AccountNumber);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.AccountNumber);
			if (newValue != oldValue) changes = changes + OTWB.B(1858539) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.RequestDate));
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.RequestDate));
			if (newValue != oldValue) changes = changes + OTWB.B(1981972) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.ModuleTranReferenceId);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.ModuleTranReferenceId);
			if (newValue != oldValue) changes = changes + OTWB.B(2098949) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.ShowDetailedBalances.ToString(CultureInfo.InvariantCulture), true);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.ShowDetailedBalances.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) changes = changes + OTWB.B(2099047) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.ResponseCode);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.ResponseCode);
			if (newValue != oldValue) changes = changes + OTWB.B(1868988) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.ResponseStatus);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.ResponseStatus);
			if (newValue != oldValue) changes = changes + OTWB.B(2099131) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.ResponseDescription);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.ResponseDescription);
			if (newValue != oldValue) changes = changes + OTWB.B(1869066) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.SinkTransactionRef);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.SinkTransactionRef);
			if (newValue != oldValue) changes = changes + OTWB.B(2099211) + newValue;

			// A null balance becomes an empty string before valNull on both sides, so two nulls
			// compare equal. Present values use invariant culture.
			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.DrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.DrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (newValue != oldValue) changes = changes + OTWB.B(2099299) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.AccountStatus);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.AccountStatus);
			if (newValue != oldValue) changes = changes + OTWB.B(2099377) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.CurrencyCode);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.CurrencyCode);
			if (newValue != oldValue) changes = changes + OTWB.B(2099443) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.UpdatedBy.ToString(), true);
			if (newValue != oldValue) changes = changes + OTWB.B(1492412) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.UpdatedOn));
			if (newValue != oldValue) changes = changes + OTWB.B(1492464) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) changes = changes + OTWB.B(1492516) + newValue;

			newValue = ErpWeb.Services.MyCode.Utils.valNull(item.CrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.CrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (newValue != oldValue) changes = changes + OTWB.B(2099519) + newValue;

			// When no field differed, the method returns null rather than a list.
			if (changes == "")
			{
				return null;
			}

			// The first two characters of changes and the first five of keys are dropped before
			// the text reaches K, and the key text is further rewritten by the Replace.
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(OTWB.B(2099566), changes.Substring(2), keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

			return (DTO.WsStanbicAccountBalance(reader));

		}

		public static async Task<int> Delete(WsStanbicAccountBalance item)
		{
			await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

			string keys = "";
			string entryId = "";

			// The returned row is not needed. The call's checks throw on a missing, changed or
			// forbidden row before anything is deleted.
			await GetCurrent(item);

			entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(entryId))
			{
				entryId = OTWB.B(1525);
			}
			// Deletion is keyed on EntryID alone, formatted with invariant culture.
			keys = keys + OTWB.B(1492638) + entryId;

			int result = await ErpWeb.Services.MyCode.Utils.M(OTWB.B(2099566), keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

			return result;
		}


		public static async Task<WsStanbicAccountBalance> GetCurrent(WsStanbicAccountBalance item)
		{
			// Reads by the key through the int overload further down.
			List<WsStanbicAccountBalance> list = await WsStanbicAccountBalance(item.EntryID);

			// Zero rows and several rows both throw.
			if (list == null || list.Count != 1)
			{
				throw new Exception(OTWB.B(1492669));
			}

			WsStanbicAccountBalance current = list[0];

			// The caller must send back the SysRowVersion it read, and a mismatch throws.
			if (current.SysRowVersion != item.SysRowVersion)
			{
				throw new Exception(OTWB.B(1492740));

			}

			// Rights are checked only when UpdatedBy and CreatedBy are both set and differ;
			// otherwise current is returned at once.
			if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
			{
				List<Config> config = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value.ToString() + OTWB.B(14705));
				// Any Config match for the editor ends the check successfully.
				if (config != null && config.Count > 0)
				{
					return current;
				}

				List<UserData> users = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))
							 + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
							 + OTWB.B(393186) + current.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());

				// When no active, undeleted session row comes back, the table query is skipped and
				// current is returned.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{

					DataTable table = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value.ToString()
						 + OTWB.B(2226) + current.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
					// An empty result, or a first cell equal to the OTWB.B(1534) text, throws.
					if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == OTWB.B(1534))
					{
						throw new Exception(OTWB.B(1492988));
					}

				}

			}

			return current;
		}

		public static async Task<List<WsStanbicAccountBalance>> WsStanbicAccountBalanceAll()
		{
			// Uses an empty condition with the default page number and size from Utils.
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsStanbicAccountBalance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

			return (DTO.WsStanbicAccountBalance(reader));

		}

		public static async Task<List<WsStanbicAccountBalance>> WsStanbicAccountBalance(int EntryID)
		{
			// The key is appended with invariant culture after the OTWB.B text.
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2099625) + EntryID.ToString(CultureInfo.InvariantCulture));

			return (DTO.WsStanbicAccountBalance(reader));

		}

		public static async Task<List<WsStanbicAccountBalance>> WsStanbicAccountBalanceSearch(string entryId, string text, string createdOn)
		{
			// Each argument is checked unless, lowercased, it equals the OTWB.B(1525) text.
			// entryId must parse as an int, text may hold at most 50 characters and createdOn must
			// parse as a date under the current culture. A null argument throws from ToLower.
			if (entryId.ToLower() != OTWB.B(1525)) if (!int.TryParse(entryId, out int parsedEntryId)) throw new Exception(OTWB.B(2099712));

			if (text.ToLower() != OTWB.B(1525))
				if (text.Length > 50) { throw new Exception(OTWB.B(1958440)); }

			if (createdOn.ToLower() != OTWB.B(1525)) if (!DateTime.TryParse(createdOn, out DateTime parsedCreatedOn)) throw new Exception(OTWB.B(2070402));

			// entryId and createdOn are placed in the query as given, while text goes through
			// SingleQuotesExceptNull.
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2099801) + entryId + OTWB.B(1858465)
			  + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(text) + OTWB.B(2069870) + createdOn);

			return (DTO.WsStanbicAccountBalance(reader));

		}

		public static async Task<List<WsStanbicAccountBalance>> WsStanbicAccountBalancePage(string filter, int page, int pageSize)
		{
			// filter, page and pageSize pass straight into the ALL statement.
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsStanbicAccountBalance.ALL(filter, page, pageSize));

			return (DTO.WsStanbicAccountBalance(reader));


		}
	}
}
