/*
 * Reads driving license application processing rows and saves processing actions by building SQL
 * text, handing it to Utils.V or Utils.I and mapping the results back through DTO. The
 * no-argument, ownership, column and filter read overloads start from the model's ALL query and
 * append to it, while the EntryID overload queries the view directly. GetPostedData reuses the
 * EntryID read to load the stored row, then checks row version and cross-user rights before
 * returning it. SaveAppProcessAction validates first and only then assembles its column and value
 * lists.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {



        /// <summary>
        /// Same query as the ownership overload, with an empty ownership type and the default page
        /// number and size from Utils.
        /// </summary>
        public static async Task<List<DrivingLicenseAppnProcessing>> DrivingLicenseAppnProcessing()
        {
            var dt = DTO.DrivingLicenseAppnProcessing(await Utils.V(Models.DrivingLicenseAppnProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return dt;
        }

        public static async Task<List<DrivingLicenseAppnProcessing>> DrivingLicenseAppnProcessing(int EntryID)
        {
            // The int is formatted straight into the WHERE clause; GetPostedData relies on this
            // returning exactly one row for an existing EntryID.
            var dt = DTO.DrivingLicenseAppnProcessing(await Utils.V("Select * from vewDrivingLicenseAppnProcessing Where EntryID=" + EntryID.ToString()));
            return dt;
        }
        /// <summary>
        /// Each argument must be the word default in any letter case or must parse, the first three
        /// as int and SortExpression as DateTime; a null argument throws NullReferenceException at
        /// ToLower.
        /// </summary>
        public static async Task<List<DrivingLicenseAppnProcessing>> DrivingLicenseAppnProcessingSP(string PageNo, string PageSize, string AppnProcessCaseFK, string SortExpression)
        {
            int intPageNo;
            if (PageNo.ToLower() != "default" && !int.TryParse(PageNo, out intPageNo))
                throw new Exception("Invalid Page No!");

            if (PageSize.ToLower() != "default" && !int.TryParse(PageSize, out intPageNo))
                throw new Exception("Invalid Page No!");

            if (AppnProcessCaseFK.ToLower() != "default" && !int.TryParse(AppnProcessCaseFK, out intPageNo))
                throw new Exception("Invalid AppnProcessCaseFK!");

            DateTime dt;
            if (SortExpression.ToLower() != "default" && !DateTime.TryParse(SortExpression, out dt))
                throw new Exception("Invalid Sort Expression!");

            // The original strings, not parsed values, go into the EXEC, so PageNo "2" with
            // PageSize "Default" gives @PageNo = 2, @PageSize = Default, and SQL Server then uses
            // the procedure's declared default for that parameter.
            var entries = DTO.DrivingLicenseAppnProcessing(await Utils.V($@"  EXEC    [dbo].[usp_DrivingLicenseAppnProcessing_SELECT_AdvanceSearch]
		@PageNo = {PageNo},
		@PageSize = {PageSize},
		@AppnProcessCaseFK = {AppnProcessCaseFK},
		@SortExpression = {SortExpression}"));

            return entries;
        }
        /// <summary>
        /// Validation runs before any SQL text is built, so if ValidateBeforePost throws, nothing
        /// reaches Utils.I.
        /// </summary>
        public static async Task<List<DrivingLicenseAppnProcessingAction>> SaveAppProcessAction(DrivingLicenseAppnProcessingAction Entry)
        {
            await BusinessLogic.ValidateBeforePost(Entry, Utils.CrudAction.Create);


            #region Setting Audit Columns
            // Four strings grow in step: columns holds bracketed names, auditColumns the values in
            // the same order, columnValues name=value pairs, and columnNames an AND-joined match
            // condition built only from AppnProcessCaseFK, ParentFK and ActionBy.
            string columns, columnNames, columnValues, auditColumns;
            columns = "";
            columnNames = "";
            columnValues = "";
            auditColumns = "";
            string result;

            // The value of Entry.ProcessingActionFK is what goes into the AppnProcessCaseFK column
            // and into the match condition.
            result = Utils.valNull(Entry.ProcessingActionFK.ToString(), true);
            columns = columns + ",[AppnProcessCaseFK]";
            columnNames = columnNames + " AND AppnProcessCaseFK = " + result;
            auditColumns = auditColumns + "," + result;
            columnValues = columnValues + ",AppnProcessCaseFK=" + result;


            result = Utils.valNull(Entry.ParentFK.ToString(), true);
            columns = columns + ",[ParentFK]";
            columnNames = columnNames + " AND ParentFK = " + result;
            auditColumns = auditColumns + "," + result;
            columnValues = columnValues + ",ParentFK=" + result;


            result = Utils.valNull(Entry.ActionBy.ToString(), true);
            columns = columns + ",[ActionBy]";
            columnNames = columnNames + " AND ActionBy = " + result;
            auditColumns = auditColumns + "," + result;
            columnValues = columnValues + ",ActionBy=" + result;


            // ActionRequired and SortOrder are passed to valNull as they are, without ToString and
            // without the second argument used for the other fields.
            result = Utils.valNull(Entry.ActionRequired);
            columns = columns + ",[ActionRequired]";
            auditColumns = auditColumns + "," + result;
            columnValues = columnValues + ",ActionRequired=" + result;


            result = Utils.valNull(Entry.ExpectedDuration.ToString(), true);
            columns = columns + ",[ExpectedDuration]";
            auditColumns = auditColumns + "," + result;
            columnValues = columnValues + ",ExpectedDuration=" + result;


            result = Utils.valNull(Entry.DurationUnit.ToString(), true);
            columns = columns + ",[DurationUnit]";
            auditColumns = auditColumns + "," + result;
            columnValues = columnValues + ",DurationUnit=" + result;


            result = Utils.valNull(Entry.SortOrder);
            columns = columns + ",[SortOrder]";
            auditColumns = auditColumns + "," + result;
            columnValues = columnValues + ",SortOrder=" + result;


            result = Utils.valNull(Entry.IsRequired.ToString(), true);
            columns = columns + ",[IsRequired]";
            auditColumns = auditColumns + "," + result;
            columnValues = columnValues + ",IsRequired=" + result;



            result = Utils.valNull(Entry.CreatedBy.ToString(), true);
            columns = columns + ",[CreatedBy]";
            auditColumns = auditColumns + "," + result;
            columnValues = columnValues + ",CreatedBy=" + result;


            result = Utils.valNull(Utils.ToDateString(Entry.CreatedOn));
            columns = columns + ",[CreatedOn]";
            auditColumns = auditColumns + "," + result;
            columnValues = columnValues + ",CreatedOn=" + result;


            // CreatedByEmployeeID and CreatedByUserFullName are not read from Entry; both are
            // written as an empty quoted SQL string, and SysRowStatusActive below as 'VALID'.
            result = "'" + "" + "'";
            columns = columns + ",[CreatedByEmployeeID]";
            auditColumns = auditColumns + "," + result;
            columnValues = columnValues + ",CreatedByEmployeeID=" + result;


            result = "'" + "" + "'";
            columns = columns + ",[CreatedByUserFullName]";
            auditColumns = auditColumns + "," + result;
            columnValues = columnValues + ",CreatedByUserFullName=" + result;


            result = "'" + "VALID" + "'";
            columns = columns + ",[SysRowStatusActive]";
            auditColumns = auditColumns + "," + result;
            columnValues = columnValues + ",SysRowStatusActive=" + result;



            #endregion
            // Substring(1) drops the leading comma and Substring(5) the leading " AND ", so " AND
            // AppnProcessCaseFK = 4 AND ParentFK = 9" becomes "AppnProcessCaseFK = 4 AND ParentFK
            // = 9"; every field above is appended unconditionally, so each string is long enough
            // for these cuts.
            return DTO.DrivingLicenseAppnProcessingAction(await Utils.I("usp_DrivingLicenseAppnProcessingAction_INSERT",
                columns.Substring(1),
                auditColumns.Substring(1),
                columnValues.Substring(1),
                columnNames.Substring(5).Replace(",@", " and @")));
        }

        /// <summary>
        /// Returns the stored row, not PostedEntry, once it exists exactly once, its SysRowVersion
        /// matches the posted one and the cross-user check passes.
        /// </summary>
        public static async Task<DrivingLicenseAppnProcessing> GetPostedData(DrivingLicenseAppnProcessing PostedEntry)
        {
            var dt = await DrivingLicenseAppnProcessing(PostedEntry.EntryID);
            if (!(dt != null && dt.Count == 1))
                throw new Exception("Invalid Request!");

            var Entry = dt[0];

            if (Entry.SysRowVersion != PostedEntry.SysRowVersion)
                throw new Exception("Invalid Sys Row Version!");




            // Rights are checked only when UpdatedBy and CreatedBy are both set and differ; the
            // creator saving their own row, or a missing UpdatedBy, skips this block.
            if (PostedEntry.UpdatedBy.HasValue && Entry.CreatedBy.HasValue && Entry.CreatedBy.Value != PostedEntry.UpdatedBy.Value)
            {
                var uconfigs = await DTO.Config("SELECT top(1) * from [tblConfig] where entryid=" + PostedEntry.UpdatedBy.Value.ToString() + "");
                // A tblConfig row whose entryid equals the updater bypasses the remaining checks;
                // only when none is found is the creator looked up.
                if (uconfigs == null || uconfigs.Count == 0)
                {
                    // The creator must match the session's user and session ID (both defaulting to
                    // "0"), the Employee type and the FinanceManager role; single quotes in the
                    // session ID are doubled.
                    var users = await DTO.UserData($@"Select Top(1) * from vewUserData Where UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0").ToString()
                        }  and SessionID='{ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0").ToString().Replace("'", "''")
                        }' and EntryID={Entry.CreatedBy.Value.ToString()}{" and UserType=" + ((int)UserTypes.Employee).ToString()}{" and UserRole=" + ((int)UserRoles.FinanceManager).ToString()}");

                    // Only an active, non-deleted match demands Permits "Y" in Config for this
                    // updater and creator; if no such user is found, the save proceeds without it.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        var ret = await Utils.GetDTAsync("Select Permits From Config Where EntryID=" + PostedEntry.UpdatedBy.Value.ToString() + " and SessionID='" + Entry.CreatedBy.Value.ToString() + "'");
                        if (!(ret != null && ret.Rows.Count != 0 && ret.Rows[0][0].ToString() == "Y"))
                        {
                            throw new Exception("You do not have required rights to Save this Record.\r\nPlease consult support!");
                        }
                        ret = null;
                    }
                    users = null;
                }
                uconfigs = null;
            }

            return Entry;
        }
        public static async Task<List<DrivingLicenseAppnProcessing>> DrivingLicenseAppnProcessing(string OwnershipType, int PageNo, int PageSize)
        {
            var dt = DTO.DrivingLicenseAppnProcessing(await Utils.V(Models.DrivingLicenseAppnProcessing.ALL(OwnershipType, PageNo, PageSize)));
            return dt;
        }
        /// <summary>
        /// The condition is appended as " and Column=Value", so ParentFK and 7 give "... and
        /// ParentFK=7".
        /// </summary>
        public static async Task<List<DrivingLicenseAppnProcessing>> DrivingLicenseAppnProcessing(string OwnershipType, string ColumnName, int ColumnValue, int PageNo, int PageSize)
        {
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            var dt = DTO.DrivingLicenseAppnProcessing(await Utils.V(Models.DrivingLicenseAppnProcessing.ALL(OwnershipType, PageNo, PageSize) + " and " + ColumnName + "=" + ColumnValue.ToString()));
            return dt;
        }
        /// <summary>
        /// Filter is appended with no separator, so any leading space or AND it needs has to be
        /// part of the string.
        /// </summary>
        public static async Task<List<DrivingLicenseAppnProcessing>> DrivingLicenseAppnProcessing(string OwnershipType, int PageNo, int PageSize, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            var dt = DTO.DrivingLicenseAppnProcessing(await Utils.V(Models.DrivingLicenseAppnProcessing.ALL(OwnershipType, PageNo, PageSize) + Filter));
            return dt;
        }

    }
}
