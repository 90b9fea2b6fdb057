/*
 * Reads NoncorporateLocationAttachmentType rows and creates, edits and deletes
 * ServiceProviderBilling rows by building SQL text, sending it through the Utils helpers V, I, K,
 * M and GetDTAsync, and turning readers into lists with DTO converters. Create, Edit and Delete
 * each call BusinessLogic.ValidateBeforePost first. Edit and Delete then call GetOldItem, which
 * loads the stored row through the parameterised ServiceProviderBilling(int) read and throws on a
 * missing row, a stale SysRowVersion or an editor who fails the permission checks. Edit compares
 * each field with the stored row and sends only the changed columns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Does the Create, Edit, and Delete action for our models. 
    /// </summary> 
    public partial class CRUD
    {
        #region Noncorporate Location Attachment Type

        //item contains all parameters
        public static async Task<List<NoncorporateLocationAttachmentType>> NoncorporateLocationAttachmentType(string keyword, string whereStr, int loginEntryID, int pageNum, int maxItems)
        {
            // whereStr is placed after a space between the ALL query and a condition on
            // er.UserEntryID, so the appended text depends on the alias er being present in what
            // ALL returns. loginEntryID is an int formatted with the invariant culture.
            var sqlDataReader = await MyCode.Utils.V(Models.NoncorporateLocationAttachmentType.ALL(keyword, pageNum, maxItems) + " " + whereStr + " AND er.UserEntryID = " + loginEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporateLocationAttachmentType(sqlDataReader);
        }

        //item contains only sysrowid and pagenum
        public static async Task<List<NoncorporateLocationAttachmentType>> NoncorporateLocationAttachmentType(string keyword, int pageNum, int maxItems, string whereStr)
        {
            // Once IsFilterCondition accepts whereStr, it is appended directly after the ALL query
            // with no separating space, so it must supply its own leading space.
            if (!IsFilterCondition(whereStr)) throw new Exception("Invalid filter");
            var sqlDataReader = await MyCode.Utils.V(Models.NoncorporateLocationAttachmentType.ALL(keyword, pageNum, maxItems) + whereStr);
            return DTO.NoncorporateLocationAttachmentType(sqlDataReader);
        }

        #endregion

        #region ServiceProviderBilling

        public static async Task<List<ServiceProviderBilling>> Create(ServiceProviderBilling item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Create);

            // colNames collects column names, second values and changeTracker "column = value"
            // pairs. colValues collects " AND column = value" terms only for
            // LocationServiceProviderFK, BillStartDate and BillAmount, and these form the match
            // condition. first holds the formatted value of the current field.
            var colNames = "";
            var colValues = "";
            //create strings to hold csv of column names and column values
            var first = "";
            var second = "";
            var changeTracker = "";
            first = MyCode.Utils.valNull(item.LocationServiceProviderFK.ToString(CultureInfo.InvariantCulture), true);
            //second is cumulative stored list of variables
            colValues = colValues + " AND LocationServiceProviderFK = " + first;
            second = second + ", " + first;
            colNames += ", LocationServiceProviderFK";
            changeTracker = changeTracker + ", LocationServiceProviderFK = " + first;
            // Dates go through ToDateString before valNull, so the same date always produces the
            // same text here and in Edit's comparisons.
            first = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.BillStartDate));
            colValues = colValues + " AND BillStartDate = " + first;
            second = second + ", " + first;
            colNames += ", BillStartDate";
            changeTracker = changeTracker + ", BillStartDate = " + first;
            first = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.BillEndDate));
            second = second + ", " + first;
            colNames += ", BillEndDate";
            changeTracker = changeTracker + ", BillEndDate = " + first;
            first = MyCode.Utils.valNull(item.BillAmount.ToString(CultureInfo.InvariantCulture), true);
            colValues = colValues + " AND BillAmount = " + first;
            second = second + ", " + first;
            colNames += ", BillAmount";
            changeTracker = changeTracker + ", BillAmount = " + first;
            first = MyCode.Utils.valNull(item.IsCredit.ToString(CultureInfo.InvariantCulture), true);
            second = second + ", " + first;
            colNames += ", IsCredit";
            changeTracker = changeTracker + ", IsCredit = " + first;
            first = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.DatePaid));
            second = second + ", " + first;
            colNames += ", DatePaid";
            changeTracker = changeTracker + ", DatePaid = " + first;
            first = MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            second = second + ", " + first;
            colNames += ", CreatedBy";
            changeTracker = changeTracker + ", CreatedBy = " + first;
            first = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.CreatedOn));
            second = second + ", " + first;
            colNames += ", CreatedOn";
            changeTracker = changeTracker + ", CreatedOn = " + first;
            // UpdatedBy and UpdatedOn are always written as Null and IsDeleted as 0, whatever the
            // item holds.
            first = "Null";
            second = second + ", " + first;
            colNames += ", UpdatedBy";
            changeTracker = changeTracker + ", UpdatedBy = " + first;
            first = "Null";
            second = second + ", " + first;
            colNames += ", UpdatedOn";
            changeTracker = changeTracker + ", UpdatedOn = " + first;
            first = "0";
            second = second + ", " + first;
            colNames += ", IsDeleted";
            changeTracker = changeTracker + ", IsDeleted = " + first;

            // Substring(2) strips the leading ", " from the column, value and assignment lists,
            // e.g. ", LocationServiceProviderFK, BillStartDate" becomes
            // "LocationServiceProviderFK, BillStartDate". Substring(5) strips the leading " AND "
            // from the match condition.
            var sqlDataReader = await MyCode.Utils.I("ServiceProviderBilling", colNames.Substring(2), second.Substring(2), changeTracker.Substring(2), colValues.Substring(5).Replace("Null", " is Null"));
            return DTO.ServiceProviderBilling(sqlDataReader);
        }

        public static async Task<List<ServiceProviderBilling>> Edit(ServiceProviderBilling item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Edit);

            var colValues = "";
            //create strings to hold the where clause and the changed columns
            var first = "";
            var second = "";
            var changeTracker = "";

            // GetOldItem throws on a missing row, a stale version or a failed permission check
            // before any field is compared.
            var oldItem = await GetOldItem(item);

            // EntryID goes only into the match condition and is never part of the assignments, so
            // Edit cannot change it.
            first = MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            colValues = colValues + " AND EntryID = " + first;
            // New and stored values are formatted in the same way, so comparing the text decides
            // whether a column is sent. For example, BillAmount 100 on both sides gives equal
            // strings and the column is left out.
            first = MyCode.Utils.valNull(item.LocationServiceProviderFK.ToString(CultureInfo.InvariantCulture), true);
            second = MyCode.Utils.valNull(oldItem.LocationServiceProviderFK.ToString(CultureInfo.InvariantCulture), true);
            if (second != first) changeTracker += ", LocationServiceProviderFK = " + first;
            first = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.BillStartDate));
            second = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldItem.BillStartDate));
            if (second != first) changeTracker += ", BillStartDate = " + first;
            first = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.BillEndDate));
            second = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldItem.BillEndDate));
            if (second != first) changeTracker += ", BillEndDate = " + first;
            first = MyCode.Utils.valNull(item.BillAmount.ToString(CultureInfo.InvariantCulture), true);
            second = MyCode.Utils.valNull(oldItem.BillAmount.ToString(CultureInfo.InvariantCulture), true);
            if (second != first) changeTracker += ", BillAmount = " + first;
            first = MyCode.Utils.valNull(item.IsCredit.ToString(CultureInfo.InvariantCulture), true);
            second = MyCode.Utils.valNull(oldItem.IsCredit.ToString(CultureInfo.InvariantCulture), true);
            if (second != first) changeTracker += ", IsCredit = " + first;
            first = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.DatePaid));
            second = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldItem.DatePaid));
            if (second != first) changeTracker += ", DatePaid = " + first;
            // CreatedBy and CreatedOn are not compared, so Edit never rewrites them.
            first = MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            second = MyCode.Utils.valNull(oldItem.UpdatedBy.ToString(), true);
            if (second != first) changeTracker += ", UpdatedBy = " + first;
            first = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.UpdatedOn));
            second = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldItem.UpdatedOn));
            if (second != first) changeTracker += ", UpdatedOn = " + first;
            first = MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            second = MyCode.Utils.valNull(oldItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (second != first) changeTracker += ", IsDeleted = " + first;

            // When no field differs, no SQL is sent and null is returned, so callers must tell
            // null apart from a list.
            if (changeTracker != "")
            {
                // K receives the table name, the changed assignments without their leading ", "
                // and the EntryID condition without its leading " AND ".
                var sqlDataReader = await MyCode.Utils.K("ServiceProviderBilling", changeTracker.Substring(2), colValues.Substring(5).Replace("Null", " is Null"));
                return DTO.ServiceProviderBilling(sqlDataReader);
            }
            return null;
        }

        public static async Task<int> Delete(ServiceProviderBilling item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Delete);

            var colValues = "";
            var second = "";
            // GetOldItem is awaited so that a missing row, a stale version or a failed permission
            // check throws before M runs.
            var oldItem = await GetOldItem(item);
            second = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(second)) second = "Null";
            colValues = colValues + " AND EntryID = " + second;

            // The result is the row count that M returns for the EntryID condition.
            int affectedrows = await MyCode.Utils.M("ServiceProviderBilling", colValues.Substring(5).Replace("Null", " is Null"));
            return affectedrows;
        }

        /// <summary>
        /// Loads the stored billing row, requires exactly one match and an unchanged SysRowVersion,
        /// and then applies the permission checks when a different user edits a row.
        /// </summary>
        private static async Task<ServiceProviderBilling> GetOldItem(ServiceProviderBilling item)
        {
            var list = await ServiceProviderBilling(item.EntryID);
            if (list == null || list.Count != 1) throw new Exception("The CustomerFacility has been deleted!");
            var oldItem = list[0];

            if (oldItem.SysRowVersion != item.SysRowVersion) throw new Exception("The Customer Facility has been updated by others! Please reload erp.");
            // The checks below run only when UpdatedBy and CreatedBy are both set and differ.
            if (item.UpdatedBy.HasValue && oldItem.CreatedBy.HasValue && oldItem.CreatedBy.Value != item.UpdatedBy.Value)
            {
                //check to see if he is an admin/assoc
                var config = await DTO.Config("WHERE OwnerID = " + item.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                // Any undeleted Config row owned by UpdatedBy returns at once and allows the edit.
                if (config != null && config.Count > 0) return oldItem;

                // A missing session value becomes the text "Null" in the query.
                var user = await DTO.UserData("WHERE OwnerID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Null") + " AND UserSessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Null") + " AND  EntryID = " + oldItem.CreatedBy.Value.ToString() + " AND IsActive = " + 1 + " AND IsDeleted = " + 0);
                // If no active, undeleted user matches, nothing is thrown and execution falls
                // through to return oldItem.
                if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                {
                    //check to see if CreatedBy exists in the Config
                    var dt = await MyCode.Utils.GetDTAsync("SELECT er.EntryID FROM Config er WHERE er.OwnerID IN (" + item.UpdatedBy.Value.ToString() + ", " + oldItem.CreatedBy.Value.ToString() + ") AND er.IsActive = 1 AND er.IsDeleted = 0", false, "", "");
                    // The query returns active Config EntryIDs owned by either user. It throws
                    // only when there are no rows or the first EntryID reads "0", so a Config row
                    // owned by the creator alone is enough to pass.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("The Location was denied due to the Edit is invalid because the editor is not CreatedBy's Assoc/HutMember");
                    }
                }
            }
            return oldItem;
        }

        #endregion

        public static async Task<List<ServiceProviderBilling>> ServiceProviderBilling(int EntryID)
        {
            // EntryID is sent as a SqlParameter rather than joined into the text, and the read
            // targets tbServiceProviderBilling directly.
            return DTO.ServiceProviderBilling(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbServiceProviderBilling] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
