/*
 * Reads, searches, deletes and validates vacancy processing records and creates processing
 * actions, as static members of the partial CRUD class. Each read builds SQL text, hands it to
 * Utils.V and maps what comes back into a list through DTO.VacancyProcessing.
 * ValidateVacancyProcessing fetches the stored row through the single-record lookup and rejects it
 * when it is missing, duplicated or carries a different SysRowVersion. It then applies an access
 * check when the updater is not the creator. CreateVacancyProcessingAction runs
 * BusinessLogic.ValidateBeforePost first, then collects column lists, values and a key filter and
 * passes them together to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{ 
    public partial class CRUD
    {

        ///<summary>Checks that a vacancy processing record is unchanged and may be edited by the updating user.</summary>
        /// <param name="Model">Record as sent by the client</param>
        public async static Task<VacancyProcessing> 
            ValidateVacancyProcessing(VacancyProcessing Model)
        {
            // The stored row is looked up by the client's EntryID; anything other than exactly one
            // match, duplicates included, is reported as not found.
            var Existing = await CRUD.VacancyProcessing(Model.EntryID);
            if (Existing == null || Existing.Count != 1)
            {
                throw new Exception("Record not found.");
            }

            var Current = Existing[0];
            // The client must send back the SysRowVersion it read. Any difference means the row
            // was saved in between, so the edit is refused rather than overwriting that save.
            if (!(Current.SysRowVersion == Model.SysRowVersion))
            {
                throw new Exception("Record has been changed by another user.");
            }

            // The access check runs only when both the updater and the creator are known and
            // differ. A user editing their own record, or a record with no CreatedBy, passes
            // straight through.
            if (Model.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Model.UpdatedBy.Value)
            {
                // An EditAllRecords config row for the updater is enough to allow the edit, and
                // the creator and supervisor lookups are skipped.
                var Configs = await DTO.Config(@"SELECT * FROM Config WHERE UserFK = " + Model.UpdatedBy.Value.ToString() + @" AND ConfigKey = 'EditAllRecords'");
                if (Configs != null && Configs.Count > 0)
                {
                    return Current;
                }

                // Loads the creator's user data, passing the session's user and session IDs (or
                // NULL when absent) and asking for page 1 of size 1; only the first returned row
                // is examined.
                var Users = await DTO.UserData(@"EXEC sp_UserData @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + @", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")
                    + @"', @EntryID = " + Current.CreatedBy.Value.ToString()
                    + @", @PageNumber = " + 1
                    + @", @PageSize = " + 1);

                // Only an active, non-deleted creator triggers the supervisor test. If the creator
                // cannot be loaded, or is inactive or deleted, the method falls through and allows
                // the edit.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    // dbo.fn_IsSupervisor gets the updater first and the creator second. A null
                    // table, no rows, or a first cell of "0" all end in Access denied.
                    var Access = await ErpWeb.Services.MyCode.Utils.GetDTAsync(@"SELECT dbo.fn_IsSupervisor(" + Model.UpdatedBy.Value.ToString() + ", " + Current.CreatedBy.Value.ToString() + @")", false, "", "");
                    if (Access == null || Access.Rows.Count == 0 || Access.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Access denied.");
                    }
                }
            }

            // The stored row is returned, not the client's model.
            return Current;
        }

        public async static Task<List<VacancyProcessing>> 
            AllVacancyProcessing()
        {
            // Uses an empty filter with the default page number and size from Utils.
            return DTO.VacancyProcessing(await ErpWeb.Services.MyCode.Utils.V(Models.VacancyProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<VacancyProcessing>> 
            VacancyProcessing(int EntryID)
        {
            // EntryID is passed as the @EntryID SqlParameter; ValidateVacancyProcessing uses this
            // lookup and requires exactly one row back.
            return DTO.VacancyProcessing(await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM V_Processing WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        public async static Task<List<VacancyProcessing>> 
            DeleteVacancyProcessing(int EntryID)
        {
            // The DELETE text is handed to Utils.V like a query, and whatever it yields is still
            // mapped through DTO.VacancyProcessing.
            return DTO.VacancyProcessing(await ErpWeb.Services.MyCode.Utils.V(@"DELETE FROM V_Processing WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        ///<summary>Model.SearchVacancyProcessing</summary>
        /// <param name="OperatorFK">氏名</param>
        /// <param name="ProcessingFK">Processing</param>
        /// <param name="ProcessingActionFK">Processing / Action</param>
        /// <param name="CreatedOn">[ETC]Created On</param>
        public async static Task<List<VacancyProcessing>> 
            SearchVacancyProcessing(string OperatorFK,string ProcessingFK,string ProcessingActionFK, string CreatedOn)
        {
            // Each filter must either equal the SelectAll constant after lowercasing or parse: the
            // three keys as int, CreatedOn as a DateTime. The parsed values are discarded, and the
            // original strings are what go into the SQL.
            if (OperatorFK.ToLower() != Constants.SelectAll && !int.TryParse(OperatorFK, out int intOperatorFK)) 
            { 
                throw new Exception("Filter is not valid.");
            }

            // intOperatorFK is reused only as the out target for the later int checks.
            if (ProcessingFK.ToLower() != Constants.SelectAll && !int.TryParse(ProcessingFK, out intOperatorFK))
            {
                throw new Exception("Processing is not valid.");
            }

            if (ProcessingActionFK.ToLower() != Constants.SelectAll && !int.TryParse(ProcessingActionFK, out intOperatorFK))
            {
                throw new Exception("Action is not valid.");
            }

            // DateTime.TryParse without a format provider uses the current culture, so which date
            // texts pass depends on the server's culture setting.
            if (CreatedOn.ToLower() != Constants.SelectAll && !DateTime.TryParse(CreatedOn, out DateTime dtReceivedOn))
            {
                throw new Exception("Received On is not valid.");
            }

            // The four filters are appended in order, joined with AND. CreatedOn goes through
            // SingleQuotesExceptNull, while the three keys are inserted exactly as they came in.
            return DTO.VacancyProcessing(await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM dbo.V_Processing A WHERE 1=1 AND A.CreatedBy = " + OperatorFK
                + @" AND E.EntryID = " + ProcessingFK
                + @" AND B.EntryID = " + ProcessingActionFK
                + @" AND A.CreatedOn = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(CreatedOn))
                ); 
        }

        public async static Task<List<VacancyProcessing>> 
            AllVacancyProcessing(string Filter, int PageNumber, int PageSize)
        {
            return DTO.VacancyProcessing(await ErpWeb.Services.MyCode.Utils.V(Models.VacancyProcessing.ALL(Filter, PageNumber, PageSize)));
        }

        public async static Task<List<VacancyProcessing>> 
            VacancyProcessingByField(string Filter, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            // Appends ' AND <FieldName> = <FieldValue>' after the ALL query; for FieldName
            // "ProcessingFK" and FieldValue 7 this adds ' AND ProcessingFK = 7', with the number
            // formatted in invariant culture.
            return DTO.VacancyProcessing(await ErpWeb.Services.MyCode.Utils.V(Models.VacancyProcessing.ALL(Filter, PageNumber, PageSize)
                + @" AND " + FieldName
                + @" = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<VacancyProcessing>> 
            AllVacancyProcessing(string Filter, int PageNumber, int PageSize, string Condition)
        {
            // Condition is appended directly after the ALL query, so it is accepted only once
            // IsFilterCondition approves it.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.VacancyProcessing(await ErpWeb.Services.MyCode.Utils.V(Models.VacancyProcessing.ALL(Filter, PageNumber, PageSize) + Condition));
        }

        public async static Task<List<VacancyProcessingAction>> 
            CreateVacancyProcessingAction(VacancyProcessingAction Model)
        {
            // Validation happens before any SQL is built, so a rejected model never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(Model, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            var CreateColumns = ""; 
            var KeyFilter = ""; 
            var CreateValues = ""; 
            var UpdateValues = ""; 

            // Each call adds the column to the insert list, its value to the values list and a
            // 'Column = value' pair to the update list. Key columns also add an ' AND Column =
            // value' term to KeyFilter. Columns and values stay aligned because both are appended
            // in the same call, in call order.
            void AddColumn(string Column, string Value, bool IsKey)
            {
                if (IsKey)
                {
                    KeyFilter += " AND " + Column + " = " + Value;
                }
                CreateValues += ", " + Value;
                CreateColumns += ", " + Column;
                UpdateValues += ", " + Column + " = " + Value;
            }

                // ProcessingActionFK, ParentFK and ActionBy are the three key columns. With values
                // p, q and a, KeyFilter reads ' AND ProcessingActionFK = p AND ParentFK = q AND
                // ActionBy = a'.
                AddColumn("ProcessingActionFK", Utils.valNull(Model.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true), true);
                AddColumn("ParentFK", Utils.valNull(Model.ParentFK.ToString(), true), true);
                AddColumn("ActionBy", Utils.valNull(Model.ActionBy.ToString(CultureInfo.InvariantCulture), true), true);
                AddColumn("ActionRequired", Utils.valNull(Model.ActionRequired), false);
                AddColumn("ExpectedDuration", Utils.valNull(Model.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true), false);
                AddColumn("DurationUnit", Utils.valNull(Model.DurationUnit.ToString(CultureInfo.InvariantCulture), true), false);
                AddColumn("SortOrder", Utils.valNull(Model.SortOrder), false);
                AddColumn("IsRequired", Utils.valNull(Model.IsRequired.ToString(CultureInfo.InvariantCulture), true), false);
                AddColumn("CreatedBy", Utils.valNull(Model.CreatedBy.ToString(), true), false);
                AddColumn("CreatedOn", Utils.valNull(Utils.ToDateString(Model.CreatedOn)), false);
                // The last three columns are fixed literals rather than model values: UpdatedOn
                // and SysRecordFlag as NULL, and IsDeleted as 0.
                AddColumn("UpdatedOn", "NULL", false);
                AddColumn("SysRecordFlag", "NULL", false);
                AddColumn("IsDeleted", "0", false);

            // Substring(2) removes the leading ', ' from the three comma lists, and Substring(5)
            // removes the leading ' AND ' from KeyFilter. With no key column, Substring(5) on an
            // empty string would throw, so at least one AddColumn call must pass IsKey true.
            return DTO.VacancyProcessingAction(await ErpWeb.Services.MyCode.Utils.I("V_Processing", CreateColumns.Substring(2), CreateValues.Substring(2), UpdateValues.Substring(2), KeyFilter.Substring(5).Replace(", ", ", ")));
        }

    }
}
