/*
 * Lists HotelRoomCategory rows and inserts, updates, deletes and reads JudicialCourt rows for the
 * shared CRUD class. Insert and Update build comma-separated column, value and assignment lists
 * with Delimiter, plus an " AND "-joined condition, then pass them to Utils.I or Utils.K. Update
 * and Delete first call GetRowForUpdateCheck, which rereads the row through JudicialCourt(int) and
 * enforces the row version and edit rights before anything is sent. Every method rethrows caught
 * exceptions unchanged.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		// Separator of the column, value and condition lists that the JudicialCourt commands build.
		private const string Delimiter = ",";

		/// <summary>
		/// SqlFilter is appended after the query from HotelRoomCategory.ALL, so it must pass
		/// IsFilterCondition. A failing filter throws before any query runs.
		/// </summary>
		public static async Task<List<HotelRoomCategory>> HotelRoomCategoryALL(string SearchText, int pageNumber12345, int pageSize12345, string SqlFilter)
		{
			if (!IsFilterCondition(SqlFilter)) throw new Exception("Invalid filter");
			SqlDataReader objdr = null;
			try
			{
				objdr = await Utils.V(Models.HotelRoomCategory.ALL(SearchText, pageNumber12345, pageSize12345) + SqlFilter);
				return DTO.HotelRoomCategory(objdr);
			}
			catch (Exception ex)
			{
				// A bare throw rethrows the original exception with its stack trace, so callers
				// see the failure from Utils.V or DTO as it was.
				throw;
			}
		}
		/// <summary>
		/// Validation runs first. Each field block then appends to Columns, Values and qCol, and to
		/// qVal only for CourtName and AddressLocationFK.
		/// </summary>
		public static async Task<List<JudicialCourt>> Insert(JudicialCourt objvm)
		{
			try
			{
				await BusinessLogic.ValidateBeforePost(objvm, MyCode.Utils.CrudAction.Create);
				string Columns = "";
				string Values = "";
				string qCol = "";
				string qVal = "";
				string sqlValue = "";

				//CourtName
				{
					sqlValue = Utils.valNull(objvm.CourtName);
					Columns += Delimiter + " [CourtName]";
					Values += Delimiter + " " + sqlValue;
					qCol += Delimiter + " [CourtName] = " + sqlValue;
					// qVal collects " AND " fragments, so the condition passed to Utils.I matches
					// on CourtName and AddressLocationFK only.
					qVal += @" AND [CourtName] = " + sqlValue;
				}
				//AddressLocationFK
				{
					sqlValue = Utils.valNull(objvm.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
					Columns += Delimiter + " [AddressLocationFK]";
					Values += Delimiter + " " + sqlValue;
					qCol += Delimiter + " [AddressLocationFK] = " + sqlValue;
					qVal += @" AND [AddressLocationFK] = " + sqlValue;
				}
				//DepartmentFK
				{
					sqlValue = Utils.valNull(objvm.DepartmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
					Columns += Delimiter + " [DepartmentFK]";
					Values += Delimiter + " " + sqlValue;
					qCol += Delimiter + " [DepartmentFK] = " + sqlValue;
				}
				//CreatedBy
				{
					sqlValue = Utils.valNull(objvm.CreatedBy.ToString(), true);
					Columns += Delimiter + " [CreatedBy]";
					Values += Delimiter + " " + sqlValue;
					qCol += Delimiter + " [CreatedBy] = " + sqlValue;
				}
				//CreatedOn
				{
					sqlValue = Utils.valNull(MyCode.Utils.ToDateString(objvm.CreatedOn));
					Columns += Delimiter + " [CreatedOn]";
					Values += Delimiter + " " + sqlValue;
					qCol += Delimiter + " [CreatedOn] = " + sqlValue;
				}
				//UpdatedBy
				{
					// A new row always gets null UpdatedBy and UpdatedOn and an IsDeleted of 0,
					// whatever the object holds.
					sqlValue = "null";
					Columns += Delimiter + " [UpdatedBy]";
					Values += Delimiter + " " + sqlValue;
					qCol += Delimiter + " [UpdatedBy] = " + sqlValue;
				}
				//UpdatedOn
				{
					sqlValue = "null";
					Columns += Delimiter + " [UpdatedOn]";
					Values += Delimiter + " " + sqlValue;
					qCol += Delimiter + " [UpdatedOn] = " + sqlValue;
				}
				//IsDeleted
				{
					sqlValue = @"0";
					Columns += Delimiter + " [IsDeleted]";
					Values += Delimiter + " " + sqlValue;
					qCol += Delimiter + " [IsDeleted] = " + sqlValue;
				}
				// Substring(2) drops the leading ", " of each list and Substring(5) drops the
				// leading " AND ". For example, ", [CourtName], [AddressLocationFK]" becomes
				// "[CourtName], [AddressLocationFK]". Double quotes in the condition are replaced
				// with single quotes.
				SqlDataReader objdr = await Utils.I(@"[sc_CRUD_JudicialCourt_Insert]", Columns.Substring(2), Values.Substring(2), qCol.Substring(2), qVal.Substring(5).Replace(@"""", @"'"));
				return DTO.JudicialCourt(objdr);
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		/// <summary>
		/// Validation comes first, then GetRowForUpdateCheck, which throws on a missing row, a
		/// version mismatch or a denied right. Then each editable field's SQL text is compared with
		/// the stored row's, and only differing fields are sent. The Created fields are never
		/// compared.
		/// </summary>
		public static async Task<List<JudicialCourt>> Update(JudicialCourt objvm)
		{
			try
			{
				await BusinessLogic.ValidateBeforePost(objvm, MyCode.Utils.CrudAction.Edit);
				string Values = "";
				string Query = "";
				string sqlValue = "";

				JudicialCourt objRowToCheck = await GetRowForUpdateCheck(objvm);
				JudicialCourt objRow = objRowToCheck;
				objRowToCheck = null;

				//EntryID
				{
					sqlValue = Utils.valNull(objvm.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
					// EntryID only forms the condition and is never part of the assignment list.
					Query += " AND EntryID = " + sqlValue;
				}
				//CourtName
				{
					sqlValue = Utils.valNull(objvm.CourtName);
					string sqlValueNew = Utils.valNull(objRow.CourtName);
					// sqlValueNew holds the stored row's value. Both sides are formatted the same
					// way before comparing, so equal values give equal text.
					if (sqlValue != sqlValueNew) Values += Delimiter + " [CourtName] = " + sqlValue;
				}
				//AddressLocationFK
				{
					sqlValue = Utils.valNull(objvm.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
					string sqlValueNew = Utils.valNull(objRow.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
					if (sqlValue != sqlValueNew) Values += Delimiter + " [AddressLocationFK] = " + sqlValue;
				}
				//DepartmentFK
				{
					sqlValue = Utils.valNull(objvm.DepartmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
					string sqlValueNew = Utils.valNull(objRow.DepartmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
					if (sqlValue != sqlValueNew) Values += Delimiter + " [DepartmentFK] = " + sqlValue;
				}
				//UpdatedBy
				{
					sqlValue = Utils.valNull(objvm.UpdatedBy.ToString(), true);
					string sqlValueNew = Utils.valNull(objRow.UpdatedBy.ToString(), true);
					if (sqlValue != sqlValueNew) Values += Delimiter + " [UpdatedBy] = " + sqlValue;
				}
				//UpdatedOn
				{
					sqlValue = Utils.valNull(MyCode.Utils.ToDateString(objvm.UpdatedOn));
					string sqlValueNew = Utils.valNull(MyCode.Utils.ToDateString(objRow.UpdatedOn));
					if (sqlValue != sqlValueNew) Values += Delimiter + " [UpdatedOn] = " + sqlValue;
				}
				//IsDeleted
				{
					sqlValue = Utils.valNull(objvm.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
					string sqlValueNew = Utils.valNull(objRow.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
					if (sqlValue != sqlValueNew) Values += Delimiter + " [IsDeleted] = " + sqlValue;
				}
				// When no field changed, null is returned and Utils.K is not called, so callers
				// must treat null as "nothing saved".
				if (Values == "")
				{
					return null;
				}
				else
				{
					// For example, if only CourtName changed, Values holds one fragment, and
					// Substring(2) leaves "[CourtName] = " followed by the formatted value.
					SqlDataReader objdr = await Utils.K(@"[sc_CRUD_JudicialCourt_Insert]", Values.Substring(2), Query.Substring(5).Replace(@"""", @"'"));
					return DTO.JudicialCourt(objdr);
				}
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		public static async Task<int> Delete(JudicialCourt objvm)
		{
			try
			{
				await BusinessLogic.ValidateBeforePost(objvm, MyCode.Utils.CrudAction.Delete);
				string Query = "";
				string sqlValue = "";

				JudicialCourt objRowToCheck = await GetRowForUpdateCheck(objvm);
				JudicialCourt objRow = objRowToCheck;
				objRowToCheck = null;

				sqlValue = objvm.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
				if (string.IsNullOrEmpty(sqlValue)) sqlValue = @"NULL";
				Query += " AND EntryID = " + sqlValue;
				// For EntryID 12, Query is " AND EntryID = 12" and Substring(5) leaves "EntryID =
				// 12".
				return await Utils.M(@"[sc_CRUD_JudicialCourt_Insert]", Query.Substring(5).Replace(@"""", @"'"));
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		/// <summary>
		/// Returns the stored row for Update and Delete, or throws. It uses the messages in Utils
		/// for a missing or duplicate row and for a version conflict.
		/// </summary>
		public static async Task<JudicialCourt> GetRowForUpdateCheck(JudicialCourt objvm)
		{
			try
			{
				List<JudicialCourt> listJudicialCourt;
				listJudicialCourt = await JudicialCourt(objvm.EntryID);
				if (listJudicialCourt == null || listJudicialCourt.Count != 1) throw new Exception(MyCode.Utils.MsgUpdateCheckError);
				if (listJudicialCourt[0].SysRowVersion != objvm.SysRowVersion) throw new Exception(MyCode.Utils.MsgDBVersionConflict);

				// The rights test applies only when the editor and the creator are both set and
				// differ. Otherwise the row is returned as is.
				if (objvm.UpdatedBy != null && listJudicialCourt[0].CreatedBy != null && listJudicialCourt[0].CreatedBy != objvm.UpdatedBy)
				{
					// Any config row for the editor whose JSON Body has ChatUsingUserEntryID above
					// zero permits the edit immediately.
					if ((await DTO.Config(@" WHERE EntryID = " + objvm.UpdatedBy.Value.ToString() + " AND ISJSON(Body) > 0 AND JSON_VALUE(Body, '$.ChatUsingUserEntryID')> 0 "))?.Count > 0) return listJudicialCourt[0];

					List<UserData> loadForm_1_PageData = await DTO.UserData(@" WHERE E.EntryID = 1" + @" AND '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + @"' = '" + Utils.GetSessionValue(Sessions.SessionID, "") + @"'" + @" AND E.EntryID = " + listJudicialCourt[0].CreatedBy.Value.ToString() + @" AND (U.UserGroupFK = " + ((int)Enums.UserGroup.Admin).ToString() + @" OR U.UserGroupFK = " + ((int)Enums.UserGroup.Admin).ToString() + @")");
					// Only an active, non-deleted first user row leads to the system-table query.
					// Otherwise the edit is allowed.
					if (loadForm_1_PageData != null && loadForm_1_PageData.Count > 0 && loadForm_1_PageData[0].IsActive && !loadForm_1_PageData[0].IsDeleted)
					{
						DataTable loadForm_2_PageData = await Utils.GetDTAsync(@" SELECT EntryID FROM [tr_Sys_System] WHERE EntryID = 1 AND UpdatedBy = " + objvm.UpdatedBy.Value.ToString() + @" AND (SELECT E.CreatedBy FROM [tr_Sys_JudicialCourt] E WHERE E.EntryID = " + listJudicialCourt[0].CreatedBy.Value.ToString() + @") IS NULL", false, "", "");
						// A null table, an empty table, or a first cell equal to "Yes" denies the
						// edit with this message.
						if (loadForm_2_PageData == null || loadForm_2_PageData.Rows.Count == 0 || loadForm_2_PageData.Rows[0][0].ToString() == "Yes")
						{
							throw new Exception("You are not allowed to change this record.");
						}
						loadForm_2_PageData = null;
					}
				}

				return listJudicialCourt[0];
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		public static async Task<List<JudicialCourt>> JudicialCourtALL()
		{
			SqlDataReader objdr = null;
			try
			{
				// Returns the default first page with an empty search text.
				objdr = await Utils.V(Models.JudicialCourt.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
				return DTO.JudicialCourt(objdr);
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		public static async Task<List<JudicialCourt>> JudicialCourt(int EntryID)
		{
			SqlDataReader objdr = null;
			try
			{
				// GetRowForUpdateCheck relies on this returning exactly one row for an existing
				// EntryID.
				objdr = await Utils.V(@" SELECT * FROM [tr_Sys_JudicialCourt] WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
				return DTO.JudicialCourt(objdr);
			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}
}
