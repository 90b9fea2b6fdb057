/*
 * Reads, creates, updates and deletes ShipmentItemsAttachmentType rows. Lookups build a SELECT or
 * call ShipmentItemsAttachmentType.ALL, pass the text to Utils.V and map the reader with
 * DTO.ShipmentItemsAttachmentType. Every write starts with BusinessLogic.ValidateBeforePost.
 * Update and Delete then call GetOriginalForEdit, which reloads the stored row, enforces the
 * SysRowVersion match and the permission check before any text reaches K or M. Each write builds
 * strings that start with a separator and trims it with Substring just before the call.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region ShipmentItemsAttachmentType

        async public static Task<List<ShipmentItemsAttachmentType>> ShipmentItemsAttachmentType() {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Models.ShipmentItemsAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));

            return DTO.ShipmentItemsAttachmentType(dr);
        }

        /// <summary>
        /// GetOriginalForEdit relies on this query returning exactly one row for each EntryID.
        /// </summary>
        async public static Task<List<ShipmentItemsAttachmentType>> ShipmentItemsAttachmentType(int EntryID) {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[ShipmentItemsAttachmentType] WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.ShipmentItemsAttachmentType(dr);
        }
        
        /// <summary>
        /// The literal "null", in any letter case, becomes an IS NULL test. Any other name longer
        /// than 150 characters throws before the query runs, and a null argument fails at ToLower.
        /// </summary>
        async public static Task<List<ShipmentItemsAttachmentType>> ShipmentItemsAttachmentType(string ShipmentItemsAttachmentTypeName) {
            if (ShipmentItemsAttachmentTypeName.ToLower() != "null" && ShipmentItemsAttachmentTypeName.Length > 150)
                throw new Exception("ShipmentItemsAttachmentTypeName exceeded 150 characters");

            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[ShipmentItemsAttachmentType] WHERE ShipmentItemsAttachmentTypeName" + (ShipmentItemsAttachmentTypeName.ToLower() == "null" ? " IS NULL" : " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ShipmentItemsAttachmentTypeName)));

            return DTO.ShipmentItemsAttachmentType(dr);
        }
        
        
        async public static Task<List<ShipmentItemsAttachmentType>> ShipmentItemsAttachmentType(string what, int pageNum, int pageSize) {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Models.ShipmentItemsAttachmentType.ALL(
what, pageNum, pageSize
));

            return DTO.ShipmentItemsAttachmentType(dr);
        }

        #endregion

        #region Create, Update, Delete
        //
        async public static Task<List<ShipmentItemsAttachmentType>> Create(ShipmentItemsAttachmentType shipmentitemsattachmenttype)
        {
            await BusinessLogic.ValidateBeforePost(shipmentitemsattachmenttype, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string COLUMNS = "", VALUES = "", L = "", K = "", N = "";
            
            L = ErpWeb.Services.MyCode.Utils.valNull(shipmentitemsattachmenttype.ShipmentItemsAttachmentTypeName); K = K + " AND ShipmentItemsAttachmentTypeName=" + L; N = N + ", ShipmentItemsAttachmentTypeName=" + L;
            COLUMNS += ", ShipmentItemsAttachmentTypeName"; VALUES = VALUES + ", " + L;
            L = ErpWeb.Services.MyCode.Utils.valNull(shipmentitemsattachmenttype.IsRequired.ToString(CultureInfo.InvariantCulture), true); N = N + ", IsRequired=" + L;
            COLUMNS += ", IsRequired"; VALUES = VALUES + ", " + L;
            L = ErpWeb.Services.MyCode.Utils.valNull(shipmentitemsattachmenttype.CreatedBy.ToString(), true); N = N + ", CreatedBy=" + L;
            COLUMNS += ", CreatedBy"; VALUES = VALUES + ", " + L;
            L = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(shipmentitemsattachmenttype.CreatedOn)); N = N + ", CreatedOn=" + L;
            COLUMNS += ", CreatedOn"; VALUES = VALUES + ", " + L;
            // ModifiedBy, ModifiedOn and IsDeleted are fixed here and ignore the passed object, so
            // every new row starts with no modifier and IsDeleted set to 0.
            L = "null"; N = N + ", ModifiedBy=" + L;
            COLUMNS += ", ModifiedBy"; VALUES = VALUES + ", " + L;
            L = "null"; N = N + ", ModifiedOn=" + L;
            COLUMNS += ", ModifiedOn"; VALUES = VALUES + ", " + L;
            L = "0"; N = N + ", IsDeleted=" + L;
            COLUMNS += ", IsDeleted"; VALUES = VALUES + ", " + L;

            // Substring(2) drops the leading ", " from the three comma lists, and Substring(5)
            // drops the leading " AND " from K. Every space left in the condition then becomes
            // %20, including spaces inside the name value. Example: " AND
            // ShipmentItemsAttachmentTypeName=" + L becomes "ShipmentItemsAttachmentTypeName=" +
            // L, with each space in L replaced.
            Task<SqlDataReader> _dr = ErpWeb.Services.MyCode.Utils.I("[dbo].[ShipmentItemsAttachmentType]", COLUMNS.Substring(2), VALUES.Substring(2), N.Substring(2), K.Substring(5).Replace(" ", "%20"));
            SqlDataReader dr = await _dr;

            return DTO.ShipmentItemsAttachmentType(dr);
        }

        /// <summary>
        /// Returns null without calling K when nothing differs from the stored row. Because
        /// GetOriginalForEdit throws first on a missing row, a version mismatch or a refused
        /// permission, only a current record that the user may change reaches the comparisons.
        /// </summary>
        async public static Task<List<ShipmentItemsAttachmentType>> Update(ShipmentItemsAttachmentType shipmentitemsattachmenttype)
        {
            await BusinessLogic.ValidateBeforePost(shipmentitemsattachmenttype, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string Q, U1 = "", U2 = "";
            ShipmentItemsAttachmentType OldShipmentItemsAttachmentTypeData = await GetOriginalForEdit(shipmentitemsattachmenttype);

            // U1 is the row condition and U2 is the SET list. Both start with a separator that
            // Substring removes before K is called.
            Q = ErpWeb.Services.MyCode.Utils.valNull(shipmentitemsattachmenttype.EntryID.ToString(CultureInfo.InvariantCulture), true); U1 = U1 + " AND EntryID=" + Q;
            Q = ErpWeb.Services.MyCode.Utils.valNull(shipmentitemsattachmenttype.ShipmentItemsAttachmentTypeName); string P = ErpWeb.Services.MyCode.Utils.valNull(OldShipmentItemsAttachmentTypeData.ShipmentItemsAttachmentTypeName);
            if (Q != P) { U2 = U2 + ", ShipmentItemsAttachmentTypeName=" + Q; }

            // Example: if only IsRequired changes from False to True, U2 becomes ", IsRequired="
            // plus the formatted True. Substring(2) then turns it into "IsRequired=" plus that
            // value.
            Q = ErpWeb.Services.MyCode.Utils.valNull(shipmentitemsattachmenttype.IsRequired.ToString(CultureInfo.InvariantCulture), true); P = ErpWeb.Services.MyCode.Utils.valNull(OldShipmentItemsAttachmentTypeData.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (Q != P) { U2 = U2 + ", IsRequired=" + Q; }


            // UpdatedBy and UpdatedOn are compared with the stored UpdatedBy and UpdatedOn, but
            // they are written to the ModifiedBy and ModifiedOn columns, which Create fills with
            // null.
            Q = ErpWeb.Services.MyCode.Utils.valNull(shipmentitemsattachmenttype.UpdatedBy.ToString(), true); P = ErpWeb.Services.MyCode.Utils.valNull(OldShipmentItemsAttachmentTypeData.UpdatedBy.ToString(), true);
            if (Q != P) { U2 = U2 + ", ModifiedBy=" + Q; }
            Q = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(shipmentitemsattachmenttype.UpdatedOn)); P = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(OldShipmentItemsAttachmentTypeData.UpdatedOn));
            if (Q != P) { U2 = U2 + ", ModifiedOn=" + Q; }
            Q = ErpWeb.Services.MyCode.Utils.valNull(shipmentitemsattachmenttype.IsDeleted.ToString(CultureInfo.InvariantCulture), true); P = ErpWeb.Services.MyCode.Utils.valNull(OldShipmentItemsAttachmentTypeData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Q != P) { U2 = U2 + ", IsDeleted=" + Q; }

            if (U2 == "") { return null; }

            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("[dbo].[ShipmentItemsAttachmentType]", U2.Substring(2), U1.Substring(5).Replace(" ", "%20"));
            return DTO.ShipmentItemsAttachmentType(dr);
        }
        
        /// <summary>
        /// GetOriginalForEdit is called here for its checks, so a stale SysRowVersion or a refused
        /// permission throws before M runs. The int M returns is passed back unchanged.
        /// </summary>
        async public static Task<int> Delete(ShipmentItemsAttachmentType shipmentitemsattachmenttype)
        {
            await BusinessLogic.ValidateBeforePost(shipmentitemsattachmenttype, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string L, Q = "";
            ShipmentItemsAttachmentType OldShipmentItemsAttachmentTypeData = await GetOriginalForEdit(shipmentitemsattachmenttype);

            L = shipmentitemsattachmenttype.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(L)) { L = "null"; }
            Q = Q + " AND EntryID=" + L;

            return await ErpWeb.Services.MyCode.Utils.M("[dbo].[ShipmentItemsAttachmentType]", Q.Substring(5).Replace(" ", "%20"));
        }

        /// <summary>
        /// Requires exactly one stored row for EntryID and an equal SysRowVersion. The permission
        /// branch runs only when UpdatedBy and the stored CreatedBy are both set and differ. A
        /// Config row named CanEditOtherUsersData for the updater returns at once. Otherwise
        /// dbo.CanEditDataOf is consulted, but only if the creator's UserData row is active and not
        /// deleted. If that lookup finds nothing usable, no exception is raised.
        /// </summary>
        async private static Task<ShipmentItemsAttachmentType> GetOriginalForEdit(ShipmentItemsAttachmentType shipmentitemsattachmenttype)
        {
            List<ShipmentItemsAttachmentType> OldShipmentItemsAttachmentTypeList = await ShipmentItemsAttachmentType(shipmentitemsattachmenttype.EntryID);
            if (OldShipmentItemsAttachmentTypeList == null || OldShipmentItemsAttachmentTypeList.Count != 1)
                throw new Exception("ShipmentItemsAttachmentType not found");

            ShipmentItemsAttachmentType OldShipmentItemsAttachmentTypeData = OldShipmentItemsAttachmentTypeList[0];
            if (OldShipmentItemsAttachmentTypeData.SysRowVersion != shipmentitemsattachmenttype.SysRowVersion)
                throw new Exception("ShipmentItemsAttachmentType has been changed by another user, please reload the data");

            if (shipmentitemsattachmenttype.UpdatedBy.HasValue && OldShipmentItemsAttachmentTypeData.CreatedBy.HasValue && OldShipmentItemsAttachmentTypeData.CreatedBy.Value != shipmentitemsattachmenttype.UpdatedBy.Value)
            {
                List<Config> ConfigList = await DTO.Config("where UserEntryID = " + shipmentitemsattachmenttype.UpdatedBy.Value.ToString() + " AND ConfigName = 'CanEditOtherUsersData'");
                if (ConfigList != null && ConfigList.Count > 0) { return OldShipmentItemsAttachmentTypeData; }

                List<UserData> UserDataList = await DTO.UserData("@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + ", @Where='EntryID = " + OldShipmentItemsAttachmentTypeData.CreatedBy.Value.ToString() + "', @PageNum=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                if (UserDataList != null && UserDataList.Count > 0 && UserDataList[0].IsActive && !UserDataList[0].IsDeleted)
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.CanEditDataOf(" + shipmentitemsattachmenttype.UpdatedBy.Value.ToString() + ", " + OldShipmentItemsAttachmentTypeData.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, an empty table and a first cell of "0" all refuse the change
                    // in the same way.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change data created by another user");
                }
            }

            return OldShipmentItemsAttachmentTypeData;
        }
        //
        #endregion

    }
}
