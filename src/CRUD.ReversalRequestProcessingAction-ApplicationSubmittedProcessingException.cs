/*
 * Provides the database operations for application submitted processing exceptions, plus a
 * filtered read of reversal request processing actions, as static members of the shared CRUD
 * partial class. Reads run a query through Utils.V and map the reader to model lists with DTO. Add
 * and Edit both await BusinessLogic.ValidateBeforePost first, then build column, value and
 * criteria strings field by field and pass them to Utils.I or Utils.K. Edit and Delete first go
 * through GetOriginalVersion. That method reloads the stored row by EntryID, refuses a stale
 * SysRowVersion and, when the updater is not the creator, runs an authorization check before any
 * write is sent.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Globalization;



namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Get
        /// <summary>
        /// Retrieve Reversal Request Processing Actions.
        ///
        /// Usage:
        ///     List<ReversalRequestProcessingAction> thisType = await ReversalRequestProcessingAction(...);
        ///
        /// </summary>
        /// <param name="UserEntryID"></param>
        /// <param name="ApplicationSubmittedFK"></param>
        /// <param name="ReversalRequestActionID"></param>
        /// <param name="_WHERE_"></param>
        /// <returns></returns>
        public async static Task<List<ReversalRequestProcessingAction>> ReversalRequestProcessingAction(string UserEntryID, int ApplicationSubmittedFK, int ReversalRequestActionID, string _WHERE_)
        {
            // The caller's filter text is joined directly onto the base query, so
            // IsFilterCondition screens it first; a rejected filter ends the call with a generic
            // exception before any query is built.
            if (!IsFilterCondition(_WHERE_)) throw new Exception("Invalid filter");
            // The three IDs shape the base query from the model's ALL method, and _WHERE_ is
            // appended after it unchanged, so the filter has to read as a valid continuation of
            // that query.
            SqlDataReader dr = await Utils.V(Models.ReversalRequestProcessingAction.ALL(UserEntryID, ApplicationSubmittedFK, ReversalRequestActionID) + _WHERE_);
            List<ReversalRequestProcessingAction> thisList = DTO.ReversalRequestProcessingAction(dr);

            return thisList;
        }

        public async static Task<List<ApplicationSubmittedProcessingException>> ApplicationSubmittedProcessingException(int ApplicationSubmittedProcessingExceptionID)
        {
            // Unlike the other reads, the ID is passed as a SQL parameter here; GetOriginalVersion
            // relies on this list holding exactly one row.
            SqlDataReader dr = await Utils.V("SELECT * FROM tbApplicationSubmittedProcessingException WHERE EntryID = @EntryID", new SqlParameter("@EntryID", ApplicationSubmittedProcessingExceptionID));
            List<ApplicationSubmittedProcessingException> thisList = DTO.ApplicationSubmittedProcessingException(dr);

            return thisList;
        }
        #endregion

        #region Post
        /// <summary>
        /// Save a new Application Submitted Processing Exception.
        /// </summary>
        /// <param name="thisType"></param>
        /// <returns>The saved rows.</returns>
        public async static Task<List<ApplicationSubmittedProcessingException>> Add(ApplicationSubmittedProcessingException thisType)
        {
            #region Validation
            // Validation is awaited before anything is assembled; whatever it throws ends the call
            // with no insert.
            await BusinessLogic.ValidateBeforePost(thisType, Utils.CrudAction.Create);
            #endregion

            // Four accumulators grow in step. SQL gathers match conditions for the first three
            // fields only, TableDataFields the values, TableDataParameterNames the column names
            // and TableDataFieldsWithType column, Utils.P, value triples. Each piece is prefixed
            // with Utils.DBcomma, which the final Substring calls trim from the front.
            string SQL = "", TableDataFields = "", TableDataParameterNames = "", TableDataFieldsWithType = "";

            // Integer keys are rendered with the invariant culture, so the text does not vary with
            // the server's regional settings.
            var param = Utils.valNull(thisType.ApplicationSubmittedFK.ToString(CultureInfo.InvariantCulture), true);
            SQL = SQL + Models.ApplicationSubmittedProcessingException.fApplicationSubmittedFK + Utils.P + param;
            TableDataFields = TableDataFields + Utils.DBcomma + param;
            TableDataFieldsWithType = TableDataFieldsWithType + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fApplicationSubmittedFK + Utils.P + param;
            TableDataParameterNames += Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fApplicationSubmittedFK;

            param = Utils.valNull(thisType.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            SQL = SQL + Models.ApplicationSubmittedProcessingException.fExceptionTypeFK + Utils.P + param;
            TableDataFields = TableDataFields + Utils.DBcomma + param;
            TableDataFieldsWithType = TableDataFieldsWithType + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fExceptionTypeFK + Utils.P + param;
            TableDataParameterNames += Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fExceptionTypeFK;

            param = Utils.valNull(Utils.ToDateString(thisType.DateRaised));
            SQL = SQL + Models.ApplicationSubmittedProcessingException.fDateRaised + Utils.P + param;
            TableDataFields = TableDataFields + Utils.DBcomma + param;
            TableDataFieldsWithType = TableDataFieldsWithType + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fDateRaised + Utils.P + param;
            TableDataParameterNames += Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fDateRaised;

            // From DateResolved onward nothing is added to SQL, so the match conditions passed to
            // Utils.I cover only ApplicationSubmittedFK, ExceptionTypeFK and DateRaised.
            param = Utils.valNull(Utils.ToDateString(thisType.DateResolved));
            TableDataFields = TableDataFields + Utils.DBcomma + param;
            TableDataFieldsWithType = TableDataFieldsWithType + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fDateResolved + Utils.P + param;
            TableDataParameterNames += Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fDateResolved;

            param = Utils.valNull(thisType.ExceptionNotes);
            TableDataFields = TableDataFields + Utils.DBcomma + param;
            TableDataFieldsWithType = TableDataFieldsWithType + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fExceptionNotes + Utils.P + param;
            TableDataParameterNames += Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fExceptionNotes;

            param = Utils.valNull(thisType.ResolutionNotes);
            TableDataFields = TableDataFields + Utils.DBcomma + param;
            TableDataFieldsWithType = TableDataFieldsWithType + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fResolutionNotes + Utils.P + param;
            TableDataParameterNames += Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fResolutionNotes;

            // CreatedBy is nullable (GetOriginalVersion reads its .Value). A Nullable with no
            // value gives an empty string from ToString, and that empty string is what valNull
            // receives.
            param = Utils.valNull(thisType.CreatedBy.ToString(), true);
            TableDataFields = TableDataFields + Utils.DBcomma + param;
            TableDataFieldsWithType = TableDataFieldsWithType + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fCreatedBy + Utils.P + param;
            TableDataParameterNames += Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fCreatedBy;

            param = Utils.valNull(Utils.ToDateString(thisType.CreatedOn));
            TableDataFields = TableDataFields + Utils.DBcomma + param;
            TableDataFieldsWithType = TableDataFieldsWithType + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fCreatedOn + Utils.P + param;
            TableDataParameterNames += Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fCreatedOn;

            // The last three columns ignore what the caller set: UpdatedBy and UpdatedOn are
            // written as Utils.CoNull and IsDeleted as Utils.CoInactive, so every new row starts
            // with those values.
            param = Utils.CoNull;
            TableDataFields = TableDataFields + Utils.DBcomma + param;
            TableDataFieldsWithType = TableDataFieldsWithType + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fUpdatedBy + Utils.P + param;
            TableDataParameterNames += Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fUpdatedBy;

            param = Utils.CoNull;
            TableDataFields = TableDataFields + Utils.DBcomma + param;
            TableDataFieldsWithType = TableDataFieldsWithType + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fUpdatedOn + Utils.P + param;
            TableDataParameterNames += Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fUpdatedOn;

            param = Utils.CoInactive;
            TableDataFields = TableDataFields + Utils.DBcomma + param;
            TableDataFieldsWithType = TableDataFieldsWithType + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fIsDeleted + Utils.P + param;
            TableDataParameterNames += Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fIsDeleted;

            // Substring(2) trims the leading Utils.DBcomma from each list, which expects that
            // separator to be two characters. SQL.Substring(5) drops the first five characters of
            // the condition string, so the f-prefixed field constants must open with a
            // five-character joiner for the first condition to survive. Example: with a single
            // field, TableDataParameterNames would be DBcomma plus one column name and becomes
            // just that name.
            var SQL2 = Utils.I(Utils.es_ApplicationSubmittedProcessingException_Table, TableDataParameterNames.Substring(2), TableDataFields.Substring(2), TableDataFieldsWithType.Substring(2), SQL.Substring(5));
            SqlDataReader dr = await SQL2;
            // Whatever rows the reader returned from the insert yields are mapped to model objects
            // and handed back.
            List<ApplicationSubmittedProcessingException> thisType_New = DTO.ApplicationSubmittedProcessingException(dr);

            return thisType_New;
        }
        #endregion

        #region Put
        /// <summary>
        /// Update an existing Application Submitted Processing Exception.
        /// </summary>
        /// <param name="thisType"></param>
        /// <returns>The updated rows, or null when nothing changed.</returns>
        public async static Task<List<ApplicationSubmittedProcessingException>> Edit(ApplicationSubmittedProcessingException thisType)
        {
            #region Validation
            await BusinessLogic.ValidateBeforePost(thisType, Utils.CrudAction.Edit);
            #endregion

            string SQL = "", TableDataFields = "";

            // The stored row is loaded before any comparison. GetOriginalVersion throws on a
            // version mismatch or a failed authorization, so in those cases no update is
            // attempted.
            var OriginalVersion = await GetOriginalVersion(thisType);

            // Only EntryID identifies the row to update; the same five-character trim used in Add
            // is applied to this string before it reaches Utils.K.
            var id = Utils.valNull(thisType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQL = SQL + Models.ApplicationSubmittedProcessingException.fEntryID + Utils.P + id;

            // Each field is compared as formatted text, old against new, using exactly the
            // formatting that would be written, and only the fields that differ are appended.
            // Example: if only ResolutionNotes differs, TableDataFields ends as one
            // DBcomma-prefixed ResolutionNotes triple.
            if (Utils.valNull(OriginalVersion.ApplicationSubmittedFK.ToString(CultureInfo.InvariantCulture), true) != Utils.valNull(thisType.ApplicationSubmittedFK.ToString(CultureInfo.InvariantCulture), true))
            {
                var param = Utils.valNull(thisType.ApplicationSubmittedFK.ToString(CultureInfo.InvariantCulture), true);
                TableDataFields = TableDataFields + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fApplicationSubmittedFK + Utils.P + param;
            }
            if (Utils.valNull(OriginalVersion.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true) != Utils.valNull(thisType.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true))
            {
                var param = Utils.valNull(thisType.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
                TableDataFields = TableDataFields + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fExceptionTypeFK + Utils.P + param;
            }
            // Dates are compared after ToDateString, so two values that differ only in parts that
            // string leaves out count as unchanged and are not written.
            if (Utils.valNull(Utils.ToDateString(OriginalVersion.DateRaised)) != Utils.valNull(Utils.ToDateString(thisType.DateRaised)))
            {
                var param = Utils.valNull(Utils.ToDateString(thisType.DateRaised));
                TableDataFields = TableDataFields + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fDateRaised + Utils.P + param;
            }
            if (Utils.valNull(Utils.ToDateString(OriginalVersion.DateResolved)) != Utils.valNull(Utils.ToDateString(thisType.DateResolved)))
            {
                var param = Utils.valNull(Utils.ToDateString(thisType.DateResolved));
                TableDataFields = TableDataFields + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fDateResolved + Utils.P + param;
            }
            if (Utils.valNull(OriginalVersion.ExceptionNotes) != Utils.valNull(thisType.ExceptionNotes))
            {
                var param = Utils.valNull(thisType.ExceptionNotes);
                TableDataFields = TableDataFields + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fExceptionNotes + Utils.P + param;
            }
            if (Utils.valNull(OriginalVersion.ResolutionNotes) != Utils.valNull(thisType.ResolutionNotes))
            {
                var param = Utils.valNull(thisType.ResolutionNotes);
                TableDataFields = TableDataFields + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fResolutionNotes + Utils.P + param;
            }

            // CreatedBy and CreatedOn are never compared, so Edit does not change them; UpdatedBy
            // and UpdatedOn are written only when the caller's values differ from the stored ones.
            if (Utils.valNull(OriginalVersion.UpdatedBy.ToString(), true) != Utils.valNull(thisType.UpdatedBy.ToString(), true))
            {
                var param = Utils.valNull(thisType.UpdatedBy.ToString(), true);
                TableDataFields = TableDataFields + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fUpdatedBy + Utils.P + param;
            }
            if (Utils.valNull(Utils.ToDateString(OriginalVersion.UpdatedOn)) != Utils.valNull(Utils.ToDateString(thisType.UpdatedOn)))
            {
                var param = Utils.valNull(Utils.ToDateString(thisType.UpdatedOn));
                TableDataFields = TableDataFields + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fUpdatedOn + Utils.P + param;
            }
            if (Utils.valNull(OriginalVersion.IsDeleted.ToString(CultureInfo.InvariantCulture), true) != Utils.valNull(thisType.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
            {
                var param = Utils.valNull(thisType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                TableDataFields = TableDataFields + Utils.DBcomma + Models.ApplicationSubmittedProcessingException._fIsDeleted + Utils.P + param;
            }

            // When nothing differs, the method returns null rather than an empty list and sends no
            // update, so callers must check for null.
            if (TableDataFields == "")
            {
                return null;
            }
            else
            {
                // Utils.K receives the table, the changed triples with their leading separator
                // trimmed, and the EntryID criteria; its reader is mapped into the returned list.
                var SQL2 = Utils.K(Utils.es_ApplicationSubmittedProcessingException_Table, TableDataFields.Substring(2), SQL.Substring(5));
                SqlDataReader dr = await SQL2;
                List<ApplicationSubmittedProcessingException> thisType_Edit = DTO.ApplicationSubmittedProcessingException(dr);

                return thisType_Edit;
            }
        }

        /// <summary>
        /// Fetch the stored version of an Application Submitted Processing Exception, checking that it is unchanged
        /// and that the updating user may change it.
        /// </summary>
        /// <param name="thisType"></param>
        /// <returns>The stored version.</returns>
        private async static Task<ApplicationSubmittedProcessingException> GetOriginalVersion(ApplicationSubmittedProcessingException thisType)
        {
            // Anything other than exactly one row, including a null list, aborts with the
            // fetch-failure message.
            var lnoarr = await CRUD.ApplicationSubmittedProcessingException(thisType.EntryID);
            if (lnoarr == null || lnoarr.Count != 1) { throw new Exception(Utils.Message_Entry_ModuleItem_Fetch_Fail); }

            var OriginalVersion = lnoarr[0];

            // A different SysRowVersion means the stored row changed since the caller loaded it,
            // so the edit or delete is refused instead of overwriting that change.
            if (OriginalVersion.SysRowVersion != thisType.SysRowVersion)
            {
                throw new Exception(Utils.Message_Entry_Editing_Trace);
            }
            else if ((thisType.UpdatedBy != null && OriginalVersion.CreatedBy != null) && (OriginalVersion.CreatedBy.Value != thisType.UpdatedBy.Value))
            #region CreatedBy Authorization

            {
                // This block runs only when both UpdatedBy and the stored CreatedBy have values
                // and they differ; a user acting on their own record, or a record with either
                // value missing, skips it. An UpdatedBy matching an active, non-deleted Config row
                // with the administrator code returns the stored row at once.
                var Config_Check = await DTO.Config("EntryID = " + thisType.UpdatedBy.Value.ToString() + " AND IsActive = 1 AND IsDeleted = 0 AND Code LIKE 'Nomen_Human_Administrator'");
                if (Config_Check != null && Config_Check.Count > 0)
                {
                    return OriginalVersion;
                }
                // Otherwise the session's user and session IDs are matched against a UserData row
                // tied to the record's creator. If no active, non-deleted row comes back, the
                // method falls through and returns the stored version without the task check.
                var lkp = await DTO.UserData($"EntryID = {Utils.GetSessionValue(Sessions.UserEntryID, Utils.CoNull)} AND SessionID = {Utils.GetSessionValue(Sessions.SessionID, Utils.CoNull)} AND BN1UserProfileFK = {OriginalVersion.CreatedBy.Value} AND Nomen_UserProfile_MasterPage = 1 AND PF_BN2UserLevelFK = 1");
                if (lkp != null && lkp.Count > 0 && lkp[0].IsActive && !lkp[0].IsDeleted)
                {
                    // When that row exists, the updater needs a Security_UserTasks row for the
                    // given section, membership and privilege. No table, no rows, or a first
                    // column equal to Utils.CoInactive all throw.
                    var SecurityCheckDT = await Utils.GetDTAsync($"SELECT * FROM ClientDb.dbo.Security_UserTasks WHERE UserProfileFK = {thisType.UpdatedBy.Value} AND Nomen_Secu_Section = 15 AND Nomen_Secu_Membership = 1 AND Nomen_Secu_Privilege = 1 AND IsDeleted = 0", false, "", "");
                    if (SecurityCheckDT == null || (SecurityCheckDT.Rows.Count == 0 || SecurityCheckDT.Rows[0][0].ToString() == Utils.CoInactive))
                    {
                        throw new Exception("The user is not authorized to process any Application Exception Type");
                    }
                }
            }
            #endregion

            return OriginalVersion;
        }

        #endregion

        #region Delete
        /// <summary>
        /// Delete an existing Application Submitted Processing Exception.
        /// </summary>
        /// <param name="thisType"></param>
        public async static Task<int> Delete(ApplicationSubmittedProcessingException thisType)
        {
            #region Validation
            await BusinessLogic.ValidateBeforePost(thisType, Utils.CrudAction.Delete);
            #endregion

            var SQL = "";

            // The stored row is not used afterwards; the call still matters because it throws on a
            // stale SysRowVersion or a failed authorization, and that stops the delete.
            var OriginalVersion = await GetOriginalVersion(thisType);

            var id = thisType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) { id = Utils.CoNull; }

            SQL = SQL + Models.ApplicationSubmittedProcessingException.fEntryID + Utils.P + id;
            // Utils.M receives the table and the trimmed EntryID criteria, and its integer result
            // is returned unchanged.
            return await Utils.M(Utils.es_ApplicationSubmittedProcessingException_Table, SQL.Substring(5));
        }

        #endregion

        #region TestCases
        public async static Task<List<ApplicationSubmittedProcessingException>> Test_ApplicationSubmittedProcessingException()
        {
            // Reads one page at the default page number and size, passing an empty string as the
            // first argument to ALL.
            SqlDataReader dr = await Utils.V(Models.ApplicationSubmittedProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<ApplicationSubmittedProcessingException> thisList = DTO.ApplicationSubmittedProcessingException(dr);
            return thisList;
        }
        #endregion 
    }
}
