/*
 * Updates, deletes and reads VacancyProcessingAction rows. Update and Delete each run
 * BusinessLogic.ValidateBeforePost, then reload the stored row through GetRowByEntryID. That
 * reload throws on a missing row, a SysRowVersion mismatch or a failed ownership check, so no
 * write follows in those cases. Update compares every editable column with its stored value and
 * sends only the changed ones to K, while Delete sends an EntryID filter to M. The read overloads
 * either build SELECT text for the table or extend the base query from
 * VacancyProcessingAction.ALL.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        private static async Task<int> Delete(VacancyProcessingAction RowToDelete)
        {
            // Perform server-side validation before deleting...

            await BusinessLogic.ValidateBeforePost(RowToDelete, CrudAction.Delete);


            string WhereExpr = "", whereExprValue = "";

            // Called for its checks, not its result: it throws before any delete when the row is
            // missing, has changed, or fails the ownership test.
            VacancyProcessingAction rowInDatabase = await CRUD.GetRowByEntryID(RowToDelete);

            whereExprValue = (RowToDelete.EntryID).ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(whereExprValue)) whereExprValue = "null";
            WhereExpr += " and EntryID = " + whereExprValue;

            // " and " is five characters long, so Substring(5) turns " and EntryID = 42" into
            // "EntryID = 42". The count returned by M is passed back unchanged.
            int rowsAffected = await M("VacancyProcessingAction", WhereExpr.Substring(5).Replace(Environment.NewLine, " "));
            return rowsAffected;
        }


        /// <summary>
        /// Builds a SET list holding only the columns whose new text differs from the stored row's.
        /// CreatedBy and CreatedOn are never compared, so an update leaves them as stored.
        /// </summary>
        private static async Task<List<VacancyProcessingAction>> Update(VacancyProcessingAction RowToUpdate)
        {
            await BusinessLogic.ValidateBeforePost(RowToUpdate, CrudAction.Edit);

            string SetStmt = "", WhereExpr = "", oldValue = "", val = "";
            // Column names in the SET list are wrapped in double quotes, so a changed
            // ExpectedDuration adds ", "ExpectedDuration" = " followed by the new valNull text.
            const string q = "\"";

            // Throws before any comparison if the row is missing, stale or fails the ownership
            // check; the returned row supplies the old values.
            VacancyProcessingAction rowInDatabase = await GetRowByEntryID(RowToUpdate);

            val = valNull(RowToUpdate.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereExpr += " and EntryID = " + val;

            // Both sides go through the same valNull formatting, so each comparison is between SQL
            // texts, not typed values.
            val = valNull(RowToUpdate.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(rowInDatabase.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldValue) SetStmt += ", " + q + "ProcessingActionFK" + q + " = " + val;

            val = valNull(RowToUpdate.ParentFK.ToString(), true);
            oldValue = valNull(rowInDatabase.ParentFK.ToString(), true);
            if (val != oldValue) SetStmt += ", " + q + "ParentFK" + q + " = " + val;

            val = valNull(RowToUpdate.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(rowInDatabase.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldValue) SetStmt += ", " + q + "ActionBy" + q + " = " + val;

            val = valNull(RowToUpdate.ActionRequired);
            oldValue = valNull(rowInDatabase.ActionRequired);
            if (val != oldValue) SetStmt += ", " + q + "ActionRequired" + q + " = " + val;

            val = valNull(RowToUpdate.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(rowInDatabase.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldValue) SetStmt += ", " + q + "ExpectedDuration" + q + " = " + val;

            val = valNull(RowToUpdate.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(rowInDatabase.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldValue) SetStmt += ", " + q + "DurationUnit" + q + " = " + val;

            val = valNull(RowToUpdate.SortOrder);
            oldValue = valNull(rowInDatabase.SortOrder);
            if (val != oldValue) SetStmt += ", " + q + "SortOrder" + q + " = " + val;

            val = valNull(RowToUpdate.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(rowInDatabase.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldValue) SetStmt += ", " + q + "IsRequired" + q + " = " + val;

            val = valNull(RowToUpdate.UpdatedBy.ToString(), true);
            oldValue = valNull(rowInDatabase.UpdatedBy.ToString(), true);
            if (val != oldValue) SetStmt += ", " + q + "UpdatedBy" + q + " = " + val;

            val = valNull(RowToUpdate.UpdatedOn.ToDateString());
            oldValue = valNull(rowInDatabase.UpdatedOn.ToDateString());
            if (val != oldValue) SetStmt += ", " + q + "UpdatedOn" + q + " = " + val;

            val = valNull(RowToUpdate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(rowInDatabase.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldValue) SetStmt += ", " + q + "IsDeleted" + q + " = " + val;


            // When nothing changed, returns null without a database call; this also keeps
            // Substring(2) off an empty string.
            if (SetStmt == "") return null;

            // K receives the table name, the SET list without its leading ", " and the EntryID
            // filter without its leading " and ". The rows it gives back are mapped by
            // DTO.VacancyProcessingAction.
            SqlDataReader updatedRows = await K("VacancyProcessingAction", SetStmt.Substring(2), WhereExpr.Substring(5).Replace(Environment.NewLine, " "));
            return DTO.VacancyProcessingAction(updatedRows);
        }

		
				// ===> Generated code for table: VacancyProcessingAction, primary key is: EntryID
				#region "Generated select methods for primary keys of type int"
				
		public static async Task<List<VacancyProcessingAction>> VacancyProcessingAction(int EntryID)
		{
			return DTO.VacancyProcessingAction(await V("SELECT * FROM VacancyProcessingAction WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
		}
		
        /// <summary>
        /// Returns the database copy of a client row, after checking optimistic locking and
        /// ownership; Update and Delete depend on it throwing when a check fails.
        /// </summary>
        public static async Task<VacancyProcessingAction> GetRowByEntryID(VacancyProcessingAction RowToReload)
        {
            //This is the bare "RowToReload" from the client (not the row in the database)...
            List<VacancyProcessingAction> _VacancyProcessingAction = await VacancyProcessingAction(RowToReload.EntryID);

            if (_VacancyProcessingAction== null || _VacancyProcessingAction.Count != 1) throw new Exception("Can't find the row in table 'VacancyProcessingAction' in order to validate its RowVersion value."); 
            VacancyProcessingAction rowInDatabase = _VacancyProcessingAction[0];

            // Check optimistic locking...
            if (rowInDatabase.SysRowVersion != RowToReload.SysRowVersion)
                throw new Exception("Cannot update/delete this row since the row was already updated by some other user, i.e., the row in the database has changed.");

            // Make sure that the user has rights to update and delete the record...
            //Here we choose to give update/delete rights to the user that add the record or to someone in an admin role...
            if (RowToReload.UpdatedBy.HasValue && rowInDatabase.CreatedBy.HasValue
                && rowInDatabase.CreatedBy.Value != RowToReload.UpdatedBy.Value)
            {
                // A matching config row for the updater skips every further check; only an empty
                // result leads on to the user lookup.
                List<Config> user_config_roles = await DTO.Config("role='admin' and UserFK=" + RowToReload.UpdatedBy.Value + "");
                if (user_config_roles == null || user_config_roles.Count == 0)// User not an Admin...
                {
                    var users = await DTO.UserData("where UserEntryID="+ Sessions.UserEntryID.GetSessionValue("null") + " "+
                      "and SessionID=" + Sessions.SessionID.GetSessionValue("null") + "" +
                        " and UserAgent = @UserAgent and IPAddress = @IPAddress  " + 
                        "and UserID = " + rowInDatabase.CreatedBy.Value +
                        " and IsActivated = " + 1 + " and IsDeleted = " + 0
                    );
                    // The user-name comparison runs only when the creator's user record is found,
                    // active and not deleted; otherwise the row is returned without it.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        var dt4user = await GetDTAsync("select UserName from [User] where EntryID=" + RowToReload.UpdatedBy.Value + " and UserName = (select UserName from [User] where EntryID=" + rowInDatabase.CreatedBy.Value + ")", false);
                        // Passes only when the query returns a non-empty UserName, that is, when
                        // the updater's EntryID has the same UserName as the creator's.
                        if (dt4user == null || dt4user.Rows.Count == 0 || dt4user.Rows[0][0].ToString() == "")
                        {
                            throw new Exception("Sorry, this row was added by a different user.");
                        }
                    }
                }
            }

            return rowInDatabase;
        }

		
		public static async Task<List<VacancyProcessingAction>> VacancyProcessingAction()
		{
			// Empty filter with the default page number and page size from Utils.
			return DTO.VacancyProcessingAction(await V(ErpWeb.Services.Models.VacancyProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		
		/// <summary>
		/// The text null, in any letter case, maps to IS NULL, and any other text must parse as an
		/// int. For example, "4", "NULL" and "9" give "WHERE ProcessingActionFK = 4 and ParentFK IS
		/// NULL and ActionBy = 9".
		/// </summary>
		public static async Task<List<VacancyProcessingAction>> VacancyProcessingAction(string ProcessingActionFK, string ParentFK, string ActionBy)
		{
			int number;
			// int.TryParse accepts surrounding whitespace, and the query receives the original
			// string, not the parsed number.
			if (ProcessingActionFK.ToLower() != "null" && !int.TryParse(ProcessingActionFK, out number))
				throw new Exception("The value of ProcessingActionFK must be a number or null.");
			if (ParentFK.ToLower() != "null" && !int.TryParse(ParentFK, out number))
				throw new Exception("The value of ParentFK must be a number or null.");
			if (ActionBy.ToLower() != "null" && !int.TryParse(ActionBy, out number))
				throw new Exception("The value of ActionBy must be a number or null.");

			return DTO.VacancyProcessingAction(await V("SELECT * FROM VacancyProcessingAction WHERE ProcessingActionFK" + (ProcessingActionFK.ToLower() == "null" ? " IS NULL" : " = " + ProcessingActionFK) + " and ParentFK" + (ParentFK.ToLower() == "null" ? " IS NULL" : " = " + ParentFK) + " and ActionBy" + (ActionBy.ToLower() == "null" ? " IS NULL" : " = " + ActionBy)));
		}

		
		public static async Task<List<VacancyProcessingAction>> VacancyProcessingAction(string withRows, int bottom, int top)
		{
			return DTO.VacancyProcessingAction(await V(ErpWeb.Services.Models.VacancyProcessingAction.ALL(withRows, bottom, top)));
		}

		
		public static async Task<List<VacancyProcessingAction>> VacancyProcessingAction(string withRows, string FieldName, int FieldValue, int bottom, int top)
		{
			// FieldName must start with a letter or underscore and contain only letters, digits,
			// underscores and dots. "A.ParentFK" passes, while "1x" or "x;y" throws
			// ArgumentException; a null or empty FieldName skips the check.
			if (!string.IsNullOrEmpty(FieldName) && !Regex.IsMatch(FieldName, @"^[A-Za-z_][A-Za-z0-9_.]*$"))
				throw new ArgumentException("Invalid column name.", "FieldName");

			return DTO.VacancyProcessingAction(await V(ErpWeb.Services.Models.VacancyProcessingAction.ALL(withRows, bottom, top) + " and " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
		}
		
        #endregion
        		
		
    }
}
