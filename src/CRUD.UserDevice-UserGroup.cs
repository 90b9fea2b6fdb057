using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Instance method, unlike the static members around it. It returns the stored UserDevice
        /// after checking that it exists, that the caller's SysRowVersion is current, and that the
        /// updater may change a record created by someone else.
        /// </summary>
        public async Task<UserDevice> UpdateAsync(UserDevice userdevice)
        {
            try
            {
                List<UserDevice> userdevices = await CRUD.UserDevice(userdevice.EntryID);
                // A null list also throws, because null?.Count compared with 1 is not equal.
                if (userdevices?.Count != 1) throw new Exception("The record being updated was not found");
                UserDevice savedUserDevice = userdevices[0];
                if (savedUserDevice.SysRowVersion != userdevice.SysRowVersion) throw new Exception("The object that you are updating is out of date, changes can't be saved.");

                if (userdevice.UpdatedBy.HasValue && savedUserDevice.CreatedBy.HasValue && savedUserDevice.CreatedBy.Value != userdevice.UpdatedBy.Value)
                {
                    // Any Config row matched for the updating user ends the check early and
                    // returns the stored record.
                    List<Config> configs = await DTO.Config(Strings.SCUpdateUser + userdevice.UpdatedBy.Value.ToString() + Strings.ODBC2);
                    if (configs != null && configs.Count > 0)
                    {
                        return savedUserDevice;
                    }

                    // Fetches the creator's user record using session values, with Utils.NT
                    // standing in when a session value is absent.
                    List<UserData> usersO = await DTO.UserData(ACS.DB_ACCSQL_CHK + ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID, ErpWeb.Services.MyCode.Utils.NT) +
                        Strings.SCHkSsId + ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.SessionID, ErpWeb.Services.MyCode.Utils.NT) + Strings.SDigit + savedUserDevice.CreatedBy.Value.ToString() +
                        Strings.SCSysAdminUser + 1.ToString() + Strings.SCSysAdminUserX + 1.ToString());
                    // The rights query runs only for an active, undeleted creator. If the creator
                    // is not found or is inactive, the update is allowed.
                    if (usersO != null && usersO.Count > 0 && usersO[0].IsActive && !usersO[0].IsDeleted)
                    {
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(ACS.DB_ACGETRIGHTS + userdevice.UpdatedBy.Value.ToString() + Strings.SCMComma + savedUserDevice.CreatedBy.Value.ToString() + Strings.BSMP, false);
                            // No rows, or a first cell equal to Constants.N, means the updater
                            // lacks rights and an exception is thrown.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Constants.N)
                        {
                            throw new Exception("You do not have the rights to update this record.");
                        }

                        dt = null;
                    }

                    configs = null;
                    usersO = null;
                }

                return savedUserDevice;
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<UserDevice>> UserDevice()
        {
            try
            {
                // Uses an empty filter with the default page number and page size.
                SqlDataReader drc = await ErpWeb.Services.MyCode.Utils.V(Models.UserDevice.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.UserDevice(drc);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<UserDevice>> UserDevice(int EntryID)
        {
            try
            {
                SqlDataReader drc = await ErpWeb.Services.MyCode.Utils.V(Strings.SCMXFindEntryID + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
                return DTO.UserDevice(drc);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<UserDevice>> UserDevice(string Start, string End)
        {
            try
            {
                // Start must be Utils.NT or at most 250 characters. End must be Utils.NT or parse
                // as a date, but the original End text, not the parsed value, goes into the query.
                if (Start.ToLower() != ErpWeb.Services.MyCode.Utils.NT && Start.Length > 250) throw new Exception("The start value is too long.");
                DateTime endDate;
                if (End.ToLower() != ErpWeb.Services.MyCode.Utils.NT && !DateTime.TryParse(End, out endDate)) throw new Exception("The end value is not a valid date.");
                // Start is passed through SingleQuotesExceptNull, while End is concatenated as
                // given.
                string slog = Strings.SCMRLoginBetween + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Start) + Strings.SCAnd + End + Strings.UTRE;
                SqlDataReader drc = await ErpWeb.Services.MyCode.Utils.V(slog);
                return DTO.UserDevice(drc);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<UserDevice>> UserDevice(string Filter, int fromNthRow, int top)
        {
            try
            {
                SqlDataReader drc = await ErpWeb.Services.MyCode.Utils.V(Models.UserDevice.ALL(Filter, fromNthRow, top));
                return DTO.UserDevice(drc);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<UserDevice>> UserDevice(string Filter, string Device_Like, int limit, int fromNthRow, int top)
        {
            try
            {
                // Single quotes in Device_Like are doubled before it is inserted. A null
                // Device_Like contributes nothing, because the null-conditional call yields null
                // and concatenation treats that as empty. limit is formatted with the invariant
                // culture.
                SqlDataReader drc = await ErpWeb.Services.MyCode.Utils.V(Models.UserDevice.ALL(Filter, fromNthRow, top) + Strings.SCMSFilterByLike + Device_Like?.Replace("'", "''") + Strings.BSP + limit.ToString(System.Globalization.CultureInfo.InvariantCulture));
                return DTO.UserDevice(drc);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<UserDevice>> UserDevice(string Filter, int fromNthRow, int top, string Criteria)
        {
            // Criteria is validated before the try block; the outcome is the same either way,
            // since the catch only rethrows.
            if (!IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader drc = await ErpWeb.Services.MyCode.Utils.V(Models.UserDevice.ALL(Filter, fromNthRow, top) + Criteria);
                return DTO.UserDevice(drc);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds four accumulators: columns, fieldValues, values (a condition from ParentFK and
        /// GroupName) and valuesLog (name=value text). All four are passed to Utils.I with
        /// ACS.DB_SYSUSERGROUPS_INSERT.
        /// </summary>
        public static async Task<List<UserGroup>> InsertAsync(UserGroup usergroup)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(usergroup, MyCode.Utils.CrudAction.Create);

                string columns = "";
                string values = "";
                string fieldValue = "";
                string fieldValues = "";
                string valuesLog = "";
                fieldValue = ErpWeb.Services.MyCode.Utils.valNull(usergroup.ParentFK.ToString(), isNumeric: true);
                values += Strings.SCParentFK + fieldValue;
                fieldValues += Strings.SCMComma + fieldValue;
                columns += Strings.SCParentFKX;
                valuesLog += Strings.BSMC + "ParentFK=" + fieldValue;
                fieldValue = ErpWeb.Services.MyCode.Utils.valNull(usergroup.GroupName);
                values += Strings.SCGroupName + fieldValue;
                fieldValues += Strings.SCMComma + fieldValue;
                columns += Strings.SCGroupNameX;
                valuesLog += Strings.BSMC + "GroupName=" + fieldValue;
                fieldValue = ErpWeb.Services.MyCode.Utils.valNull(usergroup.Email);
                fieldValues += Strings.SCMComma + fieldValue;
                columns += Strings.SCEmailX;
                valuesLog += Strings.BSMC + "Email=" + fieldValue;
                fieldValue = ErpWeb.Services.MyCode.Utils.valNull(usergroup.CreatedBy.ToString(), isNumeric: true);
                fieldValues += Strings.SCMComma + fieldValue;
                columns += Strings.SCCreatedBy;
                valuesLog += Strings.BSMC + "CreatedBy=" + fieldValue;
                fieldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(usergroup.CreatedOn));
                fieldValues += Strings.SCMComma + fieldValue;
                columns += Strings.SCCreatedOn;
                valuesLog += Strings.BSMC + "CreatedOn=" + fieldValue;
                // IsActive and IsDeleted are written as Utils.NT and IsSystem as Constants.N,
                // regardless of the incoming group.
                fieldValue = ErpWeb.Services.MyCode.Utils.NT;
                fieldValues += Strings.SCMComma + fieldValue;
                columns += Strings.SCIsActive;
                valuesLog += Strings.SCUpdatedByX + fieldValue;
                fieldValue = ErpWeb.Services.MyCode.Utils.NT;
                fieldValues += Strings.SCMComma + fieldValue;
                columns += Strings.SCIsDeleted;
                valuesLog += Strings.SCUpdatedOnX + fieldValue;
                fieldValue = Constants.N;
                fieldValues += Strings.SCMComma + fieldValue;
                columns += Strings.SCIsSystem;
                valuesLog += Strings.SCIsDeletedX + fieldValue;
                // Substring(2) on the lists and Substring(5) on the condition drop their first
                // characters. Each accumulator therefore needs at least that many characters, or
                // Substring throws. The Replace is applied only to the condition string.
                SqlDataReader drc = await ErpWeb.Services.MyCode.Utils.I(
                            ACS.DB_SYSUSERGROUPS_INSERT,
                            columns.Substring(2), fieldValues.Substring(2), valuesLog.Substring(2), values.Substring(5).Replace(Strings.SCQuoteSCQuote, Strings.SCQuoteSQuote)
                            );
                return DTO.UserGroup(drc);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Compares each editable field against the stored group and collects only the changed
        /// assignments in columns. valuesLog here carries the EntryID condition.
        /// </summary>
        public static async Task<List<UserGroup>> UpdateAsync(UserGroup usergroup)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(usergroup, MyCode.Utils.CrudAction.Edit);

                string columns = "";
                string fieldValue = "";
                string valuesLog = "";

                // The record returned by Edit is the baseline. Any exception it raises stops the
                // update before SQL is built.
                UserGroup usergroupO = await Edit(usergroup);

                fieldValue = ErpWeb.Services.MyCode.Utils.valNull(usergroup.EntryID.ToString(CultureInfo.InvariantCulture), isNumeric: true);
                valuesLog += Strings.SCIndex + fieldValue;

                fieldValue = ErpWeb.Services.MyCode.Utils.valNull(usergroup.ParentFK.ToString(), isNumeric: true);
                string fieldValue_O = ErpWeb.Services.MyCode.Utils.valNull(usergroupO.ParentFK.ToString(), isNumeric: true);
                // Both values pass through the same valNull call, so equal ParentFKs, including
                // two nulls, render identically and add nothing.
                if (fieldValue != fieldValue_O) columns += Strings.BSMC + "ParentFK=" + fieldValue;

                fieldValue = ErpWeb.Services.MyCode.Utils.valNull(usergroup.GroupName);
                fieldValue_O = ErpWeb.Services.MyCode.Utils.valNull(usergroupO.GroupName);
                if (fieldValue != fieldValue_O) columns += Strings.BSMC + "GroupName=" + fieldValue;

                fieldValue = ErpWeb.Services.MyCode.Utils.valNull(usergroup.Email);
                fieldValue_O = ErpWeb.Services.MyCode.Utils.valNull(usergroupO.Email);
                if (fieldValue != fieldValue_O) columns += Strings.BSMC + "Email=" + fieldValue;

                fieldValue = ErpWeb.Services.MyCode.Utils.valNull(usergroup.UpdatedBy.ToString(), isNumeric: true);
                fieldValue_O = ErpWeb.Services.MyCode.Utils.valNull(usergroupO.UpdatedBy.ToString(), isNumeric: true);
                if (fieldValue != fieldValue_O) columns += Strings.SCUpdatedByX + fieldValue;

                fieldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(usergroup.UpdatedOn));
                fieldValue_O = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(usergroupO.UpdatedOn));
                if (fieldValue != fieldValue_O) columns += Strings.SCUpdatedOnX + fieldValue;

                fieldValue = ErpWeb.Services.MyCode.Utils.valNull(usergroup.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
                fieldValue_O = ErpWeb.Services.MyCode.Utils.valNull(usergroupO.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
                if (fieldValue != fieldValue_O) columns += Strings.SCIsDeletedX + fieldValue;

                // Returns null when nothing changed, which also keeps Substring(2) away from an
                // empty string.
                if (columns == "") return null;

                SqlDataReader drc = await ErpWeb.Services.MyCode.Utils.K( ACS.DB_SYSUSERGROUPS_INSERT, columns.Substring(2), valuesLog.Substring(5).Replace(Strings.SCQuoteSCQuote, Strings.SCQuoteSQuote));
                return DTO.UserGroup(drc);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Validates for Delete, calls Edit with the group, and returns the EntryID of the record
        /// Edit returns.
        /// </summary>
        public static async Task<int> DeleteAsync(UserGroup usergroup)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(usergroup, MyCode.Utils.CrudAction.Delete);

                UserGroup usergroupO = await Edit(usergroup);
                int entryIDa = usergroupO.EntryID;
                return entryIDa;

            }
            catch
            {
                throw;
            }
        }
    }
}
