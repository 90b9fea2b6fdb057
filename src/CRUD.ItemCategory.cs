/*
 * Reads, edits and deletes ItemCategory rows. Each read overload sends a query string to Utils.V
 * and maps the reader with DTO.ItemCategory. Edit and delete both call GetOldItemCategory before
 * writing. That method re-reads the row, rejects it on a SysRowVersion mismatch, and checks the
 * editor's permission when the editor is not the creator. Edit compares each updatable column's
 * valNull text against the stored row and sends only the changed columns to Utils.K. Delete passes
 * an EntryID condition to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Statement|GRId=9004156
        //-----------------------------
        static public async Task<List<ItemCategory>> ItemCategory(Int32 Entryid)
        {
            //EntryID,ItemCategoryName,SysRowVersion,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted

            SqlDataReader oItemCategory = await Utils.V("[dbo].[ItemCategory_GET] 'EntryID' ," + Entryid.ToString(CultureInfo.InvariantCulture));
            // For Entryid 42, the text passed to V is "[dbo].[ItemCategory_GET] 'EntryID' ,42".
            return (DTO.ItemCategory(oItemCategory));
        }

        //----------------------------------------------------
        static public async Task<List<ItemCategory>> ItemCategory(String ItemCategoryName)
        {
            //EntryID,ItemCategoryName,SysRowVersion,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted
            if (ItemCategoryName.ToLower() != "all" && ItemCategoryName.Length > 150)
            {
                // The limit is skipped for "all" in any letter case. A null name throws at ToLower
                // before this check.
                throw (new Exception("ItemCategoryName Max Length is 150."));
            }
            // The name goes through Utils.SingleQuotesExceptNull before being appended after the
            // 'ItemCategoryName' selector.
            SqlDataReader oItemCategory = await Utils.V("[dbo].[ItemCategory_GET] 'ItemCategoryName' ," + Utils.SingleQuotesExceptNull(ItemCategoryName));
            return (DTO.ItemCategory(oItemCategory));
        }

        //----------------------------------------------------
        static public async Task<List<ItemCategory>> ItemCategory()
        {
            //EntryID,ItemCategoryName,SysRowVersion,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted

            SqlDataReader oItemCategory = await Utils.V(ErpWeb.Services.Models.ItemCategory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            // Returns the default page with an empty search key.
            return (DTO.ItemCategory(oItemCategory));
        }
        //----------------------------------------------------
        static public async Task<List<ItemCategory>> ItemCategory(
                                     String SearchKey,
                                     Int32 PgNo,
                                     Int32 PgSize
            )
        {
            //EntryID,ItemCategoryName,SysRowVersion,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted

            SqlDataReader oItemCategory = await Utils.V(ErpWeb.Services.Models.ItemCategory.ALL(SearchKey, PgNo, PgSize));
            // The arguments are passed in the order ALL expects them: search key, page number,
            // page size.
            return (DTO.ItemCategory(oItemCategory));
        }
        //----------------------------------------------------
        static public async Task<List<ItemCategory>> ItemCategory(
                                     String SearchKey,
                                     Int32 PgNo,
                                     Int32 PgSize,
                                     String OrderBy
           )
        {
            // OrderBy is appended raw after the ALL text, so it must pass IsFilterCondition before
            // any query runs.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            //EntryID,ItemCategoryName,SysRowVersion,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted

            SqlDataReader oItemCategory = await Utils.V(ErpWeb.Services.Models.ItemCategory.ALL(
                SearchKey,
                PgNo,
                PgSize) + OrderBy);

            return (DTO.ItemCategory(oItemCategory));
        }
        //----------------------------------------------------
        static public async Task<List<ItemCategory>> ItemCategory(
                             String SearchKey,
                             String OrderBy,
                             Int32 CreatedBy,
                             Int32 PgNo,
                             Int32 PgSize)
        {
            //EntryID,ItemCategoryName,SysRowVersion,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted

            SqlDataReader oItemCategory = await Utils.V(ErpWeb.Services.Models.ItemCategory.ALL(
                SearchKey,
                PgNo,
                PgSize) + ", " + OrderBy + ", " + CreatedBy.ToString(CultureInfo.InvariantCulture));

            // Appends OrderBy and CreatedBy as two more comma-separated arguments. For example,
            // OrderBy "Name" and CreatedBy 7 add ", Name, 7" after the ALL text.
            return (DTO.ItemCategory(oItemCategory));
        }

        //----------------------------------------------------

        static public async Task<List<ItemCategory>> ItemCategory(ItemCategory oNewItemCategory,
                                                  ItemCategory oOldItemCategory,
                                                  DAO.ChangeLogDAO oChangeLogDao)
        {
            //EntryID,ItemCategoryName,SysRowVersion,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted

            await BusinessLogic.ValidateBeforePost(oNewItemCategory, Utils.CrudAction.Edit);

            // Edit overload: only ItemCategoryName, UpdatedBy, UpdatedOn and IsDeleted can change
            // here. EntryID, CreatedBy, CreatedOn and SysRowVersion are never written.
            String changedValue = "";
            String Current_ItemCategoryEntryID = "";
            String strWhrClause = "";
            String strChangedValues = "";

            // The oOldItemCategory argument is replaced by a fresh read. GetOldItemCategory throws
            // on a missing row, a version mismatch or denied permission, and in each case no
            // UPDATE is sent.
            oOldItemCategory = await GetOldItemCategory(oNewItemCategory);

            Int32 oItemCategoryInt32 = oNewItemCategory.EntryID;
            Current_ItemCategoryEntryID = Utils.valNull(oItemCategoryInt32.ToString(CultureInfo.InvariantCulture), true);
            // For EntryID 42 this yields " AND EntryID = 42"; the later Substring(5) removes the
            // five characters of " AND ", leaving "EntryID = 42".
            strWhrClause += " AND EntryID = " + Current_ItemCategoryEntryID;

            //The column
            changedValue = Utils.valNull(oNewItemCategory.ItemCategoryName);
            // Both sides go through valNull, so the comparison is between equally formatted text;
            // only differing columns are added.
            if (changedValue != Utils.valNull(oOldItemCategory.ItemCategoryName))
                strChangedValues += ",ItemCategoryName=" + changedValue;


            // A null UpdatedBy formats as an empty string on either side. Null on both sides
            // therefore compares equal and adds nothing.
            changedValue = Utils.valNull(oNewItemCategory.UpdatedBy.ToString(), true);
            if (changedValue != Utils.valNull(oOldItemCategory.UpdatedBy.ToString(), true))
                strChangedValues += ",UpdatedBy=" + changedValue;


            // Dates are compared as their ToDateString text, so values that format identically
            // count as unchanged.
            changedValue = Utils.valNull(Utils.ToDateString(oNewItemCategory.UpdatedOn));
            if (changedValue != Utils.valNull(Utils.ToDateString(oOldItemCategory.UpdatedOn)))
                strChangedValues += ",UpdatedOn=" + changedValue;


            changedValue = Utils.valNull(oNewItemCategory.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (changedValue != Utils.valNull(oOldItemCategory.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
                strChangedValues += ",IsDeleted=" + changedValue;



            // An empty change list means nothing differs, and the database is not touched.
            if (strChangedValues != "")
            {
                // Substring(1) removes the leading comma. For example, ",UpdatedBy=5" becomes
                // "UpdatedBy=5". The condition has no "~" markers here, so Replace leaves it
                // unchanged.
                SqlDataReader oSqlDataReader = await Utils.K(
                    "ItemCategory",
                    strChangedValues.Substring(1),
                    strWhrClause.Substring(5).Replace("~", " AND ")
                    );

                return DTO.ItemCategory(oSqlDataReader);
            }
            else
            {
                // Callers get null rather than an empty list when no column changed, and must test
                // for it.
                return null;
            }

        }

        //Statement|GRId=9004212
        //-----------------------------
        static private async Task<ItemCategory> GetOldItemCategory(ItemCategory oItemCategory)
        {
            //EntryID,ItemCategoryName,SysRowVersion,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted

            List<ItemCategory> oList_XXXX = await CRUD.ItemCategory(oItemCategory.EntryID);

            // Loads the stored row for the caller's EntryID and applies the concurrency and
            // ownership checks shared by edit and delete.
            ItemCategory oItemCategory_XXXX;
            // Both zero rows and more than one row are rejected with the same message.
            if (oList_XXXX == null || oList_XXXX.Count != 1)
                throw (new Exception("Problem fetching Old Record to update."));
            oItemCategory_XXXX = oList_XXXX[0];


            // Equal SysRowVersion values are required, so an item read before another user's save
            // cannot overwrite it.
            if (oItemCategory_XXXX.SysRowVersion != oItemCategory.SysRowVersion)
                throw (new Exception("Concurrency Problem."));
            //Denotes record was updated by other user (and the current record is dirty)
            if (oItemCategory.UpdatedBy.HasValue && oItemCategory_XXXX.CreatedBy.HasValue && oItemCategory_XXXX.CreatedBy.Value != oItemCategory.UpdatedBy.Value)
            {
                // Any matching Config entry for the updater returns the stored row at once,
                // skipping the user and permission lookups.
                List<Config> oConfigList = await DTO.Config("//Config[./ShowOnlyMyRecords_EntryID = " + "'" + oItemCategory.UpdatedBy.Value.ToString() + "'" + "]");
                if (oConfigList != null && oConfigList.Count > 0)
                    return (oItemCategory_XXXX);
                // Session values default to "0" when absent. The creator's record must match the
                // current session and be active and not deleted.
                List<UserData> userDataList = await DTO.UserData("/UserData[./UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and ./SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + " and ./EntryID=" + oItemCategory_XXXX.CreatedBy.Value + " and ./IsActive=" + 1 + " and ./IsDeleted=" + 0 + "]");
                if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
                {
                    // When the creator's record is found, DataPermissions for the pair (updater,
                    // creator) is read.
                    DataTable oPermissions = await Utils.GetDTAsync("/DataPermissions[./EntryID=" + oItemCategory.UpdatedBy.Value.ToString() + " and ./Rel=" + oItemCategory_XXXX.CreatedBy.Value + "]", false, "", "");
                    // A missing permission row, or a first cell of "CanRead", blocks the edit. If
                    // the creator record was not found at all, this check is skipped and the row
                    // is returned.
                    if (oPermissions == null || oPermissions.Rows.Count == 0 || oPermissions.Rows[0][0].ToString() == "CanRead")
                        throw new Exception("You don't have enough permissions to Edit the record.");
                }
            }

            return (oItemCategory_XXXX);
        }
        //-------------------------------------------------

        static public async Task<Int32> ItemCategory(ItemCategory oItemCategory, Int32 v)
        {
            //EntryID,ItemCategoryName,SysRowVersion,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted
            await BusinessLogic.ValidateBeforePost(oItemCategory, Utils.CrudAction.Delete);

            // Delete overload: the v argument only distinguishes this signature from the other
            // ItemCategory overloads.
            String oItemCategoryCommand = "";
            String strCurrEntryID = "";

            // The loaded row is not used further; the call is here for its exceptions.
            ItemCategory oOldItemCategory = await GetOldItemCategory(oItemCategory);

            strCurrEntryID = oItemCategory.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(strCurrEntryID))
                strCurrEntryID = "NULL";
            oItemCategoryCommand += " AND EntryID = " + strCurrEntryID;
            // " AND EntryID = 42" becomes "EntryID = 42" before Utils.M runs, and M's int result
            // is returned.
            Int32 ret = await Utils.M("ItemCategory", oItemCategoryCommand.Substring(5).Replace("~", " AND "));
            return ret;
        }

    }
}
