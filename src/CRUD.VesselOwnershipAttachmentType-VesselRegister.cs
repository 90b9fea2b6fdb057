/*
 * Reads VesselOwnershipAttachmentType rows by building SQL text, running it through Utils.V and
 * turning the reader into objects with DTO.VesselOwnershipAttachmentType. The overloads differ
 * only in the WHERE and paging text they add to the base query from the model's ALL method. The
 * overload that takes a whole object re-reads the stored row before an update. It checks the row
 * count and the row version, then applies the self-data edit rules. VesselRegister builds the
 * column, value, assignment and condition fragments for a new row and passes them to Utils.I in
 * one call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using System.Dynamic;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region VesselOwnershipAttachmentType
        /// <summary>
        /// Returns the first page of all rows: an empty description with the default page number
        /// and page size goes to ALL.
        /// </summary>
        public static async Task<List<VesselOwnershipAttachmentType>>VesselOwnershipAttachmentType(  )
        {
            return DTO.VesselOwnershipAttachmentType(await Utils.V(ErpWeb.Services.Models.VesselOwnershipAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<VesselOwnershipAttachmentType>> VesselOwnershipAttachmentType(int EntryID)
        {
            // The key is formatted with the invariant culture, so the query text always holds
            // plain digits, for example "= 42".
            return DTO.VesselOwnershipAttachmentType(await Utils.V("SELECT * FROM VesselOwnershipAttachmentType WHERE VesselOwnershipAttachmentType.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<VesselOwnershipAttachmentType>> VesselOwnershipAttachmentType(string Description)
        {
            // "1 = 1" lets the next clause always begin with AND, whatever follows.
            string str = "SELECT * FROM VesselOwnershipAttachmentType WHERE 1 = 1";
            // The length limit is skipped when the value is the literal "null" in any letter case.
            // Any other value longer than 150 characters throws, so 151 characters fails and 150
            // passes.
            if(Description.ToLower() != "null" && Description.Length > 150)
            {
                throw new Exception("Invalid Characters");
            }
            // No wildcards are added here, so a caller who wants a partial match must put them in
            // Description.
            str += " AND VesselOwnershipAttachmentType.Description LIKE " + Utils.SingleQuotesExceptNull(Description);
            return DTO.VesselOwnershipAttachmentType(await Utils.V(str));
        }
        public static async Task<List<VesselOwnershipAttachmentType>> VesselOwnershipAttachmentType(string Description, int pageNumber, int pageSize)
        {
            return DTO.VesselOwnershipAttachmentType(await Utils.V(ErpWeb.Services.Models.VesselOwnershipAttachmentType.ALL(Description, pageNumber, pageSize)));
        }

        public static async Task<List<VesselOwnershipAttachmentType>> VesselOwnershipAttachmentType(string Description, string searchInput, int EntryID, int pageNumber, int pageSize)
        {
            // Three clauses are added after the ALL query, and all must hold. EntryID must lie
            // between 2 and 12, must equal the EntryID argument, and Description must match
            // searchInput. EntryID 5 can return a row, while EntryID 20 always returns an empty
            // list.
            return DTO.VesselOwnershipAttachmentType(await Utils.V(ErpWeb.Services.Models.VesselOwnershipAttachmentType.ALL(Description, pageNumber, pageSize) + " AND VesselOwnershipAttachmentType.EntryID BETWEEN 2 AND 12 AND VesselOwnershipAttachmentType.Description LIKE " + Utils.SingleQuotesExceptNull(searchInput) + " AND VesselOwnershipAttachmentType.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<VesselOwnershipAttachmentType>> VesselOwnershipAttachmentType(string Description, int pageNumber, int pageSize, string filter)
        {
            // The extra filter is appended to the query text as it stands, so it must pass
            // IsFilterCondition first or the call throws.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            return DTO.VesselOwnershipAttachmentType(await Utils.V(ErpWeb.Services.Models.VesselOwnershipAttachmentType.ALL(Description, pageNumber, pageSize) + filter));
        }
        /// <summary>
        /// Requires exactly one stored row with M.EntryID and the same SysRowVersion as M. It then
        /// returns the stored copy, not M, so callers can compare old and new values.
        /// </summary>
        public static async Task<VesselOwnershipAttachmentType> VesselOwnershipAttachmentType(VesselOwnershipAttachmentType M)
        {
            List<VesselOwnershipAttachmentType> L = await VesselOwnershipAttachmentType(M.EntryID);
            if (L == null || L.Count != 1)
            {
                throw new Exception("~/CodeConfig/Message/Record_with_key_<key>_does_not_exists.resx");
            }
            VesselOwnershipAttachmentType O = L[0];
            // A different row version means the row was written after M was read, so the update is
            // refused.
            if (O.SysRowVersion != M.SysRowVersion)
            {
                throw new Exception("~/CodeConfig/Message/The_update_operation_failed_because_the_<table>_record_you_are_trying_to_update_has_been_changed_by_another_user_since_you_last_retrieved_it.resx");
            }
            // The self-edit rules run only when both the updater and the creator are known and
            // they differ.
            if (M.UpdatedBy.HasValue && O.CreatedBy.HasValue && O.CreatedBy.Value != M.UpdatedBy.Value)
            {
                // When the updater has any Config row, the stored row is returned at once and no
                // other check runs.
                List<Config> Con = await DTO.Config("SELECT DisbleSelfDataEdit FROM UserData WHERE EntryID = " + M.UpdatedBy.Value.ToString());
                if (Con != null && Con.Count > 0)
                {
                    return O;
                }

                // Looks for the session user by entry ID and session value. That user must not be
                // the creator and must be active and not deleted.
                List<UserData> SA = await DTO.UserData("SELECT UserData.EntryID FROM UserData WHERE UserData.EntryID IN (SELECT EntryID FROM UserData WHERE UserData.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND UserData.Password = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " aND UserData.EntryID <> " + O.CreatedBy.Value.ToString() + " AND UserData.IsActive = " + 1.ToString() + " AND UserData.IsDeleted = " + 0.ToString() + ")");
                if (SA != null && SA.Count > 0 && SA[0].IsActive && !SA[0].IsDeleted)
                {
                    // Both the updater's and the creator's config values are read, but only the
                    // first row returned is checked.
                    DataTable DT = await Utils.GetDTAsync("SELECT CONFIG_VALUE FROM CONFIG WHERE USERDATAFK IN (" + M.UpdatedBy.Value.ToString() + ", " + O.CreatedBy.Value.ToString() + ")", false, "", "");
                    // The update is refused when no config row exists or the first value is "N".
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "N")
                    {
                        throw new Exception("~/CodeConfig/Message/The_update_operation_failed_because_the_<table>_record_you_are_trying_to_update_was_CREATED_BY_you_and_you_have_restricted_permission_for_SELF_DATA_modification_You_have_to_request_from_Super_Admin_to_REMOVE_your_self_data_edit_restriction.resx");
                    }
                    DT = null;
                }
            }
            return O;
        }

        #endregion
        #region VesselRegister

        /// <summary>
        /// Validates M for Create, then fills every column into four parallel strings: the column
        /// list, the value list, "[col] = value" assignments and an AND-joined match condition. If
        /// temp is 5 for VesselFK, columns gains ", [VesselFK]" and values gains " AND [VesselFK] =
        /// 5".
        /// </summary>
        public static async Task<List<VesselRegister>> VesselRegister( VesselRegister M)
        {
            await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Create);
            string columns, values, temp, values_string, valuesUpdation;
            columns = ""; values = ""; temp = ""; values_string = ""; valuesUpdation = "";
            // Only VesselFK, VesselRegistryFK and DateStarted go into the match condition. The
            // later columns are written but not matched.
            temp = Utils.valNull(M.VesselFK.ToString(CultureInfo.InvariantCulture), true);
            values += " AND [VesselFK] = " + temp; values_string += ", " + temp; columns += ", [VesselFK]"; valuesUpdation += ", [VesselFK] = " + temp;
            temp = Utils.valNull(M.VesselRegistryFK.ToString(CultureInfo.InvariantCulture), true);
            values += " AND [VesselRegistryFK] = " + temp; values_string += ", " + temp; columns += ", [VesselRegistryFK]"; valuesUpdation += ", [VesselRegistryFK] = " + temp;
            temp = Utils.valNull(Utils.ToDateString(M.DateStarted));
            values += " AND [DateStarted] = " + temp; values_string += ", " + temp; columns += ", [DateStarted]"; valuesUpdation += ", [DateStarted] = " + temp;
            temp = Utils.valNull(Utils.ToDateString(M.DateStopped));
            values_string += ", " + temp; columns += ", [DateStopped]"; valuesUpdation += ", [DateStopped] = " + temp;
            temp = Utils.valNull(M.VesselRegisterAppnFK.ToString(), true);
            values_string += ", " + temp; columns += ", [VesselRegisterAppnFK]"; valuesUpdation += ", [VesselRegisterAppnFK] = " + temp;
            temp = Utils.valNull(M.CreatedBy.ToString(), true);
            values_string += ", " + temp; columns += ", [CreatedBy]"; valuesUpdation += ", [CreatedBy] = " + temp;
            temp = Utils.valNull(Utils.ToDateString(M.CreatedOn));
            values_string += ", " + temp; columns += ", [CreatedOn]"; valuesUpdation += ", [CreatedOn] = " + temp;
            // IsActive, IsDeleted and ApprovalStatus are fixed to null, 0 and 'N', whatever M
            // holds.
            temp = "null";
            values_string += ", " + temp; columns += ", [IsActive]"; valuesUpdation += ", [IsActive] = " + temp;
            temp = "0";
            values_string += ", " + temp; columns += ", [IsDeleted]"; valuesUpdation += ", [IsDeleted] = " + temp;
            temp = "'N'";
            values_string += ", " + temp; columns += ", [ApprovalStatus]"; valuesUpdation += ", [ApprovalStatus] = " + temp;
            // Substring(2) drops the leading ", " from each list and Substring(5) drops the
            // leading " AND " from the condition. This works because every string gains at least
            // one fragment above.
            return DTO.VesselRegister(await Utils.I("VesselRegister", columns.Substring(2), values_string.Substring(2), valuesUpdation.Substring(2), values.Substring(5)));
        }
        #endregion

    }
}
