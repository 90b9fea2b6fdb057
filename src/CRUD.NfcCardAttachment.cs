/*
 * Provides static data-access methods for NfcCardAttachment rows and create, edit and delete
 * methods for NfcCardAttachmentType rows, all of which build SQL as text. The reads check or
 * format their inputs, build a query string and pass it to Utils.V, and DTO.NfcCardAttachment
 * turns the reader into a list. The writes first await BusinessLogic.ValidateBeforePost, then
 * build comma- or AND-prefixed fragments whose first separator is cut off before they go to
 * Utils.I, Utils.K or Utils.M. Edit and Delete call NfcCardAttachmentTypeUpdate first, so a
 * missing row or a changed SysRowVersion throws before any SQL is built.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		#region AFTER VALIDATION
		public static async Task<List<NfcCardAttachment>> SINGLE(string entryID, string prop)
		{
			// eID is only the TryParse target. The query below uses the caller's original entryID
			// text, not the parsed number.
			int eID;
			// The literal "null" in any letter case selects an IS NULL test instead of a value.
			// Any other entryID must parse as an int, or this throws before the database is
			// queried.
			if (entryID.ToLower() != "null" && !int.TryParse(entryID, out eID))
			{
				throw (new Exception("Invalid EntryID."));
			}
			// A name longer than 250 characters is rejected unless it is the literal "null".
			if (prop.ToLower() != "null" && prop.Length > 250)
			{
				throw (new Exception("Value is too long."));
			}
			// For example, entryID "5" and prop "Front" give "... WHERE EntryID = 5 AND Name = "
			// followed by the text SingleQuotesExceptNull returns for "Front". For entryID "NULL",
			// the result is "WHERE EntryID IS NULL".
			SqlDataReader dr = await Utils.V("SELECT * FROM NfcCardAttachment WHERE EntryID" + (entryID.ToLower() == "null" ? " IS NULL" : " = " + entryID) + " AND Name" + (prop.ToLower() == "null" ? " IS NULL" : " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(prop)));
			return DTO.NfcCardAttachment(dr);
		}

		public static async Task<List<NfcCardAttachment>> SINGLE2(int entryID)
		{
			// Formatting with the invariant culture keeps the number's text the same whatever the
			// server culture is.
			SqlDataReader dr = await Utils.V("SELECT * FROM NfcCardAttachment WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
			return DTO.NfcCardAttachment(dr);
		}

		public static async Task<List<NfcCardAttachment>> NfcCardAttachment(string query, int offset, int pageSize)
		{
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NfcCardAttachment.ALL(query, offset, pageSize));
			return DTO.NfcCardAttachment(dr);
		}

		public static async Task<List<NfcCardAttachment>> AdvancedFilter(string query, int offset, int NumberOfRows, string filter)
		{
			// The filter is appended as raw SQL after the ALL query. IsFilterCondition is the only
			// gate, and a rejected filter throws before any query runs.
			if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NfcCardAttachment.ALL(query, offset, NumberOfRows) + filter);
			return DTO.NfcCardAttachment(dr);
		}

		public static async Task<List<NfcCardAttachment>> NfcCardAttachment(
			string query,
			string prop,
			int val,
			int offset,
			int NumberOfRows
	)
		{
			// prop goes into the SQL as a column name, so it must pass IsColumnName. For example,
			// prop "CompanyFK" and val 3 append " AND CompanyFK = 3".
			if (!IsColumnName(prop)) throw new ArgumentException("Invalid column name.", nameof(prop));
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NfcCardAttachment.ALL(query, offset, NumberOfRows) + " AND " + prop + " = " + val.ToString(CultureInfo.InvariantCulture));
			return DTO.NfcCardAttachment(dr);
		}

		public static async Task<List<NfcCardAttachmentType>> Create(NfcCardAttachmentType data)
		{
			// Validation runs before any SQL text is built, so a validation failure leaves the
			// database untouched.
			await BusinessLogic.ValidateBeforePost(data, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
			// cols collects the column list, vals the matching values, upd the "column = value"
			// pairs and cols2 the match condition. cols2 is built from NfcCardAttachmentTypeName
			// alone. Each piece starts with ", " or " AND ", and the Substring(2) and Substring(5)
			// calls at the end remove the first separator.
			string cols = "";
			string cols2 = "";
			string val = "";
			string vals = "";
			string upd = "";
			val = ErpWeb.Services.MyCode.Utils.valNull(data.NfcCardAttachmentTypeName);
			cols2 = cols2 + " AND NfcCardAttachmentTypeName = " + val;
			cols = cols + ", NfcCardAttachmentTypeName ";
			vals = vals + ", " + val;
			upd = upd + ", NfcCardAttachmentTypeName = " + val;
			val = ErpWeb.Services.MyCode.Utils.valNull(data.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			cols = cols + ", IsRequired ";
			vals = vals + ", " + val;
			upd = upd + ", IsRequired = " + val;
			val = ErpWeb.Services.MyCode.Utils.valNull(data.CreatedBy.ToString(), true);
			cols = cols + ", CreatedBy ";
			vals = vals + ", " + val;
			upd = upd + ", CreatedBy = " + val;
			val = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(data.CreatedOn));
			cols = cols + ", CreatedOn ";
			vals = vals + ", " + val;
			upd = upd + ", CreatedOn = " + val;
			// UpdatedBy and UpdatedOn are always written as SQL null, and IsDeleted as 0, on
			// create, whatever data holds.
			val = "null";
			cols = cols + ", UpdatedBy ";
			vals = vals + ", " + val;
			upd = upd + ", UpdatedBy = " + val;
			val = "null";
			cols = cols + ", UpdatedOn ";
			vals = vals + ", " + val;
			upd = upd + ", UpdatedOn = " + val;
			val = "0";
			cols = cols + ", IsDeleted ";
			vals = vals + ", " + val;
			upd = upd + ", IsDeleted = " + val;
			// cols2 " AND NfcCardAttachmentTypeName = X" becomes "NfcCardAttachmentTypeName = X"
			// after Substring(5). This is passed together with the column, value and assignment
			// lists.
			SqlDataReader dr = await Utils.I("NfcCardAttachmentType", cols.Substring(2), vals.Substring(2), upd.Substring(2), cols2.Substring(5).Replace("PId,", String.Empty));
			return DTO.NfcCardAttachmentType(dr);
		}

		public static async Task<List<NfcCardAttachmentType>> Edit(NfcCardAttachmentType data)
		{
			await BusinessLogic.ValidateBeforePost(data, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
			string upd = "";
			string cols2 = "";
			string val = "";
			string val2 = "";
			// This call throws if the stored row is missing or its SysRowVersion differs.
			// Otherwise it returns the stored row, which is the baseline for the comparisons
			// below.
			NfcCardAttachmentType data2 = await NfcCardAttachmentTypeUpdate(data);
			val = ErpWeb.Services.MyCode.Utils.valNull(data.EntryID.ToString(CultureInfo.InvariantCulture), true);
			// The row is addressed by EntryID alone.
			cols2 = cols2 + " AND EntryID = " + val;
			val = ErpWeb.Services.MyCode.Utils.valNull(data.NfcCardAttachmentTypeName);
			val2 = ErpWeb.Services.MyCode.Utils.valNull(data2.NfcCardAttachmentTypeName);
			// Both sides go through the same valNull formatting, so only a real change in the
			// formatted SQL text adds an assignment. CreatedBy and CreatedOn are never compared,
			// so an edit cannot change them.
			if (val != val2)
			{
				upd = upd + ", NfcCardAttachmentTypeName = " + val;
			}
			val = ErpWeb.Services.MyCode.Utils.valNull(data.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			val2 = ErpWeb.Services.MyCode.Utils.valNull(data2.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			if (val != val2)
			{
				upd = upd + ", IsRequired = " + val;
			}
			val = ErpWeb.Services.MyCode.Utils.valNull(data.UpdatedBy.ToString(), true);
			val2 = ErpWeb.Services.MyCode.Utils.valNull(data2.UpdatedBy.ToString(), true);
			if (val != val2)
			{
				upd = upd + ", UpdatedBy = " + val;
			}
			val = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(data.UpdatedOn));
			val2 = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(data2.UpdatedOn));
			if (val != val2)
			{
				upd = upd + ", UpdatedOn = " + val;
			}
			val = ErpWeb.Services.MyCode.Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			val2 = ErpWeb.Services.MyCode.Utils.valNull(data2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (val != val2)
			{
				upd = upd + ", IsDeleted = " + val;
			}
			// When no field differs, this returns null rather than an empty list, and no update is
			// sent.
			if (upd == "")
			{
				return null;
			}

			SqlDataReader dr = await Utils.K("NfcCardAttachmentType", upd.Substring(2), cols2.Substring(5).Replace("PId,", String.Empty));
			return DTO.NfcCardAttachmentType(dr);
		}

		public static async Task<int> Delete(NfcCardAttachmentType data)
		{
			await BusinessLogic.ValidateBeforePost(data, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
			string cols2 = "";
			string val = "";
			// The same existence, row-version and company checks as Edit run here and throw before
			// the delete is built.
			NfcCardAttachmentType data2 = await NfcCardAttachmentTypeUpdate(data);
			val = data.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(val))
			{
				val = "null";
			}
			cols2 = cols2 + " AND EntryID = " + val;

			// The int returned by Utils.M is passed straight back to the caller.
			return await Utils.M("NfcCardAttachmentType", cols2.Substring(5).Replace("PId,", String.Empty));
		}
		#endregion
	}
}
