/*
 * Creates, updates, deletes and reads EmploymentApplicationAttachmentType rows, and lists
 * EmploymentApplicationAttachment rows, by joining query pieces from A.OTWB.B with model values.
 * Create appends one piece per column to four growing strings and passes them to Utils.I. Update
 * and Delete first call GetStoredEmploymentApplicationAttachmentType, which reloads the stored row
 * by EntryID with a parameterized query and applies row-version and permission checks. They then
 * pass their strings to Utils.K or Utils.M. Every write starts with
 * BusinessLogic.ValidateBeforePost, and every read maps its reader through DTO.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<EmploymentApplicationAttachmentType>> CreateEmploymentApplicationAttachmentType(
            EmploymentApplicationAttachmentType employmentApplicationAttachmentType)
        {
            // Validation runs first, before any query text is assembled.
            await BusinessLogic.ValidateBeforePost(
                employmentApplicationAttachmentType, Utils.CrudAction.Create);

            string whereClause = "";
            string paramData = "";
            string paramDataValues = "";
            string paramDataSetValue = "";
            string paramValue = "";


            // Only the name feeds paramData. The remaining columns add to paramDataValues,
            // paramDataSetValue and whereClause, but never to paramData.
            paramValue = Utils.valNull(employmentApplicationAttachmentType
                .EmploymentApplicationAttachmentTypeName);
            paramData += A.OTWB.B(2448288) + paramValue;
            paramDataValues += A.OTWB.B(2226) + paramValue;
            paramDataSetValue += A
                .OTWB.B(2448383);
            // The B piece ids used for whereClause here (2448466, 1511143, 1492412, 1492464,
            // 1492516) are the same ones Update uses when it adds a changed column to setClause.
            whereClause += A.OTWB.B(2448466) + paramValue;

            paramValue = Utils.valNull(employmentApplicationAttachmentType
                .IsRequired.ToString(CultureInfo.InvariantCulture), true);
            paramDataValues += A
                .OTWB.B(2226) + paramValue;
            paramDataSetValue += A.OTWB.B(1511118);
            whereClause += A.OTWB.B(1511143) + paramValue;

            paramValue = Utils.valNull(employmentApplicationAttachmentType
                .CreatedBy.ToString(), true);
            paramDataValues += A
                .OTWB.B(2226) + paramValue;
            paramDataSetValue += A
                .OTWB.B(1492285);
            whereClause += A.OTWB.B(1492308) + paramValue;

            paramValue = Utils.valNull(Utils.ToDateString(employmentApplicationAttachmentType
                .CreatedOn));
            paramDataValues += A.OTWB.B(2226) + paramValue;
            paramDataSetValue += A.OTWB.B(1492337);
            whereClause += A.OTWB.B(1492360) + paramValue;

            // The last three columns take fixed B values (1525, 1525, 1534) instead of model
            // properties, so no property of the posted object is read for them.
            paramValue = A.OTWB.B(1525);
            paramDataValues += A.OTWB.B(2226) + paramValue;
            paramDataSetValue += A.OTWB.B(1492389);
            whereClause += A.OTWB.B(1492412) + paramValue;

            paramValue = A.OTWB.B(1525);
            paramDataValues += A.OTWB.B(2226) + paramValue;
            paramDataSetValue += A.OTWB.B(1492441);
            whereClause += A.OTWB.B(1492464) + paramValue;

            paramValue = A.OTWB.B(1534);
            paramDataValues += A.OTWB.B(2226) + paramValue;
            paramDataSetValue += A.OTWB.B(1492493);
            whereClause += A.OTWB.B(1492516) + paramValue;

            // Substring(2) drops the first two characters of paramDataSetValue, paramDataValues
            // and whereClause, and Substring(5) drops the first five of paramData. The Replace
            // then swaps B(1492606) for B(1492621) in the result.
            SqlDataReader reader = await Utils.I(A.OTWB.B(2448555),
                paramDataSetValue.Substring(2), paramDataValues.Substring(2), whereClause.Substring(2), 
                paramData.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            // The reader from Utils.I is mapped directly into the returned list.
            List<EmploymentApplicationAttachmentType> returnValue = DTO
                .EmploymentApplicationAttachmentType(reader);
            return returnValue;
        }

        /// <summary>
        /// Returns null when no compared column differs. EntryID goes only into whereClause, so it
        /// is matched but never changed.
        /// </summary>
        public static async Task<List<EmploymentApplicationAttachmentType>>
            UpdateEmploymentApplicationAttachmentType(
                EmploymentApplicationAttachmentType employmentApplicationAttachmentType)
        {
            await BusinessLogic
                .ValidateBeforePost(employmentApplicationAttachmentType,
                    Utils.CrudAction.Edit);

            string whereClause = "";
            string setClause = "";
            string paramValue = "";
            string newValue = "";
            string setValue = "";
            // Throws before any SQL is built if the record is gone, stale or not permitted. The
            // stored row it returns is the comparison baseline.
            EmploymentApplicationAttachmentType oldEmploymentApplicationAttachmentType =
                await GetStoredEmploymentApplicationAttachmentType(employmentApplicationAttachmentType);
            paramValue = Utils.valNull(employmentApplicationAttachmentType.EntryID
                .ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + A.OTWB.B(1492638) + paramValue;

            // Despite the names, paramValue holds the posted value and newValue holds the stored
            // one. A column is added to setClause only when their valNull strings differ.
            paramValue = Utils.valNull(employmentApplicationAttachmentType
                .EmploymentApplicationAttachmentTypeName);
            newValue = Utils
                .valNull(oldEmploymentApplicationAttachmentType
                    .EmploymentApplicationAttachmentTypeName);
            if (paramValue != newValue) setClause = setClause +
                                                    A.OTWB.B(2448466) + paramValue;

            paramValue = Utils.valNull(employmentApplicationAttachmentType
                .IsRequired.ToString(CultureInfo.InvariantCulture), true);
            newValue = Utils.valNull(oldEmploymentApplicationAttachmentType
                .IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (paramValue != newValue) setClause = setClause +
                                                    A
                                                        .OTWB.B(1511143) + paramValue;


            paramValue = Utils.valNull(employmentApplicationAttachmentType
                .UpdatedBy.ToString(), true);
            newValue = Utils.valNull(oldEmploymentApplicationAttachmentType
                .UpdatedBy.ToString(), true);
            if (paramValue != newValue) setClause = setClause +
                                                    A.OTWB.B(1492412) + paramValue;

            // Dates are compared as ToDateString output, so values with the same formatted string
            // count as unchanged.
            paramValue = Utils.valNull(Utils.ToDateString(employmentApplicationAttachmentType
                .UpdatedOn));
            newValue = Utils.valNull(Utils.ToDateString(oldEmploymentApplicationAttachmentType
                .UpdatedOn));
            if (paramValue != newValue) setClause = setClause +
                                                    A.OTWB.B(1492464) + paramValue;

            paramValue = Utils.valNull(employmentApplicationAttachmentType
                .IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newValue = Utils.valNull(oldEmploymentApplicationAttachmentType
                .IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (paramValue != newValue) setClause = setClause +
                                                    A
                                                        .OTWB.B(1492516) + paramValue;

            // Example: if only IsDeleted changed, setClause is B(1492516) plus the value, and
            // Substring(2) drops its first two characters before Utils.K is called.
            if (setClause == "") return null;
            SqlDataReader reader = await Utils.K(A.OTWB.B(2448555),
                setClause.Substring(2), whereClause.Substring(5).Replace(A.OTWB.B(1492606), A
                    .OTWB.B(1492621)));
            List<EmploymentApplicationAttachmentType> newEmploymentApplicationAttachmentType =
                DTO
                    .EmploymentApplicationAttachmentType(reader);
            return newEmploymentApplicationAttachmentType;
        }

        /// <summary>
        /// Returns the int from Utils.M. The stored-record check is awaited first, so any exception
        /// it throws stops the delete before Utils.M runs.
        /// </summary>
        public static async Task<int>
            DeleteEmploymentApplicationAttachmentType(
                EmploymentApplicationAttachmentType employmentApplicationAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(
                employmentApplicationAttachmentType, Utils.CrudAction.Delete);
            string paramValue = "";
            string whereClause = "";
            EmploymentApplicationAttachmentType oldEmploymentApplicationAttachmentType =
                await GetStoredEmploymentApplicationAttachmentType(employmentApplicationAttachmentType);
            paramValue = employmentApplicationAttachmentType.EntryID
                .ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(paramValue)) paramValue = A.OTWB.B(1525);
            whereClause = whereClause + A.OTWB.B(1492638) + paramValue;

            int returnValue = await Utils.M(A.OTWB.B(2448555),
                whereClause.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return returnValue;
        }

        #region Private

        /// <summary>
        /// Same gate as CheckBeforeModify in the EmployeeVerificationAttachmentType code, with its
        /// query text and messages taken from A.OTWB.B. It throws unless exactly one stored row
        /// matches the posted EntryID with an equal SysRowVersion. The permission branch runs only
        /// when UpdatedBy and the stored CreatedBy both have values and differ.
        /// </summary>
        private static async Task<EmploymentApplicationAttachmentType>
            GetStoredEmploymentApplicationAttachmentType(
                EmploymentApplicationAttachmentType postedEmploymentApplicationAttachmentType)
        {
            List<EmploymentApplicationAttachmentType> employmentApplicationAttachmentTypeList =
                await EmploymentApplicationAttachmentType(postedEmploymentApplicationAttachmentType.EntryID);
            if (employmentApplicationAttachmentTypeList == null ||
                employmentApplicationAttachmentTypeList.Count != 1)
                throw new Exception(A.OTWB.B(1492669));
            EmploymentApplicationAttachmentType employmentApplicationAttachmentType =
                employmentApplicationAttachmentTypeList[0];
            if (!(employmentApplicationAttachmentType.SysRowVersion == postedEmploymentApplicationAttachmentType
                    .SysRowVersion))
                throw new Exception(A.OTWB.B(1492740));
            if (postedEmploymentApplicationAttachmentType.UpdatedBy.HasValue
                && employmentApplicationAttachmentType.CreatedBy.HasValue
                && employmentApplicationAttachmentType.CreatedBy.Value != postedEmploymentApplicationAttachmentType.UpdatedBy.Value)
            {
                List<Config>
                    configList =
                        await DTO
                            .Config(A.OTWB.B(14533) + postedEmploymentApplicationAttachmentType.UpdatedBy.Value.ToString() +
                                    A.OTWB.B(14705));
                // A non-empty result for the UpdatedBy lookup returns the stored row at once,
                // bypassing the supervisor check.
                if (configList != null && configList.Count > 0) return employmentApplicationAttachmentType;
                List<UserData> userData =
                    await DTO.UserData(A
                                           .OTWB.B(393123) +
                                       Utils.GetSessionValue(Sessions.UserEntryID, A
                                           .OTWB.B(1525)) + A.OTWB.B(16392) +
                                       Utils.GetSessionValue(Sessions.SessionID, A
                                           .OTWB.B(1525)) + A.OTWB.B(393186) + employmentApplicationAttachmentType
                                           .CreatedBy.Value.ToString() +
                                       A.OTWB.B(16452) + 1.ToString() + A
                                           .OTWB.B(16477) +
                                       1.ToString());
                // When the first user row is missing, inactive or deleted, the supervisor lookup
                // is skipped and the stored row is returned.
                if (userData != null && userData.Count > 0 &&
                    userData[0].IsActive && !userData[0].IsDeleted)
                {
                    DataTable dt = await Utils
                        .GetDTAsync(A.OTWB.B(1492892) + postedEmploymentApplicationAttachmentType
                                        .UpdatedBy.Value.ToString() +
                                    A
                                        .OTWB.B(2226) +
                                    employmentApplicationAttachmentType.CreatedBy.Value.ToString()
                                    + A.OTWB.B(1492969), false, "", "");
                    // Throws when no table or no row comes back, or when the first cell equals
                    // B(1534). Any other first-cell value lets the change through.
                    if (dt == null || dt.Rows.Count == 0 ||
                        dt.Rows[0][0].ToString() == A.OTWB.B(1534))
                        throw new Exception(A.OTWB.B(1492988));
                    dt = null;
                }

                configList = null;
                userData = null;
            }

            return employmentApplicationAttachmentType;
        }

        /// <summary>
        /// Paged list built from EmploymentApplicationAttachment.ALL with no extra filter.
        /// </summary>
        private static async Task<List<EmploymentApplicationAttachment>> EmploymentApplicationAttachment(
            string prjID, int pageIndex, int pageSize)
        {
            SqlDataReader reader = await Utils
                .V(global::ErpWeb.Services.Models.EmploymentApplicationAttachment.ALL(prjID, pageIndex,
                    pageSize));
            List<EmploymentApplicationAttachment> returnValue = DTO.EmploymentApplicationAttachment(
                reader);
            return returnValue;
        }

        /// <summary>
        /// where must pass IsFilterCondition and is placed between B(1493668) and B(1493675). The
        /// int sort follows it, formatted with the invariant culture. These are the same piece ids
        /// the field-filter search in the WebServiceLogging code uses.
        /// </summary>
        private static async Task<List<EmploymentApplicationAttachment>> EmploymentApplicationAttachment(
            string prjID, string where, int sort, int pageIndex, int pageSize)
        {
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(global::ErpWeb.Services.Models.EmploymentApplicationAttachment.ALL(prjID, pageIndex,
                                      pageSize) + A
                                      .OTWB.B(1493668) + where + A.OTWB.B(1493675) + sort.ToString(
                                      CultureInfo.InvariantCulture));
            List<EmploymentApplicationAttachment> returnValue = DTO.EmploymentApplicationAttachment(
                reader);
            return returnValue;
        }

        /// <summary>
        /// Despite its name, sort is checked with IsFilterCondition and appended directly after the
        /// ALL text, so it must include its own separator.
        /// </summary>
        private static async Task<List<EmploymentApplicationAttachment>> EmploymentApplicationAttachment(
            string prjID, int pageIndex, int pageSize, string sort)
        {
            if (!IsFilterCondition(sort)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils
                .V(global::ErpWeb.Services.Models.EmploymentApplicationAttachment.ALL(prjID, pageIndex, pageSize) + sort);
            List<EmploymentApplicationAttachment> returnValue = DTO.EmploymentApplicationAttachment(
                reader);
            return returnValue;
        }

        #endregion

        /// <summary>
        /// Loads by EntryID through a SqlParameter rather than concatenation.
        /// GetStoredEmploymentApplicationAttachmentType relies on it returning exactly one row for
        /// an existing record.
        /// </summary>
        public static async Task<List<EmploymentApplicationAttachmentType>> EmploymentApplicationAttachmentType(int EntryID)
        {
            return DTO.EmploymentApplicationAttachmentType(await Utils.V("SELECT * FROM [dbo].[tbEmploymentApplicationAttachmentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
