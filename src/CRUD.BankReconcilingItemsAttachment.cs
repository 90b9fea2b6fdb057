/*
 * Reads BankReconcilingItemsAttachment rows, and creates, edits and deletes
 * BankReconcilingItemsAttachmentType rows, by composing SQL fragments and passing them to Utils
 * helpers. DTO methods turn each SqlDataReader into a list. Reads go through the model's ALL, with
 * optional union, paging and filter text, or through the fnBankReconcilingItemsAttachment
 * function. Each write awaits BusinessLogic.ValidateBeforePost first, and Edit and Delete also
 * await Update(setter) before composing their filter. Fragments are built with leading separators
 * that are cut off just before the call.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region READ

        public async static Task<List<BankReconcilingItemsAttachment>> BankReconcilingItemsAttachment()
        {
            SqlDataReader reader = await Utils.V(Models.BankReconcilingItemsAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BankReconcilingItemsAttachment(reader);
        }

        public async static Task<List<BankReconcilingItemsAttachment>> BankReconcilingItemsAttachment(int EntryID)
        {
            // EntryID is formatted with the invariant culture and becomes the function argument,
            // so 9 gives "SELECT * FROM fnBankReconcilingItemsAttachment(9)".
            SqlDataReader reader = await Utils.V("SELECT * FROM fnBankReconcilingItemsAttachment(" + EntryID.ToString(CultureInfo.InvariantCulture) + ")");
            return DTO.BankReconcilingItemsAttachment(reader);
        }

        public async static Task<List<BankReconcilingItemsAttachment>> TOP(string sortName, string sortOrder)
        {

            // Control and validate
            if (sortName.ToLower() != "null")   // if not default
            {
                // sortName becomes the TOP count, so "10" gives "SELECT TOP 10 *". A null sortName
                // throws from ToLower before this check.
                if (!(int.TryParse(sortName, out _)))   // prevent sql injection - convert the value, the returned value is not used
                    throw new Exception("Invalid sortName!");
            }
            if (sortOrder.ToLower() != "null")  // if not default
            {
                // Apart from the 250-character limit, sortOrder only passes through
                // Utils.SingleQuotesExceptNull before it follows ORDER BY.
                if (sortOrder.Length > 250)   // prevent sql injection
                    throw new Exception("sortOrder is too long!");
            }
            SqlDataReader reader = await Utils.V("SELECT TOP " + sortName + " * FROM fnBankReconcilingItemsAttachment()" + " ORDER BY " + Utils.SingleQuotesExceptNull(sortOrder));
            return DTO.BankReconcilingItemsAttachment(reader);
        }

        public async static Task<List<BankReconcilingItemsAttachment>> BankReconcilingItemsAttachment(string union, int pageIndex, int pageSize)
        {
            SqlDataReader reader = await Utils.V(Models.BankReconcilingItemsAttachment.ALL(union, pageIndex, pageSize));
            return DTO.BankReconcilingItemsAttachment(reader);
        }

        public async static Task<List<BankReconcilingItemsAttachment>> WHERE(string union, int pageIndex, int pageSize, string filter)
        {
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            // The filter is appended right after ALL's output with no separator added, so it must
            // carry its own leading space and keyword.
            SqlDataReader reader = await Utils.V(Models.BankReconcilingItemsAttachment.ALL(union, pageIndex, pageSize) + filter);
            return DTO.BankReconcilingItemsAttachment(reader);
        }

        public async static Task<List<BankReconcilingItemsAttachment>> BankReconcilingItemsAttachment(string union, string filter, int EntryID, int pageIndex, int pageSize)
        {
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            // The filter sits between WHERE and the EntryID condition, so it must end with a
            // connector. For example, the filter "IsDeleted = 0 AND" with EntryID 5 gives " WHERE
            // IsDeleted = 0 AND EntryID=5".
            SqlDataReader reader = await Utils.V(Models.BankReconcilingItemsAttachment.ALL(union, pageIndex, pageSize) + " WHERE " + filter + " EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BankReconcilingItemsAttachment(reader);
        }

        #endregion READ

        #region CREATE, UPDATE, DELETE

        /// <summary>
        /// Although this sits next to the attachment reads, Create, Edit and Delete work on
        /// BankReconcilingItemsAttachmentType.
        /// </summary>
        public async static Task<List<BankReconcilingItemsAttachmentType>> Create(BankReconcilingItemsAttachmentType setter)
        {

            await BusinessLogic.ValidateBeforePost(setter, Utils.CrudAction.Create);

            // Four strings grow in step: insert columns, insert values, a JSON-like fragment for
            // the client, and a concurrency filter made of " AND " conditions. Their separators
            // are stripped with Substring(2) or Substring(5) at the call.
            string _insertKeys = "";
            string whereUpdateConcurrency = "";
            string _insertValues = "";
            string _clientJSData = "";

            #region Validations instead of Business Logic
            // Set default variables (default values or given)

            string res = "";
            res = Utils.valNull(setter.BankReconcilingItemsAttachmentTypeName);
            // Only the type name enters the concurrency filter. After Substring(5) drops " AND ",
            // the filter passed on starts "BankReconcilingItemsAttachmentTypeName = " followed by
            // the valNull form of the name.
            whereUpdateConcurrency += " AND BankReconcilingItemsAttachmentTypeName = " + res;
            _insertKeys += ", BankReconcilingItemsAttachmentTypeName";
            _clientJSData += ", \"BankReconcilingItemsAttachmentTypeName\": \"" + res;
            _insertValues += ", " + res;
            res = Utils.valNull(setter.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            _insertKeys += ", IsRequired";
            _clientJSData += ", \"IsRequired\": " + res + "";
            _insertValues += ", " + res;
            res = Utils.valNull(setter.CreatedBy.ToString(), true);
            _insertKeys += ", CreatedBy";
            _clientJSData += ", \"CreatedBy\": " + res + "";
            _insertValues += ", " + res;
            res = Utils.valNull(Utils.ToDateString(setter.CreatedOn));
            _insertKeys += ", CreatedOn";
            _clientJSData += ", \"CreatedOn\": " + res + "";
            _insertValues += ", " + res;
            // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0, whatever the
            // setter holds.
            res = "null";
            _insertKeys += ", UpdatedBy";
            _clientJSData += ", \"UpdatedBy\": " + res + "";
            _insertValues += ", " + res;
            res = "null";
            _insertKeys += ", UpdatedOn";
            _clientJSData += ", \"UpdatedOn\": " + res + "";
            _insertValues += ", " + res;
            res = "0";
            _insertKeys += ", IsDeleted";
            _clientJSData += ", \"IsDeleted\": " + res + "";
            _insertValues += ", " + res;

            #endregion Validations instead of Business Logic

            // Add values before executing the query.
            SqlDataReader reader = await Utils.I("BankReconcilingItemsAttachmentType", _insertKeys.Substring(2), _insertValues.Substring(2), _clientJSData.Substring(2), whereUpdateConcurrency.Substring(5).Replace("\"", "\\\""));

            // Before the call, every double quote in the concurrency filter is escaped with a
            // backslash, so " becomes \".
            return DTO.BankReconcilingItemsAttachmentType(reader);
        }

        public async static Task<List<BankReconcilingItemsAttachmentType>> Edit(BankReconcilingItemsAttachmentType setter)
        {

            await BusinessLogic.ValidateBeforePost(setter, Utils.CrudAction.Edit);

            string set = "";
            string whereUpdateConcurrency = "";
            string res;

            // oldData from Update(setter) is the baseline, and each column is added to set only
            // when its formatted value differs from oldData's.
            BankReconcilingItemsAttachmentType oldData = await Update(setter);


            #region Compare values
            // Here the concurrency filter is the EntryID alone: " AND EntryID = " plus the valNull
            // form of the ID, which Substring(5) turns into "EntryID = ..." at the call.
            res = Utils.valNull(setter.EntryID.ToString(CultureInfo.InvariantCulture), true); whereUpdateConcurrency += " AND EntryID = " + res;
            res = Utils.valNull(setter.BankReconcilingItemsAttachmentTypeName);
            if (res != Utils.valNull(oldData.BankReconcilingItemsAttachmentTypeName)) set += ", BankReconcilingItemsAttachmentTypeName = " + res;

            res = Utils.valNull(setter.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (res != Utils.valNull(oldData.IsRequired.ToString(CultureInfo.InvariantCulture), true)) set += ", IsRequired = " + res;

            res = Utils.valNull(setter.UpdatedBy.ToString(), true);
            if (res != Utils.valNull(oldData.UpdatedBy.ToString(), true)) set += ", UpdatedBy = " + res;

            res = Utils.valNull(Utils.ToDateString(setter.UpdatedOn));
            if (res != Utils.valNull(Utils.ToDateString(oldData.UpdatedOn))) set += ", UpdatedOn = " + res;

            res = Utils.valNull(setter.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (res != Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) set += ", IsDeleted = " + res;

            #endregion Compare values


            // With no changed column, nothing is sent and null is returned.
            if (set == "")
                return null;

            SqlDataReader reader = await Utils.K("BankReconcilingItemsAttachmentType", set.Substring(2), whereUpdateConcurrency.Substring(5).Replace("\"", "\\\""));

            return DTO.BankReconcilingItemsAttachmentType(reader);
        }

        public async static Task<int> Delete(BankReconcilingItemsAttachmentType setter)
        {

            await BusinessLogic.ValidateBeforePost(setter, Utils.CrudAction.Delete);

            string whereUpdateConcurrency = "", whatever = "";
            BankReconcilingItemsAttachmentType oldData = await Update(setter);

            // The delete filter is the EntryID alone, so " AND EntryID = 5" becomes "EntryID = 5"
            // after Substring(5).
            whatever = setter.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(whatever))
                whatever = "null";
            whereUpdateConcurrency += " AND EntryID = " + whatever;


            // Return Value
            int res = await Utils.M("BankReconcilingItemsAttachmentType", whereUpdateConcurrency.Substring(5).Replace("\"", "\\\""));

            // The int from Utils.M is returned unchanged.
            return res;
        }

        #endregion CREATE, UPDATE, DELETE
    }
}
