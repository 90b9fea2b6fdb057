/*
 * Reads HealthProfileItemRange rows through several selectors and also creates HospitalBeds rows.
 * Each reader builds SQL text, passes it to Utils.V, and turns the returned reader into a list
 * with DTO.HealthProfileItemRange. DR reloads one range by EntryID and compares SysRowVersion
 * before a change may proceed. When the editor is not the creator, DR then checks config rows,
 * user data and a database function, in that order. C builds four aligned strings (column list,
 * value list, SET list and match condition) from the same per-column values and hands them to
 * Utils.I.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Globalization;
//Do not remove unused imports.  They are used by other code.
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		//all rows from database

		public static async Task<List<HealthProfileItemRange>> HealthProfileItemRange()
		{
			SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.HealthProfileItemRange.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.HealthProfileItemRange(rdr);
		}
		public static async Task<List<HealthProfileItemRange>> HealthProfileItemRange(string strFK)
		{
			int intFK;
			// Accepts the text "null" in any letter case, which selects rows with no parent.
			// Anything else must parse as an int, so only a number reaches the query text, and an
			// empty string throws.
			if (strFK.ToLower() != "null" && !int.TryParse(strFK, out intFK)) throw new Exception("Invalid key value.");
			// For "NULL" the condition becomes [HealthProfileItemFK] IS NULL, because = null would
			// match no row in SQL. For "42" it becomes [HealthProfileItemFK]=42.
			SqlDataReader rdr = await Utils.V("select * from [vw_HealthProfileItemRange] where [HealthProfileItemFK]" + (strFK.ToLower() == "null" ? " IS NULL" : "=" + strFK));
			return DTO.HealthProfileItemRange(rdr);
		}
		public static async Task<List<HealthProfileItemRange>> HealthProfileItemRange(string strFilter, int pageNo, int pageSize)
		{
			SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.HealthProfileItemRange.ALL(strFilter, pageNo, pageSize));
			return DTO.HealthProfileItemRange(rdr);
		}
		public static async Task<List<HealthProfileItemRange>> HealthProfileItemRange(string strFilter, string strField, int intValue, int pageNo, int pageSize)
		{
			// Appends an extra AND condition to the text from ALL, so that text must accept a
			// trailing condition. intValue is written with invariant culture, so field Status and
			// value 7 give and [Status]=7.
			SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.HealthProfileItemRange.ALL(strFilter, pageNo, pageSize) + " and [" + strField + "]=" + intValue.ToString(CultureInfo.InvariantCulture));
			return DTO.HealthProfileItemRange(rdr);
		}
		public static async Task<List<HealthProfileItemRange>> HealthProfileItemRange(string strFilter, int pageNo, int pageSize, string strOrderBy)
		{
			// strOrderBy is appended as-is after the text from ALL. It is first checked by
			// IsFilterCondition, and a false result throws.
			if (!IsFilterCondition(strOrderBy)) throw new Exception("Invalid filter");
			SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.HealthProfileItemRange.ALL(strFilter, pageNo, pageSize) + strOrderBy);
			return DTO.HealthProfileItemRange(rdr);
		}
		//One at a time
		public static async Task<List<HealthProfileItemRange>> HealthProfileItemRange(int EntryID)
		{
			// Returns a list, not one item. DR treats any count other than 1 as not found.
			SqlDataReader rdr = await Utils.V("select * from [vw_HealthProfileItemRange] where [EntryID]=" + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.HealthProfileItemRange(rdr);
		}
		
		/// <summary>
		/// Returns the stored copy when the caller may proceed. It throws on a missing row, a
		/// SysRowVersion mismatch or a failed permission check. If either UpdatedBy or the stored
		/// CreatedBy is null, or the two are equal, the stored row is returned with no further
		/// check.
		/// </summary>
		public async Task<HealthProfileItemRange> DR(HealthProfileItemRange _this)
		{
			List<HealthProfileItemRange> HealthProfileItemRanges = await HealthProfileItemRange(_this.EntryID);
			if (HealthProfileItemRanges == null || HealthProfileItemRanges.Count != 1) throw new Exception("Record not found.");
			HealthProfileItemRange _other = HealthProfileItemRanges[0];
			// The caller's SysRowVersion must equal the one just read. An edit based on an older
			// read therefore throws instead of overwriting newer data.
			if (_other.SysRowVersion != _this.SysRowVersion) throw new Exception("DBC Concurrency violation.");
			if (_this.UpdatedBy != null && _other.CreatedBy != null && _other.CreatedBy.Value != _this.UpdatedBy.Value)
			{
				List<Config> _myconfig = await DTO.Config("select * from [vw_Config] where [ApplicationUserFK]="+_this.UpdatedBy.Value.ToString()+"");
				// Any config row for the editor ends the check early and allows the change.
				if (_myconfig != null && _myconfig.Count > 0) return _other;
				// Sends the session user id and session id, each defaulting to the text null when
				// absent, plus the creator id, with page number and page size both 1.
				List<UserData> _userdata = await DTO.UserData("exec [usp_UserData] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + _other.CreatedBy.Value.ToString() + ", @PageNo=" + 1.ToString() + ", @PageSize=" + 1.ToString());
				// The database function is asked only when the first user-data row is active and
				// not deleted; otherwise the stored row is returned unchecked.
				if (_userdata != null && _userdata.Count > 0 && _userdata[0].IsActive && !_userdata[0].IsDeleted)
				{
					DataTable dt = await Utils.GetDTAsync("select [dbo].[fn_CanChangeRecordOf](" + _this.UpdatedBy.Value.ToString() + ", " + _other.CreatedBy.Value.ToString() + ")", false, "", "");
					// A null table, an empty table or a first value of 0 blocks the change.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You can't Delete this record!");
				}
			}
			return _other;
		}

		/// <summary>
		/// Each column's value is appended to up to four strings, each with a leading separator, so
		/// the strings stay aligned by position.
		/// </summary>
		public static async Task<List<HospitalBeds>> C(HospitalBeds _this)
		{
			await BusinessLogic.ValidateBeforePost(_this, CrudAction.Create);
			string strFields = "";
			string strWhere = "";
			string strValue = "";
			string strValues = "";
			string strSet = "";

			strValue = Utils.valNull(_this.BedId);
			// Only BedId and BedLocationFK go into strWhere, so the match condition passed with
			// the insert covers just these two columns.
			strWhere = strWhere + " and [BedId]=" + strValue;
			strValues = strValues + ", " + strValue;
			strFields += ", [BedId]";
			strSet = strSet + ", [BedId]=" + strValue;

			// The flag true is passed to valNull for numeric columns here, and not for text or
			// date columns.
			strValue = Utils.valNull(_this.BedLocationFK.ToString(CultureInfo.InvariantCulture), true);
			strWhere = strWhere + " and [BedLocationFK]=" + strValue;
			strValues = strValues + ", " + strValue;
			strFields += ", [BedLocationFK]";
			strSet = strSet + ", [BedLocationFK]=" + strValue;

			strValue = Utils.valNull(_this.CreatedBy.ToString(), true);
			strValues = strValues + ", " + strValue;
			strFields += ", [CreatedBy]";
			strSet = strSet + ", [CreatedBy]=" + strValue;

			strValue = Utils.valNull(Utils.ToDateString(_this.CreatedOn));
			strValues = strValues + ", " + strValue;
			strFields += ", [CreatedOn]";
			strSet = strSet + ", [CreatedOn]=" + strValue;

			// A new row always starts with UpdatedBy and UpdatedOn null and IsDeleted 0, whatever
			// the caller sent.
			strValue = "null";
			strValues = strValues + ", " + strValue;
			strFields += ", [UpdatedBy]";
			strSet = strSet + ", [UpdatedBy]=" + strValue;

			strValue = "null";
			strValues = strValues + ", " + strValue;
			strFields += ", [UpdatedOn]";
			strSet = strSet + ", [UpdatedOn]=" + strValue;

			strValue = "0";
			strValues = strValues + ", " + strValue;
			strFields += ", [IsDeleted]";
			strSet = strSet + ", [IsDeleted]=" + strValue;

			// Substring(2) drops the leading ", " and Substring(5) drops the leading " and ". The
			// Replace turns any =null in the condition into is null, so [BedLocationFK]=null
			// becomes [BedLocationFK] is null.
			SqlDataReader rdr = await Utils.I("HospitalBeds", strFields.Substring(2), strValues.Substring(2), strSet.Substring(2), strWhere.Substring(5).Replace("=null", " is null"));
			return DTO.HospitalBeds(rdr);
		}
	}
}
