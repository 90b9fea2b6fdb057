/*
 * Creates, updates and deletes ShopLocationAttachmentType records. Each method first awaits
 * BusinessLogic.ValidateBeforePost with its CrudAction and then builds strings field by field. It
 * trims a fixed number of leading characters from each string and passes them to Utils.I, K or M
 * with the same first argument, OTWB.B(2379232). Update and Delete first load the stored record
 * through ShopLocationAttachmentTypeD, and Update sends only the fields whose values differ from
 * it. Create and Update return the list from DTO.ShopLocationAttachmentType; Delete returns the
 * int from Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async Task<List<ShopLocationAttachmentType>> Create(ShopLocationAttachmentType E)
        {
            await BusinessLogic.ValidateBeforePost(E, Utils.CrudAction.Create);
            
            // Every field below appends to templateText, Set2Text and Set3Text in the same order,
            // so the nth entry of each string refers to the same field; reordering one append
            // without the others breaks that match.
            string templateText, Set1Text, Set2Text, Set3Text;
            Set1Text = Set2Text = Set3Text = templateText = "";

            string ShopLocationAttachmentTypeName, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted;
            ShopLocationAttachmentTypeName = Utils.valNull(E.ShopLocationAttachmentTypeName);
            // Set1Text holds only the name, which later becomes the last argument to Utils.I.
            Set1Text += OTWB.B(2379019) + ShopLocationAttachmentTypeName;
            Set2Text += OTWB.B(2226) + ShopLocationAttachmentTypeName;
            templateText += OTWB.B(2379096);
            Set3Text += OTWB.B(2379161) + ShopLocationAttachmentTypeName;
            // Utils.valNull gets true as its second argument for the numeric and boolean fields,
            // and is called without it for the name and the dates.
            IsRequired = Utils.valNull(E.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Set2Text += OTWB.B(2226) + IsRequired;
            templateText += OTWB.B(1511118);
            Set3Text += OTWB.B(1511143) + IsRequired;
            CreatedBy = Utils.valNull(E.CreatedBy.ToString(), true);
            Set2Text += OTWB.B(2226) + CreatedBy;
            templateText += OTWB.B(1492285);
            Set3Text += OTWB.B(1492308) + CreatedBy;
            CreatedOn = Utils.valNull(Utils.ToDateString(E.CreatedOn));
            Set2Text += OTWB.B(2226) + CreatedOn;
            templateText += OTWB.B(1492337);
            Set3Text += OTWB.B(1492360) + CreatedOn;
            // UpdatedBy and UpdatedOn are always set to OTWB.B(1525), and IsDeleted to
            // OTWB.B(1534), whatever the entity holds, so a new record never takes these values
            // from E.
            UpdatedBy = OTWB.B(1525);
            Set2Text += OTWB.B(2226) + UpdatedBy;
            templateText += OTWB.B(1492389);
            Set3Text += OTWB.B(1492412) + UpdatedBy;
            UpdatedOn = OTWB.B(1525);
            Set2Text += OTWB.B(2226) + UpdatedOn;
            templateText += OTWB.B(1492441);
            Set3Text += OTWB.B(1492464) + UpdatedOn;
            IsDeleted = OTWB.B(1534);
            Set2Text += OTWB.B(2226) + IsDeleted;
            templateText += OTWB.B(1492493);
            Set3Text += OTWB.B(1492516) + IsDeleted;

            
            // Substring(2) removes the first two characters of each string, which come from the
            // first fragment appended to it; Set1Text loses five. An accumulator shorter than that
            // throws ArgumentOutOfRangeException. Set1Text then has every OTWB.B(1492606) replaced
            // with OTWB.B(1492621).
            SqlDataReader rd = await Utils.I
            (
                OTWB.B(2379232),
                templateText.Substring(2),
                Set2Text.Substring(2),
                Set3Text.Substring(2),
                Set1Text.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))
            );
            return DTO.ShopLocationAttachmentType(rd);
        }

        public async Task<List<ShopLocationAttachmentType>> Update(ShopLocationAttachmentType E)
        {
            await BusinessLogic.ValidateBeforePost(E, Utils.CrudAction.Edit);
            
            string Set1Text, Set3Text;
            Set1Text = Set3Text = "";
            // The stored record is read before any comparison, so updating requires that
            // ShopLocationAttachmentTypeD can find the existing row.
            ShopLocationAttachmentType oldData = await ShopLocationAttachmentTypeD(E);
            string EntryID, ShopLocationAttachmentTypeName, IsRequired, UpdatedBy, UpdatedOn, IsDeleted;
            EntryID = Utils.valNull(E.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Set1Text carries only EntryID, so it identifies the row, while Set3Text carries the
            // changes.
            Set1Text += OTWB.B(1492638) + EntryID;
            ShopLocationAttachmentTypeName = Utils.valNull(E.ShopLocationAttachmentTypeName);
            string ValueInDb_ShopLocationAttachmentTypeName  = Utils.valNull(oldData.ShopLocationAttachmentTypeName);
            // A field is added only when its formatted new value differs from its formatted stored
            // value. Because formatted strings are compared, dates that give the same ToDateString
            // count as unchanged. CreatedBy and CreatedOn are never part of an update.
            if(ShopLocationAttachmentTypeName != ValueInDb_ShopLocationAttachmentTypeName)   Set3Text += OTWB.B(2379161) + ShopLocationAttachmentTypeName;
            IsRequired = Utils.valNull(E.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string ValueInDb_IsRequired  = Utils.valNull(oldData.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if(IsRequired != ValueInDb_IsRequired)   Set3Text += OTWB.B(1511143) + IsRequired;
            UpdatedBy = Utils.valNull(E.UpdatedBy.ToString(), true);
            string ValueInDb_UpdatedBy  = Utils.valNull(oldData.UpdatedBy.ToString(), true);
            if(UpdatedBy != ValueInDb_UpdatedBy)   Set3Text += OTWB.B(1492412) + UpdatedBy;
            UpdatedOn = Utils.valNull(Utils.ToDateString(E.UpdatedOn));
            string ValueInDb_UpdatedOn  = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn));
            if(UpdatedOn != ValueInDb_UpdatedOn)   Set3Text += OTWB.B(1492464) + UpdatedOn;
            IsDeleted = Utils.valNull(E.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string ValueInDb_IsDeleted  = Utils.valNull(oldData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if(IsDeleted != ValueInDb_IsDeleted)   Set3Text += OTWB.B(1492516) + IsDeleted;
            // If no field changed, this returns null without calling Utils.K, so callers get null
            // rather than an empty list.
            if(Set3Text == "")
                return null;
            
            SqlDataReader rd = await Utils.K
            (
                OTWB.B(2379232),
                Set3Text.Substring(2),
                Set1Text.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))
            );
            return DTO.ShopLocationAttachmentType(rd);
        }

        public async Task<int> Delete(ShopLocationAttachmentType E)
        {
            await BusinessLogic.ValidateBeforePost(E, Utils.CrudAction.Delete);
            
            string Set1Text;
            Set1Text = "";
            ShopLocationAttachmentType oldData = await ShopLocationAttachmentTypeD(E);
            string EntryID;
            // EntryID is formatted with the invariant culture and, unlike Update, is not passed
            // through Utils.valNull.
            EntryID = E.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) { EntryID = OTWB.B(1525); }
            Set1Text += OTWB.B(1492638) + EntryID;
            // Utils.M gets only the trimmed, replaced row condition, and its int result is
            // returned unchanged.
            int s = await Utils.M
            (
                OTWB.B(2379232),
                Set1Text.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))
            );
            return s;
        }
    }
}
