/*
 * Supplies the conflict and ownership check that SchoolCertificateIssuedAttachmentType edits and
 * deletes rely on, the overloads that read that table, and create and update for SecurityTpe. The
 * check reloads the row by EntryID and rejects a stale SysRowVersion. When the updater is not the
 * creator, it allows the change if a Config lookup built from the updater's ID returns a row, or
 * if the creator is not found or not active; otherwise a database scalar decides. SecurityTpe
 * create and update build column, value and assignment lists in step and send them with the name
 * spSecurityTpe.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using System.Web.UI;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		/// <summary>
		/// Returns the stored copy of item. Edit and delete paths await it first, so they compare
		/// against, and act on, the current database state.
		/// </summary>
		public static async System.Threading.Tasks.Task<SchoolCertificateIssuedAttachmentType> SchoolCertificateIssuedAttachmentTypeCheckUpdate(SchoolCertificateIssuedAttachmentType item)
		{
			List<SchoolCertificateIssuedAttachmentType> records = await ErpWeb.Services.Models.CRUD.SchoolCertificateIssuedAttachmentType(item.EntryID);
			// Zero rows and several rows for the EntryID both count as failure.
			if (records == null || records.Count != 1)
			{
				throw new Exception(global::A.OTWB.B(1492669));
			}

			SchoolCertificateIssuedAttachmentType stored = records[0];
			// Optimistic concurrency: item must carry the SysRowVersion it was read with, and any
			// later write to the row makes the two differ.
			if (stored.SysRowVersion != item.SysRowVersion)
			{
				throw new Exception("Record has been updated by another user while you were updating/editing the record, please retrieve record again to verify and try again.");
			}

			// The ownership checks run only when both IDs are present and differ. A record edited
			// by its own creator, or one with either ID missing, goes straight to the return.
			if (item.UpdatedBy.HasValue && stored.CreatedBy.HasValue && stored.CreatedBy.Value != item.UpdatedBy.Value)
			{
				List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				// Any Config row found for the updater ends the checks and allows the edit.
				if (configs != null && configs.Count > 0)
				{
					return stored;
				}

				// Looks up the creator, asking for page 1 with one row, and passes the session's
				// user and session IDs; absent session values take an OTWB.B default.
				List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + stored.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
				// If the creator is not found, is inactive or is deleted, no further check is made
				// and the edit is allowed.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable table = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + stored.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
					// No table, no row, or a first cell equal to the OTWB.B(1534) text refuses the
					// edit; any other value allows it.
					if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
					{
						throw new Exception("The Current User cannot update/edit records created for different user.");
					}
				}
			}

			return stored;
		}

		public static async System.Threading.Tasks.Task<List<SchoolCertificateIssuedAttachmentType>> SchoolCertificateIssuedAttachmentType()
		{
			// Returns the default page of the whole table, using the shared default page number
			// and size.
			List<SchoolCertificateIssuedAttachmentType> P = DTO.SchoolCertificateIssuedAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SchoolCertificateIssuedAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
			return P;
		}

		public static async System.Threading.Tasks.Task<List<SchoolCertificateIssuedAttachmentType>> SchoolCertificateIssuedAttachmentType(int id)
		{
			// The id is formatted with the invariant culture, so the SQL holds plain digits: 42
			// gives EntryID=42.
			List<SchoolCertificateIssuedAttachmentType> P = DTO.SchoolCertificateIssuedAttachmentType(await ErpWeb.Services.MyCode.Utils.V("select * from [SchoolCertificateIssuedAttachmentType] where EntryID=" + id.ToString(CultureInfo.InvariantCulture)));
			return P;
		}

		public static async System.Threading.Tasks.Task<List<SchoolCertificateIssuedAttachmentType>> SchoolCertificateIssuedAttachmentType(string filter)
		{
			// Filter text longer than 150 characters is rejected unless it is all, in any letter
			// case. A null filter throws at ToLower.
			if (filter.ToLower() != "all" && filter.Length > 150)
			{
				throw new Exception("Maximum item count allowed is 150.");
			}

			List<SchoolCertificateIssuedAttachmentType> P = DTO.SchoolCertificateIssuedAttachmentType(await ErpWeb.Services.MyCode.Utils.V("select * from [SchoolCertificateIssuedAttachmentType] where  (" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(filter)));
			return P;
		}

		public static async System.Threading.Tasks.Task<List<SchoolCertificateIssuedAttachmentType>> SchoolCertificateIssuedAttachmentType(string search, int pageNumber, int pageSize)
		{
			List<SchoolCertificateIssuedAttachmentType> P = DTO.SchoolCertificateIssuedAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SchoolCertificateIssuedAttachmentType.ALL(search, pageNumber, pageSize)));
			return P;
		}

		public static async System.Threading.Tasks.Task<List<SchoolCertificateIssuedAttachmentType>> SchoolCertificateIssuedAttachmentType(string search, int pageNumber, int pageSize, string condition)
		{
			if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
			// The condition is appended verbatim after ALL, which is why it must pass
			// IsFilterCondition first.
			List<SchoolCertificateIssuedAttachmentType> P = DTO.SchoolCertificateIssuedAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SchoolCertificateIssuedAttachmentType.ALL(search, pageNumber, pageSize) +  condition));
			return P;
		}

		public static async System.Threading.Tasks.Task<List<SchoolCertificateIssuedAttachmentType>> SchoolCertificateIssuedAttachmentType(string search, string column, int value, int pageNumber, int pageSize)
		{
			// The column is placed into the SQL as an identifier, so it must pass IsColumnName.
			// The value is an int written with the invariant culture, so column EntryID and value
			// 12 append WHERE EntryID LIKE '12'.
			if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
			List<SchoolCertificateIssuedAttachmentType> P = DTO.SchoolCertificateIssuedAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SchoolCertificateIssuedAttachmentType.ALL(search, pageNumber, pageSize) + "WHERE " + column + " LIKE '" + value.ToString(CultureInfo.InvariantCulture) + "'"));
			return P;
		}

		public static async System.Threading.Tasks.Task<List<SecurityTpe>> SecurityTpeCreate(SecurityTpe item)
		{
			// Four text lists grow in step, one entry per column: columns, values, assignments,
			// and filter, which receives only the name. Each entry starts with a separator that
			// the final Substring calls cut off the first piece.
			await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
			string columns = "";
			string filter = "";
			string value = "";
			string values = "";
			string assignments = "";
			value = ErpWeb.Services.MyCode.Utils.valNull(item.SecurityTpeName);
			filter = filter + global::A.OTWB.B(2836622) + value;
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(2836669);
			assignments = assignments + global::A.OTWB.B(2836704) + value;
			value = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492285);
			assignments = assignments + global::A.OTWB.B(1492308) + value;
			value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492337);
			assignments = assignments + global::A.OTWB.B(1492360) + value;
			// The last three columns take fixed values rather than anything from item.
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
			// Before the call, every lowercase null, in the filter is rewritten as NULL,.
			System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I("spSecurityTpe", columns.Substring(2), values.Substring(2), assignments.Substring(2), filter.Substring(5).Replace("null,", "NULL,"));
			List<SecurityTpe> P = DTO.SecurityTpe(reader);
			return P;
		}

		public static async System.Threading.Tasks.Task<List<SecurityTpe>> SecurityTpeUpdate(SecurityTpe item)
		{
			await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
			string changes = "";
			string filter = "";
			string value = "";
			string current = "";
			// CheckSecurityTpeAlter supplies the stored row that each field is compared with, and
			// only fields whose formatted text differs are written.
			SecurityTpe stored = await ErpWeb.Services.Models.CRUD.CheckSecurityTpeAlter(item);
			value = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
			// The row to change is chosen by item.EntryID.
			filter = filter + global::A.OTWB.B(1492638) + value;
			value = ErpWeb.Services.MyCode.Utils.valNull(item.SecurityTpeName);
			current = ErpWeb.Services.MyCode.Utils.valNull(stored.SecurityTpeName);
			if (value != current)
			{
				changes = changes + global::A.OTWB.B(2836704) + value;
			}

			value = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
			current = ErpWeb.Services.MyCode.Utils.valNull(stored.UpdatedBy.ToString(), true);
			if (value != current)
			{
				changes = changes + global::A.OTWB.B(1492412) + value;
			}

			value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
			current = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(stored.UpdatedOn));
			if (value != current)
			{
				changes = changes + global::A.OTWB.B(1492464) + value;
			}

			value = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			current = ErpWeb.Services.MyCode.Utils.valNull(stored.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (value != current)
			{
				changes = changes + global::A.OTWB.B(1492516) + value;
			}

			// With no differences, nothing is sent and the result is null.
			if (changes == "")
			{
				return null;
			}

			// changes and filter lose their leading separator before being passed with
			// spSecurityTpe.
			System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K("spSecurityTpe", changes.Substring(2), filter.Substring(5).Replace("null,", "NULL,"));
			List<SecurityTpe> P = DTO.SecurityTpe(reader);
			return P;
		}
	}
}
