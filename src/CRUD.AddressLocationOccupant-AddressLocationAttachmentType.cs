/*
 * Creates, edits and deletes AddressLocationOccupant rows, and reads AddressLocationAttachmentType
 * and occupant rows, as members of the partial CRUD class. Each write first awaits
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and Delete then call
 * ValidateOccupant, which reloads the row by EntryID, rejects a stale SysRowVersion and, when the
 * editor is not the creator, runs supervisor, session and rights queries. Create and Edit build
 * SQL fragments as strings and pass them to the Utils helpers, and each result reader is turned
 * into a list by the matching DTO method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///  All functions
    /// </summary>
    public partial class CRUD
    {

        /// <summary>
        /// Creates the occupant
        /// </summary>
        public static async Task<List<AddressLocationOccupant>> Create(AddressLocationOccupant Occupant)
        {
            // Validation runs before any SQL text is built, so a rejected occupant never reaches
            // the Utils helpers.
            await BusinessLogic.ValidateBeforePost(Occupant, Utils.CrudAction.Create);

            // Four parallel accumulators are used. arg holds column names, val the matching
            // values, setList the column = value pairs, and filter the key conditions passed last
            // to Utils.I. Each append starts with a separator, which the Substring calls strip
            // before that call.
            string arg = "", filter = "", val = "", setList = "";
            // Numeric foreign keys are formatted with the invariant culture, so the text does not
            // depend on the server locale.
            string oAddress = Utils.valNull(Occupant.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            arg = arg + ", AddressLocationFK";
            val = val + ", " + oAddress;
            // Only AddressLocationFK, CustomerFK and StartDate go into filter. EndDate,
            // PropertyUsageFK and the audit columns are written but are not part of the key
            // conditions.
            filter = filter + " and AddressLocationFK = " + oAddress;
            setList = setList + ", AddressLocationFK = " + oAddress;
            string oCustomer = Utils.valNull(Occupant.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            arg = arg + ", CustomerFK";
            val = val + ", " + oCustomer;
            filter = filter + " and CustomerFK = " + oCustomer;
            setList = setList + ", CustomerFK = " + oCustomer;
            string oStartDate = Utils.valNull(Utils.ToDateString(Occupant.StartDate));
            arg = arg + ", StartDate";
            val = val + ", " + oStartDate;
            filter = filter + " and StartDate = " + oStartDate;
            setList = setList + ", StartDate = " + oStartDate;
            // EndDate is added to the column and set lists but, unlike StartDate, it is left out
            // of filter.
            string oEndDate = Utils.valNull(Utils.ToDateString(Occupant.EndDate));
            arg = arg + ", EndDate";
            val = val + ", " + oEndDate;
            setList = setList + ", EndDate = " + oEndDate;
            string PropertyUsageFK = Utils.valNull(Occupant.PropertyUsageFK.ToString(), true);
            arg = arg + ", PropertyUsageFK";
            val = val + ", " + PropertyUsageFK;
            setList = setList + ", PropertyUsageFK = " + PropertyUsageFK;
            string _CreatedBy = Utils.valNull(Occupant.CreatedBy.ToString(), true);
            arg = arg + ", CreatedBy";
            val = val + ", " + _CreatedBy;
            setList = setList + ", CreatedBy = " + _CreatedBy;
            string _CreatedOn = Utils.valNull(Utils.ToDateString(Occupant.CreatedOn));
            arg = arg + ", CreatedOn";
            val = val + ", " + _CreatedOn;
            setList = setList + ", CreatedOn = " + _CreatedOn;
            // A new row always gets UpdatedBy and UpdatedOn as the SQL literal NULL and IsDeleted
            // as 0, whatever the incoming object holds.
            string UpdatedBy = "NULL";
            arg = arg + ", UpdatedBy";
            val = val + ", " + UpdatedBy;
            setList = setList + ", UpdatedBy = " + UpdatedBy;
            string UpdatedOn = "NULL";
            arg = arg + ", UpdatedOn";
            val = val + ", " + UpdatedOn;
            setList = setList + ", UpdatedOn = " + UpdatedOn;
            string _IsDeleted = "0";
            arg = arg + ", IsDeleted";
            val = val + ", " + _IsDeleted;
            setList = setList + ", IsDeleted = " + _IsDeleted;

            // Each Substring drops the leading separator: 2 characters for ', ' and 5 for ' and '.
            // For example, ' and AddressLocationFK = 7 and CustomerFK = 3' becomes
            // 'AddressLocationFK = 7 and CustomerFK = 3'. Fields are always appended, so none of
            // the strings is empty here.
            SqlDataReader reader = await Utils.I("AddressLocationOccupant", arg.Substring(2), val.Substring(2), setList.Substring(2), filter.Substring(5));

            return DTO.AddressLocationOccupant(reader);
        }

        /// <summary>
        /// Updates the occupant
        /// </summary>
        public static async Task<List<AddressLocationOccupant>> Edit(AddressLocationOccupant Occupant)
        {
            // The Edit action is validated before the stored row is read or any SQL is built.
            await BusinessLogic.ValidateBeforePost(Occupant, Utils.CrudAction.Edit);

            string arg = "", filter = "";
            // ValidateOccupant throws when the row is missing, when SysRowVersion differs or when
            // the rights check fails. The comparisons below therefore run against the stored row
            // as it was just reloaded.
            AddressLocationOccupant CurrentOccupant = await CRUD.ValidateOccupant(Occupant);
            AddressLocationOccupant CustomerAddress = CurrentOccupant;
            CurrentOccupant = null;
            // EntryID is the only filter condition, so the update is keyed to one record.
            string oEntryID = Utils.valNull(Occupant.EntryID.ToString(CultureInfo.InvariantCulture), true);
            filter = filter + " and EntryID = " + oEntryID;

            // CHECK IF FIELD CHANGED (AND ADD IN SQL STRING)
            string oAddress = Utils.valNull(Occupant.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            string oAddressCurrent = Utils.valNull(CustomerAddress.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            // The incoming and stored values are formatted the same way, so string inequality
            // marks a change. An unchanged field adds nothing to arg.
            if (oAddress != oAddressCurrent) arg = arg + ", AddressLocationFK = " + oAddress;
            string oCustomer = Utils.valNull(Occupant.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            string oCustomerCurrent = Utils.valNull(CustomerAddress.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (oCustomer != oCustomerCurrent) arg = arg + ", CustomerFK = " + oCustomer;
            string oStartDate = Utils.valNull(Utils.ToDateString(Occupant.StartDate));
            string oStartDateCurrent = Utils.valNull(Utils.ToDateString(CustomerAddress.StartDate));
            if (oStartDate != oStartDateCurrent) arg = arg + ", StartDate = " + oStartDate;
            string oEndDate = Utils.valNull(Utils.ToDateString(Occupant.EndDate));
            string oEndDateCurrent = Utils.valNull(Utils.ToDateString(CustomerAddress.EndDate));
            if (oEndDate != oEndDateCurrent) arg = arg + ", EndDate = " + oEndDate;
            string PropertyUsageFK = Utils.valNull(Occupant.PropertyUsageFK.ToString(), true);
            string PropertyUsageFKCurrent = Utils.valNull(CustomerAddress.PropertyUsageFK.ToString(), true);
            if (PropertyUsageFK != PropertyUsageFKCurrent) arg = arg + ", PropertyUsageFK = " + PropertyUsageFK;
            // UpdatedBy and UpdatedOn are taken from the incoming object. CreatedBy and CreatedOn
            // are never compared, so Edit cannot change them.
            string _UpdatedBy = Utils.valNull(Occupant.UpdatedBy.ToString(), true);
            string _UpdatedByCurrent = Utils.valNull(CustomerAddress.UpdatedBy.ToString(), true);
            if (_UpdatedBy != _UpdatedByCurrent) arg = arg + ", UpdatedBy = " + _UpdatedBy;
            string _UpdatedOn = Utils.valNull(Utils.ToDateString(Occupant.UpdatedOn));
            string _UpdatedOnCurrent = Utils.valNull(Utils.ToDateString(CustomerAddress.UpdatedOn));
            if (_UpdatedOn != _UpdatedOnCurrent) arg = arg + ", UpdatedOn = " + _UpdatedOn;
            string _IsDeleted = Utils.valNull(Occupant.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string _IsDeletedCurrent = Utils.valNull(CustomerAddress.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_IsDeleted != _IsDeletedCurrent) arg = arg + ", IsDeleted = " + _IsDeleted;
            // When no field differs, no SQL is sent and the method returns null rather than an
            // empty list, so callers must handle null.
            if (arg == "")
            {
                return null;
            }
            else
            {
                // arg.Substring(2) strips the first ', ', so ', EndDate = x, IsDeleted = 1'
                // becomes 'EndDate = x, IsDeleted = 1'.
                SqlDataReader reader = await Utils.K("AddressLocationOccupant", arg.Substring(2), filter.Substring(5));

                return DTO.AddressLocationOccupant(reader);
            }
        }

        /// <summary>
        /// Lists attachment types for a location and attachment type by appending Filter to the
        /// base query text from AddressLocationAttachmentType.ALL. IsFilterCondition must accept
        /// Filter first, or an exception is thrown before any query runs.
        /// </summary>
        public static async Task<List<AddressLocationAttachmentType>> AddressLocationAttachmentType(string Final, int AddressLocationFK, int AttachmentTypeFK, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.AddressLocationAttachmentType.ALL(Final, AddressLocationFK, AttachmentTypeFK) + Filter);
            return DTO.AddressLocationAttachmentType(reader);
        }

        public static async Task<List<AddressLocationAttachmentType>> AddressLocationAttachmentType(string Final, string EffectiveDate, int EntryID, int AddressLocationFK, int AttachmentTypeFK)
        {
            // Looks for other rows with the same EffectiveDate, excluding the given EntryID. A
            // null date becomes an empty string, and single quotes are doubled so the value stays
            // one SQL string literal: O'x becomes 'O''x'.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.AddressLocationAttachmentType.ALL(Final, AddressLocationFK, AttachmentTypeFK) + " and EffectiveDate = '" + (EffectiveDate ?? "").Replace("'", "''") + "' and EntryID <> " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressLocationAttachmentType(reader);
        }

        /// <summary>
        /// Deletes an occupant by EntryID and returns the integer result of Utils.M.
        /// </summary>
        public static async Task<int> Delete(AddressLocationOccupant Occupant)
        {
            await BusinessLogic.ValidateBeforePost(Occupant, Utils.CrudAction.Delete);
            string filter = "";
            int AffectedRow;
            // ValidateOccupant is called for its checks. A missing row, a version mismatch or a
            // refused right throws here and stops the delete.
            AddressLocationOccupant CurrentOccupant = await CRUD.ValidateOccupant(Occupant);
            AddressLocationOccupant CustomerAddress = CurrentOccupant;
            CurrentOccupant = null;
            string oEntryID = Occupant.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(oEntryID)) oEntryID = "NULL";

            filter = filter + " and EntryID = " + oEntryID;
            AffectedRow = await Utils.M("AddressLocationOccupant", filter.Substring(5));
            return AffectedRow;
        }

        /// <summary>
        /// Validates if Date is updated by other transaction
        /// </summary>
        private static async Task<AddressLocationOccupant> ValidateOccupant(AddressLocationOccupant Occupant)
        {
            List<AddressLocationOccupant> Account;
            // Loads the stored row through AddressLocationOccupant(int), which passes EntryID as a
            // SQL parameter.
            Account = await CRUD.AddressLocationOccupant(Occupant.EntryID);
            // Zero rows and several rows both count as a missing record.
            if (Account == null || Account.Count != 1) throw new Exception("Account Does Not Exist!");
            AddressLocationOccupant Current = Account[0];
            // This is an optimistic concurrency check: a SysRowVersion that differs from the
            // caller's copy means another write happened after the caller read the row.
            if (Current.SysRowVersion != Occupant.SysRowVersion) throw new Exception("This Record has been Updated by Other Transaction. Please Refresh your Data and Try Again!");
            // The rights checks run only when the caller supplies UpdatedBy, the stored row has
            // CreatedBy, and the two differ. A creator editing their own row skips them.
            if (Occupant.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Occupant.UpdatedBy.Value)
            {
                // Any row from FN_GetAllSupervisor for the editor ends the check early and allows
                // the change.
                List<Config> List = await DTO.Config("SELECT * FROM FN_GetAllSupervisor(" + Occupant.UpdatedBy.Value.ToString() + ",1,1)");
                if (List != null && List.Count > 0) return Current;
                // UserValidate is run with the session user, the session ID and the creator. Only
                // an active, non-deleted first result leads to the udfUserRight check; otherwise
                // the method falls through and returns the row without that check.
                List<UserData> UserList = await DTO.UserData(" EXEC UserValidate " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', " + Current.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());
                if (UserList != null && UserList.Count > 0 && UserList[0].IsActive && !UserList[0].IsDeleted)
                {
                    DataTable oDT = await Utils.GetDTAsync("Select dbo.udfUserRight(" + Occupant.UpdatedBy.Value.ToString() + ", " + Current.CreatedBy.Value.ToString() + ", 'ADDRESS_LOCATION_OCCUPANT', 'EDIT')", false, "", "");
                    // A missing result or a first cell of 0 means no EDIT right on
                    // ADDRESS_LOCATION_OCCUPANT, and the change is rejected.
                    if (oDT == null || oDT.Rows.Count == 0 || oDT.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Invalid Update, This Record is Only Editable By The Owner or By Authorized User. Please Contact Administrator!");
                    }
                    oDT = null;
                }
            }

            return Current;
        }

        public static async Task<List<AddressLocationOccupant>> AddressLocationOccupant(int EntryID)
        {
            return DTO.AddressLocationOccupant(await Utils.V("SELECT * FROM [tbAddressLocationOccupant] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
