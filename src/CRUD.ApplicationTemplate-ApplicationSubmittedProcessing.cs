/*
 * Builds SQL text by string concatenation to insert an application template row and to read,
 * filter and delete application-submitted-processing rows, hands the text to Utils helpers and
 * maps each returned reader through DTO. The insert and the delete first run
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. The delete also reloads the
 * stored row through GetApplicationSubmittedProcessingForChange before it builds its WHERE clause,
 * so a changed SysRowVersion or a failed owner check ends the call with an exception before
 * Utils.M is reached. The read overloads differ only in how they shape the query: a paged list
 * through ApplicationSubmittedProcessing.ALL, one EntryID, a paging-column bound, an appended
 * filter, or exact column values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds four parallel strings field by field: the column list, the value list, a
        /// name=value list for the audit log, and an AND-joined match condition. Each piece is
        /// written with a leading separator that is cut off just before the call to Utils.I, and
        /// the mapped reader is returned as a list.
        /// </summary>
        public async static Task<List<ApplicationTemplate>> InsertApplicationTemplate(ApplicationTemplate ApplicationTemplate)
        {
            await BusinessLogic.ValidateBeforePost(ApplicationTemplate, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string sqlfields = "";
            string sqlvalues = "";
            string sqlUpdate = "";
            string AuditLogsData = "";
            string value = "";

            // Only the two foreign keys also go into sqlUpdate, so the condition passed to Utils.I
            // always reads "[ApplicationTypeFK]=x AND [ApplicationItemFK]=y".
            value = ErpWeb.Services.MyCode.Utils.valNull(ApplicationTemplate.ApplicationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            sqlUpdate += @" AND [ApplicationTypeFK]=" + value;
            sqlvalues += @", " + value;
            sqlfields += @", [ApplicationTypeFK]";
            AuditLogsData += @", [ApplicationTypeFK]=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ApplicationTemplate.ApplicationItemFK.ToString(CultureInfo.InvariantCulture), true);
            sqlUpdate += @" AND [ApplicationItemFK]=" + value;
            sqlvalues += @", " + value;
            sqlfields += @", [ApplicationItemFK]";
            AuditLogsData += @", [ApplicationItemFK]=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ApplicationTemplate.SortOrder);
            sqlvalues += @", " + value;
            sqlfields += @", [SortOrder]";
            AuditLogsData += @", [SortOrder]=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ApplicationTemplate.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sqlvalues += @", " + value;
            sqlfields += @", [IsRequired]";
            AuditLogsData += @", [IsRequired]=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ApplicationTemplate.CreatedBy.ToString(), true);
            sqlvalues += @", " + value;
            sqlfields += @", [CreatedBy]";
            AuditLogsData += @", [CreatedBy]=" + value;

            // CreatedOn is formatted by Utils.ToDateString before valNull wraps it, so the value
            // is written as text rather than as a DateTime.
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ApplicationTemplate.CreatedOn));
            sqlvalues += @", " + value;
            sqlfields += @", [CreatedOn]";
            AuditLogsData += @", [CreatedFromSourceOn]=" + value;

            // A new row gets null UpdatedBy, null UpdatedOn and IsDeleted 0, whatever the incoming
            // object holds in those properties.
            value = @"null";
            sqlvalues += @", " + value;
            sqlfields += @", [UpdatedBy]";
            AuditLogsData += @", [UpdatedBy]=" + value;

            value = @"null";
            sqlvalues += @", " + value;
            sqlfields += @", [UpdatedOn]";
            AuditLogsData += @", [UpdatedOn]=" + value;

            value = 0.ToString();
            sqlvalues += @", " + value;
            sqlfields += @", [IsDeleted]";
            AuditLogsData += @", [IsDeleted]=" + value;

            // Substring(2) drops the leading ", " of each list and Substring(5) the leading " AND
            // " of the condition; for keys 3 and 7, " AND [ApplicationTypeFK]=3 AND
            // [ApplicationItemFK]=7" becomes "[ApplicationTypeFK]=3 AND [ApplicationItemFK]=7".
            var reader = await ErpWeb.Services.MyCode.Utils.I(@"[dbo].[tbApplicationTemplate]", sqlfields.Substring(2), sqlvalues.Substring(2), AuditLogsData.Substring(2), sqlUpdate.Substring(5).Replace(@""" ,""", @""","""));

            return DTO.ApplicationTemplate(reader);
        }

        /// <summary>
        /// The SQL comes from ApplicationSubmittedProcessing.ALL; with the default arguments this
        /// is page 1 of 25 rows with an empty lookup text.
        /// </summary>
        public async static Task<List<ApplicationSubmittedProcessing>> ApplicationSubmittedProcessing(string lookupText = "", int pageIndex = 1, int pageSize = 25)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ApplicationSubmittedProcessing.ALL(lookupText, pageIndex, pageSize));
            return DTO.ApplicationSubmittedProcessing(reader);
        }

        public async static Task<List<ApplicationSubmittedProcessing>> ApplicationSubmittedProcessing(int ApplicationSubmittedID)
        {
            // The id is formatted with the invariant culture so that the number goes into the
            // WHERE clause without culture-specific characters; the result holds every row with
            // that EntryID, or is empty when none match.
            var reader = await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM dbo.tbApplicationSubmittedProcessing app WHERE 1=1 AND app.EntryID=" + ApplicationSubmittedID.ToString(CultureInfo.InvariantCulture));
            return DTO.ApplicationSubmittedProcessing(reader);
        }

        public async static Task<List<ApplicationSubmittedProcessing>> ApplicationSubmittedProcessing(string lookupText, string pagingColumn, int pagingLoadingCount, int pageIndex, int pageSize)
        {
            // Null becomes empty and every character other than letters, digits and underscore is
            // removed from pagingColumn; "Entry ID;" with count 50 therefore appends " AND
            // app.EntryID<50" to the paged query.
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ApplicationSubmittedProcessing.ALL(lookupText, pageIndex, pageSize) + @" AND app." + Regex.Replace(pagingColumn ?? "", @"[^A-Za-z0-9_]", "") + @"<" + pagingLoadingCount.ToString(CultureInfo.InvariantCulture));
            return DTO.ApplicationSubmittedProcessing(reader);
        }

        public async static Task<List<ApplicationSubmittedProcessing>> ApplicationSubmittedProcessing(string lookupText, int pageIndex, int pageSize, string sqlAppend)
        {
            // sqlAppend is appended unchanged to the paged query, so IsFilterCondition has to
            // accept it first; a rejected value throws before any SQL is built.
            if (!IsFilterCondition(sqlAppend)) throw new Exception("Invalid filter");
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ApplicationSubmittedProcessing.ALL(lookupText, pageIndex, pageSize) + sqlAppend);
            return DTO.ApplicationSubmittedProcessing(reader);
        }

        /// <summary>
        /// Reloads the stored row by EntryID, enforces the row-version match and an owner check,
        /// and returns the stored row rather than the caller's object.
        /// </summary>
        private static async Task<ApplicationSubmittedProcessing> GetApplicationSubmittedProcessingForChange(ApplicationSubmittedProcessing ApplicationSubmittedProcessing)
        {
            var EntryForSql = await CRUD.ApplicationSubmittedProcessing(ApplicationSubmittedProcessing.EntryID);
            // Both zero matches and more than one match count as "not found".
            if (EntryForSql == null || EntryForSql.Count != 1) throw new Exception(@"Entry not found");
            var result = EntryForSql[0];
            // A different SysRowVersion means the row changed after the caller read it, so the
            // change is refused.
            if (result.SysRowVersion != ApplicationSubmittedProcessing.SysRowVersion)
                throw new Exception(@"The selected record has been modified since you selected it. Please re-fetch the selected record and try again.");
            // The owner check runs only when UpdatedBy and the stored CreatedBy both have values
            // and differ; the same user, or a missing value on either side, goes straight to the
            // return.
            if (ApplicationSubmittedProcessing.UpdatedBy.HasValue && result.CreatedBy.HasValue && result.CreatedBy != ApplicationSubmittedProcessing.UpdatedBy)
            {
                // A Configs row whose name ends with the editor's id skips the remaining checks;
                // editor 12 looks for a configname ending in "ForUserEntryIDs12".
                var ExpertiseLevelSettings = await DTO.Config(@"SELECT * FROM [dbo].[Configs] WHERE configname='ExpertiseLevel.ByPassEditRecordCreatedByCheck.ForUserEntryIDs" + ApplicationSubmittedProcessing.UpdatedBy.Value.ToString() + @"'");
                if (ExpertiseLevelSettings == null || ExpertiseLevelSettings.Count == 0)
                {
                    // Looks for an active, non-deleted user row that matches the session's user
                    // and session ids, the record's creator, and company and department 1; when
                    // none is found, the check ends without error.
                    var UserData = await DTO.UserData(@"SELECT TOP 1 * FROM [sec].[UserDataView] WHERE UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"null") + @" AND SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"null") + @" AND PersonID=" + result.CreatedBy.Value.ToString() + @" AND CompanyID=" + 1.ToString() + @" AND DepartmentID=" + 1.ToString());
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        // The SELECT yields '1' when the editor's id is in the IN list that holds
                        // the creator's id and '0' otherwise. A '0', a null table or an empty
                        // table throws the owner-only message.
                        var DtCompanies = await ErpWeb.Services.MyCode.Utils.GetDTAsync(@"SELECT (CASE WHEN (" + ApplicationSubmittedProcessing.UpdatedBy.Value.ToString() + @") IN (" + result.CreatedBy.Value.ToString() + @") THEN '1' ELSE '0' END) AS RecordAccess", false, "", "");
                        if (DtCompanies == null || DtCompanies.Rows.Count == 0 || DtCompanies.Rows[0][0].ToString() == @"0")
                        {
                            throw new Exception(@"The selected record can be updated by owner only.");
                        }
                        DtCompanies = null;
                    }
                    UserData = null;
                }
                ExpertiseLevelSettings = null;
            }

            return result;
        }

        /// <summary>
        /// Validates, verifies the row through GetApplicationSubmittedProcessingForChange, then
        /// passes the table name and the EntryID condition to Utils.M and returns the int it gives
        /// back.
        /// </summary>
        public async static Task<int> DeleteApplicationSubmittedProcessing(ApplicationSubmittedProcessing ApplicationSubmittedProcessing)
        {
            await BusinessLogic.ValidateBeforePost(ApplicationSubmittedProcessing, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string sqlWhere = "";
            string value = "";

            var result = await CRUD.GetApplicationSubmittedProcessingForChange(ApplicationSubmittedProcessing);

            value = ApplicationSubmittedProcessing.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = @"null";
            sqlWhere += @" AND [EntryID]=" + value;

            // Substring(5) strips the leading " AND ", so EntryID 42 is sent as "[EntryID]=42".
            return await ErpWeb.Services.MyCode.Utils.M("tbApplicationSubmittedProcessing", sqlWhere.Substring(5).Replace(@""" ,""", @""","""));
        }

        /// <summary>
        /// Each argument must be the literal "null" in any case, or must parse as an int (a
        /// DateTime for SysUpdatedOn); anything else throws "Invalid parameter.". Valid values are
        /// placed into the SQL as written, and only SysUpdatedOn goes through
        /// SingleQuotesExceptNull. A null argument throws a NullReferenceException at ToLower.
        /// </summary>
        public async static Task<List<ApplicationSubmittedProcessing>> ApplicationSubmittedProcessing(string EntryID, string CreatedBy, string UpdatedBy, string SysUpdatedOn)
        {
            if (EntryID.ToLower() != @"null" && !int.TryParse(EntryID, out int x))
            {
                throw new Exception(@"Invalid parameter.");
            }
            if (CreatedBy.ToLower() != @"null" && !int.TryParse(CreatedBy, out x))
            {
                throw new Exception(@"Invalid parameter.");
            }
            if (UpdatedBy.ToLower() != @"null" && !int.TryParse(UpdatedBy, out x))
            {
                throw new Exception(@"Invalid parameter.");
            }
            if (SysUpdatedOn.ToLower() != @"null" && !DateTime.TryParse(SysUpdatedOn, out DateTime y))
            {
                throw new Exception(@"Invalid parameter.");
            }
            var reader = await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM dbo.tbApplicationSubmittedProcessing app WHERE 1=1 AND app.EntryId=" + EntryID + @" AND app.CreatedBy=" + CreatedBy + @" AND app.UpdatedBy=" + UpdatedBy + @" AND app.SysUpdatedOn=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(SysUpdatedOn));
            return DTO.ApplicationSubmittedProcessing(reader);
        }

        public async static Task<List<ApplicationSubmittedProcessing>> ApplicationSubmittedProcessing()
        {
            // Returns the first page using Utils.PageNumberDefault and Utils.PageSizeDefault, with
            // no lookup text.
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ApplicationSubmittedProcessing.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.ApplicationSubmittedProcessing(reader);
        }
    }
}
