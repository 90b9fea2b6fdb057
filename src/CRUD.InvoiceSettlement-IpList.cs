/*
 * Reads InvoiceSettlement rows, and creates, updates and deletes IpList rows. Built text is passed
 * to Utils.V, Utils.I, Utils.K or Utils.M, and DTO turns the returned readers into lists. The
 * settlement readers differ only in what they pass: paging, a search text, an order clause, or a
 * company id. The IpList writes first await BusinessLogic.ValidateBeforePost. Update and delete
 * then load the stored row through GetIpList, and update sends only the fields whose text differs
 * from it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Reads only the default page with no search text.
        /// </summary>
        public static async Task<List<InvoiceSettlement>> GetInvoiceSettlements()
        {
            SqlDataReader dr = await Utils.V(Models.InvoiceSettlement.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InvoiceSettlement(dr);
        }

        /// <summary>
        /// The id is appended to a fixed prefix in invariant form, and DTO.InvoiceSettlement reads
        /// the result like the other readers.
        /// </summary>
        public static async Task<List<InvoiceSettlement>> GetInvoiceSettlementsById(int Id)
        {
            SqlDataReader dr = await Utils.V("--you;Id:" + Id.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceSettlement(dr);
        }

        public static async Task<List<InvoiceSettlement>> SearchInvoiceSettlements(string txt, int pageIndex, int pageSize)
        {
            SqlDataReader dr = await Utils.V(Models.InvoiceSettlement.ALL(txt, pageIndex, pageSize));
            return DTO.InvoiceSettlement(dr);
        }

        public static async Task<List<InvoiceSettlement>> GetInvoiceSettlementsPage(int pageIndex, int pageSize)
        {
            SqlDataReader dr = await Utils.V(Models.InvoiceSettlement.ALL("", pageIndex, pageSize));
            return DTO.InvoiceSettlement(dr);
        }

        public static async Task<List<InvoiceSettlement>> SearchInvoiceSettlementsOrdered(string txt, string OrderBy)
        {
            // txt and OrderBy are passed as SqlParameters. A null is sent as DBNull.Value rather
            // than left out.
            SqlDataReader dr = await Utils.V("--Id" + ";@txt;@OrderBy", new SqlParameter("@txt", (object)txt ?? DBNull.Value), new SqlParameter("@OrderBy", (object)OrderBy ?? DBNull.Value));
            return DTO.InvoiceSettlement(dr);
        }

        public static async Task<List<InvoiceSettlement>> SearchInvoiceSettlementsPageOrdered(string txt, int pageIndex, int pageSize, string OrderBy)
        {
            // OrderBy is appended raw after the paged query, so IsOrderByClause must accept it
            // first. Otherwise an ArgumentException names the OrderBy parameter.
            if (!IsOrderByClause(OrderBy)) throw new ArgumentException("Invalid order clause.", nameof(OrderBy));
            SqlDataReader dr = await Utils.V(Models.InvoiceSettlement.ALL(txt, pageIndex, pageSize) + OrderBy);
            return DTO.InvoiceSettlement(dr);
        }

        public static async Task<List<InvoiceSettlement>> SearchInvoiceSettlementsByCompany(string txt, string OrderBy, int CompanyId, int pageIndex, int pageSize)
        {
            // Only OrderBy goes in as a parameter. CompanyId is written into the text in invariant
            // form.
            SqlDataReader dr = await Utils.V(Models.InvoiceSettlement.ALL(txt, pageIndex, pageSize) + " --@OrderBy;Id:" + CompanyId.ToString(CultureInfo.InvariantCulture), new SqlParameter("@OrderBy", (object)OrderBy ?? DBNull.Value));
            return DTO.InvoiceSettlement(dr);
        }

        /// <summary>
        /// Builds four strings in step: CsvProps holds column names, colValues holds values,
        /// colEdit holds "name":'value pairs, and CsvVals holds only ipAddress. Their leading
        /// characters are trimmed before Utils.I is called.
        /// </summary>
        public static async Task<List<IpList>> InsertIpList(IpList data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);
            string CsvProps = "";
            string CsvVals = "";
            string colValues = "";
            string colEdit = "";
            string tempVal = Utils.valNull(data.Email);
            colValues = colValues + "'" + tempVal;
            CsvProps = CsvProps + ",Email";
            colEdit = colEdit + ",\"Email\":'" + tempVal;
            tempVal = Utils.valNull(data.ipAddress);
            CsvVals = CsvVals + ",'" + tempVal;
            colValues = colValues + "'" + tempVal;
            CsvProps = CsvProps + ",ipAddress";
            colEdit = colEdit + ",\"ipAddress\":'" + tempVal;
            tempVal = Utils.valNull(Utils.ToDateString(data.AccessDate));
            colValues = colValues + "'" + tempVal;
            CsvProps = CsvProps + ",AccessDate";
            colEdit = colEdit + ",\"AccessDate\":'" + tempVal;
            tempVal = Utils.valNull(data.AccessCount.ToString(), true);
            colValues = colValues + "'" + tempVal;
            CsvProps = CsvProps + ",AccessCount";
            colEdit = colEdit + ",\"AccessCount\":'" + tempVal;
            tempVal = Utils.valNull(data.CreatedBy.ToString(), true);
            colValues = colValues + "'" + tempVal;
            CsvProps = CsvProps + ",CreatedBy";
            colEdit = colEdit + ",\"CreatedBy\":'" + tempVal;
            tempVal = Utils.valNull(Utils.ToDateString(data.CreatedOn));
            colValues = colValues + "'" + tempVal;
            CsvProps = CsvProps + ",CreatedOn";
            colEdit = colEdit + ",\"CreatedOn\":'" + tempVal;
            // UpdatedBy and UpdatedOn are null for every new row, whatever data holds.
            // Concatenating a null string adds nothing, so these two entries carry an empty value.
            tempVal = null;
            colValues = colValues + "'" + tempVal;
            CsvProps = CsvProps + ",UpdatedBy";
            colEdit = colEdit + ",\"UpdatedBy\":'" + tempVal;
            tempVal = null;
            colValues = colValues + "'" + tempVal;
            CsvProps = CsvProps + ",UpdatedOn";
            colEdit = colEdit + ",\"UpdatedOn\":'" + tempVal;
            // IsDeleted is always written as "False" on create, ignoring the caller's value.
            tempVal = "False";
            colValues = colValues + "'" + tempVal;
            CsvProps = CsvProps + ",IsDeleted";
            colEdit = colEdit + ",\"IsDeleted\":'" + tempVal;
            tempVal = Utils.valNull(data.IsBlocked.ToString(CultureInfo.InvariantCulture), true);
            colValues = colValues + "'" + tempVal;
            CsvProps = CsvProps + ",IsBlocked";
            colEdit = colEdit + ",\"IsBlocked\":'" + tempVal;
            tempVal = Utils.valNull(data.IsPrivacyAccepted.ToString(CultureInfo.InvariantCulture), true);
            colValues = colValues + "'" + tempVal;
            CsvProps = CsvProps + ",IsPrivacyAccepted";
            colEdit = colEdit + ",\"IsPrivacyAccepted\":'" + tempVal;
            // CsvProps and colEdit lose their first character, and colValues loses its first two.
            // In CsvVals, "&quot;" is turned back into a double quote.
            SqlDataReader dr = await Utils.I("--you", CsvProps.Substring(1), colValues.Substring(2), colEdit.Substring(1), CsvVals.Substring(5).Replace("&quot;", "\""));
            return DTO.IpList(dr);
        }

        // The record as stored now
        private static async System.Threading.Tasks.Task<IpList> GetIpList(IpList item)
        {
            // The key goes in as the @EntryID parameter, not as text. With no matching row this
            // returns null rather than throwing.
            System.Collections.Generic.List<IpList> rows = DTO.IpList(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbipList] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", item.EntryID)));
            return rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>
        /// Update compares each field's new valNull text with the stored row and appends only the
        /// differing ones as ",Name:'value" to CsvValues. CreatedBy, CreatedOn and the key are
        /// never in that list.
        /// </summary>
        public static async Task<List<IpList>> UpdateIpList(IpList data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);
            string CsvValues = "";
            string colEdit = "";
            IpList oldVals = await GetIpList(data);
            IpList oldValues = oldVals;
            oldVals = null;
            string tempVal = Utils.valNull(data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // The key goes only into colEdit, which becomes the last argument to Utils.K.
            colEdit = colEdit + ",\"EntryID\":'" + tempVal;
            tempVal = Utils.valNull(data.Email);
            string oldVal = Utils.valNull(oldValues.Email);
            if (tempVal != oldVal) CsvValues = CsvValues + ",Email:'" + tempVal;
            tempVal = Utils.valNull(data.ipAddress);
            oldVal = Utils.valNull(oldValues.ipAddress);
            if (tempVal != oldVal) CsvValues = CsvValues + ",ipAddress:'" + tempVal;
            tempVal = Utils.valNull(Utils.ToDateString(data.AccessDate));
            oldVal = Utils.valNull(Utils.ToDateString(oldValues.AccessDate));
            if (tempVal != oldVal) CsvValues = CsvValues + ",AccessDate:'" + tempVal;
            tempVal = Utils.valNull(data.AccessCount.ToString(), true);
            oldVal = Utils.valNull(oldValues.AccessCount.ToString(), true);
            if (tempVal != oldVal) CsvValues = CsvValues + ",AccessCount:'" + tempVal;
            tempVal = Utils.valNull(data.UpdatedBy.ToString(), true);
            oldVal = Utils.valNull(oldValues.UpdatedBy.ToString(), true);
            if (tempVal != oldVal) CsvValues = CsvValues + ",UpdatedBy:'" + tempVal;
            tempVal = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
            oldVal = Utils.valNull(Utils.ToDateString(oldValues.UpdatedOn));
            if (tempVal != oldVal) CsvValues = CsvValues + ",UpdatedOn:'" + tempVal;
            tempVal = Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(oldValues.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tempVal != oldVal) CsvValues = CsvValues + ",IsDeleted:'" + tempVal;
            tempVal = Utils.valNull(data.IsBlocked.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(oldValues.IsBlocked.ToString(CultureInfo.InvariantCulture), true);
            if (tempVal != oldVal) CsvValues = CsvValues + ",IsBlocked:'" + tempVal;
            tempVal = Utils.valNull(data.IsPrivacyAccepted.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(oldValues.IsPrivacyAccepted.ToString(CultureInfo.InvariantCulture), true);
            if (tempVal != oldVal) CsvValues = CsvValues + ",IsPrivacyAccepted:'" + tempVal;
            // When no field differs, no write is made and null is returned.
            if (CsvValues == "")
            {
                return null;
            }
            else
            {
                SqlDataReader dr = await Utils.K("--you", CsvValues.Substring(1), colEdit.Substring(5).Replace("&quot;", "\""));
                return DTO.IpList(dr);
            }
        }

        /// <summary>
        /// Delete loads the stored row through GetIpList and then calls Utils.M. The count that
        /// Utils.M returns is passed back to the caller.
        /// </summary>
        public static async Task<int> DeleteIpList(IpList data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);
            string ColNames = "";
            string colEdit = "";
            IpList oldVals = await GetIpList(data);
            IpList oldValues = oldVals;
            oldVals = null;
            colEdit = data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(colEdit)) colEdit = "''";
            ColNames = ColNames + ",\"EntryID\":" + colEdit;
            int res = await Utils.M("--you", ColNames.Substring(5).Replace("&quot;", "\""));
            return res;
        }
    }
}
