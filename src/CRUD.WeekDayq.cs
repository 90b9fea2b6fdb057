using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public async static Task<List<WeekDayq>> WeekDayq(string Columns, int RowIndex, int TakeRows)
        {
			return DTO.WeekDayq(await V(ErpWeb.Services.Models.WeekDayq.ALL(Columns, RowIndex, TakeRows)));
		}
		public async static Task<List<WeekDayq>> WeekDayq()
        {
			return DTO.WeekDayq(await V(ErpWeb.Services.Models.WeekDayq.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}
		public async static Task<List<WeekDayq>> WeekDayq(string Columns, string FilterColumn, int FilterValue, int RowIndex, int TakeRows)
        {
			return DTO.WeekDayq(await V(ErpWeb.Services.Models.WeekDayq.ALL(Columns, RowIndex, TakeRows) + " WHERE " + QuoteColumnName(FilterColumn) + " = " + FilterValue.ToString(CultureInfo.InvariantCulture)));
		}
		#if REPEAT // built in CRUD.BuildingType-DataPlan.cs
		private static string QuoteColumnName(string columnName)
		{
			using (var builder = new SqlCommandBuilder())
			{
				return builder.QuoteIdentifier(columnName);
			}
		}
		#endif
		public async static Task<List<WeekDayq>> WeekDayq(int EntryID)
        {
			return DTO.WeekDayq(await V("SELECT * FROM tdWeekDays WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
		}
		public async static Task<List<WeekDayq>> WeekDayq_Search(string WeekDayName)
        {
			if (WeekDayName != null && WeekDayName.ToLower() != "null" && WeekDayName.Length > 25) throw new Exception("Length exceeds!");
			return DTO.WeekDayq(await V("SELECT * FROM tdWeekDays"
				+ " WHERE " + "WeekDayName LIKE " + SingleQuotesExceptNull(WeekDayName)));
		}
		public async static Task<List<WeekDayq>> Save(WeekDayq q)
        {
			await BusinessLogic.ValidateBeforePost(q, CrudAction.Create);
			var SQL = "";
			var Keys = "";
			var Cols = "";
			var Vals = "";
			string Val2;
			Val2 = valNull(q.WeekDayName);
			SQL += " AND WeekDayName = " + Val2;
			Keys += ", WeekDayName";
			Cols += ", " + Val2;
			Vals += ", WeekDayName = " + Val2;
			Val2 = valNull(q.CreatedBy.ToString(), true);
			Keys += ", CreatedBy";
			Cols += ", " + Val2;
			Vals += ", CreatedBy = " + Val2;
			Val2 = valNull(ToDateString(q.CreatedOn));
			Keys += ", CreatedOn";
			Cols += ", " + Val2;
			Vals += ", CreatedOn = " + Val2;
			Val2 = "NULL";
			Keys += ", UpdatedBy";
			Cols += ", " + Val2;
			Vals += ", UpdatedBy = " + Val2;
			Val2 = "NULL";
			Keys += ", UpdatedOn";
			Cols += ", " + Val2;
			Vals += ", UpdatedOn = " + Val2;
			Val2 = "0";
			Keys += ", IsDeleted";
			Cols += ", " + Val2;
			Vals += ", IsDeleted = " + Val2;
			var foo = await I("tdWeekDays", Keys.Substring(2), Cols.Substring(2), Vals.Substring(2), SQL.Substring(5).Replace("ROW_VERSION,", ""));
			return DTO.WeekDayq(foo);
		}
		public async static Task<List<WeekDayq>> Edit(WeekDayq q)
        {
			await BusinessLogic.ValidateBeforePost(q, CrudAction.Edit);
			var SQL = "";
			var UpdateSet = "";
			string ColumnValueNew;
			string ColumnValueOld;
			var rOld = await WeekDayq(q);
			string Val2;
			Val2 = valNull(q.EntryID.ToString(CultureInfo.InvariantCulture), true);
			SQL += " AND EntryID = " + Val2;
			ColumnValueNew = valNull(q.WeekDayName);
			ColumnValueOld = valNull(rOld.WeekDayName);
			if (ColumnValueNew != ColumnValueOld) UpdateSet += ", WeekDayName = " + ColumnValueNew;
			Val2 = valNull(q.UpdatedBy.ToString(), true);
			ColumnValueNew = valNull(q.UpdatedBy.ToString(), true);
			ColumnValueOld = valNull(rOld.UpdatedBy.ToString(), true);
			if (ColumnValueNew != ColumnValueOld) UpdateSet += ", UpdatedBy = " + Val2;
			Val2 = valNull(ToDateString(q.UpdatedOn));
			ColumnValueNew = valNull(ToDateString(q.UpdatedOn));
			ColumnValueOld = valNull(ToDateString(rOld.UpdatedOn));
			if (ColumnValueNew != ColumnValueOld) UpdateSet += ", UpdatedOn = " + Val2;
			Val2 = valNull(q.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			ColumnValueNew = valNull(q.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			ColumnValueOld = valNull(rOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (ColumnValueNew != ColumnValueOld) UpdateSet += ", IsDeleted = " + Val2;

			if (UpdateSet == "") return null;
			 var foo = await K("tdWeekDays", UpdateSet.Substring(2), SQL.Substring(5).Replace("ROW_VERSION,", ""));
			return DTO.WeekDayq(foo);
		}
		public async static Task<int> Delete(WeekDayq q)
        {
			await BusinessLogic.ValidateBeforePost(q, CrudAction.Delete);
			string Criteria = "";
			string Val2 = "";
			var rOld = await WeekDayq(q);
			Val2 = q.EntryID.ToString(CultureInfo.InvariantCulture);
			if (String.IsNullOrEmpty(Val2)) Val2 = "NULL";
			Criteria += " AND EntryID = " + Val2;
			return await M("tdWeekDays", Criteria.Substring(5).Replace("ROW_VERSION,", ""));
		}
		public async static Task<WeekDayq> WeekDayq(WeekDayq q)
        {
			var rTemp = await WeekDayq(q.EntryID);
			if (rTemp == null || rTemp.Count != 1) throw new Exception("Sorry! Data Error - Wrong number of rows returned");
			WeekDayq rNew = rTemp[0];
			if (rNew.SysRowVersion != q.SysRowVersion) throw new Exception("Data Conflict Error: Current data is modified by another user since you fetched the data and before you post your save - Error# 11001817746");
			if (q.UpdatedBy != null && rNew.CreatedBy != null && rNew.CreatedBy.Value != q.UpdatedBy.Value)
			{
				var Users = await DTO.Config("SELECT UserID FROM hdUsers WHERE EntryID = " + q.UpdatedBy.Value.ToString() + " AND IsActive=1");
				if (Users != null && Users.Count > 0)
                {
					return rNew;
				}
				var lstUserData = await DTO.UserData("SELECT UserEntryID FROM tdUserRoles WHERE IsActive=1 AND IsDeleted=0 " +
					"AND tdUserRoles.BrandEntryID IN (SELECT spu.BrandEntryID FROM vwPublicUsers spu WHERE spu.UserName='" + GetSessionValue(Sessions.UserEntryID, "NULL") +
					"' AND spu.SessionID='" + GetSessionValue(Sessions.SessionID, "NULL") + "')" +
					" AND tdUserRoles.UserEntryID=" + rNew.CreatedBy.Value.ToString() +
					" AND tdUserRoles.RoleEntryID=" + 1.ToString() +
					" AND tdUserRoles.ComDivEntryID=" + 1.ToString());
				if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
				{
					var dt = await GetDTAsync("SELECT ISNULL((SELECT TOP 1 LoginID FROM tdUserRoles WHERE tdUserRoles.UserEntryID IN (" + q.UpdatedBy.Value.ToString() + ", " +
						rNew.CreatedBy.Value.ToString() + ")),'A')");
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("Data Conflict Error: Current data is modified by Admin User - Error# 11001817630");
				}
			}
			return rNew;
		}
	}
}
