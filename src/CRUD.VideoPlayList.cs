/*
 * Reads video playlist rows by default page, playlist key or caller-built clauses, and records
 * edits and deletes after a concurrency and ownership check. Readers build SQL text, run it
 * through Utils.V and map the reader with DTO.VideoPlayList. Validate_EditVideoPlayList and
 * Validate_DeleteVideoPlayList each call BusinessLogic.ValidateBeforePost first and then
 * CheckVideoPlayListConcurrency. That check loads the stored row through VideoPlayList(int) and
 * throws on a missing row, a row-version mismatch or a refused permission. The edit path passes
 * only differing fields to Utils.K under the "AuditTrails" name, and the delete path passes the
 * key to Utils.M under the same name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// CRUD Operations for VideoPlayList
	/// </summary>
	public partial class CRUD
	{
		#region Read

		/// <summary>
		/// Read VideoPlayList 1
		/// </summary>
		/// <returns>List objVideoPlayList</returns>
		public async static Task<List<VideoPlayList>>  GetAllVideoPlayList() 
		{
			return DTO.VideoPlayList(await Utils.V(ErpWeb.Services.Models.VideoPlayList.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}


		public static async Task<List<VideoPlayList>> VideoPlayList2(int intPlayListFK) 
		{
			// intPlayListFK is an int formatted with the invariant culture, so the appended text
			// is digits with an optional minus sign.
			SqlDataReader dr = await Utils.V("SELECT * FROM VideoPlayList WHERE PlayListFK = " + intPlayListFK.ToString(CultureInfo.InvariantCulture));
			return DTO.VideoPlayList(dr);
		}


		public static async Task<List<VideoPlayList>> GetAllVideoPlayList1(string QI, string V1) 
		{
			SqlDataReader dr;

			// Each argument must be "all" (any case) or parse as an integer, or the call throws
			// before any SQL is built. Both values are then appended as passed, so QI "1" and V1
			// "7" give "where 1 =1 and PlayListFK=7".
			if (QI.ToLower() != "all" && !int.TryParse(QI, out int intPlayListFK)){
				throw new Exception("Do not try to hack our system.");
			}

			// intPlayListFK serves here only as the TryParse target; the parsed value is not read.
			if (V1.ToLower() != "all" && !int.TryParse(V1, out intPlayListFK)){
				throw new Exception("Do not try to hack our system.");
			}
			
			dr = await Utils.V("SELECT * FROM VideoPlayList where 1 =" + QI + " and PlayListFK=" + V1);

			return DTO.VideoPlayList(dr);
		}


		public static async Task<List<VideoPlayList>> GetAllVideoPlayList2(string QI, int intStartIndex, int intMaximumRows) 
		{
			SqlDataReader dr;
			
			dr = await Utils.V(ErpWeb.Services.Models.VideoPlayList.ALL(QI, intStartIndex, intMaximumRows));

			return DTO.VideoPlayList(dr);
		}


		public static async Task<List<VideoPlayList>> GetAllVideoPlayList3(string QI, string strCondition, int intPlayListFK, int intStartIndex, int intMaximumRows) 
		{
			SqlDataReader dr;
			// strCondition and the key are joined with no separator, so strCondition must end with
			// its own operator. " AND PlayListFK=" with 3 yields " AND PlayListFK=3".
			dr = await Utils.V(ErpWeb.Services.Models.VideoPlayList.ALL(QI, intStartIndex, intMaximumRows) + "" + strCondition + "" + intPlayListFK.ToString(CultureInfo.InvariantCulture));

			return DTO.VideoPlayList(dr);
		}


		public static async Task<List<VideoPlayList>> GetAllVideoPlayList4(string QI, int intStartIndex, int intMaximumRows, string strFilter) 
		{
			// strFilter is appended verbatim, so it is checked with IsFilterCondition first and
			// rejected otherwise.
			if (!IsFilterCondition(strFilter)) throw new Exception("Invalid filter");
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VideoPlayList.ALL(QI, intStartIndex, intMaximumRows) + strFilter);
			return DTO.VideoPlayList(dr);
		}

		#endregion

		#region Validate

		/// <summary>
		/// Checks the stored VideoPlayList against the posted one
		/// </summary>
		/// <returns>old VideoPlayList</returns>
		private async static Task<VideoPlayList> CheckVideoPlayListConcurrency(VideoPlayList objVideoPlayList)
		{
			// Exactly one stored row must come back; none or several both throw.
			var lstOldVideoPlayList = await CRUD.VideoPlayList(objVideoPlayList.EntryID);
			if (lstOldVideoPlayList == null || lstOldVideoPlayList.Count != 1)
			{
				throw new Exception("");
			}

			var objOldVideoPlayList = lstOldVideoPlayList[0];
			// A differing SysRowVersion means the row was saved after the caller read it, so the
			// change is refused.
			if (objOldVideoPlayList.SysRowVersion != objVideoPlayList.SysRowVersion)
			{
				throw new Exception("");
			}

			// Ownership checks apply only when the posted UpdatedBy and the stored CreatedBy are
			// both set and differ.
			if (objVideoPlayList.UpdatedBy.HasValue && objOldVideoPlayList.CreatedBy.HasValue && objOldVideoPlayList.CreatedBy.Value != objVideoPlayList.UpdatedBy.Value)
			{
				var lstConfig = await DTO.Config("" + objVideoPlayList.UpdatedBy.Value.ToString() + "");
				// Any config row for the updater allows the change without further checks.
				if (lstConfig != null && lstConfig.Count > 0)
				{
					return objOldVideoPlayList;
				}

				var lstUserData = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" + Utils.GetSessionValue(Sessions.SessionID, "0") + "" + objOldVideoPlayList.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
				// Only an active, non-deleted result leads on to the permission table; any other
				// result allows the change.
				if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
				{
					DataTable dt = await Utils.GetDTAsync("" + objVideoPlayList.UpdatedBy.Value.ToString() + "" + objOldVideoPlayList.CreatedBy.Value.ToString() + "", false, "", "");
					// A null table, no rows or an empty first cell all refuse the change.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
					{
						throw new Exception("");
					}
				}
			}

			return objOldVideoPlayList;
		}

		#endregion

		#region Edit

		/// <summary>
		/// Edit VideoPlayList with Son             
		/// </summary>
		/// <returns>List Of VideoPlayList</returns>
		public async static Task<List<VideoPlayList>>  Validate_EditVideoPlayList(VideoPlayList objVideoPlayList) 
		{
			// Business rules run before the stored copy is loaded, so a rejected edit causes no
			// read here.
			await BusinessLogic.ValidateBeforePost(objVideoPlayList, Utils.CrudAction.Edit);
			//Start here

			//Compare Changes
			string differences = "";
			string keysCols = "";
			string vOld = "";
			string vNew = "";
			// Throws on any conflict. The returned stored copy is what each posted field is
			// compared against.
			var objOldVideoPlayList = await CheckVideoPlayListConcurrency(objVideoPlayList);

			// keysCols holds only the key, for example "EntryID = 12" for EntryID 12.
			vOld = Utils.valNull(objVideoPlayList.EntryID.ToString(CultureInfo.InvariantCulture), true);
			keysCols = keysCols + "EntryID = " + vOld;
			vOld = Utils.valNull(objVideoPlayList.PlayListFK.ToString(CultureInfo.InvariantCulture), true);
			vNew = Utils.valNull(objOldVideoPlayList.PlayListFK.ToString(CultureInfo.InvariantCulture), true);
			// When the posted and stored text differ, the field adds ", In old record Name ="
			// followed by the posted value. Matching fields add nothing.
			if (vOld != vNew) { differences = differences + ", In old record PlayListFK =" + vOld; }
			vOld = Utils.valNull(objVideoPlayList.VideoId.ToString(CultureInfo.InvariantCulture), true);
			vNew = Utils.valNull(objOldVideoPlayList.VideoId.ToString(CultureInfo.InvariantCulture), true);
			if (vOld != vNew) { differences = differences + ", In old record VideoId =" + vOld; }
			vOld = Utils.valNull(objVideoPlayList.PlayCount.ToString(), true);
			vNew = Utils.valNull(objOldVideoPlayList.PlayCount.ToString(), true);
			if (vOld != vNew) {differences = differences + ", In old record PlayCount =" + vOld;}
			vOld = Utils.valNull(objVideoPlayList.UpdatedBy.ToString(), true);
			vNew = Utils.valNull(objOldVideoPlayList.UpdatedBy.ToString(), true);
			if (vOld != vNew) { differences = differences + ", In old record UpdatedBy =" + vOld; }
			vOld = Utils.valNull(Utils.ToDateString(objVideoPlayList.UpdatedOn));
			vNew = Utils.valNull(Utils.ToDateString(objOldVideoPlayList.UpdatedOn));
			if (vOld != vNew) { differences = differences + ", In old record UpdatedOn =" + vOld; }
			vOld = Utils.valNull(objVideoPlayList.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			vNew = Utils.valNull(objOldVideoPlayList.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (vOld != vNew) { differences = differences + ", In old record IsDeleted =" + vOld; }

			//Save Into Log  
			if (differences != "")
			{
				// Substring(2) drops the leading ", " of the first difference, and backticks in
				// the key text become single quotes. With no differences this is skipped and the
				// method returns null without a write.
				var dr = await Utils.K(Convert.ToString("AuditTrails"), differences.Substring(2), keysCols.Substring(0).Replace("`", "'"));
				return DTO.VideoPlayList(dr);
			}

			//End here
			return null;
		}

		#endregion

		#region Delete

		/// <summary>
		/// Delete VideoPlayList with Son
		/// </summary>
		/// <returns>int</returns>
		public async static Task<int> Validate_DeleteVideoPlayList(VideoPlayList objVideoPlayList)
		{
			// Runs first, so a rejected delete stops before the concurrency check.
			await BusinessLogic.ValidateBeforePost(objVideoPlayList, Utils.CrudAction.Delete);

			//Start here
			string differences = "";
			string keyCol = "";
			var objOldVideoPlayList = await CheckVideoPlayListConcurrency(objVideoPlayList);

			// For EntryID 12 the text becomes ", EntryID = 12", and Substring(2) passes "EntryID =
			// 12" to Utils.M.
			keyCol = objVideoPlayList.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(keyCol)) { keyCol = "0"; } //Set Default Value If Not Exist

			differences = differences + ", EntryID = " + keyCol;

			var result = await Utils.M(Convert.ToString("AuditTrails"), differences.Substring(2).Replace("`", "'"));

			//End here
			return result;
		}


		#endregion


		/// <summary>
		/// Parameterised single-row lookup; CheckVideoPlayListConcurrency uses it for the stored
		/// copy.
		/// </summary>
		public static async Task<List<VideoPlayList>> VideoPlayList(int EntryID)
		{
			return DTO.VideoPlayList(await Utils.V("SELECT * FROM [dbo].[tbVideoPlayList] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
		}
	}
}
