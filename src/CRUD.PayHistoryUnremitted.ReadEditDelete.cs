/*
 * Reads, edits and deletes PayHistoryUnremitted rows. Each read builds a select, runs it through
 * Utils.V and maps the reader with DTO.PayHistoryUnremitted. Edit and Delete both call
 * BusinessLogic.ValidateBeforePost first and then ValidateCurrent, which reloads the stored row
 * and enforces the row version and the editor's rights. Only after that does Edit send the changed
 * fields, and Delete the key, to dbo.spPayHistoryUnremittedUpdate.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static System.Net.Mime.MediaTypeNames;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Returns the first default-sized page of the unfiltered ALL query.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<PayHistoryUnremitted>> TOP()
		{
			SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.PayHistoryUnremitted.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

			return DTO.PayHistoryUnremitted(sqlDataReader);
		}

		public static async System.Threading.Tasks.Task<List<PayHistoryUnremitted>> PayHistoryUnremitted(int EntryID)
		{
			SqlDataReader sqlDataReader = await Utils.V("SELECT * FROM dbo.PayHistoryUnremitted g WHERE g.[EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.PayHistoryUnremitted(sqlDataReader);
		}

		/// <summary>
		/// "null" in any letter case selects rows whose EntryID IS NULL. Any other id must parse as
		/// an int and is then placed in the query as given.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<PayHistoryUnremitted>> GetByID(string id)
		{
			if (id.ToLower() != "null" && !int.TryParse(id, out _))
				throw new Exception("Invalid Parameters");

			SqlDataReader sqlDataReader = await Utils.V("SELECT * FROM dbo.PayHistoryUnremitted g WHERE g.[EntryID]" + (id.ToLower() == "null" ? " IS NULL" : " = " + id));
			return DTO.PayHistoryUnremitted(sqlDataReader);
		}

		public static async System.Threading.Tasks.Task<List<PayHistoryUnremitted>> PayHistoryUnremitted(string strWhere, int PageNumber, int PageSize)
		{
			SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.PayHistoryUnremitted.ALL(strWhere, PageNumber, PageSize));
			return DTO.PayHistoryUnremitted(sqlDataReader);
		}

		public static async System.Threading.Tasks.Task<List<PayHistoryUnremitted>> PayHistoryUnremitted(string strWhere, string strField, int intValue, int PageNumber, int PageSize)
		{
			// strField is joined to the ALL query with a single space and compared to intValue in
			// invariant culture. For example, "Field" and 5 append " Field = 5".
			SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.PayHistoryUnremitted.ALL(strWhere, PageNumber, PageSize) + " " + strField + " = " + intValue.ToString(CultureInfo.InvariantCulture));
			return DTO.PayHistoryUnremitted(sqlDataReader);
		}

		public static async System.Threading.Tasks.Task<List<PayHistoryUnremitted>> PayHistoryUnremitted(string strWhere, int PageNumber, int PageSize, string strOrderBy)
		{
			// strOrderBy must pass IsFilterCondition and is appended to the ALL query with nothing
			// added between.
			if (!IsFilterCondition(strOrderBy)) throw new Exception("Invalid filter");
			SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.PayHistoryUnremitted.ALL(strWhere, PageNumber, PageSize) + strOrderBy);
			return DTO.PayHistoryUnremitted(sqlDataReader);
		}

		/// <summary>
		/// Throws unless exactly one stored row exists for entry.EntryID with the same
		/// SysRowVersion. When UpdatedBy and the stored CreatedBy are both set and differ, a Config
		/// row for the editor ends the check early. Otherwise, if the session user row is found
		/// active and undeleted, dbo.spCSRFIsSameTerritory must return "1". If that user row is not
		/// found, no exception is raised and the stored row is returned.
		/// </summary>
		private static async System.Threading.Tasks.Task<PayHistoryUnremitted> ValidateCurrent(PayHistoryUnremitted entry)
		{
			List<PayHistoryUnremitted> currents;
			PayHistoryUnremitted current;

			var task_currents = CRUD.PayHistoryUnremitted(entry.EntryID);
			currents = await task_currents;

			if (currents == null || currents.Count != 1)
				throw new Exception("Update Failed - Unable to Validate Update.");
			else
				current = currents[0];

			if (current.SysRowVersion != entry.SysRowVersion)
				throw new Exception("Update Failed - The original record may have changed since opening for edit. Please refresh and try again.");

			if ((entry.UpdatedBy != null && current.CreatedBy != null) && current.CreatedBy.Value != entry.UpdatedBy.Value)
			{
				// Any Config row whose Variable equals the editor's id lets the edit through with
				// no further checks.
				var task_config = DTO.Config("where g.Variable = '" + entry.UpdatedBy.Value.ToString() + "'");
				var config = await task_config;

				if (config != null && config.Count > 0)
					return current;

				// Session values fall back to "NULL" when absent. The creator's id is compared
				// against the IsCashier column.
				var userDataTask = DTO.UserData("where g.[EntryID] = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND g.[SessionID] = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") +
											" AND g.IsCashier = " + current.CreatedBy.Value.ToString() + " AND g.IsActive = " + 1.ToString() + " AND g.IsDeleted = " + 0.ToString());

				var userDatas = await userDataTask;

				if (userDatas != null && userDatas.Count > 0 && userDatas[0].IsActive && !userDatas[0].IsDeleted)
				{
					// Arguments are editor id, creator id and 0. Only a first cell of "1" counts
					// as allowed, so an empty or null result throws.
					var queryTask1 = Utils.GetDTAsync("Exec dbo.spCSRFIsSameTerritory " + entry.UpdatedBy.Value.ToString()
											  + ", " + current.CreatedBy.Value.ToString() + ", 0", false, "", ""); // Script to check if user and user has the same territory
					var result = await queryTask1;

					if (result == null || result.Rows.Count == 0 || result.Rows[0][0].ToString() != "1")
					{
						throw new Exception("Update Failed - User doesn't have access on updated record.");
					}
					result = null;
				}
				config = null;
				userDatas = null;
			}

			return current;
		}

		/// <summary>
		/// Returns null when no compared field differs. Otherwise it returns the rows that the
		/// update procedure hands back.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<PayHistoryUnremitted>> Edit(PayHistoryUnremitted entry)
		{
			#region " Business Logic before Controller Validation "

			await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Edit);

			#endregion

			#region " Validate Data "

			PayHistoryUnremitted current;
			string audit = "";
			string strWhere = "";
			string strValue = "";
			string strCurrent = "";

			current = await ValidateCurrent(entry);

			#endregion

			#region " Update Data and Audit Log "

			// strWhere becomes " EntryID = n", and its leading space is removed with Substring(1)
			// before the call.
			strValue = ErpWeb.Services.MyCode.Utils.valNull(entry.EntryID.ToString(CultureInfo.InvariantCulture), true);
			strWhere = strWhere + " EntryID = " + strValue;

			// Each field compares the entry's value with the stored value as strings, and a
			// difference appends "; Name FROM '" plus the entry's value. For example, a stored
			// AmountUnremitted of 10 and an entry value of 15 give "; AmountUnremitted FROM '15".
			strValue = ErpWeb.Services.MyCode.Utils.valNull(entry.PayHistoryFK.ToString(CultureInfo.InvariantCulture), true);
			strCurrent = ErpWeb.Services.MyCode.Utils.valNull(current.PayHistoryFK.ToString(CultureInfo.InvariantCulture), true);
			if (strValue != strCurrent)
				audit = audit + "; PayHistoryFK FROM '" + strValue;

			strValue = ErpWeb.Services.MyCode.Utils.valNull(entry.AmountUnremitted.ToString(CultureInfo.InvariantCulture), true);
			strCurrent = ErpWeb.Services.MyCode.Utils.valNull(current.AmountUnremitted.ToString(CultureInfo.InvariantCulture), true);
			if (strValue != strCurrent)
				audit = audit + "; AmountUnremitted FROM '" + strValue;

			strValue = ErpWeb.Services.MyCode.Utils.valNull(entry.UpdatedBy.ToString(), true);
			strCurrent = ErpWeb.Services.MyCode.Utils.valNull(current.UpdatedBy.ToString(), true);
			if (strValue != strCurrent)
				audit = audit + "; UpdatedBy FROM '" + strValue;

			// UpdatedOn is compared through Utils.ToDateString, and valNull gets no second
			// argument here, unlike the other fields.
			strValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entry.UpdatedOn));
			strCurrent = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.UpdatedOn));
			if (strValue != strCurrent)
				audit = audit + "; UpdatedOn FROM '" + strValue;

			strValue = ErpWeb.Services.MyCode.Utils.valNull(entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			strCurrent = ErpWeb.Services.MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (strValue != strCurrent)
				audit = audit + "; IsDeleted FROM '" + strValue;

			// Empty audit text means no field differs, so nothing is written.
			if (audit == "")
			{
				return null;
			}

			#region " 3. Update Data into Database."

			SqlDataReader result4;

				// Substring(2) drops the leading "; ", giving for example "AmountUnremitted FROM
				// '15". strWhere loses its leading space and has double spaces collapsed.
				result4 = await Utils.K("dbo.spPayHistoryUnremittedUpdate", audit.Substring(2), strWhere.Substring(1).Replace("  ", " ")); // Script to store record into database.
				
				List<PayHistoryUnremitted> entities;
			
				entities = DTO.PayHistoryUnremitted(result4);

				return entities;

			#endregion

			#endregion
		}
		
		/// <summary>
		/// Returns the int from Utils.M. ValidateCurrent is called for its checks, and any
		/// exception it throws stops the delete before the procedure runs.
		/// </summary>
		public static async System.Threading.Tasks.Task<int> Delete(PayHistoryUnremitted entry)
		{
			#region " 1. Business Logic before Controller Validation "

			await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete);

			#endregion

			#region " 2. Validate Data "

			PayHistoryUnremitted current;
			string audit = "";
			string strID = "";
			int result;

			current = await ValidateCurrent(entry);

			strID = entry.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(strID))
				strID = "NULL";

			audit = audit + " EntryID = " + strID;

			#endregion

			#region " 3. Update Data into Database."

			// Uses the same procedure as Edit but passes only the key text, e.g. "EntryID = 5",
			// after Substring(1) removes the leading space.
			result = await Utils.M("dbo.spPayHistoryUnremittedUpdate", audit.Substring(1).Replace("  ", " ")); // Script to store record into database.

			return result;

			#endregion
		}
	}
}
