/*
 * Loads and verifies QuestionCategory rows, offers several QuestionCategory query overloads, and
 * creates, edits and deletes StudentAppraisalCriteria rows. Despite its name,
 * Create(QuestionCategory) inserts nothing. It reloads the category by EntryID, rejects a stale
 * SysRowVersion and applies config and supervisor checks. The category update and delete methods
 * call it to get the stored row. The StudentAppraisalCriteria methods build comma- or AND-prefixed
 * SQL pieces, trim the leading separator, pass the text to the Utils helpers and map the results
 * through DTO.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Requires exactly one row for input.EntryID and a matching SysRowVersion. The rights
        /// checks run only when UpdatedBy and CreatedBy both have values and differ.
        /// </summary>
        public static async Task<QuestionCategory> Create(QuestionCategory input)
        {
            var QuestionCategoryList = await QuestionCategory(input.EntryID);
            if (QuestionCategoryList == null || QuestionCategoryList.Count != 1) throw new Exception("Record not found");
            QuestionCategory QuestionCategoryDbRecord = QuestionCategoryList[0];

            if (QuestionCategoryDbRecord.SysRowVersion != input.SysRowVersion) throw new Exception("Cannot update this record, it may be out of date");

            if (input.UpdatedBy.HasValue && QuestionCategoryDbRecord.CreatedBy.HasValue && QuestionCategoryDbRecord.CreatedBy.Value != input.UpdatedBy.Value)
            {
                // A Config row named AreMasterAndChildTheSame whose Value equals the updater's ID
                // skips the remaining checks.
                var Config = await DTO.Config("SELECT Value FROM Config WHERE Name = 'AreMasterAndChildTheSame' AND (Value = '" + input.UpdatedBy.Value.ToString() + "')");
                if (Config == null || Config.Count == 0)
                {
                    // Looks up the session user by EntryID and SessionID, keeping the row only
                    // when that user is not the creator, is active and holds a supervisor job
                    // title. The check below runs only when the first row is active and not
                    // deleted.
                    var UserList = await DTO.UserData("SELECT ROW_NUMBER() OVER (ORDER BY JobTitle.Sequence) AS EntryID " +
                        ", ISNULL(JobTitle.IsHRAdmin, 0) AS IsHRAdmin, ISNULL(JobTitle.IsSupervisor, 0) AS IsSupervisor " +
                        "FROM [User] " +
                        "INNER JOIN [Employee] ON Employee.EntryID = User.EmployeeID " +
                        "INNER JOIN [Department] ON Department.EntryID = Employee.DepartmentID " +
                        "LEFT JOIN [JobTitle] ON JobTitle.EntryID = Employee.JobTitleID " +
                        "WHERE User.EntryId = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                        " AND [User].SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
                        " AND [User].EntryId <> " + QuestionCategoryDbRecord.CreatedBy.Value.ToString() +
                        " AND [User].IsActive = " + 1.ToString() +
                        " AND ISNULL(JobTitle.IsSupervisor, 0) = " + 1.ToString());
                    if (UserList != null && UserList.Count > 0 && UserList[0].IsActive && !UserList[0].IsDeleted)
                    {
                        // Looks for non-HR-admin users whose supervisor is the updater or the
                        // creator; no row, or a first cell reading "0", throws a permission error.
                        var QuestionCategoryUserTable = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT 0 AS EntryID " +
                            "FROM [User] " +
                            "INNER JOIN [Employee] ON Employee.EntryID = [User].EmployeeID " +
                            "INNER JOIN [Department] ON Department.EntryID = Employee.DepartmentID " +
                            "LEFT JOIN [JobTitle] ON JobTitle.EntryID = Employee.JobTitleID " +
                            "WHERE ISNULL(JobTitle.IsHRAdmin, 0) = 0 AND [User].SupervisorUserID IN (" + input.UpdatedBy.Value.ToString() +
                            ", " + QuestionCategoryDbRecord.CreatedBy.Value.ToString() + ")", false, "", "");

                        if (QuestionCategoryUserTable == null || QuestionCategoryUserTable.Rows.Count == 0 || QuestionCategoryUserTable.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You do not have the permission to update this record");
                        }
                    }
                }
            }

            return QuestionCategoryDbRecord;
        }

        public static async Task<List<QuestionCategory>> QuestionCategory()
        {
            // Uses the default page number and page size from MyCode.Utils with an empty filter.
            return DTO.QuestionCategory(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.QuestionCategory.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<QuestionCategory>> QuestionCategory(int EntryID)
        {
            // Selects a fixed column list by EntryID; Create(QuestionCategory) relies on it for
            // the stored row and its SysRowVersion.
            return DTO.QuestionCategory(await ErpWeb.Services.MyCode.Utils.V("SELECT EntryID, QuestionCategoryName, CreatedBy" +
                ", CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion " +
                "FROM QuestionCategory WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<QuestionCategory>> QuestionCategory(string CriteriaName, string EntryID)
        {
            // A CriteriaName of "null" in any case becomes an IS NULL test. Other names over 150
            // characters throw, and the rest are quoted by SingleQuotesExceptNull.
            if (CriteriaName.ToLower() != "null" && CriteriaName.Length > 150) throw new Exception("Fields input exceeds maximum allowed length");

            // EntryID is not a key filter but the OFFSET row count after sorting by EntryID
            // descending; for example, "20" skips the 20 highest EntryIDs. It must be "null" or
            // parse as an int, and the original text, not the parsed value, is inserted.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int ParsedEntryID)) throw new Exception("Please enter a valid number");

            return DTO.QuestionCategory(await ErpWeb.Services.MyCode.Utils.V("SELECT EntryID, QuestionCategoryName, CreatedBy" +
                ", CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion " +
                "FROM QuestionCategory WHERE QuestionCategoryName" + (CriteriaName.ToLower() == "null" ? " IS NULL" : " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(CriteriaName)) + " ORDER BY EntryID Desc OFFSET " + EntryID + " ROWS"));
        }

        public static async Task<List<QuestionCategory>> QuestionCategory(string Filter, int pageIndex, int pageSize)
        {
            return DTO.QuestionCategory(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.QuestionCategory.ALL(Filter, pageIndex, pageSize)));
        }

        public static async Task<List<QuestionCategory>> QuestionCategory(string Filter, string FieldName, int FieldValue, int pageIndex, int pageSize)
        {
            // FieldName must pass IsColumnName because it is inserted as an identifier after " AND
            // ".
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.QuestionCategory(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.QuestionCategory.ALL(Filter, pageIndex, pageSize) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<QuestionCategory>> QuestionCategory(string Filter, int pageIndex, int pageSize, string SqlSuffix)
        {
            // SqlSuffix is appended as given, so it is gated by IsFilterCondition.
            if (!IsFilterCondition(SqlSuffix)) throw new Exception("Invalid filter");
            return DTO.QuestionCategory(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.QuestionCategory.ALL(Filter, pageIndex, pageSize) + SqlSuffix));
        }

        /// <summary>
        /// Each column's pieces go into the field, value and field-value lists in the same order.
        /// Only CriteriaName goes into SqlFilterForRepeatCheck. UpdatedBy and UpdatedOn are always
        /// null and IsDeleted is always 0 on creation.
        /// </summary>
        public static async Task<List<StudentAppraisalCriteria>> Create(StudentAppraisalCriteria input)
        {
            await BusinessLogic.ValidateBeforePost(input, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string SqlFieldList = ""; string SqlFilterForRepeatCheck = ""; string ValToAppend; string SqlValueList = ""; string SqlFieldValPair = "";

            ValToAppend = ErpWeb.Services.MyCode.Utils.valNull(input.CriteriaName);
            SqlFilterForRepeatCheck = SqlFilterForRepeatCheck + " AND [CriteriaName] = " + ValToAppend;
            SqlFieldList = SqlFieldList + ", [CriteriaName]"; SqlValueList = SqlValueList + ", " + ValToAppend; SqlFieldValPair = SqlFieldValPair + ", [CriteriaName] = " + ValToAppend;
            SqlFieldList = SqlFieldList + ", [CreatedBy]"; ValToAppend = ErpWeb.Services.MyCode.Utils.valNull(input.CreatedBy.ToString(), true); SqlValueList = SqlValueList + ", " + ValToAppend; SqlFieldValPair = SqlFieldValPair + ", [CreatedBy] = " + ValToAppend;
            SqlFieldList = SqlFieldList + ", [CreatedOn]"; ValToAppend = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(input.CreatedOn)); SqlValueList = SqlValueList + ", " + ValToAppend; SqlFieldValPair = SqlFieldValPair + ", [CreatedOn] = " + ValToAppend;
            ValToAppend = "null"; SqlFieldList = SqlFieldList + ", [UpdatedBy]"; SqlValueList = SqlValueList + ", " + ValToAppend; SqlFieldValPair = SqlFieldValPair + ", [UpdatedBy] = " + ValToAppend;
            ValToAppend = "null"; SqlFieldList = SqlFieldList + ", [UpdatedOn]"; SqlValueList = SqlValueList + ", " + ValToAppend; SqlFieldValPair = SqlFieldValPair + ", [UpdatedOn] = " + ValToAppend;
            ValToAppend = "0"; SqlFieldList = SqlFieldList + ", [IsDeleted]"; SqlValueList = SqlValueList + ", " + ValToAppend; SqlFieldValPair = SqlFieldValPair + ", [IsDeleted] = " + ValToAppend;
            // Substring(2) drops the leading ", " of each list, and Substring(5) drops the leading
            // " AND " of the filter; for example, " AND [CriteriaName] = <name>" becomes
            // "[CriteriaName] = <name>". Replace then turns any "[U" into "[I".
            return DTO.StudentAppraisalCriteria(await ErpWeb.Services.MyCode.Utils.I("StudentAppraisalCriteria", SqlFieldList.Substring(2), SqlValueList.Substring(2),
            SqlFieldValPair.Substring(2), SqlFilterForRepeatCheck.Substring(5).Replace("[U", "[I")));
        }

        /// <summary>
        /// ValidateBeforeSave supplies the stored values compared below. Only CriteriaName,
        /// UpdatedBy, UpdatedOn and IsDeleted are compared, and null is returned when none differ.
        /// </summary>
        public static async Task<List<StudentAppraisalCriteria>> Edit(StudentAppraisalCriteria input)
        {
            await BusinessLogic.ValidateBeforePost(input, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string SqlFieldValPair = ""; string SqlFilter = ""; string ValToEdit; string ValToCompare;
            StudentAppraisalCriteria InputBefore = await ValidateBeforeSave(input);

            ValToEdit = ErpWeb.Services.MyCode.Utils.valNull(input.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key goes only into the filter, and Substring(5) later drops its leading " AND ".
            SqlFilter = SqlFilter + " AND [EntryID] = " + ValToEdit;
            ValToEdit = ErpWeb.Services.MyCode.Utils.valNull(input.CriteriaName); ValToCompare = ErpWeb.Services.MyCode.Utils.valNull(InputBefore.CriteriaName); if (ValToEdit != ValToCompare) SqlFieldValPair = SqlFieldValPair + ", [CriteriaName] = " + ValToEdit;
            ValToEdit = ErpWeb.Services.MyCode.Utils.valNull(input.UpdatedBy.ToString(), true); ValToCompare = ErpWeb.Services.MyCode.Utils.valNull(InputBefore.UpdatedBy.ToString(), true); if (ValToEdit != ValToCompare) SqlFieldValPair = SqlFieldValPair + ", [UpdatedBy] = " + ValToEdit;
            ValToEdit = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(input.UpdatedOn)); ValToCompare = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(InputBefore.UpdatedOn)); if (ValToEdit != ValToCompare) SqlFieldValPair = SqlFieldValPair + ", [UpdatedOn] = " + ValToEdit;
            ValToEdit = ErpWeb.Services.MyCode.Utils.valNull(input.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ValToCompare = ErpWeb.Services.MyCode.Utils.valNull(InputBefore.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (ValToEdit != ValToCompare) SqlFieldValPair = SqlFieldValPair + ", [IsDeleted] = " + ValToEdit;

            if (SqlFieldValPair == "")
            {
                return null;
            }

            return DTO.StudentAppraisalCriteria(await ErpWeb.Services.MyCode.Utils.K("StudentAppraisalCriteria", SqlFieldValPair.Substring(2),
            SqlFilter.Substring(5).Replace("[U", "[I")));
        }

        /// <summary>
        /// Deletes by both EntryID and SysRowVersion, so a posted version that no longer matches
        /// the stored one selects no row. The filter starts with "AND " without a leading space,
        /// which is why Substring(4) is used. The result is the int that GetExecAsync returns.
        /// </summary>
        public static async Task<int> Delete(StudentAppraisalCriteria input)
        {
            string SqlFilter = ""; string ValToSave;
            ValToSave = ErpWeb.Services.MyCode.Utils.valNull(input.EntryID.ToString(CultureInfo.InvariantCulture), true); SqlFilter = SqlFilter + "AND [EntryID] = " + ValToSave;
            ValToSave = ErpWeb.Services.MyCode.Utils.valNull(input.SysRowVersion.ToString(CultureInfo.InvariantCulture), true); SqlFilter = SqlFilter + " AND [SysRowVersion] = " + ValToSave;
            return await ErpWeb.Services.MyCode.Utils.GetExecAsync("DELETE FROM StudentAppraisalCriteria WHERE " + SqlFilter.Substring(4));
        }
    }
}
