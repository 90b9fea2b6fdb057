/*
 * Inserts and patches invoice request attachment types. Insert validates, then builds column
 * names, values, 'Name=value' assignments and a condition on the type name, and hands them to
 * Utils.I. Patch validates and loads the stored row through InvoiceRequestAttachmentType_Update,
 * which throws on a missing, stale or unapproved edit. It then sends only the changed columns to
 * Utils.K.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region InvoiceRequestAttachmentType

        public static async Task<List<InvoiceRequestAttachmentType>> Insert(InvoiceRequestAttachmentType o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);

            var xNamesOnly = "";
            var x = "";
            var x1 = "";
            var x2 = "";
            var t = "";

            xNamesOnly += ", InvoiceRequestAttachmentTypeName";
            // The type name is the only part of the condition string x2.
            t = Utils.valNull(o.InvoiceRequestAttachmentTypeName); x += ", " + t;
            x1 += ", InvoiceRequestAttachmentTypeName=" + t;
            x2 += " AND InvoiceRequestAttachmentTypeName=" + t;

            xNamesOnly += ", IsRequired";
            t = Utils.valNull(o.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            x += ", " + t;
            x1 += ", IsRequired=" + t;

            xNamesOnly += ", CreatedBy";
            t = Utils.valNull(o.CreatedBy.ToString(), true);
            x += ", " + t;
            x1 += ", CreatedBy=" + t;

            xNamesOnly += ", CreatedOn";
            t = Utils.valNull(Utils.ToDateString(o.CreatedOn));
            x += ", " + t;
            x1 += ", CreatedOn=" + t;

            xNamesOnly += ", UpdatedBy";
            // UpdatedBy, UpdatedOn and IsDeleted are fixed at null, null and 0, so a new type
            // starts unedited and not deleted.
            t = "null";
            x += ", " + t;
            x1 += ", UpdatedBy=" + t;

            xNamesOnly += ", UpdatedOn";
            t = "null";
            x += ", " + t;
            x1 += ", UpdatedOn=" + t;

            xNamesOnly += ", IsDeleted";
            t = "0";
            x += ", " + t;
            x1 += ", IsDeleted=" + t;

            // Substring(2) and Substring(5) strip the leading separators; with a single condition
            // there is no further separator for the Replace to change, so x2 arrives as
            // 'InvoiceRequestAttachmentTypeName=...'.
            var reader = await Utils.I("InvoiceRequestAttachmentType",
                xNamesOnly.Substring(2), x.Substring(2), x1.Substring(2), x2.Substring(5).Replace(" AND ", " , "));

            return DTO.InvoiceRequestAttachmentType(reader);
        }

        public static async Task<List<InvoiceRequestAttachmentType>> Patch(InvoiceRequestAttachmentType o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);

            var x = "";
            var x1 = "";

            // The stored row returned here is the baseline z; a missing row, a stale SysRowVersion
            // or a failed approval check throws before anything is written.
            var itemtest = await InvoiceRequestAttachmentType_Update(o);
            var z = itemtest;
            var lv = Utils.valNull((o.EntryID.ToString(CultureInfo.InvariantCulture)), true);
            x1 += " AND EntryID=" + lv;

            var lvO = Utils.valNull(o.InvoiceRequestAttachmentTypeName);
            var lvZ = Utils.valNull(z.InvoiceRequestAttachmentTypeName);
            // Only fields whose formatted values differ are appended; CreatedBy and CreatedOn are
            // never compared, so Patch cannot change them.
            if (lvO != lvZ) x += ", InvoiceRequestAttachmentTypeName=" + lvO;

            lvO = Utils.valNull(o.IsRequired.ToString(CultureInfo.InvariantCulture), true); lvZ = Utils.valNull(z.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (lvO != lvZ) x += ", IsRequired=" + lvO;

            lvO = Utils.valNull(o.UpdatedBy.ToString(), true); lvZ = Utils.valNull(z.UpdatedBy.ToString(), true);
            if (lvO != lvZ) x += ", UpdatedBy=" + lvO;

            lvO = Utils.valNull(Utils.ToDateString(o.UpdatedOn)); lvZ = Utils.valNull(Utils.ToDateString(z.UpdatedOn));
            if (lvO != lvZ) x += ", UpdatedOn=" + lvO;

            lvO = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true); lvZ = Utils.valNull(z.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (lvO != lvZ) x += ", IsDeleted=" + lvO;

            // No differences means no statement and a null result rather than an empty list.
            if (x == "")
                return null;

            // The EntryID condition, minus its leading ' AND ', is the only key given to Utils.K.
            var reader = await Utils.K(
                        "InvoiceRequestAttachmentType",
                        x.Substring(2),
                        x1.Substring(5).Replace("List1", "lv")
                    );

            return DTO.InvoiceRequestAttachmentType(reader);
        }
        #endregion InvoiceRequestAttachmentType
    }
}
