/*
 * Reads and writes StockSharesPricingHistory rows for the shared CRUD class. Each read builds SQL
 * text, either through the model's ALL builder or as a hand-written SELECT, passes it to Utils.V
 * and maps the returned SqlDataReader with DTO.StockSharesPricingHistory. Edit and Delete first
 * run BusinessLogic.ValidateBeforePost and then GetRecordForUpdate. GetRecordForUpdate rereads the
 * row by EntryID and throws on a missing row, a changed SysRowVersion or a refused edit of another
 * user's record, so nothing is written unless both steps pass. Edit then sends only the columns
 * whose text differs from the stored row.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Web.UI.WebControls;
using System.Data.Common;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Passes an empty first argument to ALL, with the default page number and page size from
        /// Utils.
        /// </summary>
        public static async Task<List<StockSharesPricingHistory>> StockSharesPricingHistory()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StockSharesPricingHistory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.StockSharesPricingHistory(dr);

        }

        /// <summary>
        /// EntryID is an int formatted with the invariant culture, so only digits and a possible
        /// leading minus reach the SQL text. GetRecordForUpdate uses this overload to reread a row.
        /// </summary>
        public static async Task<List<StockSharesPricingHistory>> StockSharesPricingHistory(int EntryID)
        {
            SqlDataReader dr = await Utils.V("select * from [StockSharesPricingHistory] where EntryID="
                + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.StockSharesPricingHistory(dr);

        }

        public static async Task<List<StockSharesPricingHistory>> StockSharesPricingHistory(string order, int pageIndex=1, int pageSize= 500)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StockSharesPricingHistory.ALL(order, pageIndex, pageSize));

            return DTO.StockSharesPricingHistory(dr);

        }

        /// <summary>
        /// Only order is checked by IsFilterCondition, and it is appended after the text ALL builds
        /// from filter and the paging values.
        /// </summary>
        public static async Task<List<StockSharesPricingHistory>> StockSharesPricingHistory(string filter, int pageIndex, int pageSize, string order)
        {
            if (!IsFilterCondition(order)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StockSharesPricingHistory.ALL(filter, pageIndex, pageSize) + order);

            return DTO.StockSharesPricingHistory(dr);

        }

        /// <summary>
        /// bof and eof fill ALL's paging arguments, and keyField must pass IsColumnName before it
        /// is concatenated. With keyField "EntryID" and keyValue 40, the text ends in " and EntryID
        /// &lt;= 40".
        /// </summary>
        public static async Task<List<StockSharesPricingHistory>> StockSharesPricingHistoryForPopUp(string filter, string keyField, int keyValue, int bof, int eof)
        {
            if (!IsColumnName(keyField)) throw new ArgumentException("Invalid column name.", nameof(keyField));

            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StockSharesPricingHistory.ALL(filter, bof, eof)
                + " and " + keyField + " <= " + keyValue.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.StockSharesPricingHistory(dr);

        }

        /// <summary>
        /// Each argument may be the word null in any letter case; otherwise it must parse as an
        /// Int32 or a date, or the method throws before any query runs. stockSharesFK is
        /// concatenated as given, and quoteDate goes through Utils.SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<StockSharesPricingHistory>> StockSharesPricingHistory(string stockSharesFK, string quoteDate)
        {

            if (stockSharesFK.ToLower() != "null" && !System.Int32.TryParse(stockSharesFK, out _)) throw new Exception("1015 (invalid filter for Int32)");
            if (quoteDate.ToLower() != "null" && !DateTime.TryParse(quoteDate, out _)) throw new Exception("1002 (invalid filter for Date)");

            SqlDataReader dr = await Utils.V("select * from StockSharesPricingHistory where StockSharesFK="
                + stockSharesFK + " and QuoteDate=" + Utils.SingleQuotesExceptNull(quoteDate));
            return DTO.StockSharesPricingHistory(dr);

        }

        /// <summary>
        /// Rereads the stored row and applies two rules before a write. First, the caller's
        /// SysRowVersion must equal the stored one. Second, a user other than the creator may
        /// change the row only if Config lists EditOtherUsersRecords=1 for them, or if
        /// dbo.fnCanEditRecordsOf returns something other than "0". When the creator's UserData row
        /// is missing, inactive or deleted, the function is not asked and the stored row is
        /// returned.
        /// </summary>
        private static async Task<StockSharesPricingHistory> GetRecordForUpdate(StockSharesPricingHistory oo)
        {
            List<StockSharesPricingHistory> records = await StockSharesPricingHistory(oo.EntryID);

            // Zero rows and more than one row both count as not found.
            if (records == null || records.Count != 1) throw new Exception("Record not found");

            StockSharesPricingHistory oldRecord = records[0];

            if (oldRecord.SysRowVersion != oo.SysRowVersion) throw new Exception("Record was changed by another user");

            // When UpdatedBy or CreatedBy is null, or the two are equal, no ownership check runs.
            if (oo.UpdatedBy.HasValue && oldRecord.CreatedBy.HasValue && oldRecord.CreatedBy.Value != oo.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("UserFK=" + oo.UpdatedBy.Value.ToString() + " and EditOtherUsersRecords=1");
                if (config != null && config.Count > 0) return oldRecord;

                List<UserData> users = await DTO.UserData("@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + ", @EntryID=" + oldRecord.CreatedBy.Value.ToString()
                    + ", @PageIndex=1, @PageSize=1");

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("select dbo.fnCanEditRecordsOf(" + oo.UpdatedBy.Value.ToString()
                        + ", " + oldRecord.CreatedBy.Value.ToString() + ")", false, "", "");

                    // A null table, no rows or a first cell of "0" all mean refusal.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to edit records of another user");
                }
            }

            return oldRecord;
        }

        /// <summary>
        /// Returns null without touching the database when no compared column differs. Otherwise it
        /// sends the changed columns together with the EntryID condition.
        /// </summary>
        public static async Task<List<StockSharesPricingHistory>> Edit(StockSharesPricingHistory oo)
        {

            await BusinessLogic.ValidateBeforePost(oo, Utils.CrudAction.Edit);

            string sql = "";
            string parVal = "";
            string oldVal;
            string newVal;

            // Throws before any SQL is built if the row is missing, its SysRowVersion changed or
            // the user may not edit it.
            StockSharesPricingHistory oldRecord = await GetRecordForUpdate(oo);

            oldVal = Utils.valNull(oo.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // parVal and sql both start with a separator that is cut off at the write: " and "
            // here, and ", " before each changed column.
            parVal = parVal + @" and EntryID=" + oldVal;
            newVal = Utils.valNull(oo.StockSharesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(oldRecord.StockSharesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldVal != newVal) sql = sql + @", StockSharesFK=" + newVal;

            newVal = Utils.valNull(oo.QuotedPrice.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(oldRecord.QuotedPrice.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldVal != newVal) sql = sql + @", QuotedPrice=" + newVal;

            // In these blocks oldVal holds the value from oo and newVal the stored one, so the
            // text written is oo's value, as in the numeric blocks.
            oldVal = Utils.valNull(Utils.ToDateString(oo.QuoteDate));
            newVal = Utils.valNull(Utils.ToDateString(oldRecord.QuoteDate));
            if (oldVal!=newVal) sql = sql + @", QuoteDate=" + oldVal;

            oldVal = Utils.valNull(oo.Notes);
            newVal = Utils.valNull(oldRecord.Notes);
            if (oldVal!=newVal) sql = sql + @", Notes=" + oldVal;

            oldVal = Utils.valNull(oo.UpdatedBy.ToString(), true);
            newVal = Utils.valNull(oldRecord.UpdatedBy.ToString(), true);
            if (oldVal!=newVal) sql = sql + @", UpdatedBy=" + oldVal;

            oldVal = Utils.valNull(Utils.ToDateString(oo.UpdatedOn));
            newVal = Utils.valNull(Utils.ToDateString(oldRecord.UpdatedOn));
            if (oldVal!=newVal) sql = sql + @", UpdatedOn=" + oldVal;

            newVal = Utils.valNull(oo.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(oldRecord.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldVal != newVal) sql = sql + @", IsDeleted=" + newVal;

            // Nothing differs, so there is no write and the result is null.
            if (sql == "") return null;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ". If
            // only QuotedPrice changed on EntryID 7, the texts become "QuotedPrice=" plus the new
            // value, and "EntryID=7". Any "=''" in the condition is rewritten as "=NULL".
            SqlDataReader dr = await Utils.K(@"StockSharesPricingHistory", sql.Substring(2), parVal.Substring(5).Replace("=''","=NULL"));

            return DTO.StockSharesPricingHistory(dr);

        }

        
        /// <summary>
        /// Returns the int that Utils.M gives back for the condition "EntryID=" plus the id.
        /// </summary>
        public static async Task<int> Delete(StockSharesPricingHistory oo)
        {

            await BusinessLogic.ValidateBeforePost(oo, Utils.CrudAction.Delete);

            string sql = "";
            string parVal = "";

            // Called only for its checks: it throws on a missing row, a changed SysRowVersion or a
            // refused edit of another user's record, so the delete never runs in those cases.
            StockSharesPricingHistory oldRecord = await GetRecordForUpdate(oo);

            parVal = oo.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(parVal)) parVal = "null";
            sql = sql + @" and EntryID=" + parVal;

            // Substring(5) cuts the leading " and ", leaving for example "EntryID=7".
            int result = await Utils.M(@"StockSharesPricingHistory", sql.Substring(5).Replace("=''", "=NULL"));

            return result;

        }

    }

}
