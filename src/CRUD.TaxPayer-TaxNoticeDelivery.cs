/*
 * Reads, checks, inserts, updates and deletes TaxPayer rows, and reads TaxNoticeDelivery rows with
 * an appended suffix. CheckTaxPayer is the shared guard that DeleteTaxPayer and UpdateTaxPayer
 * call first. It reloads the stored row by EntryID, compares SysRowVersion and, when the editor is
 * not the creator, runs session-user and permission queries. AddTaxPayer and UpdateTaxPayer build
 * separator-prefixed fragments trimmed by Substring before Utils.I or Utils.K, as the other CRUD
 * partials do, but none of these methods calls BusinessLogic.ValidateBeforePost. The text appended
 * to columns, sets and where comes from A.OTWB.B calls.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<TaxPayer>> GetTaxPayers()
		{
			return DTO.TaxPayer(await Utils.V(ErpWeb.Services.Models.TaxPayer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		public static async Task<List<TaxPayer>> TaxPayer(int entryID)
		{
			// The invariant culture keeps the id as plain digits after the A.OTWB.B prefix.
			return DTO.TaxPayer(await Utils.V(global::A.OTWB.B(2886455) + entryID.ToString(CultureInfo.InvariantCulture)));
		}

		public static async Task<List<TaxPayer>> FindTaxPayers(string filter)
		{
			// filter is appended directly after the A.OTWB.B prefix.
			return DTO.TaxPayer(await Utils.V(global::A.OTWB.B(2886558) + filter));
		}

		public static async Task<List<TaxPayer>> GetTaxPayers(string search, int page, int pageSize)
		{
			return DTO.TaxPayer(await Utils.V(ErpWeb.Services.Models.TaxPayer.ALL(search, page, pageSize)));
		}

		public static async Task<int> DeleteTaxPayer(TaxPayer taxPayer)
		{
			string where = "";
			// Awaited for its checks; the stored row it returns is discarded, and the condition
			// uses the incoming EntryID.
			await CheckTaxPayer(taxPayer);
			string text = taxPayer.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(text))
			{
				text = global::A.OTWB.B(1525);
			}
			where = where + global::A.OTWB.B(1492638) + text;
			// Substring(5) removes the first five characters of the prefix appended above before
			// the Replace and the call to Utils.M.
			return await Utils.M(global::A.OTWB.B(2886426), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}

		public static async Task<TaxPayer> CheckTaxPayer(TaxPayer taxPayer)
		{
			List<TaxPayer> list = await TaxPayer(taxPayer.EntryID);
			// Both zero rows and several rows for the key throw.
			if (list == null || list.Count != 1)
			{
				throw new Exception(global::A.OTWB.B(1492669));
			}
			TaxPayer current = list[0];
			if (current.SysRowVersion != taxPayer.SysRowVersion)
			{
				throw new Exception(global::A.OTWB.B(1492740));
			}
			// Ownership checks run only when UpdatedBy and the stored CreatedBy are both set and
			// differ.
			if (taxPayer.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != taxPayer.UpdatedBy.Value)
			{
				List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
				// Only an active, undeleted first user leads to the permission query; otherwise
				// the stored row is returned.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable dataTable = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + taxPayer.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
					// A null table, no rows, or a first cell equal to the A.OTWB.B(1534) text
					// throws; any other value passes.
					if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == global::A.OTWB.B(1534))
					{
						throw new Exception(global::A.OTWB.B(1492988));
					}
				}
			}
			return current;
		}

		/// <summary>
		/// Only CustomerFK enters where, and the last three fields take fixed A.OTWB.B values
		/// instead of the item's values.
		/// </summary>
		public static async Task<List<TaxPayer>> AddTaxPayer(TaxPayer taxPayer)
		{
			string columns = "";
			string where = "";
			string value = "";
			string values = "";
			string sets = "";
			// valNull gets true for CustomerFK and CreatedBy and no flag for the dates, TaxID and
			// Notes.
			value = Utils.valNull(taxPayer.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
			where = where + global::A.OTWB.B(1540242) + value;
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1498183);
			sets = sets + global::A.OTWB.B(1498208) + value;
			value = Utils.valNull(Utils.ToDateString(taxPayer.DateRegistered));
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1685072);
			sets = sets + global::A.OTWB.B(1685105) + value;
			value = Utils.valNull(Utils.ToDateString(taxPayer.DateDefunct));
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(2886366);
			sets = sets + global::A.OTWB.B(2886393) + value;
			value = Utils.valNull(taxPayer.TaxID);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(2628147);
			sets = sets + global::A.OTWB.B(2628162) + value;
			value = Utils.valNull(taxPayer.Notes);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1493949);
			sets = sets + global::A.OTWB.B(1493964) + value;
			value = Utils.valNull(taxPayer.CreatedBy.ToString(), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492285);
			sets = sets + global::A.OTWB.B(1492308) + value;
			value = Utils.valNull(Utils.ToDateString(taxPayer.CreatedOn));
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492337);
			sets = sets + global::A.OTWB.B(1492360) + value;
			value = global::A.OTWB.B(1525);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492389);
			sets = sets + global::A.OTWB.B(1492412) + value;
			value = global::A.OTWB.B(1525);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492441);
			sets = sets + global::A.OTWB.B(1492464) + value;
			value = global::A.OTWB.B(1534);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492493);
			sets = sets + global::A.OTWB.B(1492516) + value;
			return DTO.TaxPayer(await Utils.I(global::A.OTWB.B(2886426), columns.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
		}

		public static async Task<List<TaxPayer>> UpdateTaxPayer(TaxPayer taxPayer)
		{
			string sets = "";
			string where = "";
			string newValue = "";
			string oldValue = "";
			// The stored row from the guard supplies the old values each field is compared
			// against.
			TaxPayer current = await CheckTaxPayer(taxPayer);
			string text = taxPayer.EntryID.ToString(CultureInfo.InvariantCulture);
			// where holds only the EntryID key.
			newValue = Utils.valNull(text, true);
			where = where + global::A.OTWB.B(1492638) + newValue;
			// Each field is rendered from the item and from the stored row with the same valNull
			// call, and only differing fields reach sets; CreatedBy and CreatedOn are not
			// compared.
			text = taxPayer.CustomerFK.ToString(CultureInfo.InvariantCulture);
			newValue = Utils.valNull(text, true);
			text = current.CustomerFK.ToString(CultureInfo.InvariantCulture);
			oldValue = Utils.valNull(text, true);
			if (newValue != oldValue)
			{
				sets = sets + global::A.OTWB.B(1498208) + newValue;
			}
			newValue = Utils.valNull(Utils.ToDateString(taxPayer.DateRegistered));
			oldValue = Utils.valNull(Utils.ToDateString(current.DateRegistered));
			if (newValue != oldValue)
			{
				sets = sets + global::A.OTWB.B(1685105) + newValue;
			}
			newValue = Utils.valNull(Utils.ToDateString(taxPayer.DateDefunct));
			oldValue = Utils.valNull(Utils.ToDateString(current.DateDefunct));
			if (newValue != oldValue)
			{
				sets = sets + global::A.OTWB.B(2886393) + newValue;
			}
			newValue = Utils.valNull(taxPayer.TaxID);
			oldValue = Utils.valNull(current.TaxID);
			if (newValue != oldValue)
			{
				sets = sets + global::A.OTWB.B(2628162) + newValue;
			}
			newValue = Utils.valNull(taxPayer.Notes);
			oldValue = Utils.valNull(current.Notes);
			if (newValue != oldValue)
			{
				sets = sets + global::A.OTWB.B(1493964) + newValue;
			}
			text = taxPayer.UpdatedBy.ToString();
			newValue = Utils.valNull(text, true);
			text = current.UpdatedBy.ToString();
			oldValue = Utils.valNull(text, true);
			if (newValue != oldValue)
			{
				sets = sets + global::A.OTWB.B(1492412) + newValue;
			}
			newValue = Utils.valNull(Utils.ToDateString(taxPayer.UpdatedOn));
			oldValue = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
			if (newValue != oldValue)
			{
				sets = sets + global::A.OTWB.B(1492464) + newValue;
			}
			text = taxPayer.IsDeleted.ToString(CultureInfo.InvariantCulture);
			newValue = Utils.valNull(text, true);
			text = current.IsDeleted.ToString(CultureInfo.InvariantCulture);
			oldValue = Utils.valNull(text, true);
			if (newValue != oldValue)
			{
				sets = sets + global::A.OTWB.B(1492516) + newValue;
			}
			// Returns null, not an empty list, when no field differs, and nothing is sent to
			// Utils.K.
			if (sets == "")
			{
				return null;
			}
			return DTO.TaxPayer(await Utils.K(global::A.OTWB.B(2886426), sets.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
		}

		public static async Task<List<TaxNoticeDelivery>> GetTaxNoticeDeliveries(string search, int page, int pageSize, string suffix)
		{
			// suffix must pass IsFilterCondition and is appended directly after the ALL text with
			// no separator.
			if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
			return DTO.TaxNoticeDelivery(await Utils.V(ErpWeb.Services.Models.TaxNoticeDelivery.ALL(search, page, pageSize) + suffix));
		}
	}
}
