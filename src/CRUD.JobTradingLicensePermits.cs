/*
 * Provides data access for JobTradingLicensePermits records on the shared CRUD class: a validated
 * filter search, paged and by-id reads, an update that writes only changed fields, and a delete.
 * Every read sends SQL text through Utils.V and maps the reader with DTO.JobTradingLicensePermits.
 * Update and delete both run BusinessLogic.ValidateBeforePost and then
 * CheckJobTradingLicensePermits. That method reloads the stored row by EntryID and rejects the
 * call when the row is missing or its SysRowVersion differs, so a caller must send back the
 * version it last read.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		/// <summary>
		/// Each filter arrives as text and must be either the word null in any letter case or a
		/// value that parses as an int or a date. Anything else throws before the query runs. The
		/// strings must not be null, since ToLower is called on each.
		/// </summary>
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<JobTradingLicensePermits>> JobTradingLicensePermits(string JobFK, 
			string LicenseTypeFK, string ExpirationDate, string CurrencyFK, string TransDate, string CostAllocation, string ItemCount)
		{
			int vint;
			DateTime vdateTime;

			if (JobFK.ToLower() != "null" && !int.TryParse(JobFK, out vint))
				throw new Exception("sValidJobFK");

			if (LicenseTypeFK.ToLower() != "null" && !int.TryParse(LicenseTypeFK, out vint))
				throw new Exception("sValidLicenseTypeFK");

			if (ExpirationDate.ToLower() != "null" && !DateTime.TryParse(ExpirationDate, out vdateTime))
				throw new Exception("sValidExpirationDate");

			if (CurrencyFK.ToLower() != "null" && !int.TryParse(CurrencyFK, out vint))
				throw new Exception("sValidCurrencyFK");

			if (TransDate.ToLower() != "null" && !DateTime.TryParse(TransDate, out vdateTime))
				throw new Exception("sValidTransDate");

			if (CostAllocation.ToLower() != "null" && !int.TryParse(CostAllocation, out vint))
				throw new Exception("");

			if (ItemCount.ToLower() != "null" && !int.TryParse(ItemCount, out vint))
				throw new Exception("sValidItemCount");


			// All seven values, including a literal null, are wrapped in single quotes and joined
			// with commas after the procedure text in DTO.sp_JobTradingLicensePermits, in
			// parameter order.
			SqlDataReader r = await Utils.V(DTO.sp_JobTradingLicensePermits + "'" + JobFK + "'" + ", " + 
				"'" + LicenseTypeFK + "'" + ", " + 
				"'" + ExpirationDate + "'" + ", " + 
				"'" + CurrencyFK + "'" + ", " + 
				"'" + TransDate + "'" + ", " + 
				"'" + CostAllocation + "'" + ", " + 
				"'" + ItemCount + "'"
			);

			return DTO.JobTradingLicensePermits(r);
		}

		/// <summary>
		/// The by-id lookup must return exactly one row: zero or several rows throw
		/// sBadIDJobTradingLicensePermits, and a differing SysRowVersion throws
		/// sBadVerJobTradingLicensePermits. The stored row is returned so callers can compare
		/// against it.
		/// </summary>
		private static async System.Threading.Tasks.Task<JobTradingLicensePermits> CheckJobTradingLicensePermits(JobTradingLicensePermits oObject)
		{
			List<JobTradingLicensePermits> xEntity = await JobTradingLicensePermits(oObject.EntryID);

			if (xEntity == null || xEntity.Count != 1)
				throw new Exception("sBadIDJobTradingLicensePermits");

			JobTradingLicensePermits r = xEntity[0];

			if (r.SysRowVersion != oObject.SysRowVersion)
				throw new Exception("sBadVerJobTradingLicensePermits");

			// The device checks run only when both the editor and the creator are known and they
			// are different users. An edit by the creator skips them.
			if (oObject.UpdatedBy.HasValue && r.CreatedBy.HasValue && r.CreatedBy.Value != oObject.UpdatedBy.Value)
			{
				List<Config> xEntityConfig = await DTO.Config("AND ConfigID = " + oObject.UpdatedBy.Value.ToString() + " AND LevelName = 'UserData' AND Name = " +
		"'EnforceUniqueUserPerDevice' AND IsActive = 1");
				// If the editor has an active EnforceUniqueUserPerDevice config row at UserData
				// level, the edit is accepted at once and the remaining checks are skipped.
				if (xEntityConfig != null && xEntityConfig.Count > 0)
				{
					return r;
				}


				// Looks for the creator's active user data that matches the current session's user
				// and session ids with UsePhoneToken set. Sessions with more than three
				// unauthorized connection-log entries are left out.
				List<UserData> xEntityUserData = await DTO.UserData("WHERE SessionID NOT IN (SELECT SessionID FROM ConnectionLog WHERE ConnectionAuthorized = 0 GROUP BY SessionID HAVING COUNT(SessionID) > 3)" +
				"AND UserDataID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") +
				"AND UserDataID = " + r.CreatedBy.Value.ToString() + "AND UsePhoneToken = " + 1.ToString() + "AND IsActive = " + 1.ToString());
				if (xEntityUserData != null && xEntityUserData.Count > 0 && xEntityUserData[0].IsActive && !xEntityUserData[0].IsDeleted)
				{
					var dt = await Utils.GetDTAsync("select SessionID from vwActiveDevices where UserDataID = " + oObject.UpdatedBy.Value.ToString()
						+ " union select SessionID from vwActiveDevices where UserDataID = " + r.CreatedBy.Value.ToString()
						+ " ", false, "", "");
					// When such a user exists, the union of both users' active-device sessions
					// must yield a non-empty first SessionID. Otherwise the edit is refused with
					// sDevice Conflict.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
						throw new Exception("sDevice Conflict");
				}
			}

			return r;
		}

		/// <summary>
		/// Paged listing; the defaults ask for rows 1 to 25 with no search text.
		/// </summary>
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<JobTradingLicensePermits>> JobTradingLicensePermits(string xSearch = "", int iStartRow = 1, int iEndRow = 25)
		{
			return DTO.JobTradingLicensePermits(await Utils.V(ErpWeb.Services.Models.JobTradingLicensePermits.ALL(xSearch, iStartRow, iEndRow)));
		}

		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<JobTradingLicensePermits>> JobTradingLicensePermits()
		{
			return DTO.JobTradingLicensePermits(await Utils.V(ErpWeb.Services.Models.JobTradingLicensePermits.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<JobTradingLicensePermits>> JobTradingLicensePermits(int iCurrent)
		{
			// EntryID is formatted with the invariant culture so the number has no group
			// separators. The list is empty or holds the one matching row.
			return DTO.JobTradingLicensePermits(await Utils.V("select * from [JobTradingLicensePermits] where EntryID = " + iCurrent.ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Returns null when no compared field differs from the stored row, so callers must read
		/// null as nothing written. Otherwise it returns the rows mapped from the update's reader.
		/// </summary>
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<JobTradingLicensePermits>> PostJobTradingLicensePermits(JobTradingLicensePermits oObject) 
		{
			await BusinessLogic.ValidateBeforePost(oObject, Utils.CrudAction.Edit);

			string xCRIDs = "";
			string xWhere = "";
			string xNewV = "";
			string xOldV = "";

			JobTradingLicensePermits oOld = await CheckJobTradingLicensePermits(oObject);

			// The row key part is built from EntryID, separate from the list of changed fields.
			xNewV = Utils.valNull(oObject.EntryID.ToString(CultureInfo.InvariantCulture), true);
			xWhere = xWhere + ", SysRowVersion: " + xNewV;


			// Each pair below formats the stored and incoming value the same way and appends ',
			// Name: value' only when they differ. For example, a new Amount of 10 over a stored 8
			// adds ', Amount: 10'.
			xOldV = Utils.valNull(oOld.JobFK.ToString(CultureInfo.InvariantCulture), true);
			xNewV = Utils.valNull(oObject.JobFK.ToString(CultureInfo.InvariantCulture), true);
			if (xOldV != xNewV) xCRIDs = xCRIDs + ", JobFK: " + xNewV;


			xOldV = Utils.valNull(oOld.LicenseTypeFK.ToString(CultureInfo.InvariantCulture), true);
			xNewV = Utils.valNull(oObject.LicenseTypeFK.ToString(CultureInfo.InvariantCulture), true);
			if (xOldV != xNewV) xCRIDs = xCRIDs + ", LicenseTypeFK: " + xNewV;


			xOldV = Utils.valNull(Utils.ToDateString(oOld.ExpirationDate));
			xNewV = Utils.valNull(Utils.ToDateString(oObject.ExpirationDate));
			if (xOldV != xNewV) xCRIDs = xCRIDs + ", ExpirationDate: " + xNewV;


			xOldV = Utils.valNull(oOld.Amount.ToString(CultureInfo.InvariantCulture), true);
			xNewV = Utils.valNull(oObject.Amount.ToString(CultureInfo.InvariantCulture), true);
			if (xOldV != xNewV) xCRIDs = xCRIDs + ", Amount: " + xNewV;

			xOldV = Utils.valNull(oOld.CurrencyFK.ToString(), true);
			xNewV = Utils.valNull(oObject.CurrencyFK.ToString(), true);
			if (xOldV != xNewV) xCRIDs = xCRIDs + ", CurrencyFK: " + xNewV;


			xOldV = Utils.valNull(Utils.ToDateString(oOld.TransDate));
			xNewV = Utils.valNull(Utils.ToDateString(oObject.TransDate));
			if (xOldV != xNewV) xCRIDs = xCRIDs + ", TransDate: " + xNewV;


			xOldV = Utils.valNull(oOld.Reference);
			xNewV = Utils.valNull(oObject.Reference);
			if (xOldV != xNewV) xCRIDs = xCRIDs + ", Reference: " + xNewV;


			xOldV = Utils.valNull(oOld.Notes);
			xNewV = Utils.valNull(oObject.Notes);
			if (xOldV != xNewV) xCRIDs = xCRIDs + ", Notes: " + xNewV;


			xOldV = Utils.valNull(oOld.UpdatedBy.ToString(), true);
			xNewV = Utils.valNull(oObject.UpdatedBy.ToString(), true);
			if (xOldV != xNewV) xCRIDs = xCRIDs + ", UpdatedBy: " + xNewV;


			xOldV = Utils.valNull(Utils.ToDateString(oOld.UpdatedOn));
			xNewV = Utils.valNull(Utils.ToDateString(oObject.UpdatedOn));
			if (xOldV != xNewV) xCRIDs = xCRIDs + ", UpdatedOn: " + xNewV;


			xOldV = Utils.valNull(oOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			xNewV = Utils.valNull(oObject.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (xOldV != xNewV) xCRIDs = xCRIDs + ", IsDeleted: " + xNewV;


			xOldV = Utils.valNull(oOld.CostAllocation.ToString(), true);
			xNewV = Utils.valNull(oObject.CostAllocation.ToString(), true);
			if (xOldV != xNewV) xCRIDs = xCRIDs + ", CostAllocation: " + xNewV;


			xOldV = Utils.valNull(oOld.ItemCount.ToString(), true);
			xNewV = Utils.valNull(oObject.ItemCount.ToString(), true);
			if (xOldV != xNewV) xCRIDs = xCRIDs + ", ItemCount: " + xNewV;


			if (xCRIDs == "")
			{
				return null;
			}
			else
			{
				// Substring(2) drops the leading comma and space, so ', JobFK: 5, Amount: 10' is
				// sent as 'JobFK: 5, Amount: 10'.
				var rdr = await Utils.K(DTO.sp_JobTradingLicensePermits, xCRIDs.Substring(2),
					xWhere.Substring(5).Replace("''","null").Replace(",","','"));
				return DTO.JobTradingLicensePermits(rdr);
			}
		}

		/// <summary>
		/// The existence and version check runs before the delete, so a stale SysRowVersion throws
		/// and nothing is sent. The int returned is whatever Utils.M reports.
		/// </summary>
		public static async System.Threading.Tasks.Task<int> PostJobTradingLicensePermitsDelete(JobTradingLicensePermits oObject)
		{
			await BusinessLogic.ValidateBeforePost(oObject, Utils.CrudAction.Delete);


			JobTradingLicensePermits oEntity = await CheckJobTradingLicensePermits(oObject);

			string xVer = oObject.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(xVer)) xVer = "null";
			string xCRIDs = "";
			xCRIDs = xCRIDs + ", SysRowVersion: " + xVer;


			int xRes = await Utils.M(DTO.sp_JobTradingLicensePermits, xCRIDs.Substring(5).Replace("''","null").Replace(",","','"));
			return xRes;
		}
	}		
}
