/*
 * Reads processing-action rows, checks an update to one of them, and inserts PlotSurvey rows,
 * using Utils helpers and text from B. Readers build a query, send it through Utils.V and map the
 * reader with DTO. PlotOwnerShipProcessingActionVALIDATEUPDATE reloads a row by EntryID, compares
 * SysRowVersion and checks whether the updating user may change another user's entry.
 * PlotSurveyCREATE validates first, then builds separator-prefixed lists that Substring trims
 * before Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.IO;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Returns the stored row when all checks pass; each failed check throws instead.
		/// </summary>
		public static async Task<PlotOwnerShipProcessingAction> PlotOwnerShipProcessingActionVALIDATEUPDATE(PlotOwnerShipProcessingAction C)
		{
			List<PlotOwnerShipProcessingAction> found = await CRUD.PlotOwnerShipProcessingAction(C.EntryID);
			// A null result or any count other than exactly one throws.
			if (found == null || found.Count != 1)
				throw new Exception(global::A.OTWB.B(1492669));
			PlotOwnerShipProcessingAction existing = found[0];
			// A different SysRowVersion means the stored row changed since the caller read it.
			if (existing.SysRowVersion != C.SysRowVersion)
				throw new Exception(global::A.OTWB.B(1492740));

			// The permission checks run only when UpdatedBy and the stored CreatedBy both have
			// values and differ.
			if (C.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != C.UpdatedBy.Value)
			{
				List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				// An active Config row for the updating user skips the remaining checks.
				if (configs != null && configs.Count > 0)
					return existing;

				// Looks the creator up as a single-row page scoped to the current session's user
				// ID and session ID.
				List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123)
					+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
					+ global::A.OTWB.B(16392)
					+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
					+ global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString()
					+ global::A.OTWB.B(16452) + 1.ToString()
					+ global::A.OTWB.B(16477) + 1.ToString());

				// Only a found, active, not-deleted creator leads to the scalar query with both
				// user IDs; otherwise the stored row is returned.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable table = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
					// A null table, no rows or a first cell equal to B(1534) throws.
					if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
						throw new Exception(global::A.OTWB.B(1492988));
				}
			}
			return existing;
		}

		public static async Task<List<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingAction()
		{
			// Uses an empty first argument and the default page number and size.
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotOwnerShipProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.PlotOwnerShipProcessingAction(reader);
		}

		public static async Task<List<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingAction(int entryID)
		{
			// Appends entryID in invariant culture to the query text from B(2805333).
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2805333) + entryID.ToString(CultureInfo.InvariantCulture));
			return DTO.PlotOwnerShipProcessingAction(reader);
		}

		public static async Task<List<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingAction(string firstKey, string secondKey, string thirdKey)
		{
			int parsed;
			// Each key must equal B(1525) after lowercasing or parse as an int; the checked
			// strings, not the parsed values, go into the query.
			if (firstKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(firstKey, out parsed))
				throw new Exception(global::A.OTWB.B(1589804));
			if (secondKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(secondKey, out parsed))
				throw new Exception(global::A.OTWB.B(1516294));
			if (thirdKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(thirdKey, out parsed))
				throw new Exception(global::A.OTWB.B(1588935));
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2805479) + firstKey + global::A.OTWB.B(1516751) + secondKey + global::A.OTWB.B(1590073) + thirdKey);
			return DTO.PlotOwnerShipProcessingAction(reader);
		}

		public static async Task<List<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingAction(string filter, int page, int pageSize)
		{
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotOwnerShipProcessingAction.ALL(filter, page, pageSize));
			return DTO.PlotOwnerShipProcessingAction(reader);
		}

		public static async Task<List<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingAction(string filter, string column, int value, int page, int pageSize)
		{
			// The column name enters the SQL text directly, so it must pass IsColumnName first.
			if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotOwnerShipProcessingAction.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
			return DTO.PlotOwnerShipProcessingAction(reader);
		}

		public static async Task<List<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingAction(string filter, int page, int pageSize, string suffix)
		{
			// The suffix is appended as given, so it must pass IsFilterCondition first.
			if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotOwnerShipProcessingAction.ALL(filter, page, pageSize) + suffix);
			return DTO.PlotOwnerShipProcessingAction(reader);
		}

		public static async Task<List<PlotSurvey>> PlotSurveyCREATE(PlotSurvey C)
		{
			// A failing validation stops the insert before any text is built.
			await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
			string columns = "";
			string condition = "";
			string value = "";
			string values = "";
			string sets = "";

			value = ErpWeb.Services.MyCode.Utils.valNull(C.PlotFK.ToString(), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(2008135);
			sets = sets + global::A.OTWB.B(2008152) + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.SurveyDate));
			// Only SurveyDate is added to condition, so it alone forms the condition passed to
			// Utils.I.
			condition = condition + global::A.OTWB.B(2720082) + value;
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(2720119);
			sets = sets + global::A.OTWB.B(2720144) + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(C.LandSize.ToString(), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(2805647);
			sets = sets + global::A.OTWB.B(2805668) + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(C.LandSizeUnitFK.ToString(), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(2805695);
			sets = sets + global::A.OTWB.B(2805728) + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(C.IsGPSComplete.ToString(CultureInfo.InvariantCulture), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(2805767);
			sets = sets + global::A.OTWB.B(2805798) + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492285);
			sets = sets + global::A.OTWB.B(1492308) + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.CreatedOn));
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492337);
			sets = sets + global::A.OTWB.B(1492360) + value;

			// This slot and the next two take fixed B texts rather than fields of C.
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

			// Substring(2) and Substring(5) strip the leading separators, and B(1492606) is
			// replaced by B(1492621) in the condition before Utils.I is called.
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2805835), columns.Substring(2), values.Substring(2), sets.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.PlotSurvey(reader);
		}

	}
}
