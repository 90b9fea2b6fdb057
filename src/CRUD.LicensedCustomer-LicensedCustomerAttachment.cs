/*
 * Reads and inserts LicensedCustomer rows and inserts, updates and deletes
 * LicensedCustomerAttachment rows, assembling SQL text for Utils.V, Utils.I, Utils.K and Utils.M
 * and converting each reader with DTO. Update and Delete call GetOldRecord first. Update uses its
 * row as the old values and writes only the changed columns, while Delete discards it. Insert for
 * attachments builds four lists in step: column names, values, assignments, and a key condition
 * from LicensedCustomerFK and Filename. Utils.I receives all four together.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{

		/// <summary>
		/// Uses the default page number and page size with the given search text.
		/// </summary>
		public static async Task<List<LicensedCustomer>> Seek(string query)
		{
			var i = await Utils.V(Models.LicensedCustomer.ALL(query, Utils.PageNumberDefault, Utils.PageSizeDefault));

			return DTO.LicensedCustomer(i);
		}

		public static async Task<List<LicensedCustomer>> LicensedCustomer(int i)
		{
			// Filters on the id column of the table directly, and top 1 caps the result at one
			// row.
			var x = await Utils.V("select top 1 * from LicensedCustomer where id = " + i.ToString(CultureInfo.InvariantCulture));
			return DTO.LicensedCustomer(x);
		}

		/// <summary>
		/// Each argument must either be the text 'null' in any case or parse: the first three as
		/// int and LicenseExpiryDate as a date. For example, ('5', 'null', '7', 'null') passes and
		/// ('abc', 'null', '7', 'null') throws. A null argument throws at ToLower.
		/// </summary>
		public static async Task<List<LicensedCustomer>> Insert(string AccountName, string CentiliPortalURL, string ContactName, string LicenseExpiryDate)
		{
			if (AccountName.ToLower() != ("null") && !int.TryParse(AccountName, out int x)) { throw new Exception($@"invallid value for AccountName"); }
			if (CentiliPortalURL.ToLower() != ("null") && !int.TryParse(CentiliPortalURL, out x)) { throw new Exception($@"invallid value for CentiliPortalURL"); }
			if (ContactName.ToLower() != ("null") && !int.TryParse(ContactName, out x)) { throw new Exception($@"invallid value for ContactName"); }
			if (LicenseExpiryDate.ToLower() != ("null") && !DateTime.TryParse(LicenseExpiryDate, out DateTime y)) { throw new Exception($@"invallid value for LicenseExpiryDate"); }

			// The three numeric arguments go into the SELECT unquoted, so the text 'null' becomes
			// SQL NULL. Only the date is quoted, by SingleQuotesExceptNull.
			var ins = await Utils.V($@"INSERT INTO [LicensedCustomer](AccountName, CentiliPortalURL, ContactName, LicenseExpiryDate) SELECT " + AccountName + ", " + CentiliPortalURL + ", " + ContactName + ", " + Utils.SingleQuotesExceptNull(LicenseExpiryDate));

			return DTO.LicensedCustomer(ins);
		}

		public static async Task<List<LicensedCustomer>> LicensedCustomer(string search_text, int page, int page_size)
		{
			var i = await Utils.V(Models.LicensedCustomer.ALL(search_text, page, page_size));
			return DTO.LicensedCustomer(i);
		}

		public static async Task<List<LicensedCustomer>> LicensedCustomer(string search_text, string column, int value, int page, int page_size)
		{
			// column must start with a letter or underscore, followed by letters, digits,
			// underscores, dots or brackets. For example, 'c.[Name]' passes and '[Name]' throws. A
			// null or empty value skips the check.
			if (!string.IsNullOrEmpty(column) && !Regex.IsMatch(column, @"^[A-Za-z_][A-Za-z0-9_\.\[\]]*$")) { throw new Exception($@"invallid value for column"); }
			var i = await Utils.V(Models.LicensedCustomer.ALL(search_text, page, page_size) + $@" and " + column + " = " + value.ToString(CultureInfo.InvariantCulture));
			return DTO.LicensedCustomer(i);
		}

		public static async Task<List<LicensedCustomer>> LicensedCustomer(string search_text, int page, int page_size, string sort)
		{
			// sort may be empty, or a comma list of names made of word characters, dots and
			// brackets, each optionally followed by asc or desc. The list may start with 'order
			// by', and case is ignored. For example, 'ORDER BY Name desc, id' passes and 'id; x'
			// throws.
			if (!string.IsNullOrEmpty(sort) && !Regex.IsMatch(sort, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) { throw new Exception($@"invallid value for sort"); }
			var i = await Utils.V((Models.LicensedCustomer.ALL(search_text, page, page_size) + sort));
			return DTO.LicensedCustomer(i);
		}

		/// <summary>
		/// The key condition uses only LicensedCustomerFK and Filename, and UpdatedBy, UpdatedOn
		/// and IsDeleted always receive null, null and 0. For example, keys ' and
		/// LicensedCustomerFK = 3 and Filename = f' becomes 'LicensedCustomerFK = 3 and Filename =
		/// f' after Substring(5). The Replace then gives 'LicensedCustomerFK = 3 AND Filename = f'.
		/// </summary>
		public static async Task<List<LicensedCustomerAttachment>> Insert(LicensedCustomerAttachment x)
		{
			var pk = "";
			var keys = "";
			var c = "";
			var values = "";
			var v = "";

			c = Utils.valNull(x.LicensedCustomerFK.ToString(CultureInfo.InvariantCulture), true);
			keys = keys + " and LicensedCustomerFK = " + c;
			values = values + ", " + c;
			pk += ", LicensedCustomerFK";
			v = v + ", LicensedCustomerFK = " + c;

			c = Utils.valNull(x.Filename);
			keys = keys + " and Filename = " + c;
			values = values + ", " + c;
			pk += ", Filename";
			v = v + ", Filename = " + c;

			c = Utils.valNull(x.FileSize.ToString(), true);
			values = values + ", " + c;
			pk += ", FileSize";
			v = v + ", FileSize = " + c;

			c = Utils.valNull(x.MimeType);
			values = values + ", " + c;
			pk += ", MimeType";
			v = v + ", MimeType = " + c;

			c = Utils.valNull(x.Notes);
			values = values + ", " + c;
			pk += ", Notes";
			v = v + ", Notes = " + c;

			c = Utils.valNull(x.AttachmentType.ToString(), true);
			values = values + ", " + c;
			pk += ", AttachmentType";
			v = v + ", AttachmentType = " + c;

			c = Utils.valNull(x.CreatedBy.ToString(), true);
			values = values + ", " + c;
			pk += ", CreatedBy";
			v = v + ", CreatedBy = " + c;

			c = Utils.valNull(Utils.ToDateString(x.CreatedOn));
			values = values + ", " + c;
			pk += ", CreatedOn";
			v = v + ", CreatedOn = " + c;

			c = "null";
			values = values + ", " + c;
			pk += ", UpdatedBy";
			v = v + ", UpdatedBy = " + c;

			c = "null";
			values = values + ", " + c;
			pk += ", UpdatedOn";
			v = v + ", UpdatedOn = " + c;

			c = "0";
			values = values + ", " + c;
			pk += ", IsDeleted";
			v = v + ", IsDeleted = " + c;

			var ins = await Utils.I("LicensedCustomerAttachment", pk.Substring(2), values.Substring(2), v.Substring(2), keys.Substring(5).Replace(" and ", " AND "));

			return DTO.LicensedCustomerAttachment(ins);
		}

		/// <summary>
		/// The row from GetOldRecord supplies the old values. The method returns null when nothing
		/// differs, otherwise the rows from Utils.K. CreatedBy and CreatedOn are not compared.
		/// </summary>
		public static async Task<List<LicensedCustomerAttachment>> Update(LicensedCustomerAttachment x)
		{
			string v = "";
			string keys = "";
			string c = "";
			string _c = "";
			var oldRecord = await GetOldRecord(x);
			var y = oldRecord;
			oldRecord = null;

			// EntryID is the only key, so after Substring(5) the Replace below finds no further '
			// and ' to remove.
			c = Utils.valNull(x.EntryID.ToString(CultureInfo.InvariantCulture), true);
			keys = keys + " and EntryID = " + c;
			c = Utils.valNull(x.LicensedCustomerFK.ToString(CultureInfo.InvariantCulture), true);
			_c = Utils.valNull(y.LicensedCustomerFK.ToString(CultureInfo.InvariantCulture), true);
			// Both sides pass through the same valNull call, and only a difference appends ',
			// Column = value' to v.
			if (c != _c) v = v + ", LicensedCustomerFK = " + c;

			c = Utils.valNull(x.Filename);
			_c = Utils.valNull(y.Filename);
			if (c != _c) v = v + ", Filename = " + c;

			c = Utils.valNull(x.FileSize.ToString(), true);
			_c = Utils.valNull(y.FileSize.ToString(), true);
			if (c != _c) v = v + ", FileSize = " + c;

			c = Utils.valNull(x.MimeType);
			_c = Utils.valNull(y.MimeType);
			if (c != _c) v = v + ", MimeType = " + c;

			c = Utils.valNull(x.Notes);
			_c = Utils.valNull(y.Notes);
			if (c != _c) v = v + ", Notes = " + c;

			c = Utils.valNull(x.AttachmentType.ToString(), true);
			_c = Utils.valNull(y.AttachmentType.ToString(), true);
			if (c != _c) v = v + ", AttachmentType = " + c;

			c = Utils.valNull(x.UpdatedBy.ToString(), true);
			_c = Utils.valNull(y.UpdatedBy.ToString(), true);
			if (c != _c) v = v + ", UpdatedBy = " + c;

			c = Utils.valNull(Utils.ToDateString(x.UpdatedOn));
			_c = Utils.valNull(Utils.ToDateString(y.UpdatedOn));
			if (c != _c) v = v + ", UpdatedOn = " + c;

			c = Utils.valNull(x.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			_c = Utils.valNull(y.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (c != _c) v = v + ", IsDeleted = " + c;

			// Returning here when v is empty also keeps v.Substring(2) from throwing.
			if (v == "") return null;
			var x_1 = await Utils.K("LicensedCustomerAttachment", v.Substring(2), keys.Substring(5).Replace(" and ", ""));

			return DTO.LicensedCustomerAttachment(x_1);
		}

		/// <summary>
		/// GetOldRecord runs only for its checks, and its result is discarded. The method returns
		/// the row count from Utils.M.
		/// </summary>
		public static async Task<int> Delete(LicensedCustomerAttachment x)
		{
			var keys = "";
			var c = "";

			var r = await GetOldRecord(x);
			r = null;

			c = x.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(c)) { c = "null"; }
			keys = keys + " and EntryID = " + c;

			// The condition is 'EntryID = ' followed by the id, so id 9 gives 'EntryID = 9'.
			var i = await Utils.M("LicensedCustomerAttachment", keys.Substring(5).Replace(" and ", ""));

			return i;
		}
	}
}
