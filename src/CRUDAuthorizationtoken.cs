using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using OTWB = global::A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The result is a list: whatever rows I's reader yields, mapped by
        /// DTO.WsHeritageAuthorizationToken.
        /// </summary>
        public static async Task<List<WsHeritageAuthorizationToken>> PostWsHeritageAuthorizationToken(WsHeritageAuthorizationToken WsHeritageAuthorizationToken)
        {
            // str collects one fragment per field, str2 each value after OTWB.B(2226), str5
            // fragment-value pairs, and str4 only the first three fields (WsheritageApiFK,
            // CustomerID, UserName).
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            await BusinessLogic.ValidateBeforePost(WsHeritageAuthorizationToken, CrudAction.Create);
            // The foreign key is formatted with the invariant culture, so its digits do not depend
            // on the server's locale; only it and CreatedBy are passed to valNull with true.
            str3 = Utils.valNull(WsHeritageAuthorizationToken.WsheritageApiFK.ToString(CultureInfo.InvariantCulture), true);
            str4 = str4 + OTWB.B(2139145) + str3;
            str2 = str2 + OTWB.B(2226) + str3;
            str += OTWB.B(2139192);
            str5 = str5 + OTWB.B(2139227) + str3;
            str3 = Utils.valNull(WsHeritageAuthorizationToken.CustomerID);
            str4 = str4 + OTWB.B(2126023) + str3;
            str2 = str2 + OTWB.B(2226) + str3;
            str += OTWB.B(2126060);
            str5 = str5 + OTWB.B(2126085) + str3;
            str3 = Utils.valNull(WsHeritageAuthorizationToken.UserName);
            str4 = str4 + OTWB.B(2126116) + str3;
            str2 = str2 + OTWB.B(2226) + str3;
            str += OTWB.B(2056016);
            str5 = str5 + OTWB.B(2056037) + str3;
            // From Password onward, fields go into str, str2 and str5 but are left out of str4.
            str3 = Utils.valNull(WsHeritageAuthorizationToken.Password);
            str2 = str2 + OTWB.B(2226) + str3;
            str += OTWB.B(1506853);
            str5 = str5 + OTWB.B(1506874) + str3;
            str3 = Utils.valNull(WsHeritageAuthorizationToken.Token);
            str2 = str2 + OTWB.B(2226) + str3;
            str += OTWB.B(1980519);
            str5 = str5 + OTWB.B(1980534) + str3;
            str3 = Utils.valNull(WsHeritageAuthorizationToken.ResponseCode);
            str2 = str2 + OTWB.B(2226) + str3;
            str += OTWB.B(1868959);
            str5 = str5 + OTWB.B(1868988) + str3;
            str3 = Utils.valNull(WsHeritageAuthorizationToken.ErrorMessage);
            str2 = str2 + OTWB.B(2226) + str3;
            str += OTWB.B(1860672);
            str5 = str5 + OTWB.B(1860701) + str3;
            str3 = Utils.valNull(WsHeritageAuthorizationToken.CreatedBy.ToString(), true);
            str2 = str2 + OTWB.B(2226) + str3;
            str += OTWB.B(1492285);
            str5 = str5 + OTWB.B(1492308) + str3;
            str3 = Utils.valNull(Utils.ToDateString(WsHeritageAuthorizationToken.CreatedOn));
            str2 = str2 + OTWB.B(2226) + str3;
            str += OTWB.B(1492337);
            str5 = str5 + OTWB.B(1492360) + str3;
            // The last three fields take fixed OTWB.B values rather than properties of the input,
            // so the caller cannot set them.
            str3 = OTWB.B(1525);
            str2 = str2 + OTWB.B(2226) + str3;
            str += OTWB.B(1492389);
            str5 = str5 + OTWB.B(1492412) + str3;
            str3 = OTWB.B(1525);
            str2 = str2 + OTWB.B(2226) + str3;
            str += OTWB.B(1492441);
            str5 = str5 + OTWB.B(1492464) + str3;
            str3 = OTWB.B(1534);
            str2 = str2 + OTWB.B(2226) + str3;
            str += OTWB.B(1492493);
            str5 = str5 + OTWB.B(1492516) + str3;
            // Each built string begins with a leading piece that Substring drops: two characters
            // for str, str2 and str5, five for str4, which also gets a Replace before all go to I.
            SqlDataReader rdr = await I(OTWB.B(2139268), str.Substring(2), str2.Substring(2), str5.Substring(2), str4.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.WsHeritageAuthorizationToken(rdr);
        }
    }
}
