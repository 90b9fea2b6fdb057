/*
 * Reads EmployeeCvAttachment rows from [HR].[EmployeeCvAttachments] by id, by employee and name,
 * or through paged ALL filters, and verifies a stored row before it is changed. The reads check
 * their inputs (employee id, name length, column name, extra filter) before building the text that
 * is passed to Utils.V and mapped by DTO.EmployeeCvAttachment. GetVerifiedOld reloads by EntryID
 * and throws for a missing or stale row, or when the permission and same-company lookups fail.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<EmployeeCvAttachment>> EmployeeCvAttachment()
        {
            return DTO.EmployeeCvAttachment(await Utils.V(Models.EmployeeCvAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<EmployeeCvAttachment>> EmployeeCvAttachment(int Id)
        {
            return DTO.EmployeeCvAttachment(await Utils.V("SELECT * FROM [HR].[EmployeeCvAttachments] WHERE EntryID = " + Id.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// The text "null" in any letter case selects IS NULL for that column. Otherwise EmployeeId
        /// must parse as an int and Name may have at most 250 characters. For example,
        /// ("null","cv") yields "EmployeeId IS NULL AND EmployeeCvAttachmentName = " followed by
        /// SingleQuotesExceptNull's form of "cv".
        /// </summary>
        public static async Task<List<EmployeeCvAttachment>> EmployeeCvAttachment(string EmployeeId, string Name)
        {
            int ParsedId;
            if (EmployeeId.ToLower() != "null" && !int.TryParse(EmployeeId, out ParsedId))
            {
                throw new Exception("The employee id is not valid.");
            }
            if (Name.ToLower() != "null" && Name.Length > 250)
            {
                throw new Exception("The name is too long.");
            }
            return DTO.EmployeeCvAttachment(await Utils.V("SELECT * FROM [HR].[EmployeeCvAttachments] WHERE EmployeeId" + (EmployeeId.ToLower() == "null" ? " IS NULL" : " = " + EmployeeId) + " AND EmployeeCvAttachmentName" + (Name.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(Name))));
        }

        public static async Task<List<EmployeeCvAttachment>> EmployeeCvAttachment(string filter, int pageNumber, int pageSize)
        {
            return DTO.EmployeeCvAttachment(await Utils.V(Models.EmployeeCvAttachment.ALL(filter, pageNumber, pageSize)));
        }

        /// <summary>
        /// After IsColumnName accepts it, the column name is appended as given, followed by " = "
        /// and the invariant-formatted value.
        /// </summary>
        public static async Task<List<EmployeeCvAttachment>> EmployeeCvAttachment(string filter, string column, int value, int pageNumber, int pageSize)
        {
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            return DTO.EmployeeCvAttachment(await Utils.V(Models.EmployeeCvAttachment.ALL(filter, pageNumber, pageSize) + " and " + column + " = " + value.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// IsFilterCondition must accept extra before it is concatenated directly after the paged
        /// ALL text.
        /// </summary>
        public static async Task<List<EmployeeCvAttachment>> EmployeeCvAttachment(string filter, int pageNumber, int pageSize, string extra)
        {
            if (!IsFilterCondition(extra)) throw new Exception("Invalid filter");
            return DTO.EmployeeCvAttachment(await Utils.V(Models.EmployeeCvAttachment.ALL(filter, pageNumber, pageSize) + extra));
        }

        /// <summary>
        /// Returns the stored row for o.EntryID if exactly one exists and its SysRowVersion
        /// matches, and throws otherwise. When UpdatedBy and the stored CreatedBy are both set and
        /// differ, a Config row for the updater with RoleId 1 ends the checks. Without one, the
        /// company test runs for an active, undeleted row from the UserData lookup; if no such row
        /// comes back, the stored row is returned.
        /// </summary>
        private static async Task<EmployeeCvAttachment> GetVerifiedOld(EmployeeCvAttachment o)
        {
            var EmployeeCvAttachmentOldList = await CRUD.EmployeeCvAttachment(o.EntryID);
            if (EmployeeCvAttachmentOldList == null || EmployeeCvAttachmentOldList.Count != 1)
            {
                throw new Exception("The record was not found.");
            }
            var EmployeeCvAttachmentOld = EmployeeCvAttachmentOldList[0];
            if (EmployeeCvAttachmentOld.SysRowVersion != o.SysRowVersion)
            {
                throw new Exception(Messages.OldVersionChanged);
            }
            if (o.UpdatedBy.HasValue && EmployeeCvAttachmentOld.CreatedBy.HasValue)
            {
                if (EmployeeCvAttachmentOld.CreatedBy.Value != o.UpdatedBy.Value)
                {
                    var IsSuperAdmin = await DTO.Config("AND W.UserId = " + o.UpdatedBy.Value + " AND W.RoleId = 1");
                    if (IsSuperAdmin == null || IsSuperAdmin.Count == 0)
                    {
                        // The user lookup also requires CanEdit and CanSeeAllData to be 1 for the
                        // creator's row.
                        var Users = await DTO.UserData("AND UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " AND UserId = " + EmployeeCvAttachmentOld.CreatedBy.Value.ToString() + " AND V.CanEdit = 1 AND V.CanSeeAllData = 1");
                        if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                        {
                            // Counts the distinct CompanyId values among the Employees rows of the
                            // updater and the creator, and only a count of 1 yields IsValid 1. Two
                            // employees of company 3 give 1; companies 3 and 5 give 2 and
                            // therefore 0, which throws.
                            var CreatedByComapnyId = await Utils.GetDTAsync("SELECT CASE WHEN COUNT(DISTINCT O.CompanyId) = 1 THEN 1 ELSE 0 END as IsValid FROM HR.Employees AS O where O.EntryID in (" + o.UpdatedBy.Value.ToString() +
                                ", " + EmployeeCvAttachmentOld.CreatedBy.Value.ToString() + ")", false);
                            var IsValidCompanyId = !(CreatedByComapnyId == null || CreatedByComapnyId.Rows.Count == 0 || CreatedByComapnyId.Rows[0][0].ToString() == "0");

                            if (!IsValidCompanyId)
                            {
                                throw new Exception("لا يمكن تعديل البيانات بسبب اختلاف شركات الموظفين او عدم وجود ادوار للدخول بها");
                            }
                        }
                    }
                }
            }
            return EmployeeCvAttachmentOld;
        }
    }
}
