/*
 * Validates an InvoiceProcessingException for creation and then inserts it through a database
 * helper. Five strings are built in parallel, field by field, from fragments fetched with OTWB.B
 * and the item's values. Only the first three fields also feed spparams. The strings are trimmed
 * at the front and passed to Utils.I, and DTO turns the returned reader into the result list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<InvoiceProcessingException>> InvoiceProcessingException(InvoiceProcessingException costitem)
        {
            // Awaited before any string is built, so if validation throws, Utils.I is never
            // called.
            await BusinessLogic.ValidateBeforePost(costitem, Utils.CrudAction.Create);

            // Insert into db.
            string spname, spparams, spvalues, varlist, spnamevalues;

            // All five strings start from the same fragment, which the Substring calls below trim
            // away again.
            spname = spparams = spvalues = varlist = spnamevalues = OTWB.B(1525);

            // The integer keys are formatted with the invariant culture, so the digits do not
            // depend on the server locale.
            int val = costitem.InvoiceFK;
            // The integer fields pass true as the second argument, while the date and text fields
            // leave it out.
            varlist = Utils.valNull(val.ToString(CultureInfo.InvariantCulture), true);
            spparams = spparams + OTWB.B(1572749) + varlist; spvalues = spvalues + OTWB.B(2226) + varlist;

            spname += OTWB.B(1547005);
            spnamevalues = spnamevalues + OTWB.B(1547028) + varlist;

            val = costitem.ExceptionTypeFK;
            varlist = Utils.valNull(val.ToString(CultureInfo.InvariantCulture), true);
            spparams = spparams + OTWB.B(1590279) + varlist; spvalues = spvalues + OTWB.B(2226) + varlist;

            spname += OTWB.B(1590326);
            spnamevalues = spnamevalues + OTWB.B(1590361) + varlist;

            varlist = Utils.valNull(Utils.ToDateString(costitem.DateRaised));
            spparams = spparams + OTWB.B(1590402) + varlist; spvalues = spvalues + OTWB.B(2226) + varlist;

            spname += OTWB.B(1590439);
            spnamevalues = spnamevalues + OTWB.B(1590464) + varlist;

            // From DateResolved onward, fields add to spvalues and spnamevalues but no longer to
            // spparams.
            varlist = Utils.valNull(Utils.ToDateString(costitem.DateResolved));
            spvalues = spvalues + OTWB.B(2226) + varlist;

            spname += OTWB.B(1590495);
            spnamevalues = spnamevalues + OTWB.B(1590524) + varlist;

            varlist = Utils.valNull(costitem.ExceptionNotes);
            spvalues = spvalues + OTWB.B(2226) + varlist;

            spname += OTWB.B(1590559);
            spnamevalues = spnamevalues + OTWB.B(1590592) + varlist;

            varlist = Utils.valNull(costitem.ResolutionNotes);
            spvalues = spvalues + OTWB.B(2226) + varlist;

            spname += OTWB.B(1590631);
            spnamevalues = spnamevalues + OTWB.B(1590666) + varlist;

            varlist = Utils.valNull(costitem.CreatedBy.ToString(), true);
            spvalues = spvalues + OTWB.B(2226) + varlist;

            spname += OTWB.B(1492285);
            spnamevalues = spnamevalues + OTWB.B(1492308) + varlist;

            varlist = Utils.valNull(Utils.ToDateString(costitem.CreatedOn));
            spvalues = spvalues + OTWB.B(2226) + varlist;

            spname += OTWB.B(1492337);
            spnamevalues = spnamevalues + OTWB.B(1492360) + varlist;

            // The last three columns take fixed fragments rather than values from costitem.
            varlist = OTWB.B(1525);
            spvalues = spvalues + OTWB.B(2226) + varlist;

            spname += OTWB.B(1492389);
            spnamevalues = spnamevalues + OTWB.B(1492412) + varlist;

            varlist = OTWB.B(1525);
            spvalues = spvalues + OTWB.B(2226) + varlist;

            spname += OTWB.B(1492441);
            spnamevalues = spnamevalues + OTWB.B(1492464) + varlist;

            varlist = OTWB.B(1534);
            spvalues = spvalues + OTWB.B(2226) + varlist;

            spname += OTWB.B(1492493);
            spnamevalues = spnamevalues + OTWB.B(1492516) + varlist;

            // Each Substring throws if its string is shorter than the count it trims, so the first
            // appended fragments must be long enough.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(1597137), spname.Substring(2), spvalues.Substring(2), spnamevalues.Substring(2), spparams.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            // DTO maps the reader into the list this method returns.
            return DTO.InvoiceProcessingException(dr);
        }
    }
}
