/*
 * Reads Customer rows and creates, edits and deletes CustomerAttachment rows in the partial CRUD
 * class. Customer reads build SQL text from fixed OTWB.B fragments, Customer.ALL and caller
 * values, run it through Utils.V and map it with DTO.Customer. Attachment writes validate through
 * BusinessLogic.ValidateBeforePost, then build prefixed column, value, assignment and condition
 * strings for the table named by OTWB.B(2625543). Edit and delete first load the stored row with
 * CustomerAttachmentCheckUpdate. The static using lets valNull, CrudAction and the other Utils
 * members be called unqualified.
 */
using A;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD<Customer>
        /// <summary>
        /// Uses an empty first argument with the default page number and page size from Utils.
        /// </summary>
        public async Task<List<Customer>> CRUD_Customer_SelectAll_old()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Customer.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.Customer(dr);
        }

        public async Task<List<Customer>> CRUD_Customer_OLD(int id)
        {
            // Appends the invariantly formatted id to a fixed query text.
            string sql = OTWB.B(2625245) + id.ToString(CultureInfo.InvariantCulture);
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return DTO.Customer(dr);
        }

        public async Task<List<Customer>> CRUD_Customer_SelectByValue(string lbound, string ubound)
        {
            int id;
            // Each bound must be the sentinel string (compared after ToLower) or an int. "12"
            // passes and "12a" throws, and the parsed number itself is discarded.
            if (lbound.ToLower() != OTWB.B(1525) && int.TryParse(lbound, out id) == false) {
                throw new Exception(OTWB.B(2625302));
            }
            if (ubound.ToLower() != OTWB.B(1525) && int.TryParse(ubound, out id) == false) {
                throw new Exception(OTWB.B(1539176));
            }
            // The raw bound strings, not parsed numbers, are placed between the fixed fragments.
            string sql = OTWB.B(2625395) + lbound + OTWB.B(2177193) + ubound + OTWB.B(1508159);
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return DTO.Customer(dr);
        }

        public async Task<List<Customer>> CRUD_Customer_SelectAll_OLD(string orderby, int startPageNum, int pagesize, string cols)
        {
            // cols is appended to the paged query text unchanged.
            string sql = Customer.ALL(orderby, startPageNum, pagesize) + cols;
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return DTO.Customer(dr);
        }

        public async Task<List<Customer>> CRUD_Customer_SelectAll(string orderby, int startPageNum, int pagesize)
        {
            string sql = Customer.ALL(orderby, startPageNum, pagesize);
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return DTO.Customer(dr);
        }

        public async Task<List<Customer>> CRUD_Customer_SelectByValue(string orderby, string where, int invoiceNo, int startPageNum, int pagesize)
        {
            // where is checked by IsFilterCondition before being placed between two fixed
            // fragments and followed by the invariantly formatted invoiceNo.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            string sql = Customer.ALL(orderby, startPageNum, pagesize) + OTWB.B(1493668) + where + OTWB.B(1493675) + invoiceNo.ToString(CultureInfo.InvariantCulture);
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return DTO.Customer(dr);
        }
        #endregion // CRUD<Customer>

        #region CRUD<CustomerAttachment>
        /// <summary>
        /// Builds column, value, assignment and condition strings for one attachment and passes
        /// them to Utils.I, returning the rows mapped by DTO.CustomerAttachment.
        /// </summary>
        public async Task<List<CustomerAttachment>> CRUD_CustomerAttachment_Create(CustomerAttachment t)
        {
            await BusinessLogic.ValidateBeforePost(t, CrudAction.Create);
            string cols = "";
            string where = "";
            string vals = "";
            string sets = "";
            string s;
            // Only CustomerFK and Filename add to the condition. Every field shares s between its
            // value and assignment fragments, so both lists carry the same text.
            s = valNull(t.CustomerFK.ToString(CultureInfo.InvariantCulture), true); where += OTWB.B(1540242) + s; vals += OTWB.B(2226) + s; cols += OTWB.B(1498183);
            sets += OTWB.B(1498208) + s;
            s = valNull(t.Filename); where += OTWB.B(1510186) + s; vals += OTWB.B(2226) + s; cols += OTWB.B(1510219);
            sets += OTWB.B(1510240) + s;
            s = valNull(t.FileSize.ToString(), true); vals += OTWB.B(2226) + s; cols += OTWB.B(1510267);
            sets += OTWB.B(1510288) + s;
            s = valNull(t.MimeType); vals += OTWB.B(2226) + s; cols += OTWB.B(1510315);
            sets += OTWB.B(1510336) + s;
            s = valNull(t.Notes); vals += OTWB.B(2226) + s; cols += OTWB.B(1493949);
            sets += OTWB.B(1493964) + s;
            s = valNull(t.AttachmentType.ToString(), true); vals += OTWB.B(2226) + s; cols += OTWB.B(1510363);
            sets += OTWB.B(1510396) + s;
            s = valNull(t.CreatedBy.ToString(), true); vals += OTWB.B(2226) + s; cols += OTWB.B(1492285);
            sets += OTWB.B(1492308) + s;
            s = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(t.CreatedOn)); vals += OTWB.B(2226) + s; cols += OTWB.B(1492337);
            sets += OTWB.B(1492360) + s;
            // The last three columns get fixed OTWB.B values rather than model values.
            s = OTWB.B(1525); vals += OTWB.B(2226) + s; cols += OTWB.B(1492389);
            sets += OTWB.B(1492412) + s;
            s = OTWB.B(1525); vals += OTWB.B(2226) + s; cols += OTWB.B(1492441);
            sets += OTWB.B(1492464) + s;
            s = OTWB.B(1534); vals += OTWB.B(2226) + s; cols += OTWB.B(1492493);
            sets += OTWB.B(1492516) + s;
            // Substring(2) and Substring(5) remove the prefix of the first fragment in each list.
            // The condition has two fragments, so it is always long enough for Substring(5).
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(2625543)
                , cols.Substring(2), vals.Substring(2), sets.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CustomerAttachment(dr);
        }

        /// <summary>
        /// Sends an update containing only the fields whose formatted value differs from the stored
        /// attachment, matched by EntryID.
        /// </summary>
        public async Task<List<CustomerAttachment>> CRUD_CustomerAttachment_Edit(CustomerAttachment t)
        {
            await BusinessLogic.ValidateBeforePost(t, CrudAction.Edit);

            string sets = "";
            string where = "";
            string currVal = "";
            string prevVal = "";

            // prev holds the stored row used as the old value in every comparison below.
            CustomerAttachment curr = await CustomerAttachmentCheckUpdate(t);
            CustomerAttachment prev = curr; curr = null;

            // EntryID only selects the row and is never in sets.
            currVal = valNull(t.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where += OTWB.B(1492638) + currVal;
            currVal = valNull(t.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            prevVal = valNull(prev.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            // A field is added only when its formatted text changed. If only Notes changed, sets
            // holds one fragment.
            if (currVal != prevVal) sets += OTWB.B(1498208) + currVal;
            currVal = valNull(t.Filename);
            prevVal = valNull(prev.Filename);
            if (currVal != prevVal) sets += OTWB.B(1510240) + currVal;
            currVal = valNull(t.FileSize.ToString(), true);
            prevVal = valNull(prev.FileSize.ToString(), true);
            if (currVal != prevVal) sets += OTWB.B(1510288) + currVal;
            currVal = valNull(t.MimeType);
            prevVal = valNull(prev.MimeType);
            if (currVal != prevVal) sets += OTWB.B(1510336) + currVal;
            currVal = valNull(t.Notes);
            prevVal = valNull(prev.Notes);
            if (currVal != prevVal) sets += OTWB.B(1493964) + currVal;
            currVal = valNull(t.AttachmentType.ToString(), true);
            prevVal = valNull(prev.AttachmentType.ToString(), true);
            if (currVal != prevVal) sets += OTWB.B(1510396) + currVal;
            currVal = valNull(t.UpdatedBy.ToString(), true);
            prevVal = valNull(prev.UpdatedBy.ToString(), true);
            if (currVal != prevVal) sets += OTWB.B(1492412) + currVal;
            currVal = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(t.UpdatedOn));
            prevVal = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(prev.UpdatedOn));
            if (currVal != prevVal) sets += OTWB.B(1492464) + currVal;
            currVal = valNull(t.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            prevVal = valNull(prev.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (currVal != prevVal) sets += OTWB.B(1492516) + currVal;
            // With no differences, no command runs and null is returned instead of a list.
            if (sets == "")
            {
                return null;
            }
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K(OTWB.B(2625543)
                , sets.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CustomerAttachment(dr);
        }

        /// <summary>
        /// Deletes the attachment matched by EntryID and returns the row count from Utils.M.
        /// </summary>
        public async Task<int> CRUD_CustomerAttachment_Delete(CustomerAttachment t)
        {
            await BusinessLogic.ValidateBeforePost(t, CrudAction.Delete);

            string where = "";
            string prevVal = "";

            // CustomerAttachmentCheckUpdate is awaited first, so any exception it throws prevents
            // the delete.
            CustomerAttachment curr = await CustomerAttachmentCheckUpdate(t);
            CustomerAttachment prev = curr; curr = null;

            prevVal = t.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(prevVal)) prevVal = OTWB.B(1525);
            where += OTWB.B(1492638) + prevVal;
            int rows = await ErpWeb.Services.MyCode.Utils.M(OTWB.B(2625543), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return rows;
        }
        #endregion // CRUD<CustomerAttachment>
    }
}
