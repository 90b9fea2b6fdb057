/*
 * Inserts a TitleDocValidationAppnProcessing row by passing the
 * spCreateTitleDocValidationAppnProcessing name to Utils.I after create validation. Each field is
 * formatted once into p and appended to parallel lists of column names, positional values and
 * name=value pairs. Each entry starts with a comma that Substring(1) removes at the call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TitleDocValidationAppnProcessing>> TitleDocValidationAppnProcessing(TitleDocValidationAppnProcessing C)
        {
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            var ColNames = "";
            var Values = "";
            var ValuesSP = "";
            var ValuesNamedSP = "";
            var p = "";

            // Only the first four fields also go into Values, which feeds the last argument of the
            // call.
            p = Utils.valNull(C.TitleDocValidationAppnFK.ToString(CultureInfo.InvariantCulture), true); ColNames += ",Title___Doc___Validation___Appn"; Values += "," + p; ValuesSP += "," + p; ValuesNamedSP += ",Title___Doc___Validation___Appn=" + p;
            p = Utils.valNull(C.TitleDocValidationAppnProcessingActionFK.ToString(CultureInfo.InvariantCulture), true); ColNames += ",Title___Doc___Validation___Appn___Processing___Action"; Values += "," + p; ValuesSP += "," + p; ValuesNamedSP += ",Title___Doc___Validation___Appn___Processing___Action=" + p;
            p = Utils.valNull(C.ActionBy.ToString(CultureInfo.InvariantCulture), true); ColNames += ",Action___By"; Values += "," + p; ValuesSP += "," + p; ValuesNamedSP += ",Action___By=" + p;
            p = Utils.valNull(Utils.ToDateString(C.DateStarted)); ColNames += ",Date___Started"; Values += "," + p; ValuesSP += "," + p; ValuesNamedSP += ",Date___Started=" + p;
            p = Utils.valNull(Utils.ToDateString(C.DateCompleted)); ColNames += ",Date___Completed"; ValuesSP += "," + p; ValuesNamedSP += ",Date___Completed=" + p;
            p = Utils.valNull(C.Notes); ColNames += ",Notes"; ValuesSP += "," + p; ValuesNamedSP += ",Notes=" + p;
            p = Utils.valNull(C.CreatedBy.ToString(), true); ColNames += ",Created___By"; ValuesSP += "," + p; ValuesNamedSP += ",Created___By=" + p;
            p = Utils.valNull(Utils.ToDateString(C.CreatedOn)); ColNames += ",Created___On"; ValuesSP += "," + p; ValuesNamedSP += ",Created___On=" + p;
            // The session columns take globalv1 and the client IP column takes 0, not values from
            // C.
            p = globalv1; ColNames += ",Created___Session"; ValuesSP += "," + p; ValuesNamedSP += ",Created___Session=" + p;
            p = globalv1; ColNames += ",Created___Session"; ValuesSP += "," + p; ValuesNamedSP += ",Created___Session=" + p;
            p = "0"; ColNames += ",Created___ClientIP"; ValuesSP += "," + p; ValuesNamedSP += ",Created___ClientIP=" + p;

            // The rows Utils.I returns come back through the reader and are mapped with
            // DTO.TitleDocValidationAppnProcessing.
            var reader = await I("spCreateTitleDocValidationAppnProcessing", ColNames.Substring(1), ValuesSP.Substring(1), ValuesNamedSP.Substring(1), Values.Substring(5).Replace(",", "AND"));

            return DTO.TitleDocValidationAppnProcessing(reader);
        }
    }


}
