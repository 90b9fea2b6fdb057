/*
 * Reads processing-action rows and reads and writes processing-exception rows through
 * MiroLio.Utils helpers, turning each SqlDataReader into a list with the matching DTO method. The
 * two readers append either a checked column filter or a checked clause to a paged ALL query and
 * pass the text to Utils.V. Create, Update and Delete first run BusinessLogic.ValidateBeforePost
 * with the matching CrudAction. Update and Delete then call Get, which reloads the stored row by
 * EntryID, rejects a changed SysRowVersion and checks whether the updating user may change another
 * user's entry. The write methods build SQL fragments that each start with a separator, and
 * Substring trims that separator before Utils.I, K or M receive them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Globalization;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using MiroLio = ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Gets the PlotOwnershipChange_processingAction entries of the given page filtered by one column value
		/// </summary>
		internal static async Task<List<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingAction(string columns, string filterColumn, int filterValue, int pageSize, int pageNumber)
		{
			// The column name goes straight into the SQL text, so it must pass IsColumnName or an
			// ArgumentException is thrown before any query runs. The value is an int in invariant
			// culture, so filterColumn "exceptionTypeFK" with filterValue 7 appends " WHERE
			// exceptionTypeFK = 7" to the paged query.
			if (!IsColumnName(filterColumn)) throw new ArgumentException("Invalid column name.", nameof(filterColumn));
			SqlDataReader dataReader = await MiroLio.Utils.V(
				ErpWeb.Services.Models.PlotOwnerShipChangeProcessingAction.ALL(columns, pageNumber, pageSize) +
				" WHERE " + filterColumn + " = " + filterValue.ToString(CultureInfo.InvariantCulture));
			// Maps the reader's rows into the returned list.
			return DTO.PlotOwnerShipChangeProcessingAction(dataReader);
		}

		/// <summary>
		/// Gets the PlotOwnershipChange_processingAction entries of the given page followed by the given clause
		/// </summary>
		internal static async Task<List<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingAction(string columns, int pageSize, int pageNumber, string clause)
		{
			// The clause is appended to the paged query as given, so it must pass
			// IsFilterCondition, or a plain Exception "Invalid filter" is thrown before Utils.V is
			// called.
			if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
			SqlDataReader dataReader = await MiroLio.Utils.V(
				ErpWeb.Services.Models.PlotOwnerShipChangeProcessingAction.ALL(columns, pageNumber, pageSize) + clause);
			return DTO.PlotOwnerShipChangeProcessingAction(dataReader);
		}

		/* BEGIN STANDARD CRUD FUNCTIONS FOR PlotOwnershipChange PROCESSING EXCEPTION */
		/// <summary>
		/// Adds BusinessLogic validation before create
		/// </summary>		
		internal static async Task<List<PlotOwnerShipChangeProcessingException>> Create(PlotOwnerShipChangeProcessingException _plotownershipchangeprocessingexception)
		{
			// Validation runs before any SQL text is built, so a failing check stops the insert.
			await BusinessLogic.ValidateBeforePost(_plotownershipchangeprocessingexception, MiroLio.Utils.CrudAction.Create);
			// FKs collects " AND col = value" match terms, InsertIntoColumns and InsertIntoValues
			// hold parallel column and value lists, and UpdateValues holds ", col = value"
			// assignments, all passed to Utils.I together.
			string FKs = "";
			string FK_values = "";
			string InsertIntoColumns = "";
			string InsertIntoValues = "";
			string UpdateValues = "";

			// Numeric fields go through valNull with true as the second argument, while dates and
			// text fields use the single-argument form.
			FK_values = MiroLio.Utils.valNull(_plotownershipchangeprocessingexception.PlotOwnerShipChangeFK.ToString(CultureInfo.InvariantCulture), true);
			// Only plotOwnershipChangeFK, exceptionTypeFK and dateRaised are added to FKs, so
			// these three make up the condition handed to Utils.I; the other fields only reach the
			// column, value and update lists.
			FKs = FKs + " AND plotOwnershipChangeFK = " + FK_values;
			InsertIntoValues = InsertIntoValues + ", " + FK_values; InsertIntoColumns += ", plotOwnershipChangeFK"; UpdateValues = UpdateValues + ", plotOwnershipChangeFK = " + FK_values;
			FK_values = MiroLio.Utils.valNull(_plotownershipchangeprocessingexception.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
			FKs = FKs + " AND exceptionTypeFK = " + FK_values;
			InsertIntoValues = InsertIntoValues + ", " + FK_values; InsertIntoColumns += ", exceptionTypeFK"; UpdateValues = UpdateValues + ", exceptionTypeFK = " + FK_values;
			FK_values = MiroLio.Utils.valNull(MiroLio.Utils.ToDateString(_plotownershipchangeprocessingexception.DateRaised));
			FKs = FKs + " AND dateRaised = " + FK_values;
			InsertIntoValues = InsertIntoValues + ", " + FK_values; InsertIntoColumns += ", dateRaised"; UpdateValues = UpdateValues + ", dateRaised = " + FK_values;
			FK_values = MiroLio.Utils.valNull(MiroLio.Utils.ToDateString(_plotownershipchangeprocessingexception.DateResolved));
			InsertIntoValues = InsertIntoValues + ", " + FK_values; InsertIntoColumns += ", dateResolved"; UpdateValues = UpdateValues + ", dateResolved = " + FK_values;
			FK_values = MiroLio.Utils.valNull(_plotownershipchangeprocessingexception.ExceptionNotes);
			InsertIntoValues = InsertIntoValues + ", " + FK_values; InsertIntoColumns += ", exceptionNotes"; UpdateValues = UpdateValues + ", exceptionNotes = " + FK_values;
			FK_values = MiroLio.Utils.valNull(_plotownershipchangeprocessingexception.ResolutionNotes);
			InsertIntoValues = InsertIntoValues + ", " + FK_values; InsertIntoColumns += ", resolutionNotes"; UpdateValues = UpdateValues + ", resolutionNotes = " + FK_values;
			FK_values = MiroLio.Utils.valNull(_plotownershipchangeprocessingexception.CreatedBy.ToString(), true);
			InsertIntoValues = InsertIntoValues + ", " + FK_values; InsertIntoColumns += ", createdBy"; UpdateValues = UpdateValues + ", createdBy = " + FK_values;
			FK_values = MiroLio.Utils.valNull(MiroLio.Utils.ToDateString(_plotownershipchangeprocessingexception.CreatedOn));
			InsertIntoValues = InsertIntoValues + ", " + FK_values; InsertIntoColumns += ", createdOn"; UpdateValues = UpdateValues + ", createdOn = " + FK_values;
			// On create, updatedBy and updatedOn are always written as Constants.NullString and
			// isDeleted as "0", whatever the object holds.
			FK_values = Constants.NullString;
			InsertIntoValues = InsertIntoValues + ", " + FK_values; InsertIntoColumns += ", updatedBy"; UpdateValues = UpdateValues + ", updatedBy = " + FK_values;
			FK_values = Constants.NullString;
			InsertIntoValues = InsertIntoValues + ", " + FK_values; InsertIntoColumns += ", updatedOn"; UpdateValues = UpdateValues + ", updatedOn = " + FK_values;
			FK_values = "0";
			InsertIntoValues = InsertIntoValues + ", " + FK_values; InsertIntoColumns += ", isDeleted"; UpdateValues = UpdateValues + ", isDeleted = " + FK_values;

			// Substring(2) drops the leading ", " of each list and Substring(5) drops the leading
			// " AND " of the condition, so " AND plotOwnershipChangeFK = 3 AND exceptionTypeFK = 2
			// ..." becomes "plotOwnershipChangeFK = 3 AND exceptionTypeFK = 2 ...". Every list
			// gets at least one fragment above, so none of these calls sees a short string.
			SqlDataReader dataReader = await MiroLio.Utils.I(
				"[ErpWebDB].dbo.PlotOwnershipChange_processingException",
				InsertIntoColumns.Substring(2),
				InsertIntoValues.Substring(2),
				UpdateValues.Substring(2),
				FKs.Substring(5)
				);

			return DTO.PlotOwnerShipChangeProcessingException(dataReader);
		}

		/// <summary>
		/// Updates the PlotOwnershipChange_processingException if it was not updated by another user
		/// Adds BusinessLogic validation before Update
		/// </summary>		
		internal static async Task<List<PlotOwnerShipChangeProcessingException>> Update(PlotOwnerShipChangeProcessingException _plotownershipchangeprocessingexception)
		{
			await BusinessLogic.ValidateBeforePost(_plotownershipchangeprocessingexception, MiroLio.Utils.CrudAction.Edit);
			string NewValues = "";
			string PK_Entry = "";
			string FK_Entry = "";
			string FK_current = "";
			
			// Get throws when the row is missing, its SysRowVersion differs or the user may not
			// edit it, so no UPDATE is sent in those cases; the returned row is the baseline the
			// new values are compared against.
			PlotOwnerShipChangeProcessingException oldPlotOwnerShipChangeProcessingException = await Get(_plotownershipchangeprocessingexception);

			// The key condition uses EntryID alone; FK_Entry is then reused to hold each new value
			// in turn.
			FK_Entry = MiroLio.Utils.valNull(_plotownershipchangeprocessingexception.EntryID.ToString(CultureInfo.InvariantCulture), true);
			PK_Entry = PK_Entry + " AND entryID = " + FK_Entry;
			FK_Entry = MiroLio.Utils.valNull(_plotownershipchangeprocessingexception.PlotOwnerShipChangeFK.ToString(CultureInfo.InvariantCulture), true);
			FK_current = MiroLio.Utils.valNull(oldPlotOwnerShipChangeProcessingException.PlotOwnerShipChangeFK.ToString(CultureInfo.InvariantCulture), true);
			// Fields are compared by their rendered text, so only columns whose rendering differs
			// from the stored row enter NewValues; if only resolutionNotes changed, NewValues is
			// just ", resolutionNotes = " plus its value.
			if(FK_Entry != FK_current)
			NewValues = NewValues + ", " + "plotOwnershipChangeFK = " + FK_Entry;
			
			FK_Entry = MiroLio.Utils.valNull(_plotownershipchangeprocessingexception.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
			FK_current = MiroLio.Utils.valNull(oldPlotOwnerShipChangeProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
			if(FK_Entry != FK_current)
			NewValues = NewValues + ", " + "exceptionTypeFK = " + FK_Entry;
			FK_Entry = MiroLio.Utils.valNull(MiroLio.Utils.ToDateString(_plotownershipchangeprocessingexception.DateRaised));
			FK_current = MiroLio.Utils.valNull(MiroLio.Utils.ToDateString(oldPlotOwnerShipChangeProcessingException.DateRaised));
			if(FK_Entry != FK_current)
			NewValues = NewValues + ", " + "dateRaised = " + FK_Entry;
			FK_Entry = MiroLio.Utils.valNull(MiroLio.Utils.ToDateString(_plotownershipchangeprocessingexception.DateResolved));
			FK_current = MiroLio.Utils.valNull(MiroLio.Utils.ToDateString(oldPlotOwnerShipChangeProcessingException.DateResolved));
			if(FK_Entry != FK_current)
			NewValues = NewValues + ", " + "dateResolved = " + FK_Entry;
			FK_Entry = MiroLio.Utils.valNull(_plotownershipchangeprocessingexception.ExceptionNotes);
			FK_current = MiroLio.Utils.valNull(oldPlotOwnerShipChangeProcessingException.ExceptionNotes);
			if(FK_Entry != FK_current)
			NewValues = NewValues + ", " + "exceptionNotes = " + FK_Entry;
			FK_Entry = MiroLio.Utils.valNull(_plotownershipchangeprocessingexception.ResolutionNotes);
			FK_current = MiroLio.Utils.valNull(oldPlotOwnerShipChangeProcessingException.ResolutionNotes);
			if(FK_Entry != FK_current)
			NewValues = NewValues + ", " + "resolutionNotes = " + FK_Entry;
			// Unlike Create, updatedBy and updatedOn come from the object here, and createdBy and
			// createdOn are never compared, so an update leaves them unchanged.
			FK_Entry = MiroLio.Utils.valNull(_plotownershipchangeprocessingexception.UpdatedBy.ToString(), true);
			FK_current = MiroLio.Utils.valNull(oldPlotOwnerShipChangeProcessingException.UpdatedBy.ToString(), true);
			if(FK_Entry != FK_current)
			NewValues = NewValues + ", " + "updatedBy = " + FK_Entry;
			FK_Entry = MiroLio.Utils.valNull(MiroLio.Utils.ToDateString(_plotownershipchangeprocessingexception.UpdatedOn));
			FK_current = MiroLio.Utils.valNull(MiroLio.Utils.ToDateString(oldPlotOwnerShipChangeProcessingException.UpdatedOn));
			if(FK_Entry != FK_current)
			NewValues = NewValues + ", " + "updatedOn = " + FK_Entry;
			FK_Entry = MiroLio.Utils.valNull(_plotownershipchangeprocessingexception.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			FK_current = MiroLio.Utils.valNull(oldPlotOwnerShipChangeProcessingException.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if(FK_Entry != FK_current)
			NewValues = NewValues + ", " + "isDeleted = " + FK_Entry;
			
		// When no field differs, nothing is sent and the method returns null rather than an empty
		// list, so callers must handle null.
		if(NewValues != "")
			{			
				// After trimming, the key reads "entryID = n"; single quotes in it are doubled
				// before Utils.K receives it.
				SqlDataReader dataReader = await MiroLio.Utils.K(
				"[ErpWebDB].dbo.PlotOwnershipChange_processingException",
				NewValues.Substring(2),
				PK_Entry.Substring(5).Replace("'", "''"));
				return DTO.PlotOwnerShipChangeProcessingException(dataReader);
			}
			
			return null;
		}

		/// <summary>
		/// Deletes the PlotOwnershipChange_processingException if it was not updated by another user
		/// Adds BusinessLogic validation before Delete
		/// </summary>
		/// <param name="_plotownershipchangeprocessingexception">An object with at least the primary keys set</param>
		/// <returns>returns the number of rows affected as int</returns>
		internal static async Task<int> Delete(PlotOwnerShipChangeProcessingException _plotownershipchangeprocessingexception)
		{
			await BusinessLogic.ValidateBeforePost(_plotownershipchangeprocessingexception, MiroLio.Utils.CrudAction.Delete);
			string deleteStatement = "";
			string PK_Entry = "";

			// The call is made for its checks: a missing row, a changed SysRowVersion or a refused
			// permission throws and stops the delete.
			PlotOwnerShipChangeProcessingException oldPlotOwnerShipChangeProcessingException = await Get(_plotownershipchangeprocessingexception);

			PK_Entry = _plotownershipchangeprocessingexception.EntryID.ToString(CultureInfo.InvariantCulture);
			// An empty rendered key is replaced by Constants.NullString so the condition still has
			// a right-hand side.
			if (string.IsNullOrEmpty(PK_Entry)) {PK_Entry = Constants.NullString;}
			deleteStatement = deleteStatement + " AND entryID = " + PK_Entry;
			
			// Utils.M gets the table and "entryID = n" and its row count is returned unchanged.
			int results = await MiroLio.Utils.M("[ErpWebDB].dbo.PlotOwnershipChange_processingException", deleteStatement.Substring(5).Replace("'", "''"));
			return results;
        }
        /// <summary>
        /// gets the stored PlotOwnershipChange_processingException by its pk and checks that it was not changed by another user
        /// and that the updating user may change an entry created by another user
        /// </summary>
        /// <param name="_plotownershipchangeprocessingexception">An object with at least the primary keys set</param>
        /// <returns></returns>
        internal static async Task<PlotOwnerShipChangeProcessingException> Get(PlotOwnerShipChangeProcessingException _plotownershipchangeprocessingexception) {
            // Looks the row up through the int overload; a null result or any count other than
            // exactly one throws the NOT FOUND exception.
            List<PlotOwnerShipChangeProcessingException> list = await PlotOwnerShipChangeProcessingException(_plotownershipchangeprocessingexception.EntryID);
            if (list == null || list.Count != 1) {
                throw new Exception("unable to retrieve PlotOwnershipChangeProcessingException Entry NOT FOUND");
            }
            PlotOwnerShipChangeProcessingException current = list[0];
            // The caller's SysRowVersion must equal the stored one; a mismatch means the row
            // changed after the caller read it.
            if (current.SysRowVersion != _plotownershipchangeprocessingexception.SysRowVersion) {
                throw new Exception("PlotOwnershipChangeProcessingException Entry was changed by another user");
            }
            // The permission checks run only when both UpdatedBy and the stored CreatedBy have
            // values and differ; an update by user 5 of a row created by user 5 goes straight to
            // the return.
            if (_plotownershipchangeprocessingexception.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != _plotownershipchangeprocessingexception.UpdatedBy.Value) {
                // An active Config row for the updating user ends the checks and returns the
                // stored row.
                List<Config> config = await DTO.Config(" WHERE userFK = " + _plotownershipchangeprocessingexception.UpdatedBy.Value.ToString() + " AND isActive = 1");
                if (config != null && config.Count > 0) {
                    return current;
                }
                // Otherwise the creator is looked up as a single-row page scoped to the current
                // session's user ID and session ID.
                List<UserData> users = await DTO.UserData(
                    " WHERE requestingUserFK = " + MiroLio.Utils.GetSessionValue(Sessions.UserEntryID, Constants.NullString) +
                    " AND sessionID = " + MiroLio.Utils.GetSessionValue(Sessions.SessionID, Constants.NullString) +
                    " AND entryID = " + current.CreatedBy.Value.ToString() +
                    " AND pageNumber = " + 1.ToString() +
                    " AND pageSize = " + 1.ToString());
                // Only a found, active, not-deleted creator leads to dbo.UserCanEditRecordsOf; a
                // null table, no rows or a result of "0" throws. If the creator is not found,
                // inactive or deleted, no exception is raised and the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted) {
                    DataTable dt = await MiroLio.Utils.GetDTAsync(
                        "SELECT dbo.UserCanEditRecordsOf(" + _plotownershipchangeprocessingexception.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")",
                        false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") {
                        throw new Exception("You are not allowed to change an entry created by another user");
                    }
                }
            }
            return current;
        }

	}
}
