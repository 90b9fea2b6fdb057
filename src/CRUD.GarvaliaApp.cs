/*
 * Deletes, reads and inserts records for GarvaliaApp and GarvaliaAppLock by concatenating SQL text
 * and passing it to Utils helpers, with DTO methods mapping each reader to a list. Delete first
 * calls BusinessLogic.ValidateBeforePost and then UpdateTDB. UpdateTDB reloads the row, refuses a
 * differing SysRowVersion and, when a different user is changing the row, may consult Config and
 * UserData. The read overloads vary only the condition: default paging, a key, a code value where
 * the text "null" selects NULL codes, a checked column filter, or a checked filter string. Insert
 * builds column, value, SET and WHERE lists side by side for one call to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Data.SqlClient;
using System.Web;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

		/// <summary>
		/// For key 7, strSql is " and EntryID = 7", and Substring(5) leaves "EntryID = 7".
		/// </summary>
		public static async Task<int> Delete(GarvaliaApp entity)
		{
			await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);
			string strSql = "", seqNum = "";
			// Any exception from UpdateTDB stops the delete before Utils.M runs.
			GarvaliaApp tmpBL = await UpdateTDB(entity);

			seqNum = entity.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(seqNum))
			{
				seqNum = "null";
			}
			strSql = strSql + " and EntryID = " + seqNum;
			return await Utils.M("GarvaliaApp", strSql.Substring(5).Replace("\r\n", "; "));
		}

		/// <summary>
		/// Throws unless exactly one row comes back for the key and its SysRowVersion equals the
		/// caller's. The ownership checks run only when both UpdatedBy and CreatedBy are set and
		/// they differ.
		/// </summary>
		private static async Task<GarvaliaApp> UpdateTDB(GarvaliaApp entity)
		{
			var data = await GarvaliaApp(entity.EntryID);
			if (data == null || data.Count != 1) throw new System.Exception("The record to modify did not find a row.");
			GarvaliaApp tmpBL = data[0];
			if (!(tmpBL.SysRowVersion==entity.SysRowVersion)) throw new System.Exception("This record is changed by someone else. Your update will be canceled");

			if (entity.UpdatedBy != null && tmpBL.CreatedBy != null && tmpBL.CreatedBy.Value != entity.UpdatedBy.Value)
			{
				// A matching Config row for the editor with this ConfigCode returns the stored row
				// at once, skipping the user and access checks.
				var configdata = await DTO.Config("Where UserEntryID= (" + entity.UpdatedBy.Value.ToString() + ") and ConfigCode='Update can be done only by Owner'");
				if (configdata != null && configdata.Count > 0)
				{
					return tmpBL;
				}
				var UserDataData = await DTO.UserData("Select UserEntryID,UserName,IsActive,IsDeleted from UserData where IsActive=1 and IsDeleted=0 and UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and GarvaliaAppLogin= '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and UserEntryID=" + tmpBL.CreatedBy.Value.ToString() + " and AdminNum=" + 1.ToString() + " and ChangeNum=" + 1.ToString());
				// The access count runs only when the creator lookup returns an active,
				// non-deleted user. Any other result lets the change through.
				if (UserDataData != null && UserDataData.Count > 0 && UserDataData[0].IsActive && !UserDataData[0].IsDeleted)
				{
					var dt = await Utils.GetDTAsync("Select count(1) from UserData where UserEntryID in (" + entity.UpdatedBy.Value.ToString() + ", " + tmpBL.CreatedBy.Value.ToString() + ") and IsActive=1 and IsDeleted=0", false, "", "");
					// A missing result or a count of "0" refuses the change.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
					{
						throw new System.Exception("You/your-group-owner/your-group do not have access to modify this data.");
					}
				}
			}
			return tmpBL;
		}

		public static async Task<List<GarvaliaApp>> DataLoad()
		{
			var reader = await Utils.V(ErpWeb.Services.Models.GarvaliaApp.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.GarvaliaApp(reader);
		}

		public static async Task<List<GarvaliaApp>> GarvaliaApp(int pKey)
		{
			var reader = await Utils.V("SELECT * FROM dbo.GarvaliaApp Where GarvaliaEntryID = " + pKey.ToString(CultureInfo.InvariantCulture));
			return DTO.GarvaliaApp(reader);
		}

		public static async Task<List<GarvaliaApp>> GarvaliaApp(string value)
		{
			// The text "null", in any letter case, skips the length limit and becomes an IS NULL
			// test. Any other value longer than 250 characters throws. For example, "NULL" gives
			// "GarvaliaAppCode IS NULL", while "A1" gives "= " followed by the quoted value.
			if (value.ToLower() != "null" && value.Length > 250)
			{
				throw new System.Exception("The value may not be longer than 250 characters.");
			}
			var reader = await Utils.V("SELECT * FROM dbo.GarvaliaApp Where GarvaliaAppCode" + (value.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(value)));
			return DTO.GarvaliaApp(reader);
		}

		public static async Task<List<GarvaliaApp>> GarvaliaApp(string whereClause, int startRow, int endRow)
		{
			var reader = await Utils.V(ErpWeb.Services.Models.GarvaliaApp.ALL(whereClause, startRow, endRow));
			return DTO.GarvaliaApp(reader);
		}

		public static async Task<List<GarvaliaApp>> GarvaliaApp(string whereClause, string fieldName, int fieldValue, int startRow, int endRow)
		{
			// The field name is concatenated as raw SQL, so it must pass IsColumnName. The int
			// value is written with the invariant culture.
			if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
			var reader = await Utils.V(ErpWeb.Services.Models.GarvaliaApp.ALL(whereClause, startRow, endRow) + " and " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
			return DTO.GarvaliaApp(reader);
		}

		public static async Task<List<GarvaliaApp>> GarvaliaApp(string whereClause, int startRow, int endRow, string extraClause)
		{
			// extraClause follows the base query text directly, so it must pass IsFilterCondition
			// first.
			if (!IsFilterCondition(extraClause)) throw new Exception("Invalid filter");
			var reader = await Utils.V(ErpWeb.Services.Models.GarvaliaApp.ALL(whereClause, startRow, endRow) + extraClause);
			return DTO.GarvaliaApp(reader);
		}

		/// <summary>
		/// GarvaliaDeviceFK and GarvaliaAppFK are the only fields added to the WHERE list. The
		/// other columns appear only in the column, value and SET lists.
		/// </summary>
		public static async Task<List<GarvaliaAppLock>> Insert(GarvaliaAppLock entity)
		{
			await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);
			string columns = "", whereClause = "", tmpValue = "", values = "", setClause = "";

			tmpValue = Utils.valNull(entity.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true);
			whereClause = whereClause + " and GarvaliaDeviceFK = " + tmpValue;
			values = values + ", " + tmpValue;
			columns += ", GarvaliaDeviceFK";
			setClause = setClause + ", GarvaliaDeviceFK = " + tmpValue;

			tmpValue = Utils.valNull(entity.GarvaliaAppFK.ToString(CultureInfo.InvariantCulture), true);
			whereClause = whereClause + " and GarvaliaAppFK = " + tmpValue;
			values = values + ", " + tmpValue;
			columns += ", GarvaliaAppFK";
			setClause = setClause + ", GarvaliaAppFK = " + tmpValue;

			tmpValue = Utils.valNull(Utils.ToDateString(entity.DateStopped));
			values = values + ", " + tmpValue;
			columns += ", DateStopped";
			setClause = setClause + ", DateStopped = " + tmpValue;

			tmpValue = Utils.valNull(entity.CreatedBy.ToString(), true);
			values = values + ", " + tmpValue;
			columns += ", CreatedBy";
			setClause = setClause + ", CreatedBy = " + tmpValue;

			tmpValue = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
			values = values + ", " + tmpValue;
			columns += ", CreatedOn";
			setClause = setClause + ", CreatedOn = " + tmpValue;

			// For a new lock, UpdatedBy and UpdatedOn are fixed to null and SysRowVersion to 0,
			// whatever the entity holds.
			tmpValue = "null";
			values = values + ", " + tmpValue;
			columns += ", UpdatedBy";
			setClause = setClause + ", UpdatedBy = " + tmpValue;

			tmpValue = "null";
			values = values + ", " + tmpValue;
			columns += ", UpdatedOn";
			setClause = setClause + ", UpdatedOn = " + tmpValue;

			tmpValue = "0";
			values = values + ", " + tmpValue;
			columns += ", SysRowVersion";
			setClause = setClause + ", SysRowVersion = " + tmpValue;

			// Substring(2) drops the leading ", " from each list. Substring(5) drops the leading "
			// and ", so " and GarvaliaDeviceFK = 3 and GarvaliaAppFK = 4" becomes
			// "GarvaliaDeviceFK = 3 and GarvaliaAppFK = 4".
			var reader = await Utils.I("GarvaliaAppLock", columns.Substring(2), values.Substring(2), setClause.Substring(2), whereClause.Substring(5).Replace("\r\n", "; "));
			return DTO.GarvaliaAppLock(reader);
		}
    }
}
