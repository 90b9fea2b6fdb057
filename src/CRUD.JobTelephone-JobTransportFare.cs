/*
 * Reads JobTelephone rows, gates JobTelephone updates and inserts JobTransportFare rows. Every
 * read passes query text to MyCode.Utils.V and converts the result with DTO.JobTelephone. PUT
 * reuses the by-EntryID read to fetch the stored row and rejects stale versions. When the updater
 * is not the creator, it runs role and membership lookups before returning. POST validates first,
 * then builds five parallel strings field by field and hands them to MyCode.Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row as loaded, not the incoming object, and nothing in this body
        /// writes the changes.
        /// </summary>
        public async Task<JobTelephone> PUT(JobTelephone @object)
        {
            // EntryID must match exactly one row; an empty list and several rows are rejected with
            // the same message.
            List<JobTelephone> oList = await JobTelephone(@object.EntryID);

            if (oList == null || oList.Count != 1)
                throw new Exception("Resource was not found.");

            JobTelephone obj = oList[0];

            // If someone else saved the row after the caller loaded it, the stored SysRowVersion
            // no longer equals the one sent back. The edit is then refused instead of overwriting
            // that save.
            if (obj.SysRowVersion != @object.SysRowVersion)
                throw new Exception("Resource has been updated by other user.");

            // Validate - check if user has rights to modify record of other user (other than [aspnet_SysAdmin]
            if (@object.UpdatedBy.HasValue && obj.CreatedBy.HasValue && obj.CreatedBy.Value != @object.UpdatedBy.Value)
            {
                // Get all roles of USER
                List<Config> rolesList = await DTO.Config("exec aspnet_Roles_GetRolesForUser " + @object.UpdatedBy.Value.ToString() + ", NULL");
                // These checks run only when both UpdatedBy and CreatedBy have values and they
                // differ. Any role returned for the updater ends the checks and allows the edit.
                // Only a null or empty role list leads to the creator lookup below.
                if (rolesList == null || rolesList.Count == 0)
                {
                    // Get UserName of current user
                    List<UserData> userList = await DTO.UserData("exec membership_GetUser" +
                         $" NULL, '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")}', '{MyCode.Utils.GetSessionValue(Sessions.SessionID, "")}'," +
                         $" {obj.CreatedBy.Value.ToString()}, {1.ToString()}, {1.ToString()}");
                    // Make sure user is active and not deleted
                    if (userList != null && userList.Count > 0 && userList[0].IsActive && !userList[0].IsDeleted)
                    {
                        // Check if user is [aspnet_SysAdmin]
                        DataTable dtRoles = await MyCode.Utils.GetDTAsync("aspnet_Roles_IsUserInRole " + @object.UpdatedBy.Value.ToString() + ", " + obj.CreatedBy.Value.ToString() + ", 'Head Office'");
                        // If not [aspnet_SysAdmin] throw exception
                        if (dtRoles == null || dtRoles.Rows.Count == 0 || dtRoles.Rows[0][0].ToString() == "0")
                        {
                            // Reached only when the creator is active and not deleted, and the
                            // role query returns no row or "0" in its first cell. Trace: UpdatedBy
                            // 7, CreatedBy 3, no roles for 7, user 3 active, role check gives "0",
                            // so the method throws. If user 3 is inactive or deleted, no role
                            // check runs and the edit is allowed.
                            throw new Exception("You do not have right to modify records of others.");
                        }
                    }
                }
            }

            return obj;
        }

        #region "CRUD"

        /// <summary>
        /// Get first page of [JobTelephone]
        /// </summary>
        /// <returns></returns>
        public async Task<List<JobTelephone>> JobTelephone()
        {
            // Uses an empty search and the Utils page defaults, so only the first page comes back.
            var rdr = await MyCode.Utils.V(ErpWeb.Services.Models.JobTelephone.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            // Convert to Model
            return DTO.JobTelephone(rdr);
        }

        /// <summary>
        /// Get by EntryID
        /// </summary>
        /// <returns></returns>
        public async Task<List<JobTelephone>> JobTelephone(int p_id)
        {
            // The int is formatted with the invariant culture, so only digits and a minus sign
            // reach the query text.
            var rdr = await MyCode.Utils.V("SELECT * FROM [JobTelephone] WHERE EntryID=" + p_id.ToString(CultureInfo.InvariantCulture));
            // Convert to Database Objects
            return DTO.JobTelephone(rdr);
        }

        /// <summary>
        /// Get List [JobTelephone] by user, job and date ("null" skips a parameter)
        /// </summary>
        /// <returns></returns>
        public async Task<List<JobTelephone>> JobTelephone(string UserId, string AnotherUserId, string JobId, string CallDate, string PageIndex, string PageSize)
        {
            // VALIDATE PARAMS
            int i;
            // Each parameter is either the word "null" in any casing or must parse. CallDate must
            // parse as a DateTime in the current culture, and the others as int. The first failure
            // throws its own message. A null string reference fails at ToLower with a
            // NullReferenceException.
            DateTime d;
            if (UserId.ToLower() != "null" && !int.TryParse(UserId, out i))
                throw new Exception("User id is not valid.");
            if (AnotherUserId.ToLower() != "null" && !int.TryParse(AnotherUserId, out i))
                throw new Exception("Other user id is not valid.");
            if (JobId.ToLower() != "null" && !int.TryParse(JobId, out i))
                throw new Exception("Job id is not valid.");
            if (CallDate.ToLower() != "null" && !DateTime.TryParse(CallDate, out d))
                throw new Exception("Date is not valid.");
            if (PageIndex.ToLower() != "null" && !int.TryParse(PageIndex, out i))
                throw new Exception("Page index is not valid.");
            if (PageSize.ToLower() != "null" && !int.TryParse(PageSize, out i))
                throw new Exception("Page size is not valid.");

            // Query and Convert to Database Objects
            var rdr = await MyCode.Utils.V("exec JobTelephone_Search @p_UserId = " + UserId + ", @p_AnotherUserId = " + AnotherUserId + ", @p_JobId = " + JobId + ", @p_CallDate = " + MyCode.Utils.SingleQuotesExceptNull(CallDate) + ", @p_PageIndex = " + PageIndex + ", @p_PageSize = " + PageSize + ";");
            // Values reach JobTelephone_Search as typed, and "null" becomes a T-SQL NULL argument.
            // For UserId "12" and JobId "null", the exec text holds "@p_UserId = 12" and "@p_JobId
            // = null". Only CallDate goes through SingleQuotesExceptNull.
            return DTO.JobTelephone(rdr);
        }

        /// <summary>
        /// Get List [JobTelephone] of CreatedBy between PageIndex and PageSize
        /// </summary>
        /// <param name="CreatedBy"></param>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public async Task<List<JobTelephone>> JobTelephone(string CreatedBy, int PageIndex = 1, int PageSize = 10)
        {
            // CreatedBy goes into the first position of ALL, where the parameterless overload
            // passes an empty string. PageIndex and PageSize default to 1 and 10.
            var rdr = await MyCode.Utils.V(ErpWeb.Services.Models.JobTelephone.ALL(CreatedBy, PageIndex, PageSize));
            // Convert to Database Objects
            return DTO.JobTelephone(rdr);
        }

        /// <summary>
        /// Get List [JobTelephone] of CreatedBy where FilterColumn equals FilterValue
        /// </summary>
        /// <returns></returns>
        public async Task<List<JobTelephone>> JobTelephone(string CreatedBy, string FilterColumn, int FilterValue, int PageIndex, int PageSize)
        {
            // FilterColumn is wrapped in brackets with every "]" doubled, so "a]b" becomes
            // "[a]]b]" and a null column becomes "[]". The condition is appended after the ALL
            // text, with FilterValue in invariant form.
            var rdr = await MyCode.Utils.V(ErpWeb.Services.Models.JobTelephone.ALL(CreatedBy, PageIndex, PageSize) + " AND [" + (FilterColumn ?? "").Replace("]", "]]") + "] = " + FilterValue.ToString(CultureInfo.InvariantCulture));
            // Convert to Database Objects
            return DTO.JobTelephone(rdr);
        }

        /// <summary>
        /// Get List [JobTelephone] of CreatedBy with an additional filter
        /// </summary>
        /// <returns></returns>
        public async Task<List<JobTelephone>> JobTelephone(string CreatedBy, int PageIndex, int PageSize, string filter)
        {
            // The filter is appended unchanged, so it must pass IsFilterCondition, or the method
            // throws before querying.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var rdr = await MyCode.Utils.V(ErpWeb.Services.Models.JobTelephone.ALL(CreatedBy, PageIndex, PageSize) + filter);
            // Convert to Database Objects
            return DTO.JobTelephone(rdr);
        }

        /// <summary>
        /// Validation with CrudAction.Create runs before any string is built.
        /// </summary>
        public async Task<List<JobTransportFare>> POST(JobTransportFare @object)
        {
            await BusinessLogic.ValidateBeforePost(@object, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // Send OBJECT properties by text, prepared for SQL-INSERT
            string Columns = "", KeyChain = "", x = "", Values = "", ColumnsUpdate = "";

            // Each block turns one property into x and appends it to Values, Columns and
            // ColumnsUpdate. KeyChain gets a condition only for Job, Noncorporate, TransportMode,
            // StartLocation, Currency, TransDate, CostAllocation and ItemCount. Numeric and key
            // values pass true to valNull, and dates go through ToDateString first.
            x = MyCode.Utils.valNull(@object.JobFK.ToString(CultureInfo.InvariantCulture), true);
            KeyChain = KeyChain + " AND [Job] = " + x;
            Values = Values + ", " + x;
            Columns = Columns + ", [Job]";
            ColumnsUpdate = ColumnsUpdate + ", [Job] = " + x;

            x = MyCode.Utils.valNull(@object.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            KeyChain = KeyChain + " AND [Noncorporate] = " + x;
            Values = Values + ", " + x;
            Columns = Columns + ", [Noncorporate]";
            ColumnsUpdate = ColumnsUpdate + ", [Noncorporate] = " + x;

            x = MyCode.Utils.valNull(@object.TransportModeFK.ToString(CultureInfo.InvariantCulture), true);
            KeyChain = KeyChain + " AND [TransportMode] = " + x;
            Values = Values + ", " + x;
            Columns = Columns + ", [TransportMode]";
            ColumnsUpdate = ColumnsUpdate + ", [TransportMode] = " + x;

            x = MyCode.Utils.valNull(@object.StartLocationFK.ToString(CultureInfo.InvariantCulture), true);
            KeyChain = KeyChain + " AND [StartLocation] = " + x;
            Values = Values + ", " + x;
            Columns = Columns + ", [StartLocation]";
            ColumnsUpdate = ColumnsUpdate + ", [StartLocation] = " + x;

            // EndLocation, like Amount, Reference, Notes and the audit fields, is left out of
            // KeyChain.
            x = MyCode.Utils.valNull(@object.EndLocationFK.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ", " + x;
            Columns = Columns + ", [EndLocation]";
            ColumnsUpdate = ColumnsUpdate + ", [EndLocation] = " + x;

            x = MyCode.Utils.valNull(@object.Amount.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ", " + x;
            Columns = Columns + ", [Amount]";
            ColumnsUpdate = ColumnsUpdate + ", [Amount] = " + x;

            x = MyCode.Utils.valNull(@object.CurrencyFK.ToString(), true);
            KeyChain = KeyChain + " AND [Currency] = " + x;
            Values = Values + ", " + x;
            Columns = Columns + ", [Currency]";
            ColumnsUpdate = ColumnsUpdate + ", [Currency] = " + x;

            x = MyCode.Utils.valNull(MyCode.Utils.ToDateString(@object.TransDate));
            KeyChain = KeyChain + " AND [TransDate] = " + x;
            Values = Values + ", " + x;
            Columns = Columns + ", [TransDate]";
            ColumnsUpdate = ColumnsUpdate + ", [TransDate] = " + x;

            x = MyCode.Utils.valNull(@object.Reference);
            Values = Values + ", " + x;
            Columns = Columns + ", [Reference]";
            ColumnsUpdate = ColumnsUpdate + ", [Reference] = " + x;

            x = MyCode.Utils.valNull(@object.Notes);
            Values = Values + ", " + x;
            Columns = Columns + ", [Notes]";
            ColumnsUpdate = ColumnsUpdate + ", [Notes] = " + x;

            x = MyCode.Utils.valNull(@object.CreatedBy.ToString(), true);
            Values = Values + ", " + x;
            Columns = Columns + ", [CreatedBy]";
            ColumnsUpdate = ColumnsUpdate + ", [CreatedBy] = " + x;

            x = MyCode.Utils.valNull(MyCode.Utils.ToDateString(@object.CreatedOn));
            Values = Values + ", " + x;
            Columns = Columns + ", [CreatedOn]";
            ColumnsUpdate = ColumnsUpdate + ", [CreatedOn] = " + x;

            // IpAdd and UpdateAssembly are always sent as null and IsDeleted as 0, without reading
            // the object, so a new row starts undeleted.
            x = "null";
            Values = Values + ", " + x;
            Columns = Columns + ", [IpAdd]";
            ColumnsUpdate = ColumnsUpdate + ", [IpAdd] = " + x;

            x = "null";
            Values = Values + ", " + x;
            Columns = Columns + ", [UpdateAssembly]";
            ColumnsUpdate = ColumnsUpdate + ", [UpdateAssembly] = " + x;

            x = "0";
            Values = Values + ", " + x;
            Columns = Columns + ", [IsDeleted]";
            ColumnsUpdate = ColumnsUpdate + ", [IsDeleted] = " + x;

            x = MyCode.Utils.valNull(@object.CostAllocation.ToString(), true);
            KeyChain = KeyChain + " AND [CostAllocation] = " + x;
            Values = Values + ", " + x;
            Columns = Columns + ", [CostAllocation]";
            ColumnsUpdate = ColumnsUpdate + ", [CostAllocation] = " + x;

            x = MyCode.Utils.valNull(@object.ItemCount.ToString(), true);
            KeyChain = KeyChain + " AND [ItemCount] = " + x;
            Values = Values + ", " + x;
            Columns = Columns + ", [ItemCount]";
            ColumnsUpdate = ColumnsUpdate + ", [ItemCount] = " + x;

            // Substring(2) drops the leading ", " of the three comma lists, and Substring(5) drops
            // the leading " AND " of KeyChain. For example, ", [Job], [Noncorporate]" becomes
            // "[Job], [Noncorporate]", and " AND [Job] = 5 AND ..." becomes "[Job] = 5 AND ...".
            // The arguments follow the order: table, columns, values, update list, key conditions.
            var rdr = await MyCode.Utils.I("[JobTransportFare]", Columns.Substring(2), Values.Substring(2), ColumnsUpdate.Substring(2), KeyChain.Substring(5).Replace("[Notes] = '',", ""));
            return DTO.JobTransportFare(rdr);
        }

        #endregion

    }
}
