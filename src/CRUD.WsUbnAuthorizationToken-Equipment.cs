using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsUbnAuthorizationToken>> WsUbnAuthorizationToken(string FilterWhereClause, int pageIndex, int pageSize, string AppendedSql)
        {
            if (!IsFilterCondition(AppendedSql)) throw new Exception("Invalid filter");
            SqlDataReader myReader = await V(Models.WsUbnAuthorizationToken.ALL(FilterWhereClause, pageIndex, pageSize) + AppendedSql);
            List<WsUbnAuthorizationToken> WsUbnAuthorizationToken = DTO.WsUbnAuthorizationToken(myReader);
            return WsUbnAuthorizationToken;
        }

        #region Equipment

        /// <summary>
        /// It asynchronously retrieves the first page (25 items) of Equipment.
        /// </summary>
        /// <returns>A list of Equipment objects.</returns>
        public static async Task<List<Equipment>> Equipment()
        {
            SqlDataReader myReader = await V(Models.Equipment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<Equipment> Equipment = DTO.Equipment(myReader);
            return Equipment;
        }

        /// <summary>
        /// It takes a filter string and returns a list of Equipment that match the filter.
        ///</summary>
        /// <param name="FilterWhereClause">This is the filter string that you pass to the database.</param>
        /// <param name="pageIndex">What page of items you want to get - the index should be between 0 and N-1.</param>
        /// <param name="pageSize">This is the number of Equipment that will be returned. Setting it to -1 will return
        /// all Equipment.</param>
        public static async Task<List<Equipment>> Equipment(string FilterWhereClause, int pageIndex, int pageSize)
        {
            SqlDataReader myReader = await V(Models.Equipment.ALL(FilterWhereClause, pageIndex, pageSize));
            List<Equipment> Equipment = DTO.Equipment(myReader);
            return Equipment;
        }

        /// <summary>
        /// It returns a list of Equipment from the database.
        /// </summary>
        /// <param name="EntryID">The ID of the record to be fetched.</param>
        public static async Task<List<Equipment>> Equipment(int EntryID)
        {
            SqlDataReader myReader = await V("SELECT * FROM Equipment WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            List<Equipment> Equipment = DTO.Equipment(myReader);
            return Equipment;
        }

        /// <summary>
        /// It returns the Equipment with the given name.
        /// </summary>
        /// <param name="EquipmentName">The name of the Equipment to be fetched.</param>
        public static async Task<List<Equipment>> EquipmentByName(string EquipmentName)
        {
            if (EquipmentName.ToLower() != "null" && EquipmentName.Length > 250)
            {
                throw new Exception("EquipmentName may not be longer than 250 characters.");
            }

            SqlDataReader myReader = await V("SELECT * FROM Equipment WHERE EquipmentName" + (EquipmentName.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(EquipmentName)));
            List<Equipment> Equipment = DTO.Equipment(myReader);
            return Equipment;
        }

        /// <summary>
        /// This function is used to create a new Equipment in the database.
        /// </summary>
        /// <param name="item">The item to create.</param>
        /// <returns>The created Equipment records.</returns>
        public static async Task<List<Equipment>> Create(Equipment item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string whereClause = "";
            string fldList = "";
            string valList = "", ItemVal;
            string updFldList = "";

            ItemVal = valNull(item.EquipmentName);
            whereClause += " AND EquipmentName=" + ItemVal + "";
            valList += ", " + ItemVal + "";
            fldList += ", EquipmentName";
            updFldList += ", EquipmentName=" + ItemVal + "";

            ItemVal = valNull(item.GoodsReceivedNotesFK.ToString(), true);
            valList += ", " + ItemVal + "";
            fldList += ", GoodsReceivedNotesFK";
            updFldList += ", GoodsReceivedNotesFK=" + ItemVal + "";

            ItemVal = valNull(item.CreatedBy.ToString(), true);
            valList += ", " + ItemVal + "";
            fldList += ", CreatedBy";
            updFldList += ", CreatedBy=" + ItemVal + "";

            ItemVal = valNull(ToDateString(item.CreatedOn));
            valList += ", " + ItemVal + "";
            fldList += ", CreatedOn";
            updFldList += ", CreatedOn=" + ItemVal + "";

            ItemVal = "NULL";
            valList += ", " + ItemVal + "";
            fldList += ", UpdatedBy";
            updFldList += ", UpdatedBy=" + ItemVal + "";

            ItemVal = "NULL";
            valList += ", " + ItemVal + "";
            fldList += ", UpdatedOn";
            updFldList += ", UpdatedOn=" + ItemVal + "";

            ItemVal = "0";
            valList += ", " + ItemVal + "";
            fldList += ", IsDeleted";
            updFldList += ", IsDeleted=" + ItemVal + "";

            ItemVal = valNull(item.SerialNumber);
            valList += ", " + ItemVal + "";
            fldList += ", SerialNumber";
            updFldList += ", SerialNumber=" + ItemVal + "";

            SqlDataReader myReader = await I("Equipment", fldList.Substring(2), valList.Substring(2), updFldList.Substring(2), whereClause.Substring(5).Replace(" 1=1 AND", ""));
            List<Equipment> Equipment = DTO.Equipment(myReader);
            return Equipment;
        }

        /// <summary>
        /// This function is used to update the Equipment of the database.
        /// </summary>
        /// <param name="item">The item that will be updated.</param>
        /// <returns>A list of ALL the potential Model (Equipment) Records.</returns>
        public static async Task<List<Equipment>> Edit(Equipment item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string whereClause = "";
            string fldList = "";
            string ItemVal, OldItemVal;

            Equipment oldEquipment;

            oldEquipment = await GetOldEquipment(item);

            ItemVal = valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause += " AND EntryID=" + ItemVal + "";

            ItemVal = valNull(item.EquipmentName);
            OldItemVal = valNull(oldEquipment.EquipmentName);
            if (ItemVal != OldItemVal) fldList += ", EquipmentName=" + ItemVal + "";

            ItemVal = valNull(item.GoodsReceivedNotesFK.ToString(), true);
            OldItemVal = valNull(oldEquipment.GoodsReceivedNotesFK.ToString(), true);
            if (ItemVal != OldItemVal) fldList += ", GoodsReceivedNotesFK=" + ItemVal + "";

            ItemVal = valNull(item.UpdatedBy.ToString(), true);
            OldItemVal = valNull(oldEquipment.UpdatedBy.ToString(), true);
            if (ItemVal != OldItemVal) fldList += ", UpdatedBy=" + ItemVal + "";

            ItemVal = valNull(ToDateString(item.UpdatedOn));
            OldItemVal = valNull(ToDateString(oldEquipment.UpdatedOn));
            if (ItemVal != OldItemVal) fldList += ", UpdatedOn=" + ItemVal + "";

            ItemVal = valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldItemVal = valNull(oldEquipment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ItemVal != OldItemVal) fldList += ", IsDeleted=" + ItemVal + "";

            ItemVal = valNull(item.SerialNumber);
            OldItemVal = valNull(oldEquipment.SerialNumber);
            if (ItemVal != OldItemVal) fldList += ", SerialNumber=" + ItemVal + "";

            if (fldList == "")
            {
                return null;
            }

            SqlDataReader myReader = await K("Equipment", fldList.Substring(2), whereClause.Substring(5).Replace(" 1=1 AND", ""));
            List<Equipment> Equipment = DTO.Equipment(myReader);
            return Equipment;
        }

        /// <summary>
        /// "This function deletes a record from the Equipment of the database.".
        /// </summary>
        /// <param name="item">The item that will be deleted.</param>
        /// <returns>The number of rows affected by the query</returns>
        public static async Task<int> Delete(Equipment item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string whereClause = "";
            Equipment oldEquipment;

            oldEquipment = await GetOldEquipment(item);

            string PrimaryKeyVal = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(PrimaryKeyVal))
            {
                PrimaryKeyVal ="NULL";
            }
            whereClause += " AND EntryID=" + PrimaryKeyVal + "";

            return await M("Equipment", whereClause.Substring(5).Replace(" 1=1 AND", ""));

        }

        /// <summary>
        /// Fetches the stored Equipment for the given item, checks that it has not been changed in the meantime
        /// and that the updating user may change a record created by another user.
        /// </summary>
        /// <param name="item">The item that is about to be changed.</param>
        /// <returns>The stored Equipment.</returns>
        private static async Task<Equipment> GetOldEquipment(Equipment item)
        {
            List<Equipment> oldItems = await Equipment(item.EntryID);
            if (oldItems == null || oldItems.Count != 1)
            {
                throw new Exception("The record could not be found.");
            }

            Equipment oldEquipment = oldItems[0];
            if (oldEquipment.SysRowVersion != item.SysRowVersion)
            {
                throw new Exception("The record has been changed by another user. Please reload it and try again.");
            }

            if (item.UpdatedBy.HasValue && oldEquipment.CreatedBy.HasValue && oldEquipment.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(" UserFK=" + item.UpdatedBy.Value.ToString() + " AND ConfigKey='MayEditRecordsOfOthers'");
                if (configs != null && configs.Count > 0)
                {
                    return oldEquipment;
                }

                List<UserData> users = await DTO.UserData("EXEC dbo.UserData_Select @UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID='" + GetSessionValue(Sessions.SessionID, "NULL") + "', @FilterWhereClause='EntryID=" + oldEquipment.CreatedBy.Value.ToString() + "', @PageIndex=" + 1 + ", @PageSize=" + 1);
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable result = await GetDTAsync("SELECT dbo.MayEditRecordsOf(" + item.UpdatedBy.Value.ToString() + ", " + oldEquipment.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (result == null || result.Rows.Count == 0 || string.Equals(result.Rows[0][0].ToString(), "false", StringComparison.OrdinalIgnoreCase))
                    {
                        throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
            }

            return oldEquipment;
        }
        #endregion
    }
}
