/*
 * Reads bulk-send payment status header rows and writes status-in rows, both against the header
 * type's TABLE_NAME. Readers build SQL text, pass it to Utils.V and map the reader with
 * DTO.WsRmtBulkSendPaymentReqStatusHdr. Insert assembles column, value, SET and duplicate-check
 * strings field by field for Utils.I. Put takes the stored row from CheckOriginalRow and sends
 * Utils.K only the columns whose formatted value changed, keyed by EntryID.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region GET

        public static async Task<List<WsRmtBulkSendPaymentReqStatusHdr>> WsRmtBulkSendPaymentReqStatusHdr()
        {
            var cmd = await Utils.V(Models.WsRmtBulkSendPaymentReqStatusHdr.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsRmtBulkSendPaymentReqStatusHdr(cmd);
        }

        public static async Task<List<WsRmtBulkSendPaymentReqStatusHdr>> GetByPkId(int id)
        {
            // Selects by the ID column, with the id in invariant culture; the list is empty when
            // nothing matches.
            var cmd = await Utils.V("SELECT * FROM " + Models.WsRmtBulkSendPaymentReqStatusHdr.TABLE_NAME + " WHERE ID=" + id.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtBulkSendPaymentReqStatusHdr(cmd);
        }

        /// <summary>
        /// Each argument is either the Constants.sNull marker, compared lowercased, or a value that
        /// must pass its own check: transactionId and year must be integers, and bulkRef must be at
        /// most 500 characters. A failing argument throws with a message naming the field.
        /// </summary>
        public static async Task<List<WsRmtBulkSendPaymentReqStatusHdr>> GetWithFilter(string transactionId, string bulkRef, string year)
        {
            int i;
            if (transactionId.ToLower() != Constants.sNull && !int.TryParse(transactionId, out i))
                throw new Exception("Transaction Id is not valid. You must enter an integer or you can leave it blank for this field!");
            if (bulkRef.ToLower() != Constants.sNull && bulkRef.Length > 500)
                throw new Exception("Bulk Referemce is not valid. You must not enter a text that excedds 500 characters. Or leave it blank for this field!");
            if (year.ToLower() != Constants.sNull && !int.TryParse(year, out i))
                throw new Exception("Year is not valid. You must enter a year in YYYY format e.g 2019. Or leave it blank for this field!");
            // The three tests are joined with OR, so a row matching any one of them is returned.
            // Validated transactionId and year go in as given, while bulkRef goes through
            // Utils.SingleQuotesExceptNull. For example, transactionId "12" and year "2019" give
            // WHERE TransactionId = 12 OR bulkRef =... OR YEAR(DatePosted) = 2019.
            var cmd = await Utils.V("SELECT * FROM " + Models.WsRmtBulkSendPaymentReqStatusHdr.TABLE_NAME + " WHERE TransactionId = " + transactionId + " OR bulkRef =" + Utils.SingleQuotesExceptNull(bulkRef) + " OR YEAR(DatePosted) = " + year);
            return DTO.WsRmtBulkSendPaymentReqStatusHdr(cmd);
        }

        public static async Task<List<WsRmtBulkSendPaymentReqStatusHdr>> WsRmtBulkSendPaymentReqStatusHdr(string whereClause, int pageNo, int pageSize)
        {
            var cmd = await Utils.V(Models.WsRmtBulkSendPaymentReqStatusHdr.ALL(whereClause, pageNo, pageSize));
            return DTO.WsRmtBulkSendPaymentReqStatusHdr(cmd);
        }

        public static async Task<List<WsRmtBulkSendPaymentReqStatusHdr>> WsRmtBulkSendPaymentReqStatusHdr(string whereClause, string orderColumn, int orderDir, int pageNo, int pageSize)
        {
            if (!IsFilterCondition(orderColumn)) throw new Exception("Invalid filter");
            // orderColumn must pass IsFilterCondition. orderDir follows it as an invariant-culture
            // integer, so column Name and 1 give " ORDER BY Name 1".
            var cmd = await Utils.V(Models.WsRmtBulkSendPaymentReqStatusHdr.ALL(whereClause, pageNo, pageSize) + " ORDER BY " + orderColumn + " " + orderDir.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtBulkSendPaymentReqStatusHdr(cmd);
        }

        public static async Task<List<WsRmtBulkSendPaymentReqStatusHdr>> WsRmtBulkSendPaymentReqStatusHdr(string whereClause, int pageNo, int pageSize, string orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // orderBy is appended directly, with no space or keyword added, after passing
            // IsFilterCondition.
            var cmd = await Utils.V(Models.WsRmtBulkSendPaymentReqStatusHdr.ALL(whereClause, pageNo, pageSize) + orderBy);
            return DTO.WsRmtBulkSendPaymentReqStatusHdr(cmd);
        }
        #endregion

        #region INSERT

        public static async Task<List<WsRmtBulkSendPaymentReqStatusIn>> Insert(WsRmtBulkSendPaymentReqStatusIn item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string colsCur = "", duplicateWhere = "", tempval = "", colsVal = "", colsSet = "";

            // Only the header key and bulkRef feed duplicateWhere, so those two decide what counts
            // as an existing row. The other fields go only into the column, value and SET lists.
            tempval = Utils.valNull(item.WsRmtBulkSendPaymentReqStatusHdrFK.ToString(CultureInfo.InvariantCulture), true);
            duplicateWhere = duplicateWhere + " AND WsRmtBulkSendPaymentReqStatusHdrFK=" + tempval;
            colsCur = "" + colsCur + ", WsRmtBulkSendPaymentReqStatusHdrFK";
            colsVal = "" + colsVal + ", " + tempval + "";
            colsSet = colsSet + ", WsRmtBulkSendPaymentReqStatusHdrFK=" + tempval;

            tempval = Utils.valNull(item.bulkRef);
            duplicateWhere = duplicateWhere + " AND bulkRef=" + tempval;
            colsCur = "" + colsCur + ", bulkRef";
            colsVal = "" + colsVal + ", " + tempval + "";
            colsSet = colsSet + ", bulkRef=" + tempval;

            // DatePosted, like CreatedOn below, is formatted by Utils.ToDateString before valNull.
            tempval = Utils.valNull(Utils.ToDateString(item.DatePosted));
            colsCur = "" + colsCur + ", DatePosted";
            colsVal = "" + colsVal + ", " + tempval + "";
            colsSet = colsSet + ", DatePosted=" + tempval;

            tempval = Utils.valNull(item.CreatedBy.ToString(), true);
            colsCur = "" + colsCur + ", CreatedBy";
            colsVal = "" + colsVal + ", " + tempval + "";
            colsSet = colsSet + ", CreatedBy=" + tempval;

            tempval = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            colsCur = "" + colsCur + ", CreatedOn";
            colsVal = "" + colsVal + ", " + tempval + "";
            colsSet = colsSet + ", CreatedOn=" + tempval;

            // Every insert sets UpdatedBy and UpdatedOn to Constants.sNull and IsDeleted to
            // Constants.sZero, ignoring the item's own values.
            tempval = Constants.sNull;
            colsCur = "" + colsCur + ", UpdatedBy";
            colsVal = "" + colsVal + ", " + tempval + "";
            colsSet = colsSet + ", UpdatedBy=" + tempval;

            tempval = Constants.sNull;
            colsCur = "" + colsCur + ", UpdatedOn";
            colsVal = "" + colsVal + ", " + tempval + "";
            colsSet = colsSet + ", UpdatedOn=" + tempval;

            tempval = Constants.sZero;
            colsCur = "" + colsCur + ", IsDeleted";
            colsVal = "" + colsVal + ", " + tempval + "";
            colsSet = colsSet + ", IsDeleted=" + tempval;

            tempval = Utils.valNull(item.TransactionId);
            colsCur = "" + colsCur + ", TransactionId";
            colsVal = "" + colsVal + ", " + tempval + "";
            colsSet = colsSet + ", TransactionId=" + tempval;

            // Substring(2) drops the leading ", " from the lists, and Substring(5) drops the
            // leading " AND " from duplicateWhere. Every '' pair in that condition is then
            // replaced with NULL, so an empty text literal is tested as NULL.
            var cmd = await Utils.I(Models.WsRmtBulkSendPaymentReqStatusHdr.TABLE_NAME, colsCur.Substring(2), colsVal.Substring(2), colsSet.Substring(2), duplicateWhere.Substring(5).Replace("''", "NULL"));
            return DTO.WsRmtBulkSendPaymentReqStatusIn(cmd);
        }

        #endregion

        #region UPDATE

        public static async Task<List<WsRmtBulkSendPaymentReqStatusIn>> Put(WsRmtBulkSendPaymentReqStatusIn item)
        {
            // Edit validation runs before the stored row is fetched.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string cols = "", where = "", tempval = "";

            // CheckOriginalRow supplies the stored row that each field below is compared against.
            // xform is then cleared so only rData refers to it.
            WsRmtBulkSendPaymentReqStatusIn xform = await CheckOriginalRow(item);
            WsRmtBulkSendPaymentReqStatusIn rData = xform;
            xform = null;
            // EntryID alone forms the WHERE clause, and Substring(5) removes its leading " AND "
            // at the end.
            tempval = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND EntryID=" + tempval + "";

            tempval = Utils.valNull(item.WsRmtBulkSendPaymentReqStatusHdrFK.ToString(CultureInfo.InvariantCulture), true);
            string rDataFK = Utils.valNull(rData.WsRmtBulkSendPaymentReqStatusHdrFK.ToString(CultureInfo.InvariantCulture), true);
            // Fields are compared as their valNull texts, so a column enters the SET list only
            // when that text differs. For example, the same key on both sides adds nothing.
            if (tempval != rDataFK)
                cols = cols + ", WsRmtBulkSendPaymentReqStatusHdrFK=" + tempval + "";

            tempval = Utils.valNull(item.bulkRef);
            string rDatabulkRef = Utils.valNull(rData.bulkRef);
            if (tempval != rDatabulkRef) cols = cols + ", bulkRef=" + tempval + "";

            tempval = Utils.valNull(Utils.ToDateString(item.DatePosted));
            string rDataDatePosted = Utils.valNull(Utils.ToDateString(rData.DatePosted));
            if (tempval != rDataDatePosted)
                cols = cols + ", DatePosted=" + tempval + "";

            // UpdatedBy and UpdatedOn are compared like data fields; CreatedBy and CreatedOn never
            // take part in the update.
            tempval = Utils.valNull(item.UpdatedBy.ToString(), true);
            string rDataUpdatedBy = Utils.valNull(rData.UpdatedBy.ToString(), true);
            if (tempval != rDataUpdatedBy) cols = cols + ", UpdatedBy=" + tempval + "";

            tempval = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            string rDataUpdatedOn = Utils.valNull(Utils.ToDateString(rData.UpdatedOn));
            if (tempval != rDataUpdatedOn)
                cols = cols + ", UpdatedOn=" + tempval + "";

            tempval = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string rDataIsDeleted = Utils.valNull(rData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tempval != rDataIsDeleted) cols = cols + ", IsDeleted=" + tempval;

            tempval = Utils.valNull(item.TransactionId);
            string rDataTransactionId = Utils.valNull(rData.TransactionId);
            if (tempval != rDataTransactionId) cols = cols + ", TransactionId=" + tempval + "";

            // When no field changed, null is returned and no statement is sent, so callers must
            // handle a null result.
            if (cols == "")
                return null;

            var cmd = await Utils.K(Models.WsRmtBulkSendPaymentReqStatusHdr.TABLE_NAME, cols.Substring(2), where.Substring(5).Replace("''", "NULL"));
            return DTO.WsRmtBulkSendPaymentReqStatusIn(cmd);
        }


        #endregion

    }
}
