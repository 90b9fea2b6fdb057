/*
 * Edits, deletes and reads courier service type rows. Edit and Delete first await
 * BusinessLogic.ValidateBeforePost. GetCourierServiceTypeForUpdate then reloads the row by
 * EntryID, requires the same SysRowVersion and, for an updater other than the creator, runs a
 * config and branch-based rights check. Edit compares each column's formatted new and stored
 * values and passes only the changed ones, with an EntryID condition, to K; Delete passes the
 * EntryID condition to M. The read overloads build SQL from ALL or literal queries, check caller
 * text with IsFilterCondition or int.TryParse, and map the reader through DTO.CourierServiceType.
 */
using System;
using System.Web.UI;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public async static Task<List<CourierServiceType>> Edit(CourierServiceType CourierServiceType)
		{
			await BusinessLogic.ValidateBeforePost(CourierServiceType, Utils.CrudAction.Edit);
			string mSQL;
			string mWhere;
			string mFields;
			CourierServiceType mOld;
			mSQL = "";
			mWhere = "";
			mFields = "";
			// The loader throws on a missing, stale or forbidden row, so nothing is built in those
			// cases. The stored row it returns becomes the baseline for comparison.
			CourierServiceType rowToEdit = await GetCourierServiceTypeForUpdate(CourierServiceType);
			mOld = rowToEdit;
			rowToEdit = null;
			// mFields is reused: first it holds the formatted EntryID for the WHERE text, then
			// each column's new value in turn, while cStr2 holds the matching stored value.
			mFields = valNull(CourierServiceType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			mWhere += " AND EntryID=" + mFields;
			mFields = valNull(CourierServiceType.ServiceTypeName);
			string cStr2 = valNull(mOld.ServiceTypeName);
			if ((mFields != cStr2)) mSQL += ", ServiceTypeName=" + mFields;
			mFields = valNull(CourierServiceType.DurationHours.ToString(), true);
			cStr2 = valNull(mOld.DurationHours.ToString(), true);
			if ((mFields != cStr2)) mSQL += ", DurationHours=" + mFields;
			mFields = valNull(CourierServiceType.DurationDays.ToString(), true);
			cStr2 = valNull(mOld.DurationDays.ToString(), true);
			if ((mFields != cStr2)) mSQL += ", DurationDays=" + mFields;
			mFields = valNull(CourierServiceType.UpdatedBy.ToString(), true);
			cStr2 = valNull(mOld.UpdatedBy.ToString(), true);
			// UpdatedBy and UpdatedOn are compared like the other columns, so a change in them
			// alone is enough to produce an update.
			if ((mFields != cStr2)) mSQL += ", UpdatedBy=" + mFields;
			mFields = valNull(ToDateString(CourierServiceType.UpdatedOn));
			cStr2 = valNull(ToDateString(mOld.UpdatedOn));
			if ((mFields != cStr2)) mSQL += ", UpdatedOn=" + mFields;
			mFields = valNull(CourierServiceType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			cStr2 = valNull(mOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if ((mFields != cStr2)) mSQL += ", IsDeleted=" + mFields;
			mFields = valNull(CourierServiceType.IsUrgent.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			cStr2 = valNull(mOld.IsUrgent.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if ((mFields != cStr2)) mSQL += ", IsUrgent=" + mFields;
			mFields = valNull(CourierServiceType.PremiumFeatureFK.ToString(), true);
			cStr2 = valNull(mOld.PremiumFeatureFK.ToString(), true);
			if ((mFields != cStr2)) mSQL += ", PremiumFeatureFK=" + mFields;
			// When no column differs, the method returns null and K is not called.
			if ((mSQL == "")) return null;
			// Substring(2) drops the leading ", " of the SET list and Substring(5) the leading "
			// AND " of the condition before they go to K.
			return DTO.CourierServiceType(await K("CourierServiceType", mSQL.Substring(2), mWhere.Substring(5) 
						.Replace(",", ".")));
		}

		public async static Task<int> Delete(CourierServiceType CourierServiceType)
		{
			await BusinessLogic.ValidateBeforePost(CourierServiceType, Utils.CrudAction.Delete);
			string mSQL;
			string mWhere;
			mSQL = "";
			mWhere = "";
			CourierServiceType deleteRow = await GetCourierServiceTypeForUpdate(CourierServiceType);
			var mOld = deleteRow;
			deleteRow = null;
			mWhere = CourierServiceType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(mWhere)) {
				mWhere = "null";
			}
			mSQL += " AND EntryID=" + mWhere;
			// Substring(5) removes the leading " AND ", leaving for example "EntryID=17". The int
			// result from M is returned.
			return await M("CourierServiceType", mSQL.Substring(5) 
						.Replace(",", "."));
		}

		/// <summary>
		/// Shared guard for Edit and Delete that returns the stored row or throws.
		/// </summary>
		private async static Task<CourierServiceType> GetCourierServiceTypeForUpdate(CourierServiceType JsonData)
		{
			var mModel = JsonData;
			var rows = await CourierServiceType(mModel.EntryID);
			// Exactly one row must match the EntryID; none or several both throw.
			if ((rows == null) || rows.Count != 1) throw new Exception("RECORD NOT FOUND!!");
			var singleRow = rows[0];
			// A SysRowVersion different from the caller's means the row changed since it was read,
			// so the call throws.
			if ((singleRow.SysRowVersion != JsonData.SysRowVersion)) throw new Exception("DATA MODIFIED BY OTHER USER!!");
			if (JsonData.UpdatedBy.HasValue && singleRow.CreatedBy.HasValue && singleRow.CreatedBy.Value != JsonData.UpdatedBy.Value) {
				var lstConfig = await DTO.Config("SELECT * FROM Config WHERE EntryID=" + JsonData.UpdatedBy.Value.ToString() + " AND ConfigName='__Is_Multi_Branch_Data_Isolation_Enabled__' AND ConfigValue='Y'");
				// A matching Config row for the updater skips the branch checks. The user and
				// branch queries run only when none is found.
				if (lstConfig == null || lstConfig.Count == 0) {
					string mUserActiveDeletedSQL = "SELECT IsActive, IsDeleted " + 
						" FROM BRANCH INNER JOIN UserData ON BRANCH.EntryID = UserData.BranchFK WHERE (UserData.EntryID = " + GetSessionValue(Sessions.UserEntryID, "null") + ") AND (UserData.SessionID = '" + GetSessionValue(Sessions.SessionID, "null") +
						"') AND (UserData.EntryID = " + singleRow.CreatedBy.Value.ToString() + ")" +
						" AND (BRANCH.IsDeleted = 0) AND (UserData.IsDeleted = 0) AND BRANCH.IsActive = " + 1.ToString() + " AND UserData.IsActive = " + 1.ToString();
					var lstUserData = await DTO.UserData(mUserActiveDeletedSQL);
					// The ModuleAssigned query runs only when the session user's row is active and
					// not deleted; otherwise nothing is thrown here.
					if ((lstUserData != null) && (lstUserData.Count > 0) && lstUserData[0].IsActive && !lstUserData[0].IsDeleted) {
						DataTable dt = await GetDTAsync("SELECT TOP 1 ModuleAssigned FROM UserData WHERE IsDeleted=0 AND EntryID=" + JsonData.UpdatedBy.Value.ToString() + " AND BranchFK IN(SELECT BranchFK FROM UserData WHERE EntryID=" + singleRow.CreatedBy.Value.ToString() + ")", false, "", "");
						// A null table, no row, or a first value of "Data Administrator" throws
						// the no-authority message.
						if ((dt == null) || (dt.Rows.Count == 0) || (dt.Rows[0][0].ToString() == "Data Administrator")) {
							throw new Exception("No authority for data modification!!");
						}
						dt = null;
					}
					lstUserData = null;
				}
				lstConfig = null;
			}
			return singleRow;
		}
		/// <summary>
		/// Passes an empty filter with the shared default page number and page size to ALL.
		/// </summary>
		public async static Task<List<CourierServiceType>> CourierServiceType()
		{
			SqlDataReader dr = await V(Models.CourierServiceType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.CourierServiceType(dr);
		}

		public async static Task<List<CourierServiceType>> CourierServiceType(Int32 param0)
		{
			// Looks up by EntryID using an invariant-culture number.
			// GetCourierServiceTypeForUpdate depends on this overload to return the single stored
			// row.
			SqlDataReader dr = await V("SELECT * FROM CourierServiceType WHERE EntryID=" + param0.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.CourierServiceType(dr);
		}

		public async static Task<List<CourierServiceType>> CourierServiceType(string Sql, Int32 PageNo, Int32 RecordCount)
		{
			SqlDataReader dr = await V(Models.CourierServiceType.ALL(Sql, PageNo, RecordCount));
			return DTO.CourierServiceType(dr);
		}

		public async static Task<List<CourierServiceType>> CourierServiceType(string Sql, string OrderBy, Int32 ThenBy, Int32 PageNo, Int32 RecordCount)
		{
			if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
			// OrderBy must pass IsFilterCondition. Rows are sorted by it descending, then by
			// ThenBy as an invariant-culture number; for example, OrderBy "DurationDays" and
			// ThenBy 2 append " ORDER BY DurationDays DESC, 2".
			SqlDataReader dr = await V(Models.CourierServiceType.ALL(Sql, PageNo, RecordCount) + " ORDER BY " + OrderBy + " DESC, " + ThenBy.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.CourierServiceType(dr);
		}

		public async static Task<List<CourierServiceType>> CourierServiceType(string Select, string Columns, string Tables, string Where)
		{
			// Each of the four parts must be "null" in any case or parse as an int, since each is
			// concatenated into the SELECT text. For example, Select "1", Columns "null", Tables
			// "2" and Where "3" produce "SELECT 1 null FROM 2 WHERE 3;".
			if (Select.ToLower() != "null" && !Int32.TryParse(Select, out _)) {
				throw new Exception("Invalid parameter for 'Select'");
			}
			if (Columns.ToLower() != "null" && !Int32.TryParse(Columns, out _)) {
				throw new Exception("Invalid parameter for 'Columns'");
			}
			if (Tables.ToLower() != "null" && !Int32.TryParse(Tables, out _)) {
				throw new Exception("Invalid parameter for 'Tables'");
			}
			if (Where.ToLower() != "null" && !Int32.TryParse(Where, out _)) {
				throw new Exception("Invalid parameter for 'Where'");
			}
			SqlDataReader dr = await V("SELECT " + Select + " " + Columns + " FROM " + Tables + " WHERE " + Where + ";");
			return DTO.CourierServiceType(dr);
		}

		public async static Task<List<CourierServiceType>> CourierServiceType(string Sql, Int32 PageNo, Int32 RecordCount, string OrderBy)
		{
			// OrderBy must pass IsFilterCondition and is appended directly to ALL's output.
			if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
			SqlDataReader dr = await V(Models.CourierServiceType.ALL(Sql, PageNo, RecordCount) + OrderBy);
			return DTO.CourierServiceType(dr);
		}
	}
}
