/*
 * Reads, searches, pages and deletes InvoiceAttachmentType rows for the partial CRUD class. Each
 * read builds SQL text, runs it through Utils.V and maps the result with
 * DTO.InvoiceAttachmentType. Delete calls ValidateBeforePost first and then
 * CheckInvoiceAttachmentTypeForEdit. That check reloads the row by EntryID and compares
 * SysRowVersion. When the editor is not the creator, it may also run config, user-data and
 * edit-permission lookups. Only after both steps pass does Utils.M receive an EntryID condition.
 * The overloads that take Where text require IsFilterCondition to accept it before any query runs.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy of the row so callers act on current database values. It throws
        /// when the row is missing, stale or not editable by the current editor.
        /// </summary>
        private static async Task<InvoiceAttachmentType> CheckInvoiceAttachmentTypeForEdit(InvoiceAttachmentType _invoiceAttachmentType)
        {
            List<InvoiceAttachmentType> l = await InvoiceAttachmentType(_invoiceAttachmentType.EntryID);
            // A null list and an empty list also throw here, with the same duplicate message as a
            // result of two or more rows. Only exactly one row continues.
            if (l == null || l.Count != 1) throw new Exception("Cannot insert duplicate entries.");

            InvoiceAttachmentType tmp_invoiceAttachmentType = l[0];

            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one. Any
            // change saved since the caller read the row makes them differ and stops the edit.
            if (tmp_invoiceAttachmentType.SysRowVersion != _invoiceAttachmentType.SysRowVersion) throw new Exception("This entry has been updated by another process.");
            // The ownership checks run only when both ids are present and differ. If either is
            // null, or the editor is the creator, the stored row is returned at once.
            if (_invoiceAttachmentType.UpdatedBy.HasValue && tmp_invoiceAttachmentType.CreatedBy.HasValue && tmp_invoiceAttachmentType.CreatedBy.Value != _invoiceAttachmentType.UpdatedBy.Value) // Creator should be the Editor only till the record is editable
            {
                // Any Config row whose EntryID equals the editor id skips every remaining check,
                // so the edit proceeds.
                List<Config> lc = await DTO.Config("SELECT * FROM Config AS t WHERE t.EntryID=" + _invoiceAttachmentType.UpdatedBy.Value.ToString() + "");
                if (lc == null || lc.Count == 0)
                {
                    // The session user id and session id come from Utils.GetSessionValue, with the
                    // text NULL as fallback. The creator id is matched as TableEntryID, and only
                    // active, non-deleted rows are requested.
                    List<UserData> ud = await DTO.UserData("SELECT * FROM UserData AS t WHERE t.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' AND TableEntryID=" + tmp_invoiceAttachmentType.CreatedBy.Value.ToString() + " AND Active=" + 1.ToString() + " AND isDeleted=" + 0.ToString());
                    // The permission function is asked only when the first user-data row is active
                    // and not deleted. Otherwise the method falls through and allows the edit.
                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {
                        // Passes editor id, creator id, 'Invoice' and 0 to
                        // fChkRcdForEditingPostings. Only the first column of the first row is
                        // read.
                        DataTable dt = await Utils.GetDTAsync("SELECT Functions.fChkRcdForEditingPostings(" + _invoiceAttachmentType.UpdatedBy.Value.ToString() + ", " + tmp_invoiceAttachmentType.CreatedBy.Value.ToString() + ", 'Invoice', 0)", false, "", "");
                        // A missing table, no rows or the value CanView all refuse the edit. Any
                        // other returned value lets it through.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "CanView") throw new Exception("You cannot edit this record.<br />Make sure that either you are the creator of this record or it is not posted.");
                    }
                }
            }

            return tmp_invoiceAttachmentType;
        }

        public static async Task<int> DeleteInvoiceAttachmentType(InvoiceAttachmentType _invoiceAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_invoiceAttachmentType, Utils.CrudAction.Delete);

            string _qry = "";
            string _updatedBy = "";

            // The returned row is not used below; the call is made for the exceptions it can
            // throw.
            InvoiceAttachmentType tmp_invoiceAttachmentType = await CheckInvoiceAttachmentTypeForEdit(_invoiceAttachmentType);
            _updatedBy = _invoiceAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_updatedBy)) _updatedBy = "NULL";
            _qry += " AND EntryID=" + _updatedBy;

            // Substring(5) strips the leading " AND ", so EntryID 42 gives the condition
            // "EntryID=42". The Replace changes only text that contains "; ".
            return await Utils.M("InvoiceAttachmentType", _qry.Substring(5).Replace("; ", ";\r\n"));
        }

        public static async Task<List<InvoiceAttachmentType>> SP_InvoiceAttachmentType()
        {
            // Uses the default page number and page size from Utils with an empty column list.
            return DTO.InvoiceAttachmentType(await Utils.V(ErpWeb.Services.Models.InvoiceAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<InvoiceAttachmentType>> InvoiceAttachmentType(int EntryID)
        {
            return DTO.InvoiceAttachmentType(await Utils.V("SELECT * FROM InvoiceAttachmentType AS t WHERE t.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<InvoiceAttachmentType>> SP_InvoiceAttachmentTypeSearch(string key)
        {
            // The word null, in any letter case, searches for a null Name and skips the
            // 150-character limit. Any other key longer than 150 characters throws.
            if (key.ToLower() != "null" && key.Length > 150) throw new Exception("You cannot search for such a long text");

            return DTO.InvoiceAttachmentType(await Utils.V("SELECT *" +
                    " FROM InvoiceAttachmentType AS t" +
                    " WHERE t.Name" + (key.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(key))));
        }

        public static async Task<List<InvoiceAttachmentType>> S_InvoiceAttachmentType(string Columns, int PageRecNo, int PageSize)
        {
            return DTO.InvoiceAttachmentType(await Utils.V(ErpWeb.Services.Models.InvoiceAttachmentType.ALL(Columns, PageRecNo, PageSize)));
        }

        public static async Task<List<InvoiceAttachmentType>> S_InvoiceAttachmentType(string Columns, int PageRecNo, int PageSize, string Where)
        {
            // Where is appended directly to the text from ALL, so it must carry its own joining
            // keyword.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            return DTO.InvoiceAttachmentType(await Utils.V(ErpWeb.Services.Models.InvoiceAttachmentType.ALL(Columns, PageRecNo, PageSize) + Where));
        }

        public static async Task<List<InvoiceAttachmentType>> S_InvoiceAttachmentType(string Columns, string Where, int OrderBy, int PageRecNo, int PageSize)
        {
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            // Where is joined with " AND ", and OrderBy is a column position for SQL ORDER BY;
            // OrderBy 2 sorts by the second selected column.
            return DTO.InvoiceAttachmentType(await Utils.V(ErpWeb.Services.Models.InvoiceAttachmentType.ALL(Columns, PageRecNo, PageSize) + " AND " + Where + " ORDER BY " + OrderBy.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
