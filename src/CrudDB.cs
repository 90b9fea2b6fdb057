/*
 * CRUD operations for shipment attachment types, each built by concatenating column, value and
 * condition fragments from Constants into strings handed to the one-letter Utils helpers, with
 * results mapped through DTO.ShipmentAttachmentType. Insert, Update and Delete first await
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Update and Delete then call
 * CheckBeforeUpdate, which reloads the stored row by EntryID and applies the row-version and user
 * checks before any write. The readers select by name, by EntryID or by a paged search.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ShipmentAttachmentType>> Insert(ShipmentAttachmentType p)
        {
            // Validation runs before any fragment is built, so a rejected entity never reaches the
            // insert call.
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Create);

            // r gathers column fragments, c gathers values, v3 gathers column-value pairs and v2 a
            // name condition; every field appends to each list it uses in the same order, so their
            // positions stay aligned.
            string r = "";
            string c = "";
            string v = "";

            string v2 = "";
            string v3 = "";

            v = Utils.valNull(p.ShipmentAttachmentTypeName); v2 += Constants.SQL_w_ShipmentAttachmentTypeName + v; c += Constants.SQL_comma + v; r += Constants.SQL_a_ShipmentAttachmentTypeName; v3 += Constants.SQL_l_ShipmentAttachmentTypeName + v;
            v = Utils.valNull(p.IsRequired.ToString(CultureInfo.InvariantCulture), true); c += Constants.SQL_comma + v; r += Constants.SQL_a_IsRequired; v3 += Constants.SQL_l_IsRequired + v;
            v = Utils.valNull(p.CreatedBy.ToString(), true); c += Constants.SQL_comma + v; r += Constants.SQL_a_CreatedBy; v3 += Constants.SQL_l_CreatedBy + v;
            v = Utils.valNull(Utils.ToDateString(p.CreatedOn)); c += Constants.SQL_comma + v; r += Constants.SQL_a_CreatedOn; v3 += Constants.SQL_l_CreatedOn + v;
            // Audit fields for later edits start as sNull, and IsDeleted always starts as sZero,
            // whatever the caller put on the entity.
            v = Constants.sNull; c += Constants.SQL_comma + v; r += Constants.SQL_a_UpdatedBy; v3 += Constants.SQL_l_UpdatedBy + v;
            v = Constants.sNull; c += Constants.SQL_comma + v; r += Constants.SQL_a_UpdatedOn; v3 += Constants.SQL_l_UpdatedOn + v;
            v = Constants.sZero; c += Constants.SQL_comma + v; r += Constants.SQL_a_IsDeleted; v3 += Constants.SQL_l_IsDeleted + v;

            // Substring(2) and Substring(5) drop a fixed number of leading characters from each
            // accumulated string, which relies on the first fragment's prefix being exactly that
            // long.
            return DTO.ShipmentAttachmentType(await Utils.I(Constants.SQL_ShipmentAttachmentType_Table, r.Substring(2), c.Substring(2),
                v3.Substring(2), v2.Substring(5)));
        }

        public static async Task<List<ShipmentAttachmentType>> ShipmentAttachmentType(string shipmentAttachmentTypeName)
        {
            // The 150-character limit is skipped when the name, lowercased, equals sNull, so that
            // marker passes through to SingleQuotesExceptNull.
            if (shipmentAttachmentTypeName.ToLower() != Constants.sNull && shipmentAttachmentTypeName.Length > 150)
            {
                throw new Exception(Constants.er_shipmentAttachmentTypeNameExceeded);
            }

            return DTO.ShipmentAttachmentType(await Utils.V(Constants.SQL_SELECT_ShipmentAttachmentType_ByName + Utils.SingleQuotesExceptNull(shipmentAttachmentTypeName)));
        }

        public static async Task<List<ShipmentAttachmentType>> ShipmentAttachmentType(int EntryID)
        {
            return DTO.ShipmentAttachmentType(await Utils.V(Constants.SQL_SELECT_ShipmentAttachmentType + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ShipmentAttachmentType>> ShipmentAttachmentType()
        {
            // With no arguments this uses an empty search term and the Utils default page number
            // and size.
            return DTO.ShipmentAttachmentType(await Utils.V(ErpWeb.Services.Models.ShipmentAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<ShipmentAttachmentType>> ShipmentAttachmentType(string searchTerm, int pageIndex, int pageSize)
        {
            return DTO.ShipmentAttachmentType(await Utils.V(ErpWeb.Services.Models.ShipmentAttachmentType.ALL(searchTerm, pageIndex, pageSize)));
        }

        public static async Task<List<ShipmentAttachmentType>> Update(ShipmentAttachmentType p1)
        {
            await BusinessLogic.ValidateBeforePost(p1, Utils.CrudAction.Edit);

            string v;
            string c = "";
            string v2;

            // v2 becomes the EntryID condition, and c collects only the fields whose values differ
            // from the stored row.
            c = ""; v2 = "";

            // The stored row is loaded and checked before comparing, so a stale SysRowVersion
            // throws before any fragment is built.
            ShipmentAttachmentType p2 = await CheckBeforeUpdate(p1);

            v = Utils.valNull(p1.EntryID.ToString(CultureInfo.InvariantCulture), true); v2 += Constants.SQL_w_EntryID + v;
            // Each new value is compared with the stored one after the same valNull formatting;
            // for example, if only IsRequired changed, c holds that one fragment. CreatedBy and
            // CreatedOn are never compared, so Update never writes them.
            v = Utils.valNull(p1.ShipmentAttachmentTypeName); if (v != Utils.valNull(p2.ShipmentAttachmentTypeName)) c += Constants.SQL_l_ShipmentAttachmentTypeName + v;
            v = Utils.valNull(p1.IsRequired.ToString(CultureInfo.InvariantCulture), true); if (v != Utils.valNull(p2.IsRequired.ToString(CultureInfo.InvariantCulture), true)) c += Constants.SQL_l_IsRequired + v;
            v = Utils.valNull(p1.UpdatedBy.ToString(), true); if (v != Utils.valNull(p2.UpdatedBy.ToString(), true)) c += Constants.SQL_l_UpdatedBy + v;
            v = Utils.valNull(Utils.ToDateString(p1.UpdatedOn)); if (v != Utils.valNull(Utils.ToDateString(p2.UpdatedOn))) c += Constants.SQL_l_UpdatedOn + v;
            v = Utils.valNull(p1.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (v != Utils.valNull(p2.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) c += Constants.SQL_l_IsDeleted + v;

            // When nothing differs, null is returned and no write is issued, so callers must
            // handle a null list.
            if (c == "") return null;
            return DTO.ShipmentAttachmentType(await Utils.K(Constants.SQL_ShipmentAttachmentType_Table, c.Substring(2), v2.Substring(5).Replace(Constants.SQL_singleQuote, Constants.SQL_twoSingleQuotes)));
        }

        public static async Task<ShipmentAttachmentType> CheckBeforeUpdate(ShipmentAttachmentType p)
        {
            List<ShipmentAttachmentType> a = await ShipmentAttachmentType(p.EntryID);

            // Exactly one stored row must match the EntryID; none or several throw.
            if (a == null || a.Count != 1) throw new Exception(Constants.er_recordsReturedUpdate);

            var entityBeforeUpdate = a[0];

            if (entityBeforeUpdate.SysRowVersion != p.SysRowVersion)
                throw new Exception(Constants.er_recordModifiedByCurrentuser);

            // The user checks below run only when both UpdatedBy and the stored CreatedBy are set
            // and differ; edits by the creator skip them.
            if (p.UpdatedBy != null && entityBeforeUpdate.CreatedBy != null && entityBeforeUpdate.CreatedBy.Value != p.UpdatedBy.Value)
            {
                List<Config> oByCurrentUser = await DTO.Config(Constants.Select_SYSTEM_CONFIG_WHERE_NAME + p.UpdatedBy.Value.ToString() + Constants.Select_SYSTEM_CONFIG_WHERE_Limit50);

                // A config entry found for the updating user ends the checks and allows the
                // change.
                if (oByCurrentUser == null || oByCurrentUser.Count == 0)
                {
                    List<UserData> oByCreatedUser = await DTO.UserData(Constants.SQL_SELECT_ASPNET_USERS + Utils.GetSessionValue(Sessions.UserEntryID, Constants.sNull) + Constants.SQL_and + Utils.GetSessionValue(Sessions.SessionID, Constants.sNull) + Constants.SQL_and_ASPNET_Users_UserEntryId + entityBeforeUpdate.CreatedBy.Value.ToString() + Constants.SQL_and_ASPNET_Users_IsActive + 1.ToString() + Constants.SQL_and_ASPNET_Users_IsDeleted + 1.ToString());

                    // When the creator's account is not found, inactive or deleted, the change is
                    // allowed without the further lookup.
                    if (oByCreatedUser != null && oByCreatedUser.Count > 0 && oByCreatedUser[0].IsActive && !oByCreatedUser[0].IsDeleted)
                    {
                        DataTable utilityX = await Utils.GetDTAsync(Constants.SQL_SELECT_SYSTEM_INCOMPATIBLE_USERS + p.UpdatedBy.Value.ToString() + Constants.SQL_comma + entityBeforeUpdate.CreatedBy.Value.ToString() + Constants.Select_SYSTEM_CONFIG_WHERE_Limit50_END, false, "", "");

                        // No rows, or a first cell equal to sZero, means the pair is not allowed
                        // and the update is refused.
                        if (utilityX == null || utilityX.Rows.Count == 0 || utilityX.Rows[0][0].ToString() == Constants.sZero)
                        {
                            throw new Exception(Constants.errShipmentAttachmentTypeUpdatedByOtherUser);
                        }

                        utilityX = null;
                    }
                }
            }

            return entityBeforeUpdate;
        }

        public static async Task<int> Delete(ShipmentAttachmentType p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Delete);

            string c = "";
            string val;

            // Delete goes through the same existence, row-version and user checks as Update.
            ShipmentAttachmentType entityBeforeUpdate = await CheckBeforeUpdate(p);

            val = p.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(val)) val = Constants.sNull;

            c += Constants.SQL_w_EntryID + val;

            // The int result from Utils.M is returned unchanged.
            return await Utils.M(Constants.SQL_ShipmentAttachmentType_Table, c.Substring(5).Replace(Constants.SQL_singleQuote, Constants.SQL_twoSingleQuotes));
        }
    }
}
