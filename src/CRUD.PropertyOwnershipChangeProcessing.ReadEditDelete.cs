/*
 * Reads, edits and deletes PropertyOwnershipChangeProcessing records. Reads send either the text
 * from PropertyOwnershipChangeProcessing.ALL (filter plus paging) or an Exec of a stored procedure
 * to V, which is imported statically from Utils. The reader is then mapped with
 * DTO.PropertyOwnershipChangeProcessing. EditSave and Delete validate with
 * BusinessLogic.ValidateBeforePost, then call GetRecordForUpdate. That method reloads the row by
 * EntryID, refuses a stale SysRowVersion, and runs an ownership check when the updater is not the
 * creator. EditSave sends only the changed columns to K, and Delete sends an EntryID condition to
 * M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<PropertyOwnershipChangeProcessing>> PropertyOwnershipChangeProcessing()
		{
			// With no filter, this reads the page given by the default page number and page size.
			return DTO.PropertyOwnershipChangeProcessing(await V(ErpWeb.Services.Models.PropertyOwnershipChangeProcessing.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
		}

		public static async Task<List<PropertyOwnershipChangeProcessing>> PropertyOwnershipChangeProcessing(int EntryID)
		{
			// GetRecordForUpdate depends on this key lookup returning exactly one row.
			return DTO.PropertyOwnershipChangeProcessing(await V("Exec PropertyOwnershipChangeProcessing_FindByPK @EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
		}

		public static async Task<List<PropertyOwnershipChangeProcessing>> PropertyOwnershipChangeProcessingFilter(string FilterWhereClause, int FilterPageNo, int FilterRowsPerPage)
		{
			return DTO.PropertyOwnershipChangeProcessing(await V(ErpWeb.Services.Models.PropertyOwnershipChangeProcessing.ALL(FilterWhereClause, FilterPageNo, FilterRowsPerPage)));
		}

		public static async Task<List<PropertyOwnershipChangeProcessing>> PropertyOwnershipChangeProcessingFilter(string FilterWhereClause, string SortExpression, int SortOrder, int FilterPageNo, int FilterRowsPerPage)
		{
			// Only SortExpression is checked. SortOrder's digits follow it with no space in
			// between, so SortExpression "Name " with SortOrder 1 gives "ORDER BY Name 1", and any
			// separator has to come from SortExpression.
			if (!IsFilterCondition(SortExpression)) throw new Exception("Invalid filter");
			return DTO.PropertyOwnershipChangeProcessing(await V(ErpWeb.Services.Models.PropertyOwnershipChangeProcessing.ALL(FilterWhereClause, FilterPageNo, FilterRowsPerPage) + " ORDER BY " + SortExpression + "" + SortOrder.ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Each argument must be the text "null" in any case, or parse: the first three as int and
		/// DateHired as DateTime. A failure throws with the parameter's name. The parsed values are
		/// discarded, and RowsAffected only receives TryParse output.
		/// </summary>
		public static async Task<List<PropertyOwnershipChangeProcessing>> PropertyOwnershipChangeProcessingFilter(string CompanyID, string PayrollProcessRunFK, string EmployeeFK, string DateHired)
		{
			int RowsAffected = 0;
			DateTime dtDateHired;

			if (CompanyID.ToString().ToLower() != "null" && !int.TryParse(CompanyID.ToString(), out RowsAffected))
			{
				throw new Exception("param. CompanyID  not numeric!");
			}

			if (PayrollProcessRunFK.ToString().ToLower() != "null" && !int.TryParse(PayrollProcessRunFK.ToString(), out RowsAffected))
			{
				throw new Exception("param. PayrollProcessRunFK  not numeric!");
			}

			if (EmployeeFK.ToString().ToLower() != "null" && !int.TryParse(EmployeeFK.ToString(), out RowsAffected))
			{
				throw new Exception("param. EmployeeFK  not numeric!");
			}

			if (DateHired.ToString().ToLower() != "null" && !DateTime.TryParse(DateHired, out dtDateHired))
			{
				throw new Exception("param. DateHired  not type datetime!");
			}

			// The original strings, not the parsed values, are concatenated unquoted, so "null"
			// reaches the procedure call as the text null.
			return DTO.PropertyOwnershipChangeProcessing(await V("Exec PropertyOwnershipChangeProcessing_FindByCompanyID_PayrollProcessRunFK_EmployeeFK_EmployeeNumber_EmployeeName_DateHired_AE @CompanyID = " + CompanyID + ", @PayrollProcessRunFK = " + PayrollProcessRunFK + ", @EmployeeFK = " + EmployeeFK + ", @DateHired = " + DateHired.ToString()));
		}

		//#############
		public static async Task<List<PropertyOwnershipChangeProcessing>> EditSave(PropertyOwnershipChangeProcessing POCP_EF)
		{
			PropertyOwnershipChangeProcessing POCP_DB = null;
			string strSQLUpdate = "";
			string strSQLUpdateChanges = "";
			string NewValue = "";
			string OldValue = "";

			// Validation runs before any database read, so a rejected object never triggers the
			// reload.
			await BusinessLogic.ValidateBeforePost(POCP_EF, CrudAction.Edit);

			strSQLUpdate = "";
			strSQLUpdateChanges = "";
			NewValue = "";
			OldValue = "";

			POCP_DB = await GetRecordForUpdate(POCP_EF);

			// EntryID always goes into strSQLUpdateChanges, the condition passed as K's third
			// argument, and never into the SET list.
			NewValue = valNull(POCP_EF.EntryID.ToString(CultureInfo.InvariantCulture), true);
			strSQLUpdateChanges += ", [EntryID] = " + NewValue;

			NewValue = valNull(POCP_EF.PropertyOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
			OldValue = valNull(POCP_DB.PropertyOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
			// Every column follows the same pattern: old and new values are compared as formatted
			// strings, and only differences are appended. If ActionBy goes from 5 to 9, ",
			// ActionBy = " plus the formatted 9 is added.
			if (OldValue != NewValue) strSQLUpdate += ", PropertyOwnershipChangeFK = " + NewValue;

			NewValue = valNull(POCP_EF.PropertyOwnershipChangeProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
			OldValue = valNull(POCP_DB.PropertyOwnershipChangeProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
			if (OldValue != NewValue) strSQLUpdate += ", PropertyOwnershipChangeProcessingActionFK = " + NewValue;

			NewValue = valNull(POCP_EF.ActionBy.ToString(CultureInfo.InvariantCulture), true);
			OldValue = valNull(POCP_DB.ActionBy.ToString(CultureInfo.InvariantCulture), true);
			if (OldValue != NewValue) strSQLUpdate += ", ActionBy = " + NewValue;

			NewValue = valNull(ToDateString(POCP_EF.DateStarted));
			OldValue = valNull(ToDateString(POCP_DB.DateStarted));
			if (OldValue != NewValue) strSQLUpdate += ", DateStarted = " + NewValue;

			NewValue = valNull(ToDateString(POCP_EF.DateCompleted));
			OldValue = valNull(ToDateString(POCP_DB.DateCompleted));
			if (OldValue != NewValue) strSQLUpdate += ", DateCompleted = " + NewValue;

			NewValue = valNull(POCP_EF.Notes);
			OldValue = valNull(POCP_DB.Notes);
			if (OldValue != NewValue) strSQLUpdate += ", Notes = " + NewValue;

			NewValue = valNull(POCP_EF.UpdatedBy.ToString(), true);
			OldValue = valNull(POCP_DB.UpdatedBy.ToString(), true);
			if (OldValue != NewValue) strSQLUpdate += ", UpdatedBy = " + NewValue;

			NewValue = valNull(ToDateString(POCP_EF.UpdatedOn));
			OldValue = valNull(ToDateString(POCP_DB.UpdatedOn));
			if (OldValue != NewValue) strSQLUpdate += ", UpdatedOn = " + NewValue;

			NewValue = valNull(POCP_EF.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			OldValue = valNull(POCP_DB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (OldValue != NewValue) strSQLUpdate += ", IsDeleted = " + NewValue;

			//Do Update
			if (strSQLUpdate == "")
			{
				// When nothing changed, null is returned and K is not called, so callers must
				// handle null.
				return null;
			}
			else
			{
				// Substring(2) drops the leading ", " from both strings, and the condition has its
				// single quotes doubled before it is passed.
				return DTO.PropertyOwnershipChangeProcessing(await K("[dbo].[PropertyOwnershipChangeProcessing]",
					strSQLUpdate.Substring(2),
					strSQLUpdateChanges.Substring(2).Replace("'", "''")));
			}
		}

		public static async Task<int> Delete(PropertyOwnershipChangeProcessing POCP_EF)
		{
			await BusinessLogic.ValidateBeforePost(POCP_EF, CrudAction.Delete);
			PropertyOwnershipChangeProcessing POCP_DB = null;
			string strSQLUpdate = "";
			string EntryID = "";

			// The returned record is not used further, but GetRecordForUpdate's checks (exactly
			// one row, matching row version, ownership) can throw and stop the delete.
			POCP_DB = await GetRecordForUpdate(POCP_EF);

			//Do Delete
			EntryID = POCP_EF.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(EntryID)) EntryID = "NULL";

			strSQLUpdate += "EntryID = " + EntryID;

			// The condition "EntryID = n" is passed with any single quotes doubled.
			return await M("[dbo].[PropertyOwnershipChangeProcessing]", strSQLUpdate.Replace("'", "''"));
		}

		private static async Task<PropertyOwnershipChangeProcessing> GetRecordForUpdate(PropertyOwnershipChangeProcessing POCP_EF)
		{
			List<PropertyOwnershipChangeProcessing> POCPs_DB = null;
			PropertyOwnershipChangeProcessing POCP_DB = null;

			// Throws unless exactly one row comes back for the EntryID, so a missing or duplicated
			// key blocks the save.
			POCPs_DB = await PropertyOwnershipChangeProcessing(POCP_EF.EntryID);
			if (POCPs_DB == null || POCPs_DB.Count != 1) throw new Exception("Cannot save changes! Unable locate record in the database.");

			POCP_DB = POCPs_DB[0];

			// If another user saved the row after the client read it, the stored SysRowVersion no
			// longer equals the client's and the save is refused.
			if (POCP_DB.SysRowVersion != POCP_EF.SysRowVersion) throw new Exception("Cannot save your changes because recently other user updated this record in the database.\r\n" +
				"*Record will refresh after you press OK. If you press Cancel the window will close without saving your changes.");

			// The ownership check runs only when UpdatedBy and CreatedBy both have values and
			// differ. CreatedBy 7 with UpdatedBy 9 triggers it; UpdatedBy 7 skips it.
			if (POCP_EF.UpdatedBy != null && POCP_DB.CreatedBy != null && POCP_DB.CreatedBy.Value != POCP_EF.UpdatedBy.Value)
			{
				//Check the role is not viewer
				List<Config> CO_DB = await DTO.Config(" SELECT TOP 1 * FROM Config WHERE EntryID = " + POCP_EF.UpdatedBy.Value.ToString() + " AND ROLES_FK IN (SELECT ROLES_FK FROM Config WHERE EntryID = 1)");
				if (CO_DB == null || CO_DB.Count == 0)
				{
					// Runs UserData_ChkPK with the session user id, session id, creator id, 1 and
					// 1. The relation check follows only if the first returned user is active and
					// not deleted.
					List<UserData> UD_DB = await DTO.UserData("Exec UserData_ChkPK " + GetSessionValue(Sessions.UserEntryID, "") + ", " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "")) + ", " + POCP_DB.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
					if (UD_DB != null && UD_DB.Count > 0 && UD_DB[0].IsActive && !UD_DB[0].IsDeleted)
					{
						DataTable dt = await GetDTAsync(" exec dbo.User_Relational " + POCP_EF.UpdatedBy.Value.ToString() + ", " + POCP_DB.CreatedBy.Value.ToString() + ", '4117'", false, "", "");
						// Access is denied when User_Relational returns no table, no rows, or "1"
						// in the first cell.
						if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
						{
							throw new Exception("Access denied! This record belongs to a different Record Owner");
						}
						dt = null;
					}

					UD_DB = null;
				}
				CO_DB = null;
			}

			return POCP_DB;
		}
	}
}
