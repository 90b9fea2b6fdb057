/*
 * Reads InvoiceRequestQuotes rows and inserts, updates and deletes InvoiceRequestQuotesAttachment
 * rows, using literal SQL fragments. Reads send text to Utils.V and map it through
 * DTO.InvoiceRequestQuotes. Post, Put and Delete each await ValidateBeforePost first. Put and
 * Delete then call CheckInvoiceRequestQuotesAttachment, which throws on a missing, duplicated or
 * stale row. Put sends only the columns whose formatted value changed and returns null when none
 * did.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// The int id is the only argument given to InvoiceRequestQuotesAttachmentM6, and the rows
        /// are mapped as InvoiceRequestQuotes.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotes>> refUserFK_1(int id) {
            var r = await ErpWeb.Services.MyCode.Utils.V("exec InvoiceRequestQuotesAttachmentM6 " + id);
            return DTO.InvoiceRequestQuotes(r);
        }
        public static async Task<List<InvoiceRequestQuotes>> InvoiceRequestQuotes(string id, string org) {
            int n;
            // Each argument must be the word null in any case or an integer, and it is sent
            // exactly as written. For example, id "7" and org "NULL" give "exec
            // InvoiceRequestQuotesS1 7,NULL".
            if (id.ToLower() != "null" && !int.TryParse(id, out n)) throw new Exception("Invalid ID");
            if (org.ToLower() != "null" && !int.TryParse(org, out n)) throw new Exception("Invalid Org ID");
            var r = await ErpWeb.Services.MyCode.Utils.V("exec InvoiceRequestQuotesS1 " + id + "," + org);
            return DTO.InvoiceRequestQuotes(r);
        }
        public static async Task<List<InvoiceRequestQuotes>> InvoiceRequestQuotes(string req, int org, int emp) {
            var r = await ErpWeb.Services.MyCode.Utils.V(Models.InvoiceRequestQuotes.ALL(req, org, emp));
            return DTO.InvoiceRequestQuotes(r);
        }
        public static async Task<List<InvoiceRequestQuotes>> InvoiceRequestQuotes(string req, string searchStr, int indexStart, int org, int emp) {
            // searchStr is wrapped as a derived table aliased A, and the text ends right after
            // indexStart. For example, indexStart 11 ends the SQL with "where rowId between 11".
            var r = await ErpWeb.Services.MyCode.Utils.V(Models.InvoiceRequestQuotes.ALL(req, org, emp) + " select * from (" + searchStr + ") A where rowId between " + indexStart);
            return DTO.InvoiceRequestQuotes(r);
        }
        public static async Task<List<InvoiceRequestQuotes>> InvoiceRequestQuotes(string req, int org, int emp, string where) {
            // IsFilterCondition must accept the where text before it is appended to the text from
            // ALL.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            var r = await ErpWeb.Services.MyCode.Utils.V(Models.InvoiceRequestQuotes.ALL(req, org, emp) + where);
            return DTO.InvoiceRequestQuotes(r);
        }
        public static async Task<List<InvoiceRequestQuotesAttachment>> Post(InvoiceRequestQuotesAttachment obj) {
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Create);
            // fields holds the column list, values holds the value list and updateFields holds
            // "column = value" pairs. valuesWform holds " AND column = value" pieces, but only for
            // InvoiceRequestQuotesFK and Filename. varObj holds the current formatted value.
            var fields = ""; var values = ""; var updateFields = ""; var valuesWform = ""; var varObj = "";

            // For a formatted value v, this line adds ", InvoiceRequestQuotesFK" to fields, ",v"
            // to values, ", InvoiceRequestQuotesFK = v" to updateFields and " AND
            // InvoiceRequestQuotesFK = v" to valuesWform.
            varObj = Utils.valNull(obj.InvoiceRequestQuotesFK.ToString(), true); valuesWform += " AND InvoiceRequestQuotesFK = " + varObj; values += "," + varObj; fields += ", InvoiceRequestQuotesFK"; updateFields += ", InvoiceRequestQuotesFK = " + varObj;
            varObj = Utils.valNull(obj.Filename); valuesWform += " AND Filename = " + varObj; values += "," + varObj; fields += ", Filename"; updateFields += ", Filename = " + varObj;
            varObj = Utils.valNull(obj.FileSize.ToString(), true); values += "," + varObj; fields += ", FileSize"; updateFields += ", FileSize = " + varObj;
            varObj = Utils.valNull(obj.MimeType); values += "," + varObj; fields += ", MimeType"; updateFields += ", MimeType = " + varObj;
            varObj = Utils.valNull(obj.Notes); values += "," + varObj; fields += ", Notes"; updateFields += ", Notes = " + varObj;
            varObj = Utils.valNull(obj.AttachmentType.ToString(), true); values += "," + varObj; fields += ", AttachmentType"; updateFields += ", AttachmentType = " + varObj;
            varObj = Utils.valNull(obj.CreatedBy.ToString(), true); values += "," + varObj; fields += ", CreatedBy"; updateFields += ", CreatedBy = " + varObj;
            varObj = Utils.valNull(Utils.ToDateString(obj.CreatedOn)); values += "," + varObj; fields += ", CreatedOn"; updateFields += ", CreatedOn = " + varObj;
            // UpdatedBy and UpdatedOn are always written as literal null and IsDeleted as 0,
            // whatever obj holds.
            varObj = "null"; values += "," + varObj + ""; fields += ", UpdatedBy"; updateFields += ", UpdatedBy = " + varObj;
            varObj = "null"; values += "," + varObj + ""; fields += ", UpdatedOn"; updateFields += ", UpdatedOn = " + varObj;
            varObj = "0"; values += "," + varObj; fields += ", IsDeleted"; updateFields += ", IsDeleted = " + varObj;

            // The cut lengths match the leading separators: 2 for ", ", 1 for "," and 5 for " AND
            // ".
            var r = await Utils.I("InvoiceRequestQuotesAttachment", fields.Substring(2), values.Substring(1), updateFields.Substring(2), valuesWform.Substring(5));
            return DTO.InvoiceRequestQuotesAttachment(r);
        }
        public static async Task<List<InvoiceRequestQuotesAttachment>> Put(InvoiceRequestQuotesAttachment obj) {
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Edit);
            var fields = ""; var values = ""; var varObj = ""; var varObj2 = "";

            // The stored row is kept in oldObject for the per-column comparisons below. The check
            // call throws before that point if the row is missing, stale or not permitted.
            var oldObj = await CheckInvoiceRequestQuotesAttachment(obj);
            var oldObject = oldObj;
            oldObj = null;

            // values holds the key condition " and EntryID = v". Substring(5) drops " and ", and
            // Replace then removes every remaining space, which leaves for example "EntryID=12".
            varObj = Utils.valNull(obj.EntryID.ToString(), true); values += " and EntryID = " + varObj + "";
            // Only changed columns are appended. CreatedBy and CreatedOn are never compared, so
            // Put does not change them.
            varObj = Utils.valNull(obj.InvoiceRequestQuotesFK.ToString(), true); varObj2 = Utils.valNull(oldObject.InvoiceRequestQuotesFK.ToString(), true); if (varObj != varObj2) fields += ", InvoiceRequestQuotesFK = " + varObj;
            varObj = Utils.valNull(obj.Filename); varObj2 = Utils.valNull(oldObject.Filename); if (varObj != varObj2) fields += ", Filename = " + varObj;
            varObj = Utils.valNull(obj.FileSize.ToString(), true); varObj2 = Utils.valNull(oldObject.FileSize.ToString(), true); if (varObj != varObj2) fields += ", FileSize = " + varObj;
            varObj = Utils.valNull(obj.MimeType); varObj2 = Utils.valNull(oldObject.MimeType); if (varObj != varObj2) fields += ", MimeType = " + varObj;
            varObj = Utils.valNull(obj.Notes); varObj2 = Utils.valNull(oldObject.Notes); if (varObj != varObj2) fields += ", Notes = " + varObj;
            varObj = Utils.valNull(obj.AttachmentType.ToString(), true); varObj2 = Utils.valNull(oldObject.AttachmentType.ToString(), true); if (varObj != varObj2) fields += ", AttachmentType = " + varObj;
            varObj = Utils.valNull(obj.UpdatedBy.ToString(), true); varObj2 = Utils.valNull(oldObject.UpdatedBy.ToString(), true); if (varObj != varObj2) fields += ", UpdatedBy = " + varObj;
            varObj = Utils.valNull(Utils.ToDateString(obj.UpdatedOn)); varObj2 = Utils.valNull(Utils.ToDateString(oldObject.UpdatedOn)); if (varObj != varObj2) fields += ", UpdatedOn = " + varObj;
            varObj = Utils.valNull(obj.IsDeleted.ToString(), true); varObj2 = Utils.valNull(oldObject.IsDeleted.ToString(), true); if (varObj != varObj2) fields += ", IsDeleted = " + varObj;

            if (fields == "") return null;
            var r = await Utils.K("InvoiceRequestQuotesAttachment", fields.Substring(2), values.Substring(5).Replace(" ", ""));
            return DTO.InvoiceRequestQuotesAttachment(r);
        }
        public static async Task<int> Delete(InvoiceRequestQuotesAttachment obj) {
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Delete);
            var fields = "";

            var oldObj = await CheckInvoiceRequestQuotesAttachment(obj);
            var oldObject = oldObj;
            oldObj = null;

            // If EntryID's text were empty, the literal null would be used instead. After
            // Substring(5) and the space removal, the condition reads for example "EntryID=12".
            fields = fields + " and EntryID = " + (string.IsNullOrEmpty(obj.EntryID.ToString()) ? "null" : obj.EntryID.ToString());

            return await Utils.M("InvoiceRequestQuotesAttachment", fields.Substring(5).Replace(" ", ""));
        }
    }
}
