/*
 * Reads TaxCodePayer rows, which are entry tax payer rows joined to the tax payer master for the
 * payer's name, and creates and updates TaxTransType rows. GetCurrentForUpdate applies to
 * TaxCodePayer the same row-version and cross-user checks used elsewhere in CRUD. Create and
 * Update build SQL text from the model's fields. Update writes only the columns whose formatted
 * value changed against the row that CheckTaxTransType returns.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{

	public partial class CRUD
	{
		/// <summary>
		/// Returns the stored TaxCodePayer for value.EntryID. It throws when there is not exactly
		/// one row or when SysRowVersion differs, so an outdated copy cannot be written back.
		/// </summary>
		private async static Task<TaxCodePayer> GetCurrentForUpdate(TaxCodePayer value)
		{
			List<TaxCodePayer> rows = await TaxCodePayer(value.EntryID);
			if (rows == null || rows.Count != 1) throw new Exception("Record not found.");
			TaxCodePayer current = rows[0];
			if (current.SysRowVersion != value.SysRowVersion) throw new Exception("The record has been changed by another user.");
			// Permission checks apply only when the updating user differs from the creator. Any
			// Config row for the updater allows the change; otherwise an active, non-deleted
			// creator leads to the permission query, and an empty result or 0 from it blocks the
			// change.
			if (value.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != value.UpdatedBy.Value)
			{
				List<Config> config = await DTO.Config("[config filter] " + value.UpdatedBy.Value.ToString() + " [end]");
				if (config != null && config.Count > 0) return current;
				List<UserData> users = await DTO.UserData("[user query] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " [session] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + " [created by] " + current.CreatedBy.Value.ToString() + " [page] " + 1.ToString() + " [page size] " + 1.ToString());
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable table = await ErpWeb.Services.MyCode.Utils.GetDTAsync("[permission query] " + value.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + " [end]", false, "", "");
					if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "0")
						throw new Exception("You are not allowed to change this record.");
				}
			}
			return current;
		}

		public async static Task<List<TaxCodePayer>> TaxCodePayer() =>
			DTO.TaxCodePayer(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxCodePayer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

		/// <summary>
		/// The join sits in a derived table named TaxCodePayer, so the outer filter on EntryID uses
		/// the entry row's own EntryID. Only E2.* and TaxPayerName are selected, so no column name
		/// is duplicated.
		/// </summary>
		public async static Task<List<TaxCodePayer>> TaxCodePayer(int EntryID) =>
			DTO.TaxCodePayer(await ErpWeb.Services.MyCode.Utils.V("select * from (select E2.*, TP.TaxPayerName from EntryTransTaxPayer E2 join MstTaxPayer TP on E2.TaxPayerEntryID = TP.EntryID ) AS TaxCodePayer where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));

		/// <summary>
		/// Each argument is wrapped in its own parentheses before the AND, so an OR inside one
		/// cannot widen the other: "A OR B" with "C" gives (A OR B) AND (C).
		/// </summary>
		public async static Task<List<TaxCodePayer>> TaxCodePayer(string param, string param2) =>
			DTO.TaxCodePayer(await ErpWeb.Services.MyCode.Utils.V("select * from (select E2.*, TP.TaxPayerName from EntryTransTaxPayer E2 join MstTaxPayer TP on E2.TaxPayerEntryID = TP.EntryID ) AS TaxCodePayer where (" + param + ") AND (" + param2 + ")"));

		public async static Task<List<TaxCodePayer>> TaxCodePayer(string param, int page, int pageSize) =>
			DTO.TaxCodePayer(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxCodePayer.ALL(param, page, pageSize)));

		/// <summary>
		/// param2 and the id are appended after the paged query, with a single space before each.
		/// </summary>
		public async static Task<List<TaxCodePayer>> TaxCodePayer(string param, string param2, int EntryID, int page, int pageSize) =>
			DTO.TaxCodePayer(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxCodePayer.ALL(param, page, pageSize) + " " + param2 + " " + EntryID.ToString(CultureInfo.InvariantCulture)));

		/// <summary>
		/// The throw expression runs while the argument to V is being built, so an invalid filter
		/// throws before any query is sent.
		/// </summary>
		public async static Task<List<TaxCodePayer>> ReadWhere(string param, int page, int pageSize, string param2) =>
			DTO.TaxCodePayer(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxCodePayer.ALL(param, page, pageSize) + (IsFilterCondition(param2) ? param2 : throw new Exception("Invalid filter"))));

		public async static Task<List<TaxTransType>> Create(TaxTransType value)
		{
			await BusinessLogic.ValidateBeforePost(value, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
			string columns = "";
			string where = "";
			string current = "";
			string values = "";
			string sets = "";

			// Only TaxTransTypeName goes into the match condition; TaxRate and the audit columns
			// go only into columns, values and sets.
			current = ErpWeb.Services.MyCode.Utils.valNull(value.TaxTransTypeName);
			where = where + " AND TaxTransTypeName = " + current;
			values = values + ", " + current;
			columns += ", TaxTransTypeName";
			sets = sets + ", TaxTransTypeName = " + current;

			current = ErpWeb.Services.MyCode.Utils.valNull(value.TaxRate.ToString(CultureInfo.InvariantCulture), true);
			values = values + ", " + current;
			columns += ", TaxRate";
			sets = sets + ", TaxRate = " + current;

			current = ErpWeb.Services.MyCode.Utils.valNull(value.CreatedBy.ToString(), true);
			values = values + ", " + current;
			columns += ", CreatedBy";
			sets = sets + ", CreatedBy = " + current;

			current = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(value.CreatedOn));
			values = values + ", " + current;
			columns += ", CreatedOn";
			sets = sets + ", CreatedOn = " + current;

			// A new type always starts with UpdatedBy and UpdatedOn set to NULL and IsDeleted set
			// to 0.
			current = "NULL";
			values = values + ", " + current;
			columns += ", UpdatedBy";
			sets = sets + ", UpdatedBy = " + current;

			current = "NULL";
			values = values + ", " + current;
			columns += ", UpdatedOn";
			sets = sets + ", UpdatedOn = " + current;

			current = "0";
			values = values + ", " + current;
			columns += ", IsDeleted";
			sets = sets + ", IsDeleted = " + current;

			// The leading ", " and " AND " are cut off. Any " = NULL" in the condition becomes "
			// IS NULL", because in SQL a comparison written as = NULL never matches.
			return DTO.TaxTransType(await ErpWeb.Services.MyCode.Utils.I("TaxTransType", columns.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace(" = NULL", " IS NULL")));
		}

		public async static Task<List<TaxTransType>> Update(TaxTransType value)
		{
			await BusinessLogic.ValidateBeforePost(value, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
			string sets = "";
			string where = "";
			string current = "";
			string previous = "";
			// The stored row from CheckTaxTransType supplies the previous values that each new
			// value is compared with.
			TaxTransType stored = await CheckTaxTransType(value);

			current = ErpWeb.Services.MyCode.Utils.valNull(value.EntryID.ToString(CultureInfo.InvariantCulture), true);
			where = where + " AND EntryID = " + current;

			current = ErpWeb.Services.MyCode.Utils.valNull(value.TaxTransTypeName);
			previous = ErpWeb.Services.MyCode.Utils.valNull(stored.TaxTransTypeName);
			// A column joins sets only when its formatted new and stored values differ. CreatedBy
			// and CreatedOn are never compared, so Update leaves them as they were.
			if (current != previous) sets = sets + ", TaxTransTypeName = " + current;

			current = ErpWeb.Services.MyCode.Utils.valNull(value.TaxRate.ToString(CultureInfo.InvariantCulture), true);
			previous = ErpWeb.Services.MyCode.Utils.valNull(stored.TaxRate.ToString(CultureInfo.InvariantCulture), true);
			if (current != previous) sets = sets + ", TaxRate = " + current;

			current = ErpWeb.Services.MyCode.Utils.valNull(value.UpdatedBy.ToString(), true);
			previous = ErpWeb.Services.MyCode.Utils.valNull(stored.UpdatedBy.ToString(), true);
			if (current != previous) sets = sets + ", UpdatedBy = " + current;

			current = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(value.UpdatedOn));
			previous = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(stored.UpdatedOn));
			if (current != previous) sets = sets + ", UpdatedOn = " + current;

			current = ErpWeb.Services.MyCode.Utils.valNull(value.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			previous = ErpWeb.Services.MyCode.Utils.valNull(stored.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (current != previous) sets = sets + ", IsDeleted = " + current;

			// When no column changed, null is returned and nothing is sent.
			if (sets == "") return null;

			// The same prefix cut and = NULL to IS NULL rewrite used in Create are applied before
			// the call.
			return DTO.TaxTransType(await ErpWeb.Services.MyCode.Utils.K("TaxTransType", sets.Substring(2), where.Substring(5).Replace(" = NULL", " IS NULL")));
		}

	}
}
