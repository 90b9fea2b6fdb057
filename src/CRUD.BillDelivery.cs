/*
 * Covers BillDelivery reads driven by mode and lookup values, which are built on BillDelivery.ALL,
 * plus create, update and delete for BillDeliveryAttachment rows. Attachment writes first call
 * BusinessLogic.ValidateBeforePost. Update and delete then load the existing attachment through
 * GetBillDeliveryAttachment, passing the updater (or 0) and the action code. Update compares
 * formatted values and sends only the changed columns to K, while create sends four parallel lists
 * to I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region BillDelivery.BillDelivery
        /// <summary>
        /// Each argument must be the literal "windowvalue" in any case, or it must parse: mode as
        /// an integer and Value as a DateTime. Otherwise the method throws before any query runs. A
        /// null argument makes ToLower throw.
        /// </summary>
        public static async Task<List<BillDelivery>> GetBillDelivery(string mode, string Value)
        {
            if (mode.ToLower() != "windowvalue" && !int.TryParse(mode, out int ModeOutValue))
            {
                throw new Exception("Invalid mode of object BillDelivery");
            }
            if (Value.ToLower() != "windowvalue" && !DateTime.TryParse(Value, out DateTime DateOutValue))
            {
                throw new Exception("Invalid value of object BillDelivery");
            }

            // Both arguments go after FROM, separated by a comma, exactly as received.
            var sql = "SELECT * FROM " + mode + ", " + Value;
            var data = await Utils.V(sql);
            var item = DTO.BillDelivery(data);
            return item;
        }

        public static async Task<List<BillDelivery>> GetBillDeliveryLookUp(string mode, int FieldID, int LookUpValue)
        {
            // The SQL text comes entirely from ALL with the mode, field ID and lookup value.
            var sql = ErpWeb.Services.Models.BillDelivery.ALL(mode, FieldID, LookUpValue);
            var data = await Utils.V(sql);
            var items = DTO.BillDelivery(data);
            return items;
        }

        public static async Task<List<BillDelivery>> GetBillDeliveryByField(string mode, string ColumnName, int ColumnValue, int FieldID, int LookUpValue)
        {
            // A "]" inside the column name is doubled so that the name stays within one bracketed
            // identifier; for example, "a]b" becomes "[a]]b]". A null name becomes empty brackets.
            // The value is formatted with the invariant culture.
            var sql = ErpWeb.Services.Models.BillDelivery.ALL(mode, FieldID, LookUpValue) + " WHERE 1=1 AND BillDelivery.[" + (ColumnName ?? "").Replace("]", "]]") + "]=" + ColumnValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            var data = await Utils.V(sql);
            var items = DTO.BillDelivery(data);
            return items;
        }

        public static async Task<List<BillDelivery>> GetBillDeliveryWithFilter(string mode, int FieldID, int LookUpValue, string ExtraWhere)
        {
            // ExtraWhere is appended with no separator, so the caller must supply its own leading
            // space and keywords.
            var sql = ErpWeb.Services.Models.BillDelivery.ALL(mode, FieldID, LookUpValue) + ExtraWhere;
            var data = await Utils.V(sql);
            var items = DTO.BillDelivery(data);
            return items;
        }
        #endregion

        #region BillDeliveryAttachment.BillDeliveryAttachment
        /// <summary>
        /// Uses the same list-building pattern as BillDelivery create. ufn collects columns, v
        /// collects values, u collects assignments, and wc collects match terms, with only
        /// BillDeliveryFK and Filename joining wc.
        /// </summary>
        public static async Task<List<BillDeliveryAttachment>> PostBillDeliveryAttachment(BillDeliveryAttachment BillDeliveryAttachment)
        {
            await BusinessLogic.ValidateBeforePost(BillDeliveryAttachment, Utils.CrudAction.Create);

            string ufn = "", wc = "", p = "", v = "", u = "";
            p = Utils.valNull(BillDeliveryAttachment.BillDeliveryFK.ToString(CultureInfo.InvariantCulture), true);
            wc = wc + " AND [BillDeliveryFK]=" + p;
            v = v + ", " + p;
            ufn += ", [BillDeliveryFK]";
            u = u + ", [BillDeliveryFK]=" + p;
            p = Utils.valNull(BillDeliveryAttachment.Filename);
            wc = wc + " AND [Filename]=" + p;
            v = v + ", " + p;
            ufn += ", [Filename]";
            u = u + ", [Filename]=" + p;
            // FileSize and AttachmentType use ToString() without a culture, while BillDeliveryFK
            // uses the invariant culture.
            p = Utils.valNull(BillDeliveryAttachment.FileSize.ToString(), true);
            v = v + ", " + p;
            ufn += ", [FileSize]";
            u = u + ", [FileSize]=" + p;
            p = Utils.valNull(BillDeliveryAttachment.MimeType);
            v = v + ", " + p;
            ufn += ", [MimeType]";
            u = u + ", [MimeType]=" + p;
            p = Utils.valNull(BillDeliveryAttachment.Notes);
            v = v + ", " + p;
            ufn += ", [Notes]";
            u = u + ", [Notes]=" + p;
            p = Utils.valNull(BillDeliveryAttachment.AttachmentType.ToString(), true);
            v = v + ", " + p;
            ufn += ", [AttachmentType]";
            u = u + ", [AttachmentType]=" + p;
            p = Utils.valNull(BillDeliveryAttachment.CreatedBy.ToString(), true);
            v = v + ", " + p;
            ufn += ", [CreatedBy]";
            u = u + ", [CreatedBy]=" + p;
            p = Utils.valNull(Utils.ToDateString(BillDeliveryAttachment.CreatedOn));
            v = v + ", " + p;
            ufn += ", [CreatedOn]";
            u = u + ", [CreatedOn]=" + p;
            // UpdatedBy, UpdatedOn and IsDeleted are always written as "0" on create, regardless
            // of the posted object.
            p = "0";
            v = v + ", " + p;
            ufn += ", [UpdatedBy]";
            u = u + ", [UpdatedBy]=" + p;
            p = "0";
            v = v + ", " + p;
            ufn += ", [UpdatedOn]";
            u = u + ", [UpdatedOn]=" + p;
            p = "0";
            v = v + ", " + p;
            ufn += ", [IsDeleted]";
            u = u + ", [IsDeleted]=" + p;

            // Substring(2) removes ", " from the lists and Substring(5) removes the leading " AND
            // " from the match terms.
            var data = await Utils.I("BillDeliveryAttachment", ufn.Substring(2), v.Substring(2), u.Substring(2), wc.Substring(5));
            var item = DTO.BillDeliveryAttachment(data);
            return item;
        }

        /// <summary>
        /// Returns null when nothing differs; otherwise returns the rows from K mapped to
        /// attachments.
        /// </summary>
        public static async Task<List<BillDeliveryAttachment>> PutBillDeliveryAttachment(BillDeliveryAttachment BillDeliveryAttachment)
        {
            await BusinessLogic.ValidateBeforePost(BillDeliveryAttachment, Utils.CrudAction.Edit);

            var sj = "";
            var wc = "";
            var dbval = "";
            var fval = "";

            // A null UpdatedBy is passed as 0, and the Edit action is passed as its integer code.
            // The returned object supplies the stored values for the comparisons below.
            var dbob = await GetBillDeliveryAttachment(BillDeliveryAttachment.UpdatedBy ?? 0, (int)Utils.CrudAction.Edit, BillDeliveryAttachment);
            var UpdateOldAttachment = dbob;
            // EntryID only forms the condition and is never compared or set.
            fval = Utils.valNull(BillDeliveryAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            wc = wc + " AND [EntryID]=" + fval;
            fval = Utils.valNull(BillDeliveryAttachment.BillDeliveryFK.ToString(CultureInfo.InvariantCulture), true);
            dbval = Utils.valNull(UpdateOldAttachment.BillDeliveryFK.ToString(CultureInfo.InvariantCulture), true);
            // An assignment is appended only when the formatted posted text differs from the
            // formatted stored text.
            if (fval != dbval) sj = sj + ", [BillDeliveryFK]=" + fval;
            fval = Utils.valNull(BillDeliveryAttachment.Filename);
            dbval = Utils.valNull(UpdateOldAttachment.Filename);
            if (fval != dbval) sj = sj + ", [Filename]=" + fval;
            fval = Utils.valNull(BillDeliveryAttachment.FileSize.ToString(), true);
            dbval = Utils.valNull(UpdateOldAttachment.FileSize.ToString(), true);
            if (fval != dbval) sj = sj + ", [FileSize]=" + fval;
            fval = Utils.valNull(BillDeliveryAttachment.MimeType);
            dbval = Utils.valNull(UpdateOldAttachment.MimeType);
            if (fval != dbval) sj = sj + ", [MimeType]=" + fval;
            fval = Utils.valNull(BillDeliveryAttachment.Notes);
            dbval = Utils.valNull(UpdateOldAttachment.Notes);
            if (fval != dbval) sj = sj + ", [Notes]=" + fval;
            fval = Utils.valNull(BillDeliveryAttachment.AttachmentType.ToString(), true);
            dbval = Utils.valNull(UpdateOldAttachment.AttachmentType.ToString(), true);
            if (fval != dbval) sj = sj + ", [AttachmentType]=" + fval;
            // UpdatedBy and UpdatedOn are compared too, so a new stamp alone triggers the update;
            // CreatedBy and CreatedOn are never touched.
            fval = Utils.valNull(BillDeliveryAttachment.UpdatedBy.ToString(), true);
            dbval = Utils.valNull(UpdateOldAttachment.UpdatedBy.ToString(), true);
            if (fval != dbval) sj = sj + ", [UpdatedBy]=" + fval;
            fval = Utils.valNull(Utils.ToDateString(BillDeliveryAttachment.UpdatedOn));
            dbval = Utils.valNull(Utils.ToDateString(UpdateOldAttachment.UpdatedOn));
            if (fval != dbval) sj = sj + ", [UpdatedOn]=" + fval;
            fval = Utils.valNull(BillDeliveryAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            dbval = Utils.valNull(UpdateOldAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fval != dbval) sj = sj + ", [IsDeleted]=" + fval;

            if (sj == "")
            {
                return null;
            }
            else
            {
                // Substring(5) drops the leading " AND ", and Replace turns any remaining
                // separators into spaces. With only the EntryID term, " AND [EntryID]=9" becomes
                // "[EntryID]=9".
                var data = await Utils.K("BillDeliveryAttachment", sj.Substring(2), wc.Substring(5).Replace(" AND ", " "));
                var item = DTO.BillDeliveryAttachment(data);
                return item;
            }
        }

        public static async Task<int> DeleteBillDeliveryAttachment(BillDeliveryAttachment BillDeliveryAttachment)
        {
            await BusinessLogic.ValidateBeforePost(BillDeliveryAttachment, Utils.CrudAction.Delete);

            var wc = "";
            var xLastID = "";
            // The existing attachment is loaded with the Delete action code before M runs, so an
            // exception from that load stops the delete.
            var data = await GetBillDeliveryAttachment(BillDeliveryAttachment.UpdatedBy ?? 0, (int)Utils.CrudAction.Delete, BillDeliveryAttachment);
            var UpdateOldAttachment = data;
            xLastID = BillDeliveryAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(xLastID)) xLastID = "0";
            wc = wc + " AND [EntryID]=" + xLastID;

            // The condition reduces to "[EntryID]=n" in the same way as in the update; M's integer
            // result is returned unchanged.
            var delResult = await Utils.M("BillDeliveryAttachment", wc.Substring(5).Replace(" AND ", " "));
            return delResult;
        }
        #endregion

    }
}
