/*
 * Reads corporate phone records through overloads that differ in how the WHERE and ORDER BY parts
 * are chosen, all mapping the reader through DTO.AllatiaCorporatePhone. The
 * AllatiaCorporatePhone(item) overload is the shared guard for edits and deletes. It reloads the
 * row, compares SysRowVersion and, when the updater is not the creator, consults Config and
 * UserData before allowing the change. The signatory address create builds column, value,
 * assignment and match lists for Utils.I. The update method reloads the stored row, checks its
 * version, requires the foreign keys and issues an UPDATE through Utils.V.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Uses an empty filter with the default page number and size.
		/// </summary>
		public static async Task<List<AllatiaCorporatePhone>> AllatiaCorporatePhone()
		{
			SqlDataReader reader = (await Utils.V(ErpWeb.Services.Models.AllatiaCorporatePhone.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); // parameter sent if any is inserted

			List<AllatiaCorporatePhone> s = DTO.AllatiaCorporatePhone(reader);

			return s;

		}

		public static async Task<List<AllatiaCorporatePhone>> AllatiaCorporatePhone(int Id)
		{
			// Selects by [Id], with the number formatted in the invariant culture.
			SqlDataReader reader = (await Utils.V("SELECT * FROM [AllatiaCorporatePhone] WHERE [Id] = " + Id.ToString(System.Globalization.CultureInfo.InvariantCulture))); // parameter sent if any is inserted

			List<AllatiaCorporatePhone> s = DTO.AllatiaCorporatePhone(reader);

			return s;

		}


		/// <summary>
		/// CustomWHEREclause is either the word null in any letter case, which selects rows whose
		/// [Id] is NULL, or an Int32. For example, "NULL" gives WHERE [Id] IS NULL and "42" gives
		/// WHERE [Id] = 42. The argument must not be null, since ToLower is called on it.
		/// </summary>
		public static async Task<List<AllatiaCorporatePhone>> AllatiaCorporatePhone(string CustomWHEREclause, string CustomOrderbyClause)
		{
			if (CustomWHEREclause.ToLower() != "null")
			{
				int val;
				// Int32.TryParse accepts surrounding whitespace and a leading sign, and the raw
				// string, not val, is what is appended to the query.
				if (!Int32.TryParse(CustomWHEREclause, out val))
				{
					throw new Exception("Unauthorized");
				}
			}
			// The order text is checked with an ORDER BY prefix added, matching the way it is
			// appended below. A failed check throws Unauthorized before any query runs.
			if (!IsOrderByClause("ORDER BY " + CustomOrderbyClause)) throw new Exception("Unauthorized");
			SqlDataReader reader = (await Utils.V("SELECT * FROM [AllatiaCorporatePhone] WHERE [Id]" + (CustomWHEREclause.ToLower() == "null" ? " IS NULL" : " = " + CustomWHEREclause) + " ORDER BY " + CustomOrderbyClause + ";")); // parameter sent if any is inserted

			List<AllatiaCorporatePhone> s = DTO.AllatiaCorporatePhone(reader);

			return s;

		}

		public static async Task<List<AllatiaCorporatePhone>> AllatiaCorporatePhone(string CustomWHEREclause, int pageNumber, int pageSize)
		{
			SqlDataReader reader = (await Utils.V(ErpWeb.Services.Models.AllatiaCorporatePhone.ALL(CustomWHEREclause, pageNumber, pageSize))); // parameter sent if any is inserted

			List<AllatiaCorporatePhone> s = DTO.AllatiaCorporatePhone(reader);

			return s;

		}

		public static async Task<List<AllatiaCorporatePhone>> AllatiaCorporatePhone(string CustomWHEREclause, int pageNumber, int pageSize, string customOrderBy)
		{
			// Unlike the two-string overload, customOrderBy is checked and appended exactly as
			// passed, with no prefix added. Whatever IsOrderByClause accepts here is exactly what
			// follows the paged query.
			if (!IsOrderByClause(customOrderBy)) throw new Exception("Unauthorized");
			SqlDataReader reader = (await Utils.V(ErpWeb.Services.Models.AllatiaCorporatePhone.ALL(CustomWHEREclause, pageNumber, pageSize) + customOrderBy)); // parameter sent if any is inserted

			List<AllatiaCorporatePhone> s = DTO.AllatiaCorporatePhone(reader);

			return s;

		}
		public static async Task<List<AllatiaCorporatePhone>> AllatiaCorporatePhone(string CustomWHEREclause, string customOrderBy, int addtionalParam, int pageNumber, int pageSize)
		{
			// Only the prefixed customOrderBy is checked. addtionalParam is appended straight
			// after it with no space, so any separator has to end customOrderBy.
			if (!IsOrderByClause("ORDER BY " + customOrderBy)) throw new Exception("Unauthorized");
			SqlDataReader reader = (await Utils.V(ErpWeb.Services.Models.AllatiaCorporatePhone.ALL(CustomWHEREclause, pageNumber, pageSize) + " order by " + customOrderBy + "" + addtionalParam.ToString(CultureInfo.InvariantCulture))); // parameter sent if any is inserted

			List<AllatiaCorporatePhone> s = DTO.AllatiaCorporatePhone(reader);

			return s;

		}

		/// <summary>
		/// Guard used before edits and deletes: it returns the stored record or throws.
		/// </summary>
		public static async Task<AllatiaCorporatePhone> AllatiaCorporatePhone(AllatiaCorporatePhone C)
		{
			// Passes C.EntryID to the int overload. Anything other than exactly one row throws an
			// exception with an empty message.
			List<AllatiaCorporatePhone> s = await AllatiaCorporatePhone(C.EntryID);

			if (s == null || s.Count != 1)
			{
				throw new Exception("");
			}

			AllatiaCorporatePhone D = s[0];

			// SysRowVersion must match the stored value exactly, and any difference throws
			// RowConflict.
			if (!(D.SysRowVersion == C.SysRowVersion))
			{
				throw new Exception("RowConflict");
			}
			// The ownership test runs only when UpdatedBy and CreatedBy are both set and differ.
			// Otherwise the stored record is returned.
			if (C.UpdatedBy.HasValue && D.CreatedBy.HasValue)
			{
				if (D.CreatedBy.Value != C.UpdatedBy.Value)
				{
					// If a Config row exists for the updater, the remaining checks are skipped and
					// the record is returned.
					List<Config> Configs = await DTO.Config("SELECT * FROM [Config] where Id =  " + C.UpdatedBy.Value.ToString(CultureInfo.InvariantCulture));
					if (Configs == null || Configs.Count == 0)
					{
						// Otherwise the current session's user is looked up from the UserEntryID
						// and SessionID session values, with "null" as the fallback, and must
						// match the creator and the listed flags.
						List<UserData>
						users = await DTO.UserData(
						  "SELECT * FROM [UserData] where Id =  " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
						  + " AND Session_ID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
						  + " and Id = " + D.CreatedBy.Value.ToString(CultureInfo.InvariantCulture) + " and RecordDisabled = " + 1.ToString(CultureInfo.InvariantCulture) + " and IsDeleted = " + 0.ToString(CultureInfo.InvariantCulture));
						// The hierarchy setting is read only when that user is found, active and
						// not deleted. If no user qualifies, the change is allowed.
						if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
						{
							DataTable dt = await Utils.GetDTAsync("SELECT EnableDataVisibilityFromHierarchy FROM [Config] where Id =  " + C.UpdatedBy.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)
															  + " OR  Id = " + D.CreatedBy.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ", false, "", "");
							// The query can match rows for both ids, but only the first row's
							// first column is read. No rows, or that value reading "true", throws
							// Unauthorized.
							if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "true")
							{
								throw new Exception("Unauthorized");
							}
						}
					}

				}
			}
			return D;
		}

		/// <summary>
		/// Creates a signatory address after CrudAction.Create validation. conditions holds only
		/// the AllatiaAccountSignatoryFK match.
		/// </summary>
		public static async Task<List<AllatiaSignatoryAddress>> AllatiaSignatoryAddress(AllatiaSignatoryAddress C)
		{
			await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

			string columns = "";
			string values = "";
			string IdVal = "";
			string conditions = "";
			string updateValues = "";

			// IdVal is reused for each column, so the value list and the assignment list always
			// get the same text.
			IdVal = Utils.valNull(C.Id.ToString(CultureInfo.InvariantCulture), true);
			values = values + ", " + IdVal;
			columns += ", [Id]";
			updateValues = updateValues + ", [Id] = " + IdVal;

			IdVal = Utils.valNull(C.AllatiaAccountSignatoryId.ToString(CultureInfo.InvariantCulture), true);
			values = values + ", " + IdVal;
			columns += ", [AllatiaAccountSignatoryId]";
			updateValues = updateValues + ", [AllatiaAccountSignatoryId] = " + IdVal;

			IdVal = Utils.valNull(C.AllatiaAccountSignatoryFK.ToString(CultureInfo.InvariantCulture), true);
			conditions = conditions + " AND [AllatiaAccountSignatoryFK] = " + IdVal;
			values = values + ", " + IdVal;
			columns += ", [AllatiaAccountSignatoryFK]";
			updateValues = updateValues + ", [AllatiaAccountSignatoryFK] = " + IdVal;

			// SignatoryAddress goes through valNull without the true flag that the numeric fields
			// pass.
			IdVal = Utils.valNull(C.SignatoryAddress);
			values = values + ", " + IdVal;
			columns += ", [SignatoryAddress]";
			updateValues = updateValues + ", [SignatoryAddress] = " + IdVal;

			IdVal = Utils.valNull(C.CreatedBy.ToString(), true);
			values = values + ", " + IdVal;
			columns += ", [CreatedBy]";
			updateValues = updateValues + ", [CreatedBy] = " + IdVal;

			IdVal = Utils.valNull(Utils.ToDateString(C.CreatedOn));
			values = values + ", " + IdVal;
			columns += ", [CreatedOn]";
			updateValues = updateValues + ", [CreatedOn] = " + IdVal;

			// UpdatedBy and UpdatedOn are forced to null and IsDeleted to 0, whatever the caller
			// set.
			IdVal = "null";
			values = values + ", " + IdVal;
			columns += ", [UpdatedBy]";
			updateValues = updateValues + ", [UpdatedBy] = " + IdVal;

			IdVal = "null";
			values = values + ", " + IdVal;
			columns += ", [UpdatedOn]";
			updateValues = updateValues + ", [UpdatedOn] = " + IdVal;

			IdVal = "0";
			values = values + ", " + IdVal;
			columns += ", [IsDeleted]";
			updateValues = updateValues + ", [IsDeleted] = " + IdVal;

			// Substring(2) removes the leading ", " and Substring(5) the leading " AND ". The
			// Replace turns "[AllatiaAccountSignatoryFK] = null" into "[AllatiaAccountSignatoryFK]
			// IS NULL", because an equality test against NULL never matches in SQL.
			SqlDataReader reader = (await Utils.I("AllatiaSignatoryAddress", columns.Substring(2), values.Substring(2), updateValues.Substring(2), conditions.Substring(5).Replace(" = null", " IS NULL")));

			List<AllatiaSignatoryAddress> s = DTO.AllatiaSignatoryAddress(reader);
			return s;
		}
		// Update

		public static async Task<List<AllatiaSignatoryAddress>> AllatiaSignatoryAddressUpdate(AllatiaSignatoryAddress C)
		{
			AllatiaSignatoryAddress oldValue = null;
			AllatiaSignatoryAddress newValue = null;
			// The stored row is loaded and its SysRowVersion checked before validation. Validation
			// then receives the old value as a third argument.
			oldValue = await AllatiaSignatoryAddress(C.Id);

			if (oldValue == null || oldValue.SysRowVersion != C.SysRowVersion)
			{
				throw new Exception("RowConflict");
			}

			await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Update, oldValue);

			string updateQuery = "";

			// A zero AllatiaAccountSignatoryId or AllatiaAccountSignatoryFK counts as missing. It
			// is rejected with a message that uses the column's label from
			// BusinessLogic.GetLabelForColumnName.
			if (C.AllatiaAccountSignatoryId == 0)
			{
				throw new ArgumentException("Validation Errors occurred while saving AllatiaSignatoryAddress: " + BusinessLogic.GetLabelForColumnName("AllatiaSignatoryAddress", "AllatiaAccountSignatoryId") + " is required");
			}

			// Each assignment ends with a comma, and the last comma is removed with Substring(0,
			// Length - 1) when the statement is built.
			updateQuery += "[AllatiaAccountSignatoryId] = " + Utils.valNull(C.AllatiaAccountSignatoryId.ToString(CultureInfo.InvariantCulture), true) + ",";

			if (C.AllatiaAccountSignatoryFK == 0)
			{
				throw new ArgumentException("Validation Errors occurred while saving AllatiaSignatoryAddress: " + BusinessLogic.GetLabelForColumnName("AllatiaSignatoryAddress", "AllatiaAccountSignatoryFK") + " is required");
			}

			updateQuery += "[AllatiaAccountSignatoryFK] = " + Utils.valNull(C.AllatiaAccountSignatoryFK.ToString(CultureInfo.InvariantCulture), true) + ",";

			updateQuery += "[SignatoryAddress] = " + Utils.valNull(C.SignatoryAddress) + ",";


			if (string.IsNullOrEmpty(updateQuery))
			{
				throw new Exception("Invalid Parameters or Selected Fields");
			}

			// The three columns are written every time, whether or not they changed, and the row
			// is matched on C.Id.
			SqlDataReader reader = (await Utils.V("UPDATE [AllatiaSignatoryAddress] SET " + updateQuery.Substring(0, updateQuery.Length - 1) + " WHERE Id = " + C.Id + ";"));

			List<AllatiaSignatoryAddress> s = DTO.AllatiaSignatoryAddress(reader);


			return s;
		}

	}
}
