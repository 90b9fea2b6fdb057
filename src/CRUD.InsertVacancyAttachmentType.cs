/*
 * Builds the texts for creating a VacancyAttachmentType and passes them to Utils.I. After
 * validation for the Create action, each field is formatted with valNull and appended to three
 * accumulators: PropertyNames, PropertyValues and ChangedPropertyNames. Only the name also goes
 * into OriginalPropertyValues. The last three slots take fixed texts rather than values from C.
 * Each accumulator loses its leading characters before the call, and DTO.VacancyAttachmentType
 * maps the returned reader into the list that is returned.
 */
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VacancyAttachmentType>> InsertVacancyAttachmentType(VacancyAttachmentType C)
        {
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
#pragma warning disable 219
            string PropertyNames = "";
            string OriginalPropertyValues = "";
            string Value2 = "";
            string PropertyValues = "";
            string ChangedPropertyNames = "";
#pragma warning restore 219
            // The name is the only value also added to OriginalPropertyValues, which later loses
            // five leading characters and has one text replaced.
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(C.VacancyAttachmentTypeName);
            OriginalPropertyValues = OriginalPropertyValues + global::A.OTWB.B(2431489) + Value2;
            PropertyValues = PropertyValues + global::A.OTWB.B(2226) + Value2;
            PropertyNames += global::A.OTWB.B(2431556);
            ChangedPropertyNames = ChangedPropertyNames + global::A.OTWB.B(2431611) + Value2;
            // A bool always formats as True or False here, so Value2 is one of those two texts
            // before valNull sees it.
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(C.IsRequired.ToString((System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture), true);
            PropertyValues = PropertyValues + global::A.OTWB.B(2226) + Value2;
            PropertyNames += global::A.OTWB.B(1511118);
            ChangedPropertyNames = ChangedPropertyNames + global::A.OTWB.B(1511143) + Value2;
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
            PropertyValues = PropertyValues + global::A.OTWB.B(2226) + Value2;
            PropertyNames += global::A.OTWB.B(1492285);
            ChangedPropertyNames = ChangedPropertyNames + global::A.OTWB.B(1492308) + Value2;
            // CreatedOn goes through ToDateString before valNull, so the date reaches the lists in
            // that helper's format, not in the format the thread culture would give.
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.CreatedOn));
            PropertyValues = PropertyValues + global::A.OTWB.B(2226) + Value2;
            PropertyNames += global::A.OTWB.B(1492337);
            ChangedPropertyNames = ChangedPropertyNames + global::A.OTWB.B(1492360) + Value2;
            // This slot and the next two are filled with fixed texts, so whatever C holds for them
            // is never sent on create.
            Value2 = global::A.OTWB.B(1525);
            PropertyValues = PropertyValues + global::A.OTWB.B(2226) + Value2;
            PropertyNames += global::A.OTWB.B(1492389);
            ChangedPropertyNames = ChangedPropertyNames + global::A.OTWB.B(1492412) + Value2;
            Value2 = global::A.OTWB.B(1525);
            PropertyValues = PropertyValues + global::A.OTWB.B(2226) + Value2;
            PropertyNames += global::A.OTWB.B(1492441);
            ChangedPropertyNames = ChangedPropertyNames + global::A.OTWB.B(1492464) + Value2;
            Value2 = global::A.OTWB.B(1534);
            PropertyValues = PropertyValues + global::A.OTWB.B(2226) + Value2;
            PropertyNames += global::A.OTWB.B(1492493);
            ChangedPropertyNames = ChangedPropertyNames + global::A.OTWB.B(1492516) + Value2;
            // Substring(2) cuts two characters off the front of each list, and Substring(5) cuts
            // five off OriginalPropertyValues. The texts appended first must therefore be at least
            // that long, or the call throws.
            System.Data.SqlClient.SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2431672), PropertyNames.Substring(2), PropertyValues.Substring(2), ChangedPropertyNames.Substring(2), OriginalPropertyValues.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.VacancyAttachmentType(DR);
        }
    }
}
