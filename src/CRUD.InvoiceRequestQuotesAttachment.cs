/*
 * Checks an attachment against its stored row, reads InvoiceRequestQuotesAttachment rows and
 * inserts InvoiceRequestQuotesAttachmentType rows. CheckInvoiceRequestQuotesAttachment loads the
 * row by EntryID, requires exactly one match with an equal SysRowVersion, and returns that stored
 * row. When the updater differs from the creator, it also runs config, user and permission lookups
 * that can return early or throw. Reads build SQL from ALL or from fragments and map the results
 * through DTO.
 */
using System;
using System.Collections.Generic;
using A;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.IO;
using System.Net.Http;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<InvoiceRequestQuotesAttachment> CheckInvoiceRequestQuotesAttachment(InvoiceRequestQuotesAttachment item)
		{
			List<InvoiceRequestQuotesAttachment> storedList;
			InvoiceRequestQuotesAttachment stored;
			storedList = await CRUD.InvoiceRequestQuotesAttachment(item.EntryID);
			// Count != 1 rejects both a missing row and a duplicated row.
			if(storedList == null || storedList.Count != 1) throw new Exception(OTWB.B(1492669));
			stored = storedList[0];
			if(stored.SysRowVersion != item.SysRowVersion) throw new Exception(OTWB.B(1492740));
			List<UserData> users;
			// The permission branch runs only when UpdatedBy and CreatedBy both have values and
			// differ. The same user, or a missing value on either side, returns the stored row
			// directly.
			if(item.UpdatedBy != null && stored.CreatedBy != null && stored.CreatedBy.Value != item.UpdatedBy.Value)
			{
				List<Config> configs;
				configs = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value + OTWB.B(14705));
				// Any Config row found for the updater returns the stored row at once, which skips
				// the user and permission lookups.
				if(configs != null && configs.Count > 0) return stored;
				users = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + stored.CreatedBy.Value + OTWB.B(16452) + 1 + OTWB.B(16477) + 1);
				// The permission query runs only when the creator's first user row exists, is
				// active and is not deleted. Otherwise control falls through and the stored row is
				// returned.
				if(users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable permission;
					permission = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value + OTWB.B(2226) + stored.CreatedBy.Value + OTWB.B(1492969));
					// The method throws when the permission table is null or empty, or when its
					// first cell equals the B(1534) text. Any other first-cell value lets the
					// check pass.
					if(permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == OTWB.B(1534))
					{
						throw new Exception(OTWB.B(1492988));
					}
				}
			}
			return stored;
		}
		public static async Task<List<InvoiceRequestQuotesAttachment>> InvoiceRequestQuotesAttachment()
		{
			SqlDataReader reader;
			// This overload uses an empty where text with the default page number and page size
			// from Utils.
			reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InvoiceRequestQuotesAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.InvoiceRequestQuotesAttachment(reader);
		}
		public static async Task<List<InvoiceRequestQuotesAttachment>> InvoiceRequestQuotesAttachment(int entryId)
		{
			SqlDataReader reader;
			reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2709503) + entryId.ToString(CultureInfo.InvariantCulture));
			return DTO.InvoiceRequestQuotesAttachment(reader);
		}
		public static async Task<List<InvoiceRequestQuotesAttachment>> InvoiceRequestQuotesAttachment(string entryId, string value)
		{
			int parsedId;
			SqlDataReader reader;
			// entryId must match the B(1525) text ignoring case or parse as an int. value may be
			// at most 250 characters unless it matches that same text, so a 251-character value
			// throws.
			if(entryId.ToLower() != OTWB.B(1525) && !int.TryParse(entryId, out parsedId))
			{
				throw new Exception(OTWB.B(1559523));
			}
			if(value.ToLower() != OTWB.B(1525) && value.Length > 250)
			{
				throw new Exception(OTWB.B(1510688));
			}
			// value goes through SingleQuotesExceptNull before concatenation, while entryId is
			// inserted as given.
			reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2709651) + entryId + OTWB.B(1510186) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(value));
			return DTO.InvoiceRequestQuotesAttachment(reader);
		}
		public static async Task<List<InvoiceRequestQuotesAttachment>> InvoiceRequestQuotesAttachment(string where, int pageNumber, int pageSize)
		{
			SqlDataReader reader;
			reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InvoiceRequestQuotesAttachment.ALL(where, pageNumber, pageSize));
			return DTO.InvoiceRequestQuotesAttachment(reader);
		}
		public static async Task<List<InvoiceRequestQuotesAttachment>> InvoiceRequestQuotesAttachment(string where, string orderBy, int orderDirection, int pageNumber, int pageSize)
		{
			// IsFilterCondition must accept orderBy. orderDirection is appended as an
			// invariant-culture int.
			if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
			SqlDataReader reader;
			reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InvoiceRequestQuotesAttachment.ALL(where, pageNumber, pageSize) + OTWB.B(1493668) + orderBy + OTWB.B(1493675) + orderDirection.ToString(CultureInfo.InvariantCulture));
			return DTO.InvoiceRequestQuotesAttachment(reader);
		}
		public static async Task<List<InvoiceRequestQuotesAttachment>> InvoiceRequestQuotesAttachment(string where, int pageNumber, int pageSize, string suffix)
		{
			// IsFilterCondition must accept suffix before it is appended unchanged after the text
			// from ALL.
			if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
			SqlDataReader reader;
			reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InvoiceRequestQuotesAttachment.ALL(where, pageNumber, pageSize) + suffix);
			return DTO.InvoiceRequestQuotesAttachment(reader);
		}
		public static async Task<List<InvoiceRequestQuotesAttachmentType>> InvoiceRequestQuotesAttachmentType(InvoiceRequestQuotesAttachmentType item)
		{
			SqlDataReader reader;
			await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
			string values, columns, condition, value, updates;
			columns = "";
			condition = "";
			value = "";
			values = "";
			updates = "";
			// Only the type name goes into condition. The other columns go only into columns,
			// values and updates.
			value = ErpWeb.Services.MyCode.Utils.valNull(item.InvoiceRequestQuotesAttachmentTypeName);
			condition = condition + OTWB.B(2709829) + value;
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(2709922);
			updates = updates + OTWB.B(2710003) + value;
			value = ErpWeb.Services.MyCode.Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1511118);
			updates = updates + OTWB.B(1511143) + value;
			value = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492285);
			updates = updates + OTWB.B(1492308) + value;
			value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492337);
			updates = updates + OTWB.B(1492360) + value;
			// UpdatedBy, UpdatedOn and IsDeleted take fixed fragments, never values from item.
			value = OTWB.B(1525);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492389);
			updates = updates + OTWB.B(1492412) + value;
			value = OTWB.B(1525);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492441);
			updates = updates + OTWB.B(1492464) + value;
			value = OTWB.B(1534);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492493);
			updates = updates + OTWB.B(1492516) + value;
			// As with the other inserts, the Substring cuts remove the leading separator
			// characters, so they depend on the first fragment appended to each list.
			reader = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(2710090), columns.Substring(2), values.Substring(2), updates.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return DTO.InvoiceRequestQuotesAttachmentType(reader);
		}
	}
}
