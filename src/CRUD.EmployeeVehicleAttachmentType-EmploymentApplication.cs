/*
 * Holds the lookup and concurrency helpers for vehicle attachment types and a single-row insert
 * for employment applications. EmployeeVehicleAttachmentTypeUpdate is the gate that Edit and
 * Delete call: it reloads the row by EntryID, rejects a stale SysRowVersion and, when someone
 * other than the creator updates, checks approver links against the session user. The select
 * helpers pass SQL text to Utils.V and map the SqlDataReader with
 * DTO.EmployeeVehicleAttachmentType. Caller-supplied column names and filters are checked by
 * IsColumnName and IsFilterCondition. EmploymentApplicationInsert grows four parallel strings and
 * hands them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row for an edit or delete. Exactly one match is required, so zero or
        /// several rows throw "Entry not found". The row versions must be equal, so a record
        /// changed since the caller loaded it is rejected.
        /// </summary>
        public static async Task<EmployeeVehicleAttachmentType> EmployeeVehicleAttachmentTypeUpdate(EmployeeVehicleAttachmentType EmployeeVehicleAttachmentType)
        {
            var findEntity = await CRUD.EmployeeVehicleAttachmentType(EmployeeVehicleAttachmentType.EntryID);
            if (findEntity == null || findEntity.Count != 1) throw new Exception("Entry not found");
            var entityToupdate = findEntity.FirstOrDefault();
            if (entityToupdate.SysRowVersion != EmployeeVehicleAttachmentType.SysRowVersion) throw new Exception("Unable to save changes, record modified");

            // The approver path runs only when UpdatedBy and the stored CreatedBy are both set and
            // differ. For example, CreatedBy 7 with UpdatedBy 7 returns at once, while UpdatedBy 8
            // goes through the checks below.
            if (EmployeeVehicleAttachmentType.UpdatedBy.HasValue && entityToupdate.CreatedBy.HasValue && entityToupdate.CreatedBy.Value != EmployeeVehicleAttachmentType.UpdatedBy.Value)
            {
                // If the UserData lookup for UpdatedBy, read through DTO.Config, yields any row,
                // the stored entity is returned and no approver check is made.
                var configData = await DTO.Config("SELECT * FROM " + Models.Config.TBenv + "UserData WHERE EntryID = " + EmployeeVehicleAttachmentType.UpdatedBy.Value.ToString() + "");
                if (configData != null && configData.Count > 0)
                    return entityToupdate;

                //CHECK FOR HIGHER SECURITYLEVEL
                var userData = await DTO.UserData("SELECT * FROM " + Models.Config.TBenv + "UserData WHERE EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND  RowGuid = CONVERT(VARCHAR(36), '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "') AND Entryid IN (SELECT DISTINCT UserData.Entryid FROM UserApproversLink INNER JOIN UserData ON UserApproversLink.ApprovalLevel = UserData.SecurityLevel AND UserApproversLink.Approver = UserData.EntryId INNER JOIN SysData ON UserApproversLink.JobFunctionFK = SysData.EntryId WHERE (UserApproversLink.Suspended = 0) AND (UserApproversLink.Module = 'HR') AND (UserApproversLink.JobFunction = 'VIN') AND (UserApproversLink.AssignTo = " + entityToupdate.CreatedBy.Value.ToString() + ") AND (UserApproversLink.AmountCap = 1) AND (UserApproversLink.AllowApproval = 1)) AND IsActive = " + 1 + " AND IsDeleted <> " + 1);
                // userData holds the session user, matched by UserEntryID and SessionID, only if
                // that user has an unsuspended HR 'VIN' approver link assigned to the creator.
                // When that row is active and not deleted, the updater's own matching links are
                // counted. If no such session row is found, no count is made and the stored row is
                // returned.
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    var checkApprover = await Utils.GetDTAsync("SELECT COUNT(UserApproversLink.Approver) " +
                                                        " FROM         UserApproversLink INNER JOIN " +
                                                        "                UserData ON UserApproversLink.ApprovalLevel = UserData.SecurityLevel AND UserApproversLink.Approver = UserData.EntryId INNER JOIN " +
                                                        @"                SysData ON UserApproversLink.JobFunctionFK = SysData.EntryId " +

                                                        "where userdata.EntryID = " + EmployeeVehicleAttachmentType.UpdatedBy.Value.ToString() + "  and userapproverslink.AssignTo="
                                                       + entityToupdate.CreatedBy.Value.ToString() + " and JobFunction = 'VIN' and UserDataFK is not null and AmountCap = 1 " +
                                                        "  and AllowApproval = 1 and Suspended = 0 and Module = 'HR'", false, "", "");
                    // A null table, no rows, or a count of "0" means UpdatedBy has no matching
                    // approver link for the creator, and the update is refused.
                    if (checkApprover == null || checkApprover.Rows.Count == 0 || checkApprover.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Nothing was updated, you are not an approver.");
                    }
                }
            }

            return entityToupdate;
        }

        /// <summary>
        /// Default page of attachment types, using the Utils page defaults with an empty first
        /// argument.
        /// </summary>
        public static async Task<List<EmployeeVehicleAttachmentType>> EmployeeVehicleAttachmentTypeSelect()
        {
            SqlDataReader execRes = await Utils.V(ErpWeb.Services.Models.EmployeeVehicleAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EmployeeVehicleAttachmentType(execRes);
        }

        /// <summary>
        /// Key lookup on the Config.TBenv-prefixed table. EmployeeVehicleAttachmentTypeUpdate
        /// relies on this returning exactly one row.
        /// </summary>
        public static async Task<List<EmployeeVehicleAttachmentType>> EmployeeVehicleAttachmentType(int EntryID)
        {
            SqlDataReader execRes = await Utils.V("SELECT * FROM " + Models.Config.TBenv + "EmployeeVehicleAttachmentType WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeVehicleAttachmentType(execRes);
        }

        /// <summary>
        /// AttachType may hold at most 150 characters unless it equals "default" ignoring case; a
        /// null AttachType throws at ToLower. The value is wrapped by Utils.SingleQuotesExceptNull
        /// before it is appended.
        /// </summary>
        public static async Task<List<EmployeeVehicleAttachmentType>> EmployeeVehicleAttachmentTypeSelectWhere(string AttachType)
        {
            if (AttachType.ToLower() != "default" && AttachType.Length > 150) throw new Exception("Parameter AttachType exceeds the max length allowed");
            SqlDataReader execRes = await Utils.V("SELECT * FROM " + Models.Config.TBenv + "EmployeeVehicleAttachmentType WHERE AttachType = " + Utils.SingleQuotesExceptNull(AttachType));
            return DTO.EmployeeVehicleAttachmentType(execRes);
        }

        /// <summary>
        /// Whatever the name says, the page number and page size come from the caller and go
        /// straight to ALL.
        /// </summary>
        public static async Task<List<EmployeeVehicleAttachmentType>> EmployeeVehicleAttachmentTypeSelectTop25(string orderByFieldAscCommaSeparated, int pageNo, int rowsPerPage)
        {
            SqlDataReader execRes = await Utils.V(ErpWeb.Services.Models.EmployeeVehicleAttachmentType.ALL(orderByFieldAscCommaSeparated, pageNo, rowsPerPage));
            return DTO.EmployeeVehicleAttachmentType(execRes);
        }

        /// <summary>
        /// fieldName must pass IsColumnName, or an ArgumentException naming the parameter is
        /// thrown. The value is appended as an invariant-culture integer; for example, "IsRequired"
        /// and 1 add " AND IsRequired = 1".
        /// </summary>
        public static async Task<List<EmployeeVehicleAttachmentType>> EmployeeVehicleAttachmentTypeSelectPager(string orderByFieldAscCommaSeparated, string fieldName, int fieldValue, int pageNo, int rowsPerPage)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader execRes = await Utils.V(ErpWeb.Services.Models.EmployeeVehicleAttachmentType.ALL(orderByFieldAscCommaSeparated, pageNo, rowsPerPage) + " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeVehicleAttachmentType(execRes);
        }

        /// <summary>
        /// WhereClause is appended directly after the ALL text once IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<EmployeeVehicleAttachmentType>> EmployeeVehicleAttachmentTypeSelectPagerWhere(string orderByFieldAscCommaSeparated, int pageNo, int rowsPerPage, string WhereClause)
        {
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader execRes = await Utils.V(ErpWeb.Services.Models.EmployeeVehicleAttachmentType.ALL(orderByFieldAscCommaSeparated, pageNo, rowsPerPage) + WhereClause);
            return DTO.EmployeeVehicleAttachmentType(execRes);
        }

        /// <summary>
        /// Inserts one employment application. Each column appends to newFields (column list),
        /// fieldValues (value list) and fieldValuesUpdate (column = value pairs). Only VacancyFK
        /// and NoncorporateFK also feed cmdText, the match condition.
        /// </summary>
        public static async Task<List<EmploymentApplication>> EmploymentApplicationInsert(EmploymentApplication entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);
            string cmdText = "", newFields = "", fieldValues = "", fieldValuesUpdate = "", tmp;
            tmp = Utils.valNull(entity.VacancyFK.ToString(CultureInfo.InvariantCulture),true); cmdText += " AND VacancyFK" + " = " + tmp; fieldValues += ", " + tmp; newFields += ", VacancyFK"; fieldValuesUpdate += ", VacancyFK" + " = " + tmp;
            tmp = Utils.valNull(entity.NoncorporateFK.ToString(CultureInfo.InvariantCulture),true); cmdText += " AND NoncorporateFK" + " = " + tmp; fieldValues += ", " + tmp; newFields += ", NoncorporateFK"; fieldValuesUpdate += ", NoncorporateFK" + " = " + tmp;
            tmp = Utils.valNull(entity.CoverLetter); fieldValues += ", " + tmp; newFields += ", CoverLetter"; fieldValuesUpdate += ", CoverLetter" + " = " + tmp;
            tmp = Utils.valNull(Utils.ToDateString(entity.DateAccepted)); fieldValues += ", " + tmp; newFields += ", DateAccepted"; fieldValuesUpdate += ", DateAccepted" + " = " + tmp;
            tmp = Utils.valNull(Utils.ToDateString(entity.DateRejected)); fieldValues += ", " + tmp; newFields += ", DateRejected"; fieldValuesUpdate += ", DateRejected" + " = " + tmp;
            tmp = Utils.valNull(entity.CreatedBy.ToString(),true); fieldValues += ", " + tmp; newFields += ", CreatedBy"; fieldValuesUpdate += ", CreatedBy" + " = " + tmp;
            tmp = Utils.valNull(Utils.ToDateString(entity.CreatedOn)); fieldValues += ", " + tmp; newFields += ", CreatedOn"; fieldValuesUpdate += ", CreatedOn" + " = " + tmp;
            // AssessedBy and CommiteeMember1 are always inserted as NULL and CommiteeMember2 as 0,
            // whatever the entity holds.
            tmp = "NULL"; fieldValues += ", " + tmp; newFields += ", AssessedBy"; fieldValuesUpdate += ", AssessedBy" + " = " + tmp;
            tmp = "NULL"; fieldValues += ", " + tmp; newFields += ", CommiteeMember1"; fieldValuesUpdate += ", CommiteeMember1" + " = " + tmp;
            tmp = "0"; fieldValues += ", " + tmp; newFields += ", CommiteeMember2"; fieldValuesUpdate += ", CommiteeMember2" + " = " + tmp;
            tmp = Utils.valNull(entity.Notes); fieldValues += ", " + tmp; newFields += ", Notes"; fieldValuesUpdate += ", Notes" + " = " + tmp;
            // Substring(2) removes each list's leading ", " and Substring(5) removes the
            // condition's leading " AND ". For example, " AND VacancyFK = 3 AND NoncorporateFK =
            // 9" becomes "VacancyFK = 3 AND NoncorporateFK = 9".
            var chngData = await ErpWeb.Services.MyCode.Utils.I(Models.Config.TBenv + "EmploymentApplication", newFields.Substring(2), fieldValues.Substring(2), fieldValuesUpdate.Substring(2), cmdText.Substring(5).Replace(",SELECT", " SELECT"));
            return DTO.EmploymentApplication(chngData);
        }

    }
}
