/*
 * Reads, checks and writes vehicle and chat-bot client records by building SQL text from strings
 * returned by OTWB.B, running it through the Utils helpers and mapping the returned reader with
 * DTO. GetOriginal loads the stored vehicle through the single-id CpVehicle overload and compares
 * row versions before running ownership checks. The CpVehicle overloads differ only in how they
 * extend the base query: default paging, a caller filter with paging, a vetted column equality, or
 * a vetted extra condition. ChatBotClientCreate and ChatBotClientEdit both call
 * BusinessLogic.ValidateBeforePost first, then build column, value and assignment lists and hand
 * them to Utils.I or Utils.K.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Returns the stored copy of the vehicle so a caller can diff against it. Before anything
		/// else it rejects an item whose lookup does not give exactly one row, or whose
		/// SysRowVersion differs from the stored one, so an edit built from a stale read throws.
		/// </summary>
		public static async Task<CpVehicle> GetOriginal(CpVehicle item)
		{
			List<CpVehicle> current = await CpVehicle(item.EntryID);
			if (current == null || current.Count != 1)
			{
				throw new Exception(global::A.OTWB.B(1492669));
			}
			CpVehicle original = current[0];
			if (original.SysRowVersion != item.SysRowVersion)
			{
				throw new Exception(global::A.OTWB.B(1492740));
			}
			// The checks below run only when UpdatedBy and the stored CreatedBy both have values
			// and name different users. In every other case the stored row is returned unchanged.
			if (item.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != item.UpdatedBy.Value)
			{
				List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				// Any config row found for the updating user ends the checks early and returns the
				// stored row.
				if (config != null && config.Count > 0)
				{
					return original;
				}
				List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + original.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
				// The table lookup runs only when the creator's user record exists, is active and
				// is not deleted. For any other result the stored row is returned without
				// consulting the table.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + original.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
					// The edit is refused when the table is missing or empty, or when its first
					// cell equals the fixed string OTWB.B(1534).
					if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
					{
						throw new Exception(global::A.OTWB.B(1492988));
					}
				}
			}
			return original;
		}

		public static async Task<List<CpVehicle>> CpVehicle()
		{
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CpVehicle.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.CpVehicle(reader);
		}

		/// <summary>
		/// GetOriginal depends on this overload returning exactly one row for an existing id.
		/// </summary>
		public static async Task<List<CpVehicle>> CpVehicle(int EntryID)
		{
			SqlDataReader reader = await Utils.V(global::A.OTWB.B(1841275) + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.CpVehicle(reader);
		}

		public static async Task<List<CpVehicle>> CpVehicle(string entryID, string value)
		{
			// Each argument may equal the OTWB.B(1525) string, compared in lower case. Otherwise
			// entryID must parse as an int and value must be at most 50 characters, so a
			// 51-character value throws.
			if (entryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(entryID, out _))
			{
				throw new Exception(global::A.OTWB.B(1839001));
			}
			if (value.ToLower() != global::A.OTWB.B(1525) && value.Length > 50)
			{
				throw new Exception(global::A.OTWB.B(1841380));
			}
			// entryID is appended as it stands, since it has already been checked, while value is
			// passed through Utils.SingleQuotesExceptNull.
			SqlDataReader reader = await Utils.V(global::A.OTWB.B(1841497) + entryID + global::A.OTWB.B(1840993) + Utils.SingleQuotesExceptNull(value));
			return DTO.CpVehicle(reader);
		}

		public static async Task<List<CpVehicle>> CpVehicle(string filter, int page, int pageSize)
		{
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CpVehicle.ALL(filter, page, pageSize));
			return DTO.CpVehicle(reader);
		}

		public static async Task<List<CpVehicle>> CpVehicle(string filter, string column, int value, int page, int pageSize)
		{
			// column must pass IsColumnName before it is placed between the two fixed fragments;
			// value is formatted with the invariant culture.
			if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CpVehicle.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
			return DTO.CpVehicle(reader);
		}

		public static async Task<List<CpVehicle>> CpVehicle(string filter, int page, int pageSize, string extra)
		{
			// extra is appended to the paged query only after IsFilterCondition accepts it.
			if (!IsFilterCondition(extra)) throw new Exception("Invalid filter");
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CpVehicle.ALL(filter, page, pageSize) + extra);
			return DTO.CpVehicle(reader);
		}

		/// <summary>
		/// Keeps four parallel strings. The where text holds the match condition, values and
		/// columns hold the insert lists, and sets holds the assignment list. The last three
		/// entries take fixed strings in place of item properties.
		/// </summary>
		public static async Task<List<ChatBotClient>> ChatBotClientCreate(ChatBotClient item)
		{
			await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
			string columns = "";
			string where = "";
			string value = "";
			string values = "";
			string sets = "";
			value = Utils.valNull(item.ClientName);
			where = where + global::A.OTWB.B(1841604) + value;
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1546949);
			sets = sets + global::A.OTWB.B(1546974) + value;
			value = Utils.valNull(item.DbName);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1728862);
			sets = sets + global::A.OTWB.B(1728879) + value;
			value = Utils.valNull(item.Url);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1540279);
			sets = sets + global::A.OTWB.B(1540290) + value;
			value = Utils.valNull(item.CreatedBy.ToString(), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492285);
			sets = sets + global::A.OTWB.B(1492308) + value;
			value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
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
			// columns, values and sets lose their first two characters, and where loses its first
			// five, before the Replace is applied and the lists are sent with the table name.
			SqlDataReader reader = await Utils.I(global::A.OTWB.B(1841641), columns.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.ChatBotClient(reader);
		}

		/// <summary>
		/// Sends only the columns whose new value, normalized by valNull, differs from the stored
		/// value returned by CurrentChatBotClient. When nothing differs it returns null and does
		/// not call Utils.K.
		/// </summary>
		public static async Task<List<ChatBotClient>> ChatBotClientEdit(ChatBotClient item)
		{
			await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
			string sets = "";
			string where = "";
			string value = "";
			string oldValue = "";
			ChatBotClient original = await CurrentChatBotClient(item);
			// EntryID goes only into the where text and is never part of the assignments.
			value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
			where = where + global::A.OTWB.B(1492638) + value;
			value = Utils.valNull(item.ClientName);
			oldValue = Utils.valNull(original.ClientName);
			if (value != oldValue) sets = sets + global::A.OTWB.B(1546974) + value;
			value = Utils.valNull(item.DbName);
			oldValue = Utils.valNull(original.DbName);
			if (value != oldValue) sets = sets + global::A.OTWB.B(1728879) + value;
			value = Utils.valNull(item.Url);
			oldValue = Utils.valNull(original.Url);
			if (value != oldValue) sets = sets + global::A.OTWB.B(1540290) + value;
			value = Utils.valNull(item.UpdatedBy.ToString(), true);
			oldValue = Utils.valNull(original.UpdatedBy.ToString(), true);
			if (value != oldValue) sets = sets + global::A.OTWB.B(1492412) + value;
			value = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
			oldValue = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
			if (value != oldValue) sets = sets + global::A.OTWB.B(1492464) + value;
			value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (value != oldValue) sets = sets + global::A.OTWB.B(1492516) + value;
			// An unchanged resubmission ends here, so callers must handle a null result.
			if (sets == "")
			{
				return null;
			}
			// sets is trimmed by two characters and where by five, matching the separators added
			// above.
			SqlDataReader reader = await Utils.K(global::A.OTWB.B(1841641), sets.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.ChatBotClient(reader);
		}
	}
}
