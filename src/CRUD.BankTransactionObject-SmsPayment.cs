// BankTransactionObject
#region NameSpaces
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;


#endregion

namespace ErpWeb.Services.Models
{
    #region Code
    #region CRUD
    public partial class CRUD
    {
        #region List
        /// <summary>
        /// Returns the first page of rows with an empty filter, using the default page number and
        /// page size from Utils.
        /// </summary>
        public static async Task<List<BankTransactionObject>> BankTransactionObject()
        {
            // The using block disposes the reader after DTO.BankTransactionObject has read it into
            // a list.
            using (SqlDataReader DataReader = await Utils.V(ErpWeb.Services.Models.BankTransactionObject.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
            {
                return DTO.BankTransactionObject(DataReader);
            }
        }

        // filter where, page it and order it
        public static async Task<List<SmsPayment>> SmsPayment(string where, int pageIndex, int itemsPerPage, string orderBy)
        {
            // orderBy is appended to the paged query text, so it must pass IsFilterCondition;
            // otherwise an exception is thrown before any query runs.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            using (SqlDataReader DataReader = await Utils.V(ErpWeb.Services.Models.SmsPayment.ALL(where, pageIndex, itemsPerPage) + orderBy))
            {
                return DTO.SmsPayment(DataReader);
            }
        }
        #endregion

        #region Update
        // get single by PK
        public static async Task<List<BankTransactionObject>> BankTransactionObject(int pEntryID)
        {
            // Reads one row by primary key. A missing key gives an empty list here rather than an
            // exception; GetVerifiedRow decides what that means for edits and deletes.
            using (SqlDataReader DataReader = await Utils.V("SELECT * FROM [BankTransactionObject] WHERE [EntryID] = " + pEntryID.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.BankTransactionObject(DataReader);
            }
        }

        // reload the stored row and check that it may still be changed
        private static async Task<BankTransactionObject> GetVerifiedRow(BankTransactionObject item)
        {
            // Edit and Delete both call this before writing. Any result other than exactly one row
            // stops the change.
            List<BankTransactionObject> lRows = await BankTransactionObject(item.EntryID);
            if (lRows == null || lRows.Count != 1)
                throw new Exception("The record could not be found.");
            BankTransactionObject lDBRow = lRows[0];
            // This is an optimistic concurrency check: the incoming SysRowVersion must equal the
            // stored one, so an item read before another user's save is rejected.
            if (lDBRow.SysRowVersion != item.SysRowVersion)
                throw new Exception("The record has been changed by another user.");
            // The ownership checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ. A change by the creator, or with either id missing, passes straight
            // through.
            if (item.UpdatedBy.HasValue && lDBRow.CreatedBy.HasValue && lDBRow.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // If the editing user has an EditOthersRecords Config row, they may change any
                // record, and the creator and rights checks are skipped.
                List<Config> lConfig = await DTO.Config("[UserFK] = " + item.UpdatedBy.Value.ToString() + " and [ConfigKey] = 'EditOthersRecords'");
                if (lConfig != null && lConfig.Count > 0)
                    return lDBRow;
                // Looks up the creator using the current session's user id and session id, each
                // "null" when absent; the two literal 1s ask for page 1 with one item.
                List<UserData> lCreator = await DTO.UserData("EXEC [dbo].[UserData_Get] @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @Where = 'EntryID = " + lDBRow.CreatedBy.Value.ToString() + "', @PageIndex = " + 1.ToString() + ", @ItemsPerPage = " + 1.ToString());
                // Rights are checked only when the creator is found, active and not deleted. A
                // missing, inactive or deleted creator lets the change through.
                if (lCreator != null && lCreator.Count > 0 && lCreator[0].IsActive && !lCreator[0].IsDeleted)
                {
                    // fnCanEditUserRecords is called with the editor first and the creator second.
                    // An empty result or a first value of "0" refuses the change.
                    DataTable lRights = await Utils.GetDTAsync("SELECT [dbo].[fnCanEditUserRecords](" + item.UpdatedBy.Value.ToString() + ", " + lDBRow.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (lRights == null || lRights.Rows.Count == 0 || lRights.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change records of this user.");
                }
            }
            return lDBRow;
        }
        #endregion

        #region Save
        public static async Task<List<BankTransactionObject>> Create(BankTransactionObject item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string lFieldList, lValues, lTmpVal, lUniqueWhere, lUpdateList;
            lFieldList = "";
            lUniqueWhere = "";
            lTmpVal = "";
            lValues = "";
            lUpdateList = "";
            lFieldList += ", [BankTransactionFK]";
            lTmpVal = Utils.valNull(item.BankTransactionFK.ToString(CultureInfo.InvariantCulture), true);
            lValues += ", " + lTmpVal;
            // Only BankTransactionFK, ObjectsFK and Eid enter the duplicate check. For example, 5,
            // 7 and 9 end up as "BankTransactionFK = 5 and ObjectsFK = 7 and Eid = 9" once the
            // leading " and " and the brackets are removed at the call.
            lUniqueWhere += " and [BankTransactionFK] = " + lTmpVal;
            lUpdateList += ", [BankTransactionFK] = " + lTmpVal;
            lFieldList += ", [ObjectsFK]";
            lTmpVal = Utils.valNull(item.ObjectsFK.ToString(CultureInfo.InvariantCulture), true);
            lValues += ", " + lTmpVal;
            lUniqueWhere += " and [ObjectsFK] = " + lTmpVal;
            lUpdateList += ", [ObjectsFK] = " + lTmpVal;
            lFieldList += ", [Eid]";
            lTmpVal = Utils.valNull(item.Eid.ToString(CultureInfo.InvariantCulture), true);
            lValues += ", " + lTmpVal;
            lUniqueWhere += " and [Eid] = " + lTmpVal;
            lUpdateList += ", [Eid] = " + lTmpVal;
            lFieldList += ", [CreatedBy]";
            lTmpVal = Utils.valNull(item.CreatedBy.ToString(), true);
            lValues += ", " + lTmpVal;
            lUpdateList += ", [CreatedBy] = " + lTmpVal;
            lFieldList += ", [CreatedOn]";
            lTmpVal = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            lValues += ", " + lTmpVal;
            lUpdateList += ", [CreatedOn] = " + lTmpVal;
            lFieldList += ", [UpdatedBy]";
            // A new row always starts with UpdatedBy and UpdatedOn null and IsDeleted 0, whatever
            // the item carries.
            lTmpVal = "null";
            lValues += ", " + lTmpVal;
            lUpdateList += ", [UpdatedBy] = " + lTmpVal;
            lFieldList += ", [UpdatedOn]";
            lTmpVal = "null";
            lValues += ", " + lTmpVal;
            lUpdateList += ", [UpdatedOn] = " + lTmpVal;
            lFieldList += ", [IsDeleted]";
            lTmpVal = "0";
            lValues += ", " + lTmpVal;
            lUpdateList += ", [IsDeleted] = " + lTmpVal;
            lFieldList += ", [PaidAmount]";
            // A null PaidAmount becomes "" before valNull, so the nullable value goes through the
            // same null handling as the other fields.
            lTmpVal = Utils.valNull(item.PaidAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            lValues += ", " + lTmpVal;
            lUpdateList += ", [PaidAmount] = " + lTmpVal;
            // Substring(2) drops the leading ", " from each list and Substring(5) drops the
            // leading " and " from the where text. Both rely on at least one field having been
            // added, which the fixed field sequence above provides.
            using (SqlDataReader DataReader = await Utils.I("BankTransactionObject", lFieldList.Substring(2), lValues.Substring(2), lUpdateList.Substring(2), lUniqueWhere.Substring(5).Replace("[", "").Replace("]", "")))
            {
                return DTO.BankTransactionObject(DataReader);
            }
        }

        public static async Task<List<BankTransactionObject>> Edit(BankTransactionObject item)
        {
            // Validation runs before the stored row is loaded, so business-rule failures are
            // raised ahead of the concurrency and rights checks.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string lFieldList, lULWhere;
            string lDBVal;
            string lVal;
            lFieldList = "";
            lULWhere = "";
            lVal = "";
            lDBVal = "";
            // GetVerifiedRow supplies the stored values that each field is compared with. It
            // throws on a missing row, a stale SysRowVersion or missing rights.
            BankTransactionObject lDBRow = await GetVerifiedRow(item);
            lVal = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            lULWhere += " and [EntryID] = " + lVal;
            lDBVal = Utils.valNull(lDBRow.BankTransactionFK.ToString(CultureInfo.InvariantCulture), true);
            lVal = Utils.valNull(item.BankTransactionFK.ToString(CultureInfo.InvariantCulture), true);
            // A field enters the SET list only when its formatted value differs from the stored
            // one; for example, stored ObjectsFK 4 and incoming 4 add nothing.
            if (lVal != lDBVal) lFieldList += ", [BankTransactionFK] = " + lVal;
            lDBVal = Utils.valNull(lDBRow.ObjectsFK.ToString(CultureInfo.InvariantCulture), true);
            lVal = Utils.valNull(item.ObjectsFK.ToString(CultureInfo.InvariantCulture), true);
            if (lVal != lDBVal) lFieldList += ", [ObjectsFK] = " + lVal;
            lDBVal = Utils.valNull(lDBRow.Eid.ToString(CultureInfo.InvariantCulture), true);
            lVal = Utils.valNull(item.Eid.ToString(CultureInfo.InvariantCulture), true);
            if (lVal != lDBVal) lFieldList += ", [Eid] = " + lVal;
            // CreatedBy and CreatedOn are never compared, so an edit cannot change who created the
            // row or when.
            lDBVal = Utils.valNull(lDBRow.UpdatedBy.ToString(), true);
            lVal = Utils.valNull(item.UpdatedBy.ToString(), true);
            if (lVal != lDBVal) lFieldList += ", [UpdatedBy] = " + lVal;
            lDBVal = Utils.valNull(Utils.ToDateString(lDBRow.UpdatedOn));
            lVal = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            if (lVal != lDBVal) lFieldList += ", [UpdatedOn] = " + lVal;
            lDBVal = Utils.valNull(lDBRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            lVal = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (lVal != lDBVal) lFieldList += ", [IsDeleted] = " + lVal;
            lDBVal = Utils.valNull(lDBRow.PaidAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            lVal = Utils.valNull(item.PaidAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (lVal != lDBVal) lFieldList += ", [PaidAmount] = " + lVal;
            // When no field differs, no update is sent and null is returned instead of a list.
            if (lFieldList == "")
                return null;
            // K receives the SET list without its leading ", " and the key condition "EntryID = n"
            // with the brackets stripped.
            using (SqlDataReader DataReader = await Utils.K("BankTransactionObject", lFieldList.Substring(2), lULWhere.Substring(5).Replace("[", "").Replace("]", "")))
            {
                return DTO.BankTransactionObject(DataReader);
            }
        }
        #endregion

        #region Delete

        public static async Task<int> Delete(BankTransactionObject item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string DeleteCMD, pkValue;
            DeleteCMD = "";
            pkValue = "";
            // The returned row is not used here. The call is made for its checks (not found,
            // changed by another user, rights), which throw before M runs.
            BankTransactionObject lDBRow = await GetVerifiedRow(item);
            pkValue = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(pkValue))
                pkValue = "null";
            DeleteCMD += " and [EntryID] = " + pkValue;
            // M receives only the key condition, such as "EntryID = 12", and the integer it
            // returns is passed back to the caller.
            return await Utils.M("BankTransactionObject", DeleteCMD.Substring(5).Replace("[", "").Replace("]", ""));
        }
        #endregion
    }
    #endregion

    #region Business
    #endregion

    #region Validation
    #endregion

    #region Class
    #endregion

    #region DTO
    #endregion

    #region GUI
    #endregion

    #region Logging
    #endregion

    #region Misc
    #endregion
    #endregion
}
