/*
 * Builds SQL text for reading contracts and for creating, updating and deleting contract
 * attachments, then passes it to MyCode.Utils helpers and turns each returned reader into a list
 * through DTO.Contract or DTO.ContractAttachment. Read methods either reuse Contract.ALL with
 * paging arguments or append caller values to a fixed prefix, and several check their string
 * arguments first, throwing before any text is built. The attachment writers share one pattern:
 * BusinessLogic.ValidateBeforePost runs first, then each field adds comma-led fragments to
 * parallel strings whose leading separators are cut with Substring just before the call. Update
 * and delete first load the stored row through CRUD.Post, which throws on a missing row or a
 * changed SysRowVersion.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Same query as GetContracts("", Utils.PageNumberDefault, Utils.PageSizeDefault) below:
		/// empty search text, first page at the default size.
		/// </summary>
		public static async Task<List<Contract>> GetContracts()
		{
			SqlDataReader a = await MyCode.Utils.V(Contract.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.Contract(a);
		}

		public static async Task<List<Contract>> GetContractsPage(int pageNumber)
		{
			// pageNumber is formatted with the invariant culture so the appended digits do not
			// depend on the server culture; for 3 the fixed prefix just gains "3".
			SqlDataReader a = await MyCode.Utils.V(global::A.OTWB.B(2593764) + pageNumber.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
			return DTO.Contract(a);
		}

		public static async Task<List<Contract>> SearchContracts(string contractNumber, string customerFK, string contractDateFrom, string contractDateTo)
		{
			// Each of the four arguments is checked only when its lowercased value differs from
			// the constant compared on every line; a match lets that argument through as written.
			// A null argument throws NullReferenceException at ToLower. A contract number of 400
			// characters is accepted, 401 throws.
			if (contractNumber.ToLower() != global::A.OTWB.B(1525) && contractNumber.Length > 400)
			{
				throw new Exception(global::A.OTWB.B(2593867));
			}
			// customerFK must parse as an Int32, but the parsed result is never used; the original
			// text is what gets appended, so "12" passes and is sent as 12 while "12a" throws.
			if (customerFK.ToLower() != global::A.OTWB.B(1525) && !global::System.Int32.TryParse(customerFK, out var result))
			{
				throw new Exception(global::A.OTWB.B(2593992));
			}
			// result2 only serves as the out target for both date checks; the raw date strings,
			// not the parsed values, go into the query, so the check uses the current culture
			// while the text is sent as typed.
			global::System.DateTime result2;
			if (contractDateFrom.ToLower() != global::A.OTWB.B(1525) && !global::System.DateTime.TryParse(contractDateFrom, out result2))
			{
				throw new Exception(global::A.OTWB.B(2594081));
			}
			if (contractDateTo.ToLower() != global::A.OTWB.B(1525) && !global::System.DateTime.TryParse(contractDateTo, out result2))
			{
				throw new Exception(global::A.OTWB.B(2594180));
			}
			// Only contractNumber passes through SingleQuotesExceptNull; customerFK and the two
			// dates are appended as given, between fixed fragments, in the order number, customer,
			// from date, to date.
			SqlDataReader a = await MyCode.Utils.V(global::A.OTWB.B(2594285) + MyCode.Utils.SingleQuotesExceptNull(contractNumber) + global::A.OTWB.B(2593120) + customerFK + global::A.OTWB.B(2593237) + contractDateFrom + global::A.OTWB.B(2594404) + contractDateTo + global::A.OTWB.B(1495838));
			return DTO.Contract(a);
		}

		public static async Task<List<Contract>> GetContracts(string contractNumber, int pageNumber, int rowsPerPage)
		{
			// Same as the parameterless GetContracts, but the search text and paging come from the
			// caller and go straight to Contract.ALL.
			SqlDataReader a = await MyCode.Utils.V(Contract.ALL(contractNumber, pageNumber, rowsPerPage));
			return DTO.Contract(a);
		}

		public static async Task<List<Contract>> GetContractsByCustomer(string contractNumber, string customerFK, int filterValue, int pageNumber, int rowsPerPage)
		{
			// Unlike SearchContracts, a null customerFK is caught here and reported with the same
			// message instead of failing at ToLower.
			if (customerFK == null || (customerFK.ToLower() != global::A.OTWB.B(1525) && !global::System.Int32.TryParse(customerFK, out _)))
			{
				throw new Exception(global::A.OTWB.B(2593992));
			}
			// The Contract.ALL text is extended with customerFK and then filterValue, each behind
			// its own fixed fragment; filterValue is written with the invariant culture.
			SqlDataReader a = await MyCode.Utils.V(Contract.ALL(contractNumber, pageNumber, rowsPerPage) + global::A.OTWB.B(1493668) + customerFK + global::A.OTWB.B(1493675) + filterValue.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
			return DTO.Contract(a);
		}

		public static async Task<List<Contract>> GetContractsFiltered(string contractNumber, int pageNumber, int rowsPerPage, string filter)
		{
			// filter is appended raw after Contract.ALL, so it is used only when IsFilterCondition
			// returns true; otherwise nothing is queried.
			if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
			SqlDataReader a = await MyCode.Utils.V(Contract.ALL(contractNumber, pageNumber, rowsPerPage) + filter);
			return DTO.Contract(a);
		}

		public static async Task<List<ContractAttachment>> CreateContractAttachment(ContractAttachment attachment)
		{
			// Validation runs before any SQL text is built, so a throw there means nothing is
			// sent.
			await BusinessLogic.ValidateBeforePost(attachment, MyCode.Utils.CrudAction.Create);
			// Four accumulators grow in step; every fragment added begins with a separator that
			// the final call cuts off, 2 characters from columns, values and assignments and 5
			// from where. Only ContractFK and Filename add to where.
			string columns = "";
			string where = "";
			string value = "";
			string values = "";
			string assignments = "";
			// valNull gets true as its second argument for ContractFK, FileSize, AttachmentType
			// and CreatedBy, and no second argument for Filename, MimeType, Notes and the
			// CreatedOn date string.
			value = MyCode.Utils.valNull(attachment.ContractFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
			where = where + global::A.OTWB.B(2594509) + value;
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(2594546);
			assignments = assignments + global::A.OTWB.B(2594571) + value;
			value = MyCode.Utils.valNull(attachment.Filename);
			where = where + global::A.OTWB.B(1510186) + value;
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1510219);
			assignments = assignments + global::A.OTWB.B(1510240) + value;
			value = MyCode.Utils.valNull(attachment.FileSize.ToString(), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1510267);
			assignments = assignments + global::A.OTWB.B(1510288) + value;
			value = MyCode.Utils.valNull(attachment.MimeType);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1510315);
			assignments = assignments + global::A.OTWB.B(1510336) + value;
			value = MyCode.Utils.valNull(attachment.Notes);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1493949);
			assignments = assignments + global::A.OTWB.B(1493964) + value;
			value = MyCode.Utils.valNull(attachment.AttachmentType.ToString(), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1510363);
			assignments = assignments + global::A.OTWB.B(1510396) + value;
			value = MyCode.Utils.valNull(attachment.CreatedBy.ToString(), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492285);
			assignments = assignments + global::A.OTWB.B(1492308) + value;
			value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(attachment.CreatedOn));
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492337);
			assignments = assignments + global::A.OTWB.B(1492360) + value;
			// The last three columns take constant values rather than fields of attachment, so a
			// caller cannot set them on create.
			value = global::A.OTWB.B(1525);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492389);
			assignments = assignments + global::A.OTWB.B(1492412) + value;
			value = global::A.OTWB.B(1525);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492441);
			assignments = assignments + global::A.OTWB.B(1492464) + value;
			value = global::A.OTWB.B(1534);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492493);
			assignments = assignments + global::A.OTWB.B(1492516) + value;
			// The table constant is followed by the three lists and the where text with their
			// separators stripped; a Replace is applied to where before it is passed.
			// DTO.ContractAttachment turns the returned reader into the result list.
			SqlDataReader a = await MyCode.Utils.I(global::A.OTWB.B(2594602), columns.Substring(2), values.Substring(2), assignments.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.ContractAttachment(a);
		}

		public static async Task<int> DeleteContractAttachment(ContractAttachment attachment)
		{
			// Validation and then CRUD.Post must both pass before the delete is issued; Post's
			// return value is not kept, only its existence, row-version and permission checks
			// matter here.
			await BusinessLogic.ValidateBeforePost(attachment, MyCode.Utils.CrudAction.Delete);
			string where = "";
			string id = "";
			await CRUD.Post(attachment);
			// EntryID is an int, so id holds its invariant digits, e.g. 57 gives "57".
			id = attachment.EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(id))
			{
				id = global::A.OTWB.B(1525);
			}
			where = where + global::A.OTWB.B(1492638) + id;
			// where holds a single condition on EntryID; after Substring(5) and the Replace it is
			// passed with the table constant, and the int from MyCode.Utils.M is returned as is.
			int num = await MyCode.Utils.M(global::A.OTWB.B(2594602), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return num;
		}

		public static async Task<List<ContractAttachment>> UpdateContractAttachment(ContractAttachment attachment)
		{
			await BusinessLogic.ValidateBeforePost(attachment, MyCode.Utils.CrudAction.Edit);
			string changes = "";
			string where = "";
			string newValue = "";
			string oldValue = "";
			// existing is the stored row returned by Post after its checks; each field below is
			// compared with it.
			ContractAttachment existing = await CRUD.Post(attachment);
			// EntryID goes only into where and never into changes, so the key itself is never
			// rewritten.
			newValue = MyCode.Utils.valNull(attachment.EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
			where = where + global::A.OTWB.B(1492638) + newValue;
			// Both sides go through valNull before comparing, so the comparison is between the
			// text forms that would be sent, and only differing fields add a fragment; if only
			// Notes differs, changes ends up with one Notes fragment.
			newValue = MyCode.Utils.valNull(attachment.ContractFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
			oldValue = MyCode.Utils.valNull(existing.ContractFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
			if (newValue != oldValue)
			{
				changes = changes + global::A.OTWB.B(2594571) + newValue;
			}
			newValue = MyCode.Utils.valNull(attachment.Filename);
			oldValue = MyCode.Utils.valNull(existing.Filename);
			if (newValue != oldValue)
			{
				changes = changes + global::A.OTWB.B(1510240) + newValue;
			}
			newValue = MyCode.Utils.valNull(attachment.FileSize.ToString(), true);
			oldValue = MyCode.Utils.valNull(existing.FileSize.ToString(), true);
			if (newValue != oldValue)
			{
				changes = changes + global::A.OTWB.B(1510288) + newValue;
			}
			newValue = MyCode.Utils.valNull(attachment.MimeType);
			oldValue = MyCode.Utils.valNull(existing.MimeType);
			if (newValue != oldValue)
			{
				changes = changes + global::A.OTWB.B(1510336) + newValue;
			}
			newValue = MyCode.Utils.valNull(attachment.Notes);
			oldValue = MyCode.Utils.valNull(existing.Notes);
			if (newValue != oldValue)
			{
				changes = changes + global::A.OTWB.B(1493964) + newValue;
			}
			newValue = MyCode.Utils.valNull(attachment.AttachmentType.ToString(), true);
			oldValue = MyCode.Utils.valNull(existing.AttachmentType.ToString(), true);
			if (newValue != oldValue)
			{
				changes = changes + global::A.OTWB.B(1510396) + newValue;
			}
			// Of the audit fields only UpdatedBy, UpdatedOn and IsDeleted are compared here;
			// CreatedBy and CreatedOn never enter changes.
			newValue = MyCode.Utils.valNull(attachment.UpdatedBy.ToString(), true);
			oldValue = MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
			if (newValue != oldValue)
			{
				changes = changes + global::A.OTWB.B(1492412) + newValue;
			}
			newValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(attachment.UpdatedOn));
			oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(existing.UpdatedOn));
			if (newValue != oldValue)
			{
				changes = changes + global::A.OTWB.B(1492464) + newValue;
			}
			newValue = MyCode.Utils.valNull(attachment.IsDeleted.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
			oldValue = MyCode.Utils.valNull(existing.IsDeleted.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
			if (newValue != oldValue)
			{
				changes = changes + global::A.OTWB.B(1492516) + newValue;
			}
			// When nothing differs, null is returned instead of an empty list and no update call
			// is made, so callers must handle null.
			if (changes == "")
			{
				return null;
			}
			// changes loses its leading 2-character separator and where its leading 5 characters
			// before both go to MyCode.Utils.K with the table constant.
			SqlDataReader a = await MyCode.Utils.K(global::A.OTWB.B(2594602), changes.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.ContractAttachment(a);
		}
	}
}
