/*
 * Validates an EmailSendingTemplate, then turns its properties into four strings: a column list, a
 * value list, an assignment list and a match condition. These strings go to Utils.I with one more
 * encoded argument, and DTO.EmailSendingTemplate maps the returned reader.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<EmailSendingTemplate>> Create(EmailSendingTemplate item)
        {
            // Validation is awaited before any string is built, so a throwing check stops the call
            // before Utils.I runs.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            // For each column, fields and values each get an entry and sets gets one too; only
            // TemplateName and EmailFrom also add to where.
            string fields = "";
            string where = "";
            string value = "";
            string values = "";
            string sets = "";
            value = Utils.valNull(item.TemplateName);
            where = where + global::A.OTWB.B(2447133) + value;
            values = values + global::A.OTWB.B(2226) + value;
            fields += global::A.OTWB.B(2447174);
            sets = sets + global::A.OTWB.B(2447203) + value;
            value = Utils.valNull(item.EmailFrom);
            where = where + global::A.OTWB.B(2447238) + value;
            values = values + global::A.OTWB.B(2226) + value;
            fields += global::A.OTWB.B(2447273);
            sets = sets + global::A.OTWB.B(2447296) + value;
            value = Utils.valNull(item.EmailHtml);
            values = values + global::A.OTWB.B(2226) + value;
            fields += global::A.OTWB.B(2447325);
            sets = sets + global::A.OTWB.B(2447348) + value;
            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            fields += global::A.OTWB.B(1492285);
            sets = sets + global::A.OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            fields += global::A.OTWB.B(1492337);
            sets = sets + global::A.OTWB.B(1492360) + value;
            // The last three columns take fixed encoded values instead of item properties.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            fields += global::A.OTWB.B(1492389);
            sets = sets + global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            fields += global::A.OTWB.B(1492441);
            sets = sets + global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            fields += global::A.OTWB.B(1492493);
            sets = sets + global::A.OTWB.B(1492516) + value;
            // Substring(2) drops the leading characters before the first entry of each list, and
            // where loses its first five.
            var reader = await Utils.I(global::A.OTWB.B(2447377), fields.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.EmailSendingTemplate(reader);
        }
    }
}
