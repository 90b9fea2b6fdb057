/*
 * Inserts one EmailReportHistory row by building four text lists from the object, handing them to
 * Utils.I, and mapping the returned reader through DTO.EmailReportHistory. Columns, Values and
 * UpdateEquals grow in the same order, with one entry per column. Equals collects only
 * EmailReportScheduleFK and LastRunTime as the matching key. Every entry begins with a separator,
 * which is cut off before the call.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.Models;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<EmailReportHistory>> Create(EmailReportHistory Obj)
        {
            // Create validation runs before any text is built, so a rejected object never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(Obj, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            String Values = "";
            String Columns = "";
            String Equals = "";
            String UpdateEquals = "";
        
            String Value = "";
            // The schedule key and the run time also go into Equals, which makes that pair the
            // lookup key.
            Value = ErpWeb.Services.MyCode.Utils.valNull(Obj.EmailReportScheduleFK.ToString(), true);
            Equals += OTWB.B(2450091) + Value;
            Values += OTWB.B(2226) + Value;
            Columns += OTWB.B(2450150);
            UpdateEquals += OTWB.B(2450197) + Value;
        
            Value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Obj.LastRunTime));
            Equals += OTWB.B(2450250) + Value;
            Values += OTWB.B(2226) + Value;
            Columns += OTWB.B(2450289);
            UpdateEquals += OTWB.B(2450316) + Value;
        
            // ErrorMessage, CreatedBy and CreatedOn are written but are not part of the key.
            Value = ErpWeb.Services.MyCode.Utils.valNull(Obj.ErrorMessage);
            Values += OTWB.B(2226) + Value;
            Columns += OTWB.B(1860672);
            UpdateEquals += OTWB.B(1860701) + Value;
        
            Value = ErpWeb.Services.MyCode.Utils.valNull(Obj.CreatedBy.ToString(), true);
            Values += OTWB.B(2226) + Value;
            Columns += OTWB.B(1492285);
            UpdateEquals += OTWB.B(1492308) + Value;
        
            Value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Obj.CreatedOn));
            Values += OTWB.B(2226) + Value;
            Columns += OTWB.B(1492337);
            UpdateEquals += OTWB.B(1492360) + Value;
        
            // The last three columns take fixed OTWB.B texts rather than values from Obj, so
            // whatever the caller set for them is not sent.
            Value = OTWB.B(1525);
            Values += OTWB.B(2226) + Value;
            Columns += OTWB.B(1492389);
            UpdateEquals += OTWB.B(1492412) + Value;
        
            Value = OTWB.B(1525);
            Values += OTWB.B(2226) + Value;
            Columns += OTWB.B(1492441);
            UpdateEquals += OTWB.B(1492464) + Value;
        
            Value = OTWB.B(1534);
            Values += OTWB.B(2226) + Value;
            Columns += OTWB.B(1492493);
            UpdateEquals += OTWB.B(1492516) + Value;

            

            // Columns, Values and UpdateEquals lose their first two characters and Equals its
            // first five, which removes each leading separator. Equals also has one OTWB.B text
            // replaced by another. The reader is disposed when the block ends, after
            // DTO.EmailReportHistory has read it.
            using (SqlDataReader dr = await Utils.I(OTWB.B(2450349), "" + Columns.Substring(2), "" + Values.Substring(2), "" + UpdateEquals.Substring(2), ("" + Equals.Substring(5)).Replace(OTWB.B(1492606), OTWB.B(1492621))))
            {
                return DTO.EmailReportHistory(dr);
            };

        }
        
    }
}
