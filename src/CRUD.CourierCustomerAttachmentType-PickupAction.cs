using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "Courier Customer Attachment Type" 
        /// <summary>
        /// Loads the row by EntryID and throws unless exactly one exists with a SysRowVersion equal
        /// to the item's. When someone other than the creator edits, it runs the permission steps
        /// below. On success it returns the stored row, not the item.
        /// </summary>
        public static async Task<CourierCustomerAttachmentType> CheckConcurrency(CourierCustomerAttachmentType item) //check row version and edit rights
        {
            var currentList = await CourierCustomerAttachmentType(item.EntryID);
            if (currentList == null || currentList.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            var current = currentList[0];
            if (current.SysRowVersion != item.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // The permission steps run only when both UpdatedBy and CreatedBy have values and
            // differ. An edit by the creator, or with either one unset, skips straight to the
            // return.
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                var config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any config row for the editing user ends the check early and returns the stored
                // row.
                if (config != null && config.Count > 0) return current;
                var users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + "1" + global::A.OTWB.B(16477) + "1");
                // The permission table is queried only when the first user row is active and not
                // deleted. An empty or inactive result lets the method return without throwing.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // Throws when the permission query gives no table, no rows, or a first cell
                    // equal to the OTWB.B(1534) text.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return current;
        }

        /// <summary>
        /// Uses empty search text with the default page number and page size from Utils.
        /// </summary>
        public static async Task<System.Collections.Generic.List<CourierCustomerAttachmentType>> CourierCustomerAttachmentType() //retrieve All
        {
            var reader = await Utils.V(ErpWeb.Services.Models.CourierCustomerAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourierCustomerAttachmentType(reader);
        }

        /// <summary>
        /// entryID is written with the invariant culture after the OTWB.B(1552504) prefix.
        /// </summary>
        public static async Task<System.Collections.Generic.List<CourierCustomerAttachmentType>> CourierCustomerAttachmentType(int entryID) //retrieve by EntryID
        {
            var reader = await Utils.V(global::A.OTWB.B(1552504) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CourierCustomerAttachmentType(reader);
        }

        public static async Task<System.Collections.Generic.List<CourierCustomerAttachmentType>> CourierCustomerAttachmentType(string value) //retrieve by String or SQLCondtion
        {
            // A value longer than 150 characters throws unless its lowercase form equals the
            // OTWB.B(1525) text. The value is then wrapped by Utils.SingleQuotesExceptNull before
            // being appended.
            if (value.ToLower() != global::A.OTWB.B(1525) && value.Length > 150) throw new Exception(global::A.OTWB.B(1552603));
            var reader = await Utils.V(global::A.OTWB.B(1552765) + Utils.SingleQuotesExceptNull(value));
            return DTO.CourierCustomerAttachmentType(reader);
        }

        /// <summary>
        /// The search text and paging values go straight to ALL, and its output is passed unchanged
        /// to Utils.V.
        /// </summary>
        public static async Task<System.Collections.Generic.List<CourierCustomerAttachmentType>> CourierCustomerAttachmentType(string searchText, int pageNumber, int pageSize) //retrieve by Search
        {
            var reader = await Utils.V(ErpWeb.Services.Models.CourierCustomerAttachmentType.ALL(searchText, pageNumber, pageSize));
            return DTO.CourierCustomerAttachmentType(reader);
        }

        public static async Task<System.Collections.Generic.List<CourierCustomerAttachmentType>> CourierCustomerAttachmentType(string searchText, string sortColumn, int sortOrder, int pageNumber, int pageSize) //retrieve by Sort
        {
            // sortColumn may contain only letters, digits, underscores, dots and square brackets,
            // and a null counts as empty. For example "[Name]" passes, while "Name desc" throws
            // because of the space. sortOrder is appended as an invariant integer.
            if (!System.Text.RegularExpressions.Regex.IsMatch(sortColumn ?? "", @"^[\w\.\[\]]*$")) throw new Exception("Invalid sort column.");
            var reader = await Utils.V(ErpWeb.Services.Models.CourierCustomerAttachmentType.ALL(searchText, pageNumber, pageSize) + global::A.OTWB.B(1493668) + sortColumn + global::A.OTWB.B(1493675) + sortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.CourierCustomerAttachmentType(reader);
        }

        public static async Task<System.Collections.Generic.List<CourierCustomerAttachmentType>> CourierCustomerAttachmentType(string searchText, int pageNumber, int pageSize, string filter) //retrieve by Search + Filter
        {
            // filter must pass IsFilterCondition and is appended directly after the ALL text.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.CourierCustomerAttachmentType.ALL(searchText, pageNumber, pageSize) + filter);
            return DTO.CourierCustomerAttachmentType(reader);
        }
        #endregion

        #region "Pickup Action"
        /// <summary>
        /// Builds the column list, values, assignments and lookup condition in step for a new
        /// pickup action. PickupActionName is the only field in the condition.
        /// </summary>
        public static async Task<System.Collections.Generic.List<PickupAction>> Create(PickupAction item) //create
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string assignments = "";
            value = Utils.valNull(item.PickupActionName);
            condition = condition + global::A.OTWB.B(1552963) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1553012);
            assignments = assignments + global::A.OTWB.B(1553049) + value;
            // CreatedBy and CreatedOn come from the item. The three entries after them use fixed
            // OTWB.B texts, so whatever the item holds for those columns is not sent.
            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            assignments = assignments + global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            assignments = assignments + global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            assignments = assignments + global::A.OTWB.B(1492516) + value;
            // Substring(2) and Substring(5) drop that many leading characters from the lists and
            // the condition. Each separator text that starts them must therefore be at least that
            // long, or Substring throws. The Replace then swaps one OTWB.B text for another inside
            // the condition.
            var reader = await Utils.I(global::A.OTWB.B(1553092), columns.Substring(2), values.Substring(2), assignments.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.PickupAction(reader);
        }

        /// <summary>
        /// Compares PickupActionName, UpdatedBy, UpdatedOn and IsDeleted with the record from
        /// GetRecordForChange. Only the values that differ are added, with EntryID in the
        /// condition.
        /// </summary>
        public static async Task<System.Collections.Generic.List<PickupAction>> Update(PickupAction item) //update
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string assignments = "";
            string condition = "";
            string newValue = "";
            string oldValue = "";
            var CurTable = await GetRecordForChange(item);
            // EntryID alone forms the condition. CreatedBy and CreatedOn are never compared, so
            // this update cannot change them.
            newValue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + global::A.OTWB.B(1492638) + newValue;
            newValue = Utils.valNull(item.PickupActionName);
            oldValue = Utils.valNull(CurTable.PickupActionName);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1553049) + newValue;
            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(CurTable.UpdatedBy.ToString(), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1492412) + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(CurTable.UpdatedOn));
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1492464) + newValue;
            newValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(CurTable.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1492516) + newValue;
            // When no field differs, the method returns null and issues no write.
            if (assignments == "") return null;
            var reader = await Utils.K(global::A.OTWB.B(1553092), assignments.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.PickupAction(reader);
        }
        #endregion
    }
}
