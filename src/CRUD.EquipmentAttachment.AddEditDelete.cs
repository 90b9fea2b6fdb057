/*
 * Inserts, edits and removes EquipmentAttachment rows through Utils.I, K and M, always with
 * "sp_InsertOrEdit " as the first argument. Each method validates with
 * BusinessLogic.ValidateBeforePost first. It then builds comma- or AND-led lists field by field
 * and trims the leading separator with Substring. Edit and delete call EquipmentAttachmentPUT
 * first: edit diffs against the entry it returns, while delete discards it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// FiledsList collects column names and ParametersList collects values in the same order.
        /// NewEntry collects "column=value" pairs, and ParameterValuePairsList collects " AND "
        /// conditions for EquipmentFK and Filename only.
        /// </summary>
        public static async Task<List<EquipmentAttachment>> AddNewEntry(EquipmentAttachment EquipmentAttachment)
        {
            await BusinessLogic.ValidateBeforePost(EquipmentAttachment, Utils.CrudAction.Create);
            string FiledsList = ""; string ParameterValuePairsList = ""; string NewValue = ""; string ParametersList = "";
            string NewEntry = "";
            NewValue = Utils.valNull(EquipmentAttachment.EquipmentFK.ToString(CultureInfo.InvariantCulture), true);
            ParameterValuePairsList = ParameterValuePairsList + " AND EquipmentFK = " + NewValue;
            FiledsList += ", EquipmentFK";
            ParametersList += ", " + NewValue;
            NewEntry = NewEntry + ", EquipmentFK=" + NewValue;
            NewValue = Utils.valNull(EquipmentAttachment.Filename);
            ParameterValuePairsList = ParameterValuePairsList + " AND Filename = " + NewValue;
            FiledsList += ", Filename";
            ParametersList += ", " + NewValue;
            NewEntry = NewEntry + ", Filename=" + NewValue;
            NewValue = Utils.valNull(EquipmentAttachment.FileSize.ToString(), true);
            FiledsList += ", FileSize";
            ParametersList += ", " + NewValue;
            NewEntry = NewEntry + ", FileSize=" + NewValue + "";
            NewValue = Utils.valNull(EquipmentAttachment.MimeType);
            FiledsList += ", MimeType";
            ParametersList += ", " + NewValue;
            NewEntry = NewEntry + ", MimeType=" + NewValue;
            NewValue = Utils.valNull(EquipmentAttachment.Notes);
            FiledsList += ", Notes";
            ParametersList += ", " + NewValue;
            NewEntry = NewEntry + ", Notes=" + NewValue;
            NewValue = Utils.valNull(EquipmentAttachment.AttachmentType.ToString(), true);
            FiledsList += ", AttachmentType";
            ParametersList += ", " + NewValue;
            NewEntry = NewEntry + ", AttachmentType=" + NewValue + "";
            NewValue = Utils.valNull(EquipmentAttachment.CreatedBy.ToString(), true);
            FiledsList += ", CreatedBy";
            ParametersList += ", " + NewValue;
            NewEntry = NewEntry + ", CreatedBy=" + NewValue + "";
            NewValue = Utils.valNull(Utils.ToDateString(EquipmentAttachment.CreatedOn));
            FiledsList += ", CreatedOn";
            ParametersList += ", " + NewValue;
            NewEntry = NewEntry + ", CreatedOn=" + NewValue;
            // UpdatedBy and UpdatedOn are always sent as null and IsDeleted as 0, whatever the
            // caller set.
            NewValue = "null";
            FiledsList += ", UpdatedBy";
            ParametersList += ", " + NewValue;
            NewEntry = NewEntry + ", UpdatedBy=" + NewValue + "";
            NewValue = "null";
            FiledsList += ", UpdatedOn";
            ParametersList += ", " + NewValue;
            NewEntry = NewEntry + ", UpdatedOn='" + NewValue;
            NewValue = "0";
            FiledsList += ", IsDeleted";
            ParametersList += ", " + NewValue;
            NewEntry = NewEntry + ", IsDeleted=" + NewValue + "";
            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". For
            // example, ", EquipmentFK, Filename, ..." becomes "EquipmentFK, Filename, ...", and "
            // AND EquipmentFK = 4 AND Filename = ..." becomes "EquipmentFK = 4 AND Filename =
            // ...".
            List<EquipmentAttachment> MyList = DTO.EquipmentAttachment(await Utils.I("sp_InsertOrEdit ", FiledsList.Substring(2), ParametersList.Substring(2), NewEntry.Substring(2), ParameterValuePairsList.Substring(5)));
            return MyList;
        }
        public static async Task<List<EquipmentAttachment>> EditExistingEntry(EquipmentAttachment EquipmentAttachment)
        {
            await BusinessLogic.ValidateBeforePost(EquipmentAttachment, Utils.CrudAction.Edit);
            string NewEntry = ""; string ParameterValuePairsList = ""; string NewValue = ""; string OldValue = "";
            // OldEntry is the baseline each field is compared against.
            EquipmentAttachment OldEntry = await EquipmentAttachmentPUT(EquipmentAttachment);
            NewValue = Utils.valNull(EquipmentAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key is built with a ", " prefix here rather than " AND ", so Substring(2) trims
            // it.
            ParameterValuePairsList = ParameterValuePairsList + ", EntryID=" + NewValue;
            NewValue = Utils.valNull(EquipmentAttachment.EquipmentFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldEntry.EquipmentFK.ToString(CultureInfo.InvariantCulture), true);
            // A field is added only when its formatted value changed. If only FileSize differs, K
            // receives "FileSize=<value>" and "EntryID=<n>".
            if (!(NewValue == OldValue)) NewEntry = NewEntry + ", EquipmentFK=" + NewValue;
            NewValue = Utils.valNull(EquipmentAttachment.Filename);
            OldValue = Utils.valNull(OldEntry.Filename);
            if (!(NewValue == OldValue)) NewEntry = NewEntry + ", Filename=" + NewValue;
            NewValue = Utils.valNull(EquipmentAttachment.FileSize.ToString(), true);
            OldValue = Utils.valNull(OldEntry.FileSize.ToString(), true);
            if (!(NewValue == OldValue)) NewEntry = NewEntry + ", FileSize=" + NewValue + "";
            NewValue = Utils.valNull(EquipmentAttachment.MimeType);
            OldValue = Utils.valNull(OldEntry.MimeType);
            if (!(NewValue == OldValue)) NewEntry = NewEntry + ", MimeType=" + NewValue;
            NewValue = Utils.valNull(EquipmentAttachment.Notes);
            OldValue = Utils.valNull(OldEntry.Notes);
            if (!(NewValue == OldValue)) NewEntry = NewEntry + ", Notes=" + NewValue;
            NewValue = Utils.valNull(EquipmentAttachment.AttachmentType.ToString(), true);
            OldValue = Utils.valNull(OldEntry.AttachmentType.ToString(), true);
            if (!(NewValue == OldValue)) NewEntry = NewEntry + ", AttachmentType=" + NewValue + "";
            NewValue = Utils.valNull(EquipmentAttachment.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(OldEntry.UpdatedBy.ToString(), true);
            if (!(NewValue == OldValue)) NewEntry = NewEntry + ", UpdatedBy=" + NewValue + "";
            NewValue = Utils.valNull(Utils.ToDateString(EquipmentAttachment.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(OldEntry.UpdatedOn));
            if (!(NewValue == OldValue)) NewEntry = NewEntry + ", UpdatedOn=" + NewValue;
            NewValue = Utils.valNull(EquipmentAttachment.IsDeleted.ToString((CultureInfo.InvariantCulture)), true);
            OldValue = Utils.valNull(OldEntry.IsDeleted.ToString((CultureInfo.InvariantCulture)), true);
            if (!(NewValue == OldValue)) NewEntry = NewEntry + ", IsDeleted=" + NewValue + "";
            // When nothing changed, null is returned without calling Utils.K.
            if (NewEntry == "")
                return null;
            // Single quotes in the key text are doubled before it is passed.
            List<EquipmentAttachment> MyList = DTO.EquipmentAttachment(await Utils.K("sp_InsertOrEdit ", NewEntry.Substring(2), ParameterValuePairsList.Substring(2).Replace("'", "''")));
            return MyList;
        }
        public static async Task<int> DeleteExistingEntry(EquipmentAttachment EquipmentAttachment)
        {
            await BusinessLogic.ValidateBeforePost(EquipmentAttachment, Utils.CrudAction.Delete);
            string ActionQuery = ""; string EntryID = "";
            // OldEntry is not used after this call. The call runs before the delete is built.
            EquipmentAttachment OldEntry = await EquipmentAttachmentPUT(EquipmentAttachment);
            EntryID = EquipmentAttachment.EntryID.ToString((CultureInfo.InvariantCulture));
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            ActionQuery = ActionQuery + ", EntryID=" + EntryID;
            // M receives "EntryID=<n>" with single quotes doubled, and its int result is returned
            // unchanged.
            int RetVal = await Utils.M($"sp_InsertOrEdit ", ActionQuery.Substring(2).Replace("'", "''"));
            return RetVal;
        }
    }
}
