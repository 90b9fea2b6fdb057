/*
 * Reads WsNqrRequest rows through several overloads and inserts WsNqrRequestTrans rows. Query
 * fragments and column texts come from OTWB.B lookups by number, and the caller's values are
 * spliced between them. Each read sends its text through V and maps the rows with
 * DTO.WsNqrRequest. Create first runs BusinessLogic.ValidateBeforePost, then builds parallel lists
 * of keys, values and pairs that are passed together to I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Globalization;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Reads the first page using the page number and size defaults from Utils.
        /// </summary>
        public static async Task<List<WsNqrRequest>> WsNqrRequest()
        {
            SqlDataReader dr = await V(Models.WsNqrRequest.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.WsNqrRequest(dr);
        }

        /// <summary>
        /// R is appended as an invariant-culture integer after the fixed query text.
        /// </summary>
        public static async Task<List<WsNqrRequest>> WsNqrRequest(int R)
        {
            SqlDataReader dr = await V(OTWB.B(2351779) + R.ToString(CultureInfo.InvariantCulture));
            return DTO.WsNqrRequest(dr);
        }

        /// <summary>
        /// F is put into the SQL unquoted, so it must parse as an int unless it equals the
        /// OTWB.B(1525) value. E is limited to 150 characters unless it equals that same value.
        /// </summary>
        public static async Task<List<WsNqrRequest>> WsNqrRequest(string F, string E)
        {
            int e;
            // Calling ToLower means F must not be null. For example, "12" passes and "ab" throws.
            if (F.ToLower() != OTWB.B(1525) && !int.TryParse(F, out e))
                throw new Exception(OTWB.B(2351844));

            if (E.ToLower() != OTWB.B(1525) && E.Length > 150)
                throw new Exception(OTWB.B(2351925));

            // F goes in directly, already checked as numeric, while E goes through
            // SingleQuotesExceptNull.
            SqlDataReader dr = await V(OTWB.B(2352042) + F + OTWB.B(2348767) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(E));
            return DTO.WsNqrRequest(dr);
        }


        public static async Task<List<WsNqrRequest>> WsNqrRequest(string F, int S, int E)
        {
            SqlDataReader dr = await V(Models.WsNqrRequest.ALL(F, S, E));
            return DTO.WsNqrRequest(dr);
        }

        public static async Task<List<WsNqrRequest>> WsNqrRequest(string O, int F, int S, string W)
        {
            // W is appended as raw SQL, so IsFilterCondition has to approve it first.
            if (!IsFilterCondition(W)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(Models.WsNqrRequest.ALL(O, F, S) + W);
            return DTO.WsNqrRequest(dr);
        }

        public static async Task<List<WsNqrRequest>> GET_Paging(string E, string F, int G, int X, int S)
        {
            // F lies between two fixed fragments and is appended as raw SQL, so it is checked
            // first; G follows as an invariant-culture integer.
            if (!IsFilterCondition(F)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(Models.WsNqrRequest.ALL(E, X, S) + OTWB.B(1493668) + F + OTWB.B(1493675) + G.ToString(CultureInfo.InvariantCulture));
            return DTO.WsNqrRequest(dr);
        }


        /// <summary>
        /// Builds four strings per insert: K for keys, w for values, z for pairs, and S, which only
        /// WsNqrRequestFK and RowCnt feed into.
        /// </summary>
        public static async Task<List<WsNqrRequestTrans>> Create(WsNqrRequestTrans T)
        {
            await BusinessLogic.ValidateBeforePost(T, CrudAction.Create);

            // Each field appends a separator fragment first, and those leading fragments are cut
            // off once the strings are complete.
            string K = "";
            string S = "";
            string w = "";
            string z = "";
            string val = "";


            // Only this field and RowCnt add to S, the last argument passed to I.
            val = valNull(T.WsNqrRequestFK.ToString(CultureInfo.InvariantCulture), true); S += OTWB.B(2352159) + val; w += OTWB.B(2226) + val; K += OTWB.B(2230478); z += OTWB.B(2230511) + val;
            val = valNull(T.RowCnt.ToString(CultureInfo.InvariantCulture), true); S += OTWB.B(2352204) + val; w += OTWB.B(2226) + val; K += OTWB.B(2352233); z += OTWB.B(2352250) + val;
            val = valNull(T.account_name); w += OTWB.B(2226) + val; K += OTWB.B(2348866); z += OTWB.B(2348895) + val;
            val = valNull(T.account_number); w += OTWB.B(2226) + val; K += OTWB.B(2348930); z += OTWB.B(2348963) + val;
            val = valNull(T.bank_no); w += OTWB.B(2226) + val; K += OTWB.B(2349046); z += OTWB.B(2349065) + val;
            val = valNull(T.contact); w += OTWB.B(2226) + val; K += OTWB.B(2349246); z += OTWB.B(2349265) + val;
            val = valNull(T.email); w += OTWB.B(2226) + val; K += OTWB.B(2349290); z += OTWB.B(2349305) + val;
            val = valNull(T.name); w += OTWB.B(2226) + val; K += OTWB.B(2349530); z += OTWB.B(2349543) + val;
            // For a nullable numeric field with no value, the text becomes an empty string before
            // valNull, and the flag argument is true as for other numbers.
            val = valNull(T.phone?.ToString(CultureInfo.InvariantCulture) ?? "", true); w += OTWB.B(2226) + val; K += OTWB.B(2350674); z += OTWB.B(2350689) + val;
            val = valNull(T.sub_amount?.ToString(CultureInfo.InvariantCulture) ?? "", true); w += OTWB.B(2226) + val; K += OTWB.B(2350906); z += OTWB.B(2350931) + val;
            val = valNull(T.sub_email); w += OTWB.B(2226) + val; K += OTWB.B(2352273); z += OTWB.B(2352296) + val;
            // sub_fixed uses the default ToString with no culture argument, unlike the numeric
            // fields around it.
            val = valNull(T.sub_fixed.ToString(), true); w += OTWB.B(2226) + val; K += OTWB.B(2350962); z += OTWB.B(2350985) + val;
            val = valNull(T.sub_name); w += OTWB.B(2226) + val; K += OTWB.B(2352325); z += OTWB.B(2352346) + val;
            val = valNull(T.sub_phone_number?.ToString(CultureInfo.InvariantCulture) ?? "", true); w += OTWB.B(2226) + val; K += OTWB.B(2352373); z += OTWB.B(2352410) + val;
            val = valNull(T.tin); w += OTWB.B(2226) + val; K += OTWB.B(2351162); z += OTWB.B(2351173) + val;
            val = valNull(T.CreatedBy.ToString(), true); w += OTWB.B(2226) + val; K += OTWB.B(1492285); z += OTWB.B(1492308) + val;
            val = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(T.CreatedOn)); w += OTWB.B(2226) + val; K += OTWB.B(1492337); z += OTWB.B(1492360) + val;
            // These three columns take fixed values from OTWB.B rather than properties of T.
            val = OTWB.B(1525); w += OTWB.B(2226) + val; K += OTWB.B(1492389); z += OTWB.B(1492412) + val;
            val = OTWB.B(1525); w += OTWB.B(2226) + val; K += OTWB.B(1492441); z += OTWB.B(1492464) + val;
            val = OTWB.B(1534); w += OTWB.B(2226) + val; K += OTWB.B(1492493); z += OTWB.B(1492516) + val;
            val = valNull(T.usr_notes); w += OTWB.B(2226) + val; K += OTWB.B(2352453); z += OTWB.B(2352476) + val;
            val = valNull(T.EdReference); w += OTWB.B(2226) + val; K += OTWB.B(2351682); z += OTWB.B(2351709) + val;

            // K, w and z lose their first two characters and S its first five, and S then goes
            // through a Replace before the call.
            SqlDataReader dr = await I(
                OTWB.B(2352505), K.Substring(2), w.Substring(2), z.Substring(2), S.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.WsNqrRequestTrans(dr);
        }
    }
}
