using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Every wrapper here follows the same two steps: await a reader for the query text, then
        /// pass it to the same-named overload that takes a SqlDataReader, declared in another part
        /// of this partial class. The call binds to that overload and not back to this method,
        /// because a SqlDataReader cannot convert to the string parameter.
        /// </summary>
        public static async Task<List<MobileNetwork>> MobileNetwork(string SqlQuery)
        {
            // The query text is passed on unchanged, so the caller must supply the complete SQL.
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            // Only the await above is asynchronous; the typed list is built synchronously from the
            // reader.
            return MobileNetwork(SqlData);
        }
        public static async Task<List<WsRechargeAPI>> WsRechargeAPI(string SqlQuery)
        {
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            return WsRechargeAPI(SqlData);
        }
        public static async Task<List<WsRechargeRequest>> WsRechargeRequest(string SqlQuery)
        {
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            return WsRechargeRequest(SqlData);
        }
        public static async Task<List<WsRechargeTrans>> WsRechargeTrans(string SqlQuery)
        {
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            return WsRechargeTrans(SqlData);
        }
        public static async Task<List<MeetingRole>> MeetingRole(string SqlQuery)
        {
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            return MeetingRole(SqlData);
        }
        /// <summary>
        /// MeetingRoles is a separate type from MeetingRole, and each has its own reader overload.
        /// </summary>
        #if REPEAT // built in DTO.MeetingRole-SchoolActivity.cs
        public static async Task<List<MeetingRoles>> MeetingRoles(string SqlQuery)
        {
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            return MeetingRoles(SqlData);
        }
        public static async Task<List<WsUniversalAPI>> WsUniversalAPI(string SqlQuery)
        {
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            return WsUniversalAPI(SqlData);
        }
        public static async Task<List<WsUniversalRequest>> WsUniversalRequest(string SqlQuery)
        {
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            return WsUniversalRequest(SqlData);
        }
        public static async Task<List<WsUniversalRequestPin>> WsUniversalRequestPin(string SqlQuery)
        {
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            return WsUniversalRequestPin(SqlData);
        }
        public static async Task<List<WsUniversalRequestTrans>> WsUniversalRequestTrans(string SqlQuery)
        {
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            return WsUniversalRequestTrans(SqlData);
        }
        public static async Task<List<VehicleInsuranceRate>> VehicleInsuranceRate(string SqlQuery)
        {
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            return VehicleInsuranceRate(SqlData);
        }
        public static async Task<List<IppFundingAccount>> IppFundingAccount(string SqlQuery)
        {
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            return IppFundingAccount(SqlData);
        }
        public static async Task<List<WsTsaRcMdaList>> WsTsaRcMdaList(string SqlQuery)
        {
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            return WsTsaRcMdaList(SqlData);
        }
        public static async Task<List<SchoolActivity>> SchoolActivity(string SqlQuery)
        {
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            return SchoolActivity(SqlData);
        }
        #endif
        public static async Task<List<SchoolCurriculum>> SchoolCurriculum(string SqlQuery)
        {
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            return SchoolCurriculum(SqlData);
        }
        #if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
        public static async Task<List<SchoolRating>> SchoolRating(string SqlQuery)
        {
            SqlDataReader SqlData = await Utils.V(SqlQuery);
            return SchoolRating(SqlData);
        }
        #endif
    }
}
