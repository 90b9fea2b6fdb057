/*
 * Adds WsBraberexApi reads and a cross-user edit check to the CRUD class. Each read concatenates
 * the results of global::A.C.le calls with its arguments, awaits Utils.V and maps the reader
 * through DTO.WsBraberexApi. SetWsBraberexApi uses the WsBraberexApi(int) read to fetch the stored
 * row before checking concurrency and rights.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<WsBraberexApi>> GetWsBraberexApi()
        {
            var SqlDataReader = await Utils.V(Models.WsBraberexApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsBraberexApi(SqlDataReader);
        }

        public static async Task<List<WsBraberexApi>> WsBraberexApi(int CompanyProfileID)
        {
            var SqlDataReader = await Utils.V(global::A.C.le.l() + CompanyProfileID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsBraberexApi(SqlDataReader);
        }

        public static async Task<List<WsBraberexApi>> GetBy(string v)
        {
            // v is limited to 250 characters unless its lowercase form equals Models.H.CT.
            if (v.ToLower() != Models.H.CT && v.Length > 250) throw new Exception(global::A.C.le.m());
            var SqlDataReader = await Utils.V(global::A.C.le.n() + Utils.SingleQuotesExceptNull(v));
            return DTO.WsBraberexApi(SqlDataReader);
        }

        /// <summary>
        /// lastPrintIdQueried and pageSize fill the second and third arguments of ALL, where the
        /// other overloads pass a page number and page size.
        /// </summary>
        public static async Task<List<WsBraberexApi>> GetAvailableForOfflinePrint(string condition, int lastPrintIdQueried = 0, int pageSize = 1000)
        {
            var SqlDataReader = await Utils.V(Models.WsBraberexApi.ALL(condition, lastPrintIdQueried, pageSize));
            return DTO.WsBraberexApi(SqlDataReader);
        }

        public static async Task<List<WsBraberexApi>> GetWsBraberexApi(string condition, string columnName, int columnValue, int start, int pageSize)
        {
            // columnName is concatenated as given. columnValue is formatted with the invariant
            // culture.
            var SqlDataReader = await Utils.V(Models.WsBraberexApi.ALL(condition, start, pageSize) + global::A.C.le.p() + columnName + global::A.C.le.q() + columnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsBraberexApi(SqlDataReader);
        }

        public static async Task<List<WsBraberexApi>> GetWsBraberexApi(string condition, int start, int pageSize, string suffix)
        {
            // suffix is appended unchanged, so it must pass IsFilterCondition.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            var SqlDataReader = await Utils.V(Models.WsBraberexApi.ALL(condition, start, pageSize) + suffix);
            return DTO.WsBraberexApi(SqlDataReader);
        }


        #region Update
        public static async Task<WsBraberexApi> SetWsBraberexApi(WsBraberexApi X)
        {
            // Exactly one stored row and a matching SysRowVersion are required. The rights checks
            // follow only when the updater and the creator differ.
            var xs = await WsBraberexApi(X.EntryID);
            if (xs == null || xs.Count != 1) throw new Exception(global::A.C.le.v());
            var x1 = xs[0];
            if (x1.SysRowVersion != X.SysRowVersion) throw new Exception(global::A.C.le.w());

            if (X.UpdatedBy != null && x1.CreatedBy != null && x1.CreatedBy.Value != X.UpdatedBy.Value)
            {
                var config = await DTO.Config(global::A.C.le.x() + X.UpdatedBy.Value.ToString() + global::A.C.le.y());
                if (config == null || config.Count == 0)
                {
                    var x_UserData = await DTO.UserData(global::A.C.le.z() + Utils.GetSessionValue(Sessions.UserEntryID, Models.H.CT) + global::A.C.le.aa() + Utils.GetSessionValue(Sessions.SessionID, Models.H.CT) + global::A.C.le.ab() + x1.CreatedBy.Value.ToString() + global::A.C.le.ac() + 1.ToString() + global::A.C.le.ad() + 1.ToString());
                    if (x_UserData != null && x_UserData.Count > 0 && x_UserData[0].IsActive && !x_UserData[0].IsDeleted)
                    {
                        var r = await Utils.GetDTAsync(global::A.C.le.ae() + X.UpdatedBy.Value.ToString() + global::A.C.le.af() + x1.CreatedBy.Value.ToString() + global::A.C.le.ag(), false, "", "");
                        // The update is refused when no row comes back or when the first cell
                        // differs from Models.H.TT.
                        if (r == null || r.Rows.Count == 0 || r.Rows[0][0].ToString() != Models.H.TT)
                        {
                            throw new Exception(global::A.C.le.ah());
                        }

                    }
                }

            }
          
            // Returns the stored row unchanged when every check passes.
            return x1;
        }
        #endregion
    }
}
