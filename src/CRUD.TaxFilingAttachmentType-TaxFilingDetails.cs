/*
 * Reads TaxFilingAttachmentType rows, deletes a type after a row check, and searches
 * TaxFilingDetails. Most query text is assembled from A.OTWB.B results joined with formatted
 * arguments; it is handed to Utils.V and mapped through DTO.TaxFilingAttachmentType or
 * DTO.TaxFilingDetails. CheckTaxFilingAttachmentType is the shared gate for the update and delete
 * paths. It loads the stored row by EntryID, requires exactly one match and an equal
 * SysRowVersion, and when the editor differs from the creator it consults config, the creator's
 * user data and an approval query before returning the stored row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		/// <summary>
		/// Default page of all types: an empty column list with Utils.PageNumberDefault and
		/// Utils.PageSizeDefault.
		/// </summary>
		public async static Task<List<TaxFilingAttachmentType>> TaxFilingAttachmentType()
		{
			SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxFilingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

			return DTO.TaxFilingAttachmentType(sqlDataReader);
		}

		public async static Task<List<TaxFilingAttachmentType>> TaxFilingAttachmentType(int EntryID)
		{
			// EntryID is appended as invariant-culture digits after a fixed piece of query text.
			SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(2879234) + EntryID.ToString(CultureInfo.InvariantCulture));

			return DTO.TaxFilingAttachmentType(sqlDataReader);
		}

		public async static Task<List<TaxFilingAttachmentType>> TaxFilingAttachmentType(string TaxFilingAttachmentTypes)
		{
			// An argument longer than 150 characters throws, unless its lowercase form equals the
			// text from A.OTWB.B(1525).
			if (TaxFilingAttachmentTypes.ToLower() != A.OTWB.B(1525) && TaxFilingAttachmentTypes.Length > 150)
			{
				throw new Exception(A.OTWB.B(2879321));
			}

			SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(2879471) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(TaxFilingAttachmentTypes));

			return DTO.TaxFilingAttachmentType(sqlDataReader);
		}

		public async static Task<List<TaxFilingAttachmentType>> TaxFilingAttachmentType(string TaxFilingAttachmentTypes, int Page, int PageSize)
		{
			SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxFilingAttachmentType.ALL(TaxFilingAttachmentTypes, Page, PageSize));

			return DTO.TaxFilingAttachmentType(sqlDataReader);
		}

		public async static Task<List<TaxFilingAttachmentType>> TaxFilingAttachmentType(string TaxFilingAttachmentTypes, string wWhere, int EntryID, int Page, int PageSize)
		{
			// wWhere must pass IsFilterCondition before it is placed between two fixed pieces,
			// followed by the invariant-formatted EntryID.
			if (!IsFilterCondition(wWhere)) throw new Exception("Invalid filter");
			SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxFilingAttachmentType.ALL(TaxFilingAttachmentTypes, Page, PageSize) + A.OTWB.B(1493668) + wWhere + A.OTWB.B(1493675) + EntryID.ToString(CultureInfo.InvariantCulture));

			return DTO.TaxFilingAttachmentType(sqlDataReader);
		}

		public async static Task<List<TaxFilingAttachmentType>> TaxFilingAttachmentType(string TaxFilingAttachmentTypes, int Page, int PageSize, string wWhere)
		{
			if (!IsFilterCondition(wWhere)) throw new Exception("Invalid filter");
			// Appends wWhere verbatim after ALL's text once IsFilterCondition accepts it.
			SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxFilingAttachmentType.ALL(TaxFilingAttachmentTypes, Page, PageSize) + wWhere);

			return DTO.TaxFilingAttachmentType(sqlDataReader);
		}

		/// <summary>
		/// Validates with Delete, then runs CheckTaxFilingAttachmentType so that missing, stale or
		/// unapproved deletes throw. The int returned by Utils.M is passed back to the caller.
		/// </summary>
		public async static Task<int> TaxFilingAttachmentType(TaxFilingAttachmentType TaxFilingAttachmentType)
		{
			string text = "";

			await BusinessLogic.ValidateBeforePost(TaxFilingAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

			string value = A.OTWB.B(1525);

			TaxFilingAttachmentType taxFilingAttachmentType = await CRUD.CheckTaxFilingAttachmentType(TaxFilingAttachmentType);

			value = TaxFilingAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);

			if (string.IsNullOrEmpty(value))
			{
				value = A.OTWB.B(1525);
			}

			text = text + A.OTWB.B(1492638) + value;

			// Substring(5) cuts the leading five characters of the key fragment before it is
			// passed to Utils.M, as the Put methods do with their where strings.
			int result = await ErpWeb.Services.MyCode.Utils.M(A.OTWB.B(2879175), text.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));

			return result;
		}

		/// <summary>
		/// Throws when the EntryID lookup does not give exactly one row or the SysRowVersion
		/// differs. Otherwise it returns the stored row, subject to the editor/creator rules below.
		/// </summary>
		private async static Task<TaxFilingAttachmentType> CheckTaxFilingAttachmentType(TaxFilingAttachmentType TaxFilingAttachmentType)
		{
			List<TaxFilingAttachmentType> taxFilingAttachmentTypes = await CRUD.TaxFilingAttachmentType(TaxFilingAttachmentType.EntryID);

			if (taxFilingAttachmentTypes == null || taxFilingAttachmentTypes.Count != 1)
			{
				throw new Exception(A.OTWB.B(1492669));
			}

			TaxFilingAttachmentType current = taxFilingAttachmentTypes[0];

			if (current.SysRowVersion != TaxFilingAttachmentType.SysRowVersion)
			{
				throw new Exception(A.OTWB.B(1492740));
			}

			// The extra checks apply only when both UpdatedBy and CreatedBy are set and differ;
			// otherwise the stored row is returned directly.
			if (TaxFilingAttachmentType.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != TaxFilingAttachmentType.UpdatedBy.Value)
			{
				List<Config> configs = await DTO.Config(A.OTWB.B(14533) + TaxFilingAttachmentType.UpdatedBy.Value.ToString() + A.OTWB.B(14705));

				// A non-empty config list for the updating user returns at once, skipping the user
				// lookup and the approval query.
				if (configs != null && configs.Count > 0)
				{
					return current;
				}

				List<UserData> users = await DTO.UserData(A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());

				// The approval query runs only for an active, non-deleted creator. If the creator
				// is not found or is inactive, control falls through to the return.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable dataTable = await ErpWeb.Services.MyCode.Utils.GetDTAsync(A.OTWB.B(1492892) + TaxFilingAttachmentType.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");

					// The edit is refused when the query yields no rows or its first cell equals
					// the text from A.OTWB.B(1534).
					if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == A.OTWB.B(1534))
					{
						throw new Exception(A.OTWB.B(1492988));
					}
				}
			}

			return current;
		}

		/// <summary>
		/// Builds a WHERE suffix field by field: key fragments from ParseWhereKeys, then
		/// ParseWhereString or ParseWhereDateString pieces for Name, Description, the two flags,
		/// the creator, CreatedOn and UpdatedBy. The whole suffix is appended to
		/// TaxFilingDetails.ALL().
		/// </summary>
		public async static Task<List<TaxFilingDetails>> TaxFilingDetails(TaxFilingDetails TaxFilingDetails)
		{
			string wWhere = Utils.ParseWhereKeys(A.OTWB.B(1492464), TaxFilingDetails);

			wWhere += Utils.ParseWhereString(TaxFilingDetails.Name, false, A.OTWB.B(16626));

			wWhere += Utils.ParseWhereString(TaxFilingDetails.Description, true, A.OTWB.B(16670));

			// IsActive and IsDeleted are passed the same A.OTWB.B(1492432) text; the booleans and
			// nullable IDs are converted with plain ToString.
			string page = A.OTWB.B(1492432);

			wWhere += Utils.ParseWhereString(TaxFilingDetails.IsActive.ToString(), true, page);

			string page2 = A.OTWB.B(1492432);

			wWhere += Utils.ParseWhereString(TaxFilingDetails.IsDeleted.ToString(), true, page2);

			wWhere += Utils.ParseWhereString(TaxFilingDetails.CreatedBy.ToString(), true, A.OTWB.B(1525));

			wWhere += Utils.ParseWhereDateString(TaxFilingDetails.CreatedOn.ToString(), false, A.OTWB.B(16926));

			wWhere += Utils.ParseWhereString(TaxFilingDetails.UpdatedBy.ToString(), true, A.OTWB.B(1525));

			SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxFilingDetails.ALL() + wWhere);

			return DTO.TaxFilingDetails(sqlDataReader);
		}
	}
}
