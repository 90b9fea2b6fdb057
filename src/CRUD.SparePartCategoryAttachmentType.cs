/*
 * Validates, edits, deletes and queries SparePartCategoryAttachmentType rows. validateBeforePost
 * loads the stored row by EntryID and applies the existence, row-version and cross-user checks.
 * The delete and edit methods first run BusinessLogic.ValidateBeforePost and then that check; edit
 * sends only changed columns through K, and delete sends the key through M. The static usings let
 * V, K, M, GetDTAsync, valNull and B be called unqualified.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{

		/// <summary>
		/// Returns the stored row and throws when it is missing or duplicated, its row version
		/// differs, or the cross-user rule refuses the change.
		/// </summary>
		public static async Task<SparePartCategoryAttachmentType> validateBeforePost(SparePartCategoryAttachmentType sparePartCategoryAttachmentType)
		{
			var lsSparePartCategoryAttachmentType = await SparePartCategoryAttachmentType(sparePartCategoryAttachmentType.EntryID);
			if (lsSparePartCategoryAttachmentType == null || lsSparePartCategoryAttachmentType.Count != 1)
				throw new Exception(B(1492669));
			var fromDB = lsSparePartCategoryAttachmentType[0];
			if (fromDB.SysRowVersion != sparePartCategoryAttachmentType.SysRowVersion)
				throw new Exception(B(1492740));
			if (sparePartCategoryAttachmentType.UpdatedBy != null && fromDB.CreatedBy != null && fromDB.CreatedBy.Value != sparePartCategoryAttachmentType.UpdatedBy.Value)
			{
				// Any configuration row for the updating user skips the creator checks.
				var config = await DTO.Config(B(14533) + sparePartCategoryAttachmentType.UpdatedBy.Value + B(14705));
				if (config == null || config.Count == 0)
				{
					var entryId = Sessions.UserEntryID.GetSessionValue(B(1525));
					var sessionId = Sessions.SessionID.GetSessionValue(B(1525));
					// The session ids default to the B(1525) piece. The creator must be found,
					// active and not deleted before the permission table is read.
					var users = await DTO.UserData(B(393123) + entryId + B(16392) + sessionId + B(393186) + fromDB.CreatedBy.Value + B(16452) + 1 + B(16477) + 1);
					if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
					{
						// Only the first column of the first row is tested. No table, no rows, or
						// a match with the B(1534) piece throws.
						var dt = await GetDTAsync(B(1492892) + sparePartCategoryAttachmentType.UpdatedBy.Value + B(2226) + fromDB.CreatedBy.Value + B(1492969), false);
						if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == B(1534))
						{
							throw new Exception(B(1492988));
						}
						dt = null;
					}
				}
			}

			return fromDB;
		}

		public static async Task<int> sparePartCategoryAttachmentTypeDelete(SparePartCategoryAttachmentType sparePartCategoryAttachmentType)
		{
			await BusinessLogic.ValidateBeforePost(sparePartCategoryAttachmentType, CrudAction.Delete);

			string strFilters = "";
			string strEntryID = "";
			// Any throw from this check stops the call before M runs.
			SparePartCategoryAttachmentType sparePartCategoryAttachmentType_old = await validateBeforePost(sparePartCategoryAttachmentType);

			strEntryID = sparePartCategoryAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);

			if (string.IsNullOrEmpty(strEntryID))
			{
				strEntryID = B(1525);
			}

			// The key filter begins with a fixed piece whose first five characters are removed by
			// the Substring(5) below.
			strFilters += B(1492638) + strEntryID;

			int ret = await M(B(2271264), strFilters.Substring(5).Replace(B(1492606), B(1492621)));

			return ret;
		}

		/// <summary>
		/// Returns null when no compared column changed; otherwise returns the rows mapped from K.
		/// </summary>
		public static async Task<List<SparePartCategoryAttachmentType>> sparePartCategoryAttachmentTypeEdit(SparePartCategoryAttachmentType sparePartCategoryAttachmentType)
		{
			await BusinessLogic.ValidateBeforePost(sparePartCategoryAttachmentType, CrudAction.Edit);

			string companyFileds = "";
			string strFilters = "";
			string val1 = "";
			string val2 = "";
			SparePartCategoryAttachmentType sparePartCategoryAttachmentType_old = await validateBeforePost(sparePartCategoryAttachmentType);

			{
				// The key filter holds only EntryID, formatted with the invariant culture.
				val1 = valNull(sparePartCategoryAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);

				strFilters += B(1492638) + val1;

				val1 = valNull(sparePartCategoryAttachmentType.SparePartCategoryAttachmentTypeName);
				val2 = valNull(sparePartCategoryAttachmentType_old.SparePartCategoryAttachmentTypeName);

				// Columns are compared as formatted strings, and only the differing ones are
				// appended.
				if (val1 != val2)
					companyFileds += B(2271183) + val1;

				val1 = valNull(sparePartCategoryAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
				val2 = valNull(sparePartCategoryAttachmentType_old.IsRequired.ToString(CultureInfo.InvariantCulture), true);

				if (val1 != val2)
					companyFileds += B(1511143) + val1;

				// CreatedBy and CreatedOn are never compared, so an edit leaves them unchanged.
				val1 = valNull(sparePartCategoryAttachmentType.UpdatedBy.ToString(), true);
				val2 = valNull(sparePartCategoryAttachmentType_old.UpdatedBy.ToString(), true);

				if (val1 != val2)
					companyFileds += B(1492412) + val1;

				val1 = valNull(ToDateString(sparePartCategoryAttachmentType.UpdatedOn));
				val2 = valNull(ToDateString(sparePartCategoryAttachmentType_old.UpdatedOn));

				if (val1 != val2)
					companyFileds += B(1492464) + val1;

				val1 = valNull(sparePartCategoryAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
				val2 = valNull(sparePartCategoryAttachmentType_old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

				if (val1 != val2)
					companyFileds += B(1492516) + val1;
			}

			// No change means K is never called.
			if (companyFileds == "")
			{
				return null;
			}

			// companyFileds loses two leading characters and strFilters five, matching the
			// prefixes of their first pieces.
			SqlDataReader drHead = await K(B(2271264), companyFileds.Substring(2), strFilters.Substring(5).Replace(B(1492606), B(1492621)));

			return DTO.SparePartCategoryAttachmentType(drHead);
		}

		public static async Task<List<SparePartCategoryAttachmentType>> SparePartCategoryAttachmentType()
		{
			return DTO.SparePartCategoryAttachmentType(await V(ErpWeb.Services.Models.SparePartCategoryAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}
		public static async Task<List<SparePartCategoryAttachmentType>> SparePartCategoryAttachmentType(int entryID)
		{
			return DTO.SparePartCategoryAttachmentType(await V(B(2271339) + entryID.ToString(CultureInfo.InvariantCulture)));
		}
		public static async Task<List<SparePartCategoryAttachmentType>> SparePartCategoryAttachmentType(string sparePartCategoryAttachmentTypeName)
		{
			// The 150-character limit is skipped when the name equals the B(1525) piece in any
			// casing.
			if (sparePartCategoryAttachmentTypeName.ToLower() != B(1525) && sparePartCategoryAttachmentTypeName.Length > 150)
			{
				throw new Exception(B(2271442));
			}
			return DTO.SparePartCategoryAttachmentType(await V(B(2271608) + SingleQuotesExceptNull(sparePartCategoryAttachmentTypeName)));
		}
		public static async Task<List<SparePartCategoryAttachmentType>> SparePartCategoryAttachmentType(string filters, int page, int limit)
		{
			return DTO.SparePartCategoryAttachmentType(await V(ErpWeb.Services.Models.SparePartCategoryAttachmentType.ALL(filters, page, limit)));
		}
		public static async Task<List<SparePartCategoryAttachmentType>> SparePartCategoryAttachmentType(string filters, string orderBy, int sortOrder, int page, int limit)
		{
			// orderBy is joined raw, and sortOrder is formatted with the invariant culture, after
			// the paged ALL text.
			var strSQL = ErpWeb.Services.Models.SparePartCategoryAttachmentType.ALL(filters, page, limit) + B(1493668) + orderBy + B(1493675) + sortOrder.ToString(CultureInfo.InvariantCulture);
			return DTO.SparePartCategoryAttachmentType(await V(strSQL));
		}
		public static async Task<List<SparePartCategoryAttachmentType>> SparePartCategoryAttachmentType(string filters, int page, int limit, string orderBy)
		{
			// orderBy is appended directly after the paged ALL text.
			var strSQL = ErpWeb.Services.Models.SparePartCategoryAttachmentType.ALL(filters, page, limit) + orderBy;
			return DTO.SparePartCategoryAttachmentType(await V(strSQL));
		}

	}
}
