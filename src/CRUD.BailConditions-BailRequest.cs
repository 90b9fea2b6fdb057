using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Suspect Conditions Read

        /// <summary>
        ///	Get the bail conditions of a bail request and a case suspect
        /// </summary>
        /// <returns>
        /// All rows fetched from the database.
        /// </returns>
        public static async Task<List<BailConditions>> BailConditionsAsync(string control, string bailRequestFK, int caseSuspectFK, int currentRow, int rowsPerPage)
        {
            // The string key is parsed as a long with invariant culture and then printed again, so
            // "0042" is appended as "42". A non-numeric or out-of-range value throws before any
            // query runs.
            var trxReader = await Utils.V(ErpWeb.Services.Models.BailConditions.ALL(control, currentRow, rowsPerPage)
                + " WHERE BailRequestFK = " + long.Parse(bailRequestFK, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture)
                + " AND CaseSuspectFK = " + caseSuspectFK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BailConditions(trxReader);
        }

        /// <summary>
        ///	Get the bail conditions matching the given condition
        /// </summary>
        /// <returns>
        /// All rows fetched from the database.
        /// </returns>
        public static async Task<List<BailConditions>> BailConditionsAsync(string control, int currentRow, int rowsPerPage, string condition)
        {
            // The caller's condition is appended verbatim after the ALL query, so it has to pass
            // IsFilterCondition first. Otherwise "Invalid filter" is thrown and nothing is read.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var trxReader = await Utils.V(ErpWeb.Services.Models.BailConditions.ALL(control, currentRow, rowsPerPage) + condition);
            return DTO.BailConditions(trxReader);
        }

        #endregion Suspect Conditions Read
        #region Read

        /// <summary>
        ///	Get the data for the SelectAll method
        /// </summary>
        /// <returns>
        /// All rows fetched from the database.
        /// </returns>
        public static async Task<List<BailRequest>> BailRequest()
        {
            // Uses an empty control string and the Utils default page number and page size, so the
            // result is one default page, not every row.
            var trxReader = await Utils.V(ErpWeb.Services.Models.BailRequest.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BailRequest(trxReader);
        }
        #endregion Read

        #region Create
        /// <summary>
        ///	Inserts a single row of data into the database.
        /// </summary>
        /// <param name="TItem">Details on what should be added</param>
        /// <returns>
        /// All rows fetched from the database.
        /// </returns>
        public static async Task<List<BailRequest>> CreateBailRequestAsync(BailRequest TItem)
        {
            // Validation runs before anything else, so a rejected item never reaches the string
            // building below.
            await BusinessLogic.ValidateBeforePost(TItem, Utils.CrudAction.Create);
            // Four accumulators grow together: varFields is the column list, varDescValues the
            // value list in the same order, varFieldDescValues the "Column = value" assignments,
            // and varFieldValues an " AND Column = value" match condition.
            var varFields = "";
            var varFieldValues = "";
            var varFieldDescValues = "";
            var varDescValues = "";
            var control = "";
            // The true flag goes to valNull for the key and numeric fields. Text and date values
            // go without it.
            control = Utils.valNull(TItem.CaseSuspectFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only CaseSuspectFK and RequestedDate go into the match condition. The later columns
            // add only to the column, value and assignment lists.
            varFieldValues = varFieldValues + " AND CaseSuspectFK = " + control;
            varDescValues = varDescValues + ", " + control;
            varFields = varFields + ", CaseSuspectFK";
            varFieldDescValues = varFieldDescValues + ", CaseSuspectFK = " + control;
            control = Utils.valNull(Utils.ToDateString(TItem.RequestedDate));
            varFieldValues = varFieldValues + " AND RequestedDate = " + control;
            varDescValues = varDescValues + ", " + control;
            varFields = varFields + ", RequestedDate";
            varFieldDescValues = varFieldDescValues + ", RequestedDate = " + control;
            control = Utils.valNull(Utils.ToDateString(TItem.DateGranted));
            varDescValues = varDescValues + ", " + control;
            varFields = varFields + ", DateGranted";
            varFieldDescValues = varFieldDescValues + ", DateGranted = " + control;
            control = Utils.valNull(TItem.RequestingCounsel.ToString(), true);
            varDescValues = varDescValues + ", " + control;
            varFields = varFields + ", RequestingCounsel";
            varFieldDescValues = varFieldDescValues + ", RequestingCounsel = " + control;
            control = Utils.valNull(TItem.Notes);
            varDescValues = varDescValues + ", " + control;
            varFields = varFields + ", Notes";
            varFieldDescValues = varFieldDescValues + ", Notes = " + control;
            control = Utils.valNull(TItem.CreatedBy.ToString(), true);
            varDescValues = varDescValues + ", " + control;
            varFields = varFields + ", CreatedBy";
            varFieldDescValues = varFieldDescValues + ", CreatedBy = " + control;
            control = Utils.valNull(Utils.ToDateString(TItem.CreatedOn));
            varDescValues = varDescValues + ", " + control;
            varFields = varFields + ", CreatedOn";
            varFieldDescValues = varFieldDescValues + ", CreatedOn = " + control;
            // UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0 on create,
            // whatever TItem holds.
            control = "NULL";
            varDescValues = varDescValues + ", " + control;
            varFields = varFields + ", UpdatedBy";
            varFieldDescValues = varFieldDescValues + ", UpdatedBy = " + control;
            control = "NULL";
            varDescValues = varDescValues + ", " + control;
            varFields = varFields + ", UpdatedOn";
            varFieldDescValues = varFieldDescValues + ", UpdatedOn = " + control;
            control = "0";
            varDescValues = varDescValues + ", " + control;
            varFields = varFields + ", IsDeleted";
            varFieldDescValues = varFieldDescValues + ", IsDeleted = " + control;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". "=
            // NULL" becomes "IS NULL" because an SQL equality with NULL never matches. For
            // example, " AND CaseSuspectFK = 7 AND RequestedDate = NULL" becomes "CaseSuspectFK =
            // 7 AND RequestedDate IS NULL".
            var trxReader = await Utils.I("BailRequests",
                    varFields.Substring(2),
                    varDescValues.Substring(2),
                    varFieldDescValues.Substring(2),
                    varFieldValues.Substring(5).Replace("= NULL", "IS NULL"));
            return DTO.BailRequest(trxReader);
        }
        #endregion Create

        #region Update
        /// <summary>
        /// Updates a single row of data in the database
        /// </summary>
        /// <param name="TItem">Record information to be updated</param>
        /// <returns>
        /// All rows fetched from the database.
        /// </returns>
        public static async Task<List<BailRequest>> UpdateBailRequestAsync(BailRequest TItem)
        {
            await BusinessLogic.ValidateBeforePost(TItem, Utils.CrudAction.Edit);
            var varFieldDescValues = "";
            var strCondition = "";
            // The stored row is fetched here. This throws if the row is missing, was changed since
            // TItem was read, or may not be edited by TItem.UpdatedBy, so no update is sent in
            // those cases.
            var OldData = await GetBailRequestById(TItem);
            var control = "";
            control = TItem.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The update targets the row by EntryID alone.
            strCondition = strCondition + " AND EntryID = " + Utils.valNull(control, true);
            control = Utils.valNull(TItem.CaseSuspectFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string lstCntrl = control;
            control = Utils.valNull(OldData.CaseSuspectFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string curCntrl = control;
            // Each column is compared as formatted SQL text, new against stored, and goes into the
            // SET list only when they differ. If only Notes changed, the SET list holds just
            // "Notes = ...".
            if (lstCntrl != curCntrl) varFieldDescValues = varFieldDescValues + ", CaseSuspectFK = " + lstCntrl;
            control = Utils.valNull(Utils.ToDateString(TItem.RequestedDate));
            string lstDatCntrl = control;
            control = Utils.valNull(Utils.ToDateString(OldData.RequestedDate));
            string curDatCntrl = control;
            if (lstDatCntrl != curDatCntrl) varFieldDescValues = varFieldDescValues + ", RequestedDate = " + lstDatCntrl;
            control = Utils.valNull(Utils.ToDateString(TItem.DateGranted));
            lstDatCntrl = control;
            control = Utils.valNull(Utils.ToDateString(OldData.DateGranted));
            curDatCntrl = control;
            if (lstDatCntrl != curDatCntrl) varFieldDescValues = varFieldDescValues + ", DateGranted = " + lstDatCntrl;
            control = Utils.valNull(TItem.RequestingCounsel.ToString(), true);
            lstCntrl = control;
            control = Utils.valNull(OldData.RequestingCounsel.ToString(), true);
            curCntrl = control;
            if (lstCntrl != curCntrl) varFieldDescValues = varFieldDescValues + ", RequestingCounsel = " + lstCntrl;
            control = Utils.valNull(TItem.Notes);
            lstCntrl = control;
            control = Utils.valNull(OldData.Notes);
            curCntrl = control;
            if (lstCntrl != curCntrl) varFieldDescValues = varFieldDescValues + ", Notes = " + lstCntrl;
            control = Utils.valNull(TItem.UpdatedBy.ToString(), true);
            lstCntrl = control;
            control = Utils.valNull(OldData.UpdatedBy.ToString(), true);
            curCntrl = control;
            if (lstCntrl != curCntrl) varFieldDescValues = varFieldDescValues + ", UpdatedBy = " + lstCntrl;
            control = Utils.valNull(Utils.ToDateString(TItem.UpdatedOn));
            lstDatCntrl = control;
            control = Utils.valNull(Utils.ToDateString(OldData.UpdatedOn));
            curDatCntrl = control;
            if (lstDatCntrl != curDatCntrl) varFieldDescValues = varFieldDescValues + ", UpdatedOn = " + lstDatCntrl;
            control = Utils.valNull(TItem.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            lstCntrl = control;
            control = Utils.valNull(OldData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            curCntrl = control;
            if (lstCntrl != curCntrl) varFieldDescValues = varFieldDescValues + ", IsDeleted = " + lstCntrl;
            // When no column differs, null is returned instead of an empty list, so callers must
            // handle null.
            if (varFieldDescValues == ""){ return null; }
            else
            {
                // The SET list loses its leading ", " and the EntryID condition its leading " AND
                // " before Utils.K receives them.
                var trxReader = await Utils.K("BailRequests",
                        varFieldDescValues.Substring(2),
                        strCondition.Substring(5).Replace("= NULL", "IS NULL"));
                return DTO.BailRequest(trxReader);
            }
        }
        #endregion Update

        #region Delete

        /// <summary>
        /// Deletes a single row of data from the database
        /// </summary>
        /// <param name="TItem">Record to be deleted</param>
        /// <returns>
        /// The number of rows affected.
        /// </returns>
        public static async Task<int> DeleteBailRequest(BailRequest TItem)
        {
            await BusinessLogic.ValidateBeforePost(TItem, Utils.CrudAction.Delete);
            var strCondition = "";
            var control = "";
            // The fetch is awaited for its checks: a missing row, a changed row version or a
            // denied edit throws here and the delete never runs.
            var OldData = await GetBailRequestById(TItem);
            control = TItem.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(control)) control = "NULL";
            strCondition = strCondition + " AND EntryID = " + control;
            // The result is the affected row count returned by Utils.M.
            return await Utils.M("BailRequests",
                strCondition.Substring(5).Replace("= NULL", "IS NULL"));
        }
        #endregion Delete

        #region Calls to DTO
        /// <summary>
        /// Get the stored BailRequest having the EntryID of the given record and check that it may be changed.
        /// </summary>
        /// <param name="TItem">Record whose stored version should be fetched.</param>
        /// <returns>
        /// The stored object; an exception is thrown if no single record exists, if it was changed meanwhile
        /// or if the current user may not change a record created by another user.
        /// </returns>
        public static async Task<BailRequest> GetBailRequestById(BailRequest TItem)
        {
            // Reads by EntryID through the parameterised query in BailRequest(int), so the id is
            // not concatenated into SQL text.
            var items = await BailRequest(TItem.EntryID);
            // Zero rows and more than one row are both treated as not found.
            if (items == null || items.Count != 1)
                throw new Exception("Data not found");
            var item = items[0];
            // Optimistic concurrency: a SysRowVersion differing from the one the caller loaded
            // means the row was saved by someone else in between.
            if (item.SysRowVersion != TItem.SysRowVersion)
                throw new Exception("The record has been changed by another user.");
            // The ownership check runs only when both the editor and the stored creator are known
            // and are different users. Otherwise the stored row is returned at once.
            if (TItem.UpdatedBy.HasValue && item.CreatedBy.HasValue && item.CreatedBy.Value != TItem.UpdatedBy.Value)
            {
                // A Config row for the editor with AllowEditOthers = 1 grants the edit without
                // consulting the creator's record.
                var configs = await DTO.Config(" WHERE UserFK = " + TItem.UpdatedBy.Value.ToString() + " AND AllowEditOthers = 1");
                if (configs != null && configs.Count > 0)
                    return item;
                // Loads the creator's user record, passing the session's user and session ids, or
                // the text NULL when the session lacks them.
                var users = await DTO.UserData("@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "NULL")
                    + ", @EntryID = " + item.CreatedBy.Value.ToString()
                    + ", @CurrentRow = " + 1.ToString()
                    + ", @RowsPerPage = " + 1.ToString());
                // The database function is consulted only when the creator exists, is active and
                // is not deleted. If the creator lookup fails those tests, the row is returned
                // without further checks.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dtAccess = await Utils.GetDTAsync("SELECT dbo.fnCanEditRecordOf(" + TItem.UpdatedBy.Value.ToString()
                        + ", " + item.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, an empty table or a first cell of "0" denies the edit. Any
                    // other value lets the stored row be returned.
                    if (dtAccess == null || dtAccess.Rows.Count == 0 || dtAccess.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }
            return item;
        }

        #endregion Calls to DTO

        public static async Task<List<BailRequest>> BailRequest(int EntryID)
        {
            return DTO.BailRequest(await Utils.V("SELECT * FROM [dbo].[tbBailRequest] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
