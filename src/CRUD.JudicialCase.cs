/*
 * Builds an insert for one judicial case and passes it to Utils.I under the name
 * JudicialCaseCreate, then maps the reader through DTO.JudicialCase. Each field adds its formatted
 * value to a value list, its column to a column list and a name=value pair to an assignment list.
 * Only the case name also goes into the condition string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using sdm = System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD

        /// <summary>
        /// Validates with CrudAction.Create before any string is built.
        /// </summary>
        static async Task<List<JudicialCase>> CreateOrUpdateAsync(JudicialCase T)
        {
            await BusinessLogic.ValidateBeforePost(T, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // L holds columns, Vu values, s assignments and P conditions. Entries start with ", "
            // or " and ", which Substring(2) and Substring(5) strip at the end; for example ",
            // 'A', 3" becomes "'A', 3".
            string L, P, Vu, s;
            L = P = Vu = s = "";
            // Text and date values go through valNull without the flag, and numbers and booleans
            // go through it with true.
            string G_Str, G_Num;
            G_Str = ErpWeb.Services.MyCode.Utils.valNull(T.CaseName);
            // CaseName is the only entry put in P, so the condition passed to Utils.I tests case
            // name alone.
            P += $" and CaseName =" + G_Str;
            Vu = Vu + ", " + G_Str;
            L = L + ", CaseName";

            s = s + ", CaseName=" + G_Str;
            G_Str = ErpWeb.Services.MyCode.Utils.valNull(T.CaseReference);
            Vu = Vu + ", " + G_Str;
            L = L + ", CaseReference";

            s = s + ", CaseReference=" + G_Str;

            G_Num = ErpWeb.Services.MyCode.Utils.valNull(T.CaseTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Vu = Vu + ", " + G_Num;
            L = L + $", CaseTypeFK";

            s = s + $", @CaseTypeFK=" + G_Num;
            G_Str = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(T.DateFiled));
            Vu = Vu + ", " + G_Str;
            L = L + ", DateFiled";

            s = s + ", DateFiled=" + G_Str;
            G_Num = ErpWeb.Services.MyCode.Utils.valNull(T.PoliceStation.ToString(),true);
            Vu = Vu + ", " + G_Num;
            L = L + ", PoliceStation";

            s = s + $", @PoliceStation=" + G_Num;
            G_Num = ErpWeb.Services.MyCode.Utils.valNull(T.JudicialCourtFK.ToString(),true);
            Vu = Vu + ", " + G_Num;
            L = L + $", JudicialCourtFK";

            s = s + $", @JudicialCourtFK=" + G_Num;
            G_Str = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(T.DateAssigned));
            Vu = Vu + ", " + G_Str;
            L = L + ", DateAssigned";

            s = s + ", DateAssigned=" + G_Str;
            G_Str = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(T.HearingStarted));
            Vu = Vu + ", " + G_Str;
            L = L + ", HearingStarted";

            s = s + ", HearingStarted=" + G_Str;
            G_Str = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(T.DateResolved));
            Vu = Vu + ", " + G_Str;
            L = L + ", DateResolved";
            s = s + ", DateResolved=" + G_Str;
            G_Num = ErpWeb.Services.MyCode.Utils.valNull(T.ParentFK.ToString(),true);
            Vu = Vu + ", " + G_Num;
            L = L + $", ParentFK";
            s = s + $", @ParentFK=" + G_Num;
            G_Num = ErpWeb.Services.MyCode.Utils.valNull(T.IsAppeal.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
            Vu = Vu + ", " + G_Num;
            L = L + $", IsAppeal";
            s = s + $", @IsAppeal=" + G_Num;
            G_Num = ErpWeb.Services.MyCode.Utils.valNull(T.CreatedBy.ToString(), true);
            Vu = Vu + ", " + G_Num;
            L = L + ", CreatedBy";
            s = s + $", @CreatedBy=" + G_Num;

            G_Str = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(T.CreatedOn));
            Vu = Vu + ", " + G_Str;
            L = L + ", CreatedOn";
            s = s + ", CreatedOn=" + G_Str;

            // These three columns ignore T: both device columns are always null, and IsDeleted is
            // always 0.
            G_Str = "null";
            Vu = Vu + ", " + G_Str;
            L = L + ", CreatedFromDevice";
            s = s + ", CreatedFromDevice=" + G_Str;

            G_Str = "null";
            Vu = Vu + ", " + G_Str;
            L = L + ", CreatedFromDeviceInfo";
            s = s + ", CreatedFromDeviceInfo=" + G_Str;

            G_Str = "0";
            Vu = Vu + ", " + G_Str;
            L = L + ", IsDeleted";
            s = s + ", IsDeleted=" + G_Str;

            // L, Vu and s list the fields in the same order, so the nth column pairs with the nth
            // value. In P, a quoted 'null' becomes bare null.
            var R = await ErpWeb.Services.MyCode.Utils.I("JudicialCaseCreate", L.Substring(2), Vu.Substring(2), s.Substring(2), P.Substring(5).Replace("'null'","null"));
            return DTO.JudicialCase(R);
        }

        #endregion
    }
}
