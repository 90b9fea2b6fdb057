/*
 * Validates a VacancyAttachmentType for the Delete action, awaits VacancyAttachmentTypeCheck on
 * it, and passes a text built from its EntryID to Utils.M, whose integer result it returns.
 */
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<int> DeleteVacancyAttachmentType(VacancyAttachmentType C)
        {
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
#pragma warning disable 219
            string PropertyNames = "";
#pragma warning restore 219
            // The check is awaited before the key text is built, so it always runs before Utils.M.
            VacancyAttachmentType O = await CRUD.VacancyAttachmentTypeCheck(C);
#pragma warning disable 219
            VacancyAttachmentType OriginalValue = O;
            O = null;
            string Value1 = C.EntryID.ToString((System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Value1))
                Value1 = global::A.OTWB.B(1525);
            PropertyNames = PropertyNames + global::A.OTWB.B(1492638) + Value1;
#pragma warning restore 219
            // Substring(5) drops the first five characters of PropertyNames, so the text appended
            // before Value1 must be at least five characters long or this line throws
            // ArgumentOutOfRangeException.
            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2431672), PropertyNames.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
