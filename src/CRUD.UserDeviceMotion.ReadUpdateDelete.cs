/*
 * Updates, deletes and reads UserDeviceMotion records in the same shape as the other CRUD
 * partials. UPDATE and DELETE validate, then load the stored record through ONE, which checks the
 * row count, the SysRowVersion and cross-user rights before any SQL is built. SQL fragments come
 * from V members and A.V calls and are joined with valNull-rendered values before being passed to
 * K, M or V. Reads wrap UserDeviceMotion.ALL or a single fragment and map the reader with
 * DTO.UserDeviceMotion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// MM holds the new rendered value, VV the stored one and sf the changed assignments, while
        /// QQ carries the EntryID condition. Only fields whose rendered values differ end up in sf.
        /// </summary>
        public static async Task<List<UserDeviceMotion>> UPDATE(UserDeviceMotion RR)
        {
            await BusinessLogic.ValidateBeforePost(RR, CrudAction.Edit);
            string sf = "";
            string QQ = "";
            string MM = "";
            string VV = "";
            // ONE throws on a missing row, a stale SysRowVersion or a refused rights check. Its
            // result R is the comparison baseline.
            UserDeviceMotion O = await CRUD.ONE(RR);
            UserDeviceMotion R = O;
            O = null;
            MM = valNull(RR.EntryID.ToString(CultureInfo.InvariantCulture), true);
            QQ += V.M319b5efb3f5408d9 + MM;
            MM = valNull(RR.UserDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            VV = valNull(R.UserDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            if (MM != VV) sf += V.Mcac0a1fddc646e01 + MM;
            MM = valNull(RR.GoogleStreetName);
            VV = valNull(R.GoogleStreetName);
            if (MM != VV) sf += V.Mab323e958e31be12 + MM;
            MM = valNull(RR.lat.ToString(CultureInfo.InvariantCulture), true);
            VV = valNull(R.lat.ToString(CultureInfo.InvariantCulture), true);
            if (MM != VV) sf += A.V("Mcac0a1fddc646e01") + MM;
            MM = valNull(RR.lng.ToString(CultureInfo.InvariantCulture), true);
            VV = valNull(R.lng.ToString(CultureInfo.InvariantCulture), true);
            if (MM != VV) sf += A.V("M457c0a310a140c67") + MM;
            MM = valNull(ToDateString(RR.PosDate));
            VV = valNull(ToDateString(R.PosDate));
            if (MM != VV) sf += A.V("M25060d44cc044158") + MM;
            MM = valNull(RR.UpdatedBy.ToString(), true);
            VV = valNull(R.UpdatedBy.ToString(), true);
            if (MM != VV) sf += A.V("M319b5efb3f5408d9") + MM;
            MM = valNull(ToDateString(RR.UpdatedOn));
            VV = valNull(ToDateString(R.UpdatedOn));
            if (MM != VV) sf += A.V("M9fb5bf91424c4d35") + MM;
            MM = valNull(RR.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            VV = valNull(R.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (MM != VV) sf += A.V("M6adbfe1bb59f4da0") + MM;
            // When nothing changed the method returns null and sends no SQL.
            if (sf == "") return null;
            // Substring(2) trims sf's first two characters and Substring(5) trims the condition's
            // first five. Every " AND " left in the condition is then turned into " WHERE ".
            List<UserDeviceMotion> LL = DTO.UserDeviceMotion(await K(A.V("Mdcd03361f7c548c9"), sf.Substring(2), QQ.Substring(5).Replace(" AND ", " WHERE ")));
            return LL;
        }
        /// <summary>
        /// Runs ONE only for its checks, then passes the EntryID condition, reshaped the same way
        /// as in UPDATE, to M and returns M's count.
        /// </summary>
        public static async Task<int> DELETE(UserDeviceMotion RR)
        {
            await BusinessLogic.ValidateBeforePost(RR, CrudAction.Delete);
            string sf = "";
            string EE = "";
            UserDeviceMotion O = await CRUD.ONE(RR);
            UserDeviceMotion R = O;
            O = null;
            EE = RR.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(EE)) EE = "0";
            sf += V.M319b5efb3f5408d9 + EE;
            int II = await M(A.V("Mdcd03361f7c548c9"), sf.Substring(5).Replace(" AND ", " WHERE "));
            int LL = II;
            return LL;
        }
        /// <summary>
        /// Returns the single stored record matching RR.EntryID. It throws if there is not exactly
        /// one row or if the SysRowVersion differs.
        /// </summary>
        static async Task<UserDeviceMotion> ONE(UserDeviceMotion RR)
        {
            List<UserDeviceMotion> LL = await UserDeviceMotion(RR.EntryID);
            if (LL == null || LL.Count != 1) throw new Exception(V.M4b594693d2d141a9);
            UserDeviceMotion R = LL[0];
            if (R.SysRowVersion != RR.SysRowVersion) throw new Exception(V.M3b319e4df5424ef8);
            // The rights check applies only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (RR.UpdatedBy.HasValue && R.CreatedBy.HasValue)
                if (R.CreatedBy.Value != RR.UpdatedBy.Value)
                {
                    List<Config> ZZ = await DTO.Config(A.V("Mf450521cc85f4c1d") + RR.UpdatedBy.Value.ToString() + (A.V("M1b3499e16712444a") + A.V("M2756c65a44b34e4e") + A.V("Mae547c5caac64b20") + A.V("M2f82ffd3f9794de8") + A.V("M2c19f423e0b542c4") + A.V("M27d264e0ce3f49cb") + A.V("Mcb07ee0316cf4c50") + A.V("M1b08f05035974a22") + A.V("Mf04f6b18aba94a68")));
                    // Further checks run only when the Config query returns no rows. A non-empty
                    // result lets the change through at once.
                    if (ZZ == null || ZZ.Count == 0)
                    {
                        List<UserData> y = await DTO.UserData(A.V("Meab89242a92342b9") + GetSessionValue(Sessions.UserEntryID, "0") + A.V("M32231c316dae4b13") + GetSessionValue(Sessions.SessionID, "0") + A.V("M5bd1c6b2414b4495") + R.CreatedBy.Value.ToString() + A.V("M7861b3fa86d74a02") + 1.ToString() + A.V("Md7ea404e1f434cfc") + 1.ToString());
                        // The final check runs only when the creator record exists and is active
                        // and not deleted.
                        if (y != null && y.Count > 0 && y[0].IsActive && !y[0].IsDeleted)
                        {
                            DataTable XXX = await GetDTAsync(A.V("Mb2eb923d6f6c478c") + RR.UpdatedBy.Value.ToString() + A.V("M2e80511329a94ac8") + R.CreatedBy.Value.ToString() + A.V("M374bc4a3f8de4cdf"), false, "", "");
                            // Throws when the DataTable is null or empty, or when its first cell
                            // equals the A.V value used for comparison.
                            if (XXX == null || XXX.Rows.Count == 0 || XXX.Rows[0][0].ToString() == A.V("Md98b0da08c704b81")) throw new Exception(A.V("Mabc421c7ee414ba1"));
                            XXX = null;
                        }
                        ZZ = null;
                        y = null;
                    }
                }

            UserDeviceMotion RC = R;
            return RC;
        }
        public static async Task<List<UserDeviceMotion>> UserDeviceMotion()
        {
            // Empty search with the default page number and page size.
            SqlDataReader XXX = await V(Models.UserDeviceMotion.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            List<UserDeviceMotion> LL = DTO.UserDeviceMotion(XXX);
            return LL;
        }
        public static async Task<List<UserDeviceMotion>> UserDeviceMotion(int II)
        {
            string VV = "";
            VV += A.V("M464d20b26c80468d") + II.ToString(CultureInfo.InvariantCulture);
            SqlDataReader XXX = await V(VV);
            List<UserDeviceMotion> LL = DTO.UserDeviceMotion(XXX);
            return LL;
        }
        /// <summary>
        /// FK and Date skip validation only when they equal "0". Otherwise they must parse as an
        /// int and a date. FK, both column arguments and the unparsed Date text are concatenated
        /// into the query.
        /// </summary>
        public static async Task<List<UserDeviceMotion>> UserDeviceMotion(string FK, string Column1, string Column2, string Date)
        {
            int II;
            DateTime DD;
            if (FK.ToLower() != "0" && !int.TryParse(FK, out II)) throw new Exception(A.V("M1616728"));
            if (Date.ToLower() != "0" && !DateTime.TryParse(Date, out DD)) throw new Exception(A.V("M1616813"));
            SqlDataReader XXX = await V(A.V("M1616900") + FK + A.V("M1616387") + Column1 + A.V("M1616438") + Column2 + A.V("M1616489") + Date);
            List<UserDeviceMotion> LL = DTO.UserDeviceMotion(XXX);
            return LL;
        }
        public static async Task<List<UserDeviceMotion>> UserDeviceMotion(string Search, int page, int rows)
        {
            SqlDataReader XXX = await V(Models.UserDeviceMotion.ALL(Search, page, rows));
            List<UserDeviceMotion> LL = DTO.UserDeviceMotion(XXX);
            return LL;
        }
        public static async Task<List<UserDeviceMotion>> UserDeviceMotion(UserDeviceMotion RR, string Search, string column, int order, int page, int rows)
        {
            // Appends the column and the order number, formatted with the invariant culture, after
            // the ALL query. The RR argument is not used.
            SqlDataReader XXX = await V(Models.UserDeviceMotion.ALL(Search, page, rows) + A.V("M1493668") + column + A.V("M1493675") + order.ToString(CultureInfo.InvariantCulture));
            List<UserDeviceMotion> LL = DTO.UserDeviceMotion(XXX);
            return LL;
        }

        public static async Task<List<UserDeviceMotion>> UserDeviceMotion(UserDeviceMotion RR, string Search, int page, int rows, string AfterWhere)
        {
            // AfterWhere must pass IsFilterCondition before it is appended as-is to the ALL query.
            if (!IsFilterCondition(AfterWhere)) throw new Exception("Invalid filter");
            SqlDataReader XXX = await V(Models.UserDeviceMotion.ALL(Search, page, rows) + AfterWhere);
            List<UserDeviceMotion> LL = DTO.UserDeviceMotion(XXX);
            return LL;
        }
    }
}
