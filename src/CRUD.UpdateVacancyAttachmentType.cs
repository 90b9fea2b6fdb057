/*
 * Sends only the fields of a VacancyAttachmentType that differ from the record returned by
 * VacancyAttachmentTypeCheck. After validation for the Edit action, each editable field of C and
 * of that record is formatted the same way with valNull and compared as strings. A field enters
 * ChangedPropertyNames only when its two texts differ, while EntryID builds the key text in
 * PropertyNames. If nothing differs, the method returns null without calling Utils.K. Otherwise
 * DTO.VacancyAttachmentType maps the reader from K.
 */
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VacancyAttachmentType>> UpdateVacancyAttachmentType(VacancyAttachmentType C)
        {
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
#pragma warning disable 219
            string ChangedPropertyNames = "";
            string PropertyNames = "";
#pragma warning restore 219
            VacancyAttachmentType O = await CRUD.VacancyAttachmentTypeCheck(C);
#pragma warning disable 219
            // OriginalValue must not be null, because every comparison below reads from it and
            // would throw NullReferenceException.
            VacancyAttachmentType OriginalValue = O;
            O = null;
#pragma warning restore 219
            string Value1 = ErpWeb.Services.MyCode.Utils.valNull(C.EntryID.ToString((System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture), true);
            PropertyNames = PropertyNames + global::A.OTWB.B(1492638) + Value1;
            string Value2 = ErpWeb.Services.MyCode.Utils.valNull(C.VacancyAttachmentTypeName);
            string OriginalValue2 = ErpWeb.Services.MyCode.Utils.valNull(OriginalValue.VacancyAttachmentTypeName);
            // The comparison is between formatted strings, so two values that valNull turns into
            // the same text count as unchanged.
            if ((Value2 != OriginalValue2))
                ChangedPropertyNames = ChangedPropertyNames + global::A.OTWB.B(2431611) + Value2;
            bool Value3 = C.IsRequired;
            // Both sides of each bool comparison are formatted identically. For example, True on
            // both sides adds nothing, while True against False adds the new value.
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(Value3.ToString((System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture), true);
            bool OriginalValue3 = OriginalValue.IsRequired;
            OriginalValue2 = ErpWeb.Services.MyCode.Utils.valNull(OriginalValue3.ToString((System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture), true);
            if ((Value2 != OriginalValue2))
                ChangedPropertyNames = ChangedPropertyNames + global::A.OTWB.B(1511143) + Value2;
            // UpdatedBy and UpdatedOn are compared like the other fields, so they are sent only
            // when they differ from the stored record.
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(C.UpdatedBy.ToString(), true);
            OriginalValue2 = ErpWeb.Services.MyCode.Utils.valNull(OriginalValue.UpdatedBy.ToString(), true);
            if ((Value2 != OriginalValue2))
                ChangedPropertyNames = ChangedPropertyNames + global::A.OTWB.B(1492412) + Value2;
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.UpdatedOn));
            OriginalValue2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(OriginalValue.UpdatedOn));
            if ((Value2 != OriginalValue2))
                ChangedPropertyNames = ChangedPropertyNames + global::A.OTWB.B(1492464) + Value2;
            Value3 = C.IsDeleted;
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(Value3.ToString((System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture), true);
            Value3 = OriginalValue.IsDeleted;
            OriginalValue2 = ErpWeb.Services.MyCode.Utils.valNull(Value3.ToString((System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture), true);
            if ((Value2 != OriginalValue2))
                ChangedPropertyNames = ChangedPropertyNames + global::A.OTWB.B(1492516) + Value2;
            // With no difference found, the method returns null rather than an empty list, so
            // callers must test for null.
            if ((ChangedPropertyNames == ""))
                return null;
            // Only the changed entries and the key text reach K, and Substring(2) and Substring(5)
            // need at least that many leading characters in each text.
            System.Data.SqlClient.SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2431672), ChangedPropertyNames.Substring(2), PropertyNames.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.VacancyAttachmentType(DR);
        }
    }
}
