/*
 * Gives each record type an async entry point that takes a SQL string. The string goes to Utils.V,
 * and the awaited result goes to the synchronous DTO method of the same name without the A suffix.
 * That method's list is then returned unchanged. The wrappers share no state and need no call
 * order; each depends only on its matching synchronous overload accepting that awaited result.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The sql string reaches Utils.V exactly as the caller passed it, and this method adds
        /// nothing to it.
        /// </summary>
        public static async Task<List<WsUbnAccountBalance>> WsUbnAccountBalanceA(string sql)
        {
            var Q = await Utils.V(sql);
            // Because this is an invocation, the name binds to the synchronous WsUbnAccountBalance
            // method rather than to the type of that name, so the result is whatever list that
            // overload builds from Q.
            return WsUbnAccountBalance(Q);
        }

        public static async Task<List<WsUbnAccountStmt>> WsUbnAccountStmtA(string sql)
        {
            var Q = await Utils.V(sql);
            return WsUbnAccountStmt(Q);
        }

        public static async Task<List<WsUbnAccountStmtTrans>> WsUbnAccountStmtTransA(string sql)
        {
            var Q = await Utils.V(sql);
            return WsUbnAccountStmtTrans(Q);
        }

        public static async Task<List<WsUbnApi>> WsUbnApiA(string sql)
        {
            var Q = await Utils.V(sql);
            return WsUbnApi(Q);
        }

        public static async Task<List<WsUbnAuthorizationToken>> WsUbnAuthorizationTokenA(string sql)
        {
            var Q = await Utils.V(sql);
            return WsUbnAuthorizationToken(Q);
        }

        /// <summary>
        /// The Equipment and Job types below repeat the same await-then-convert pattern as the
        /// account types above.
        /// </summary>
        public static async Task<List<Equipment>> EquipmentA(string sql)
        {
            var Q = await Utils.V(sql);
            return Equipment(Q);
        }

        public static async Task<List<JobBandwidth>> JobBandwidthA(string sql)
        {
            var Q = await Utils.V(sql);
            return JobBandwidth(Q);
        }

        public static async Task<List<JobBuildingMtce>> JobBuildingMtceA(string sql)
        {
            var Q = await Utils.V(sql);
            return JobBuildingMtce(Q);
        }

        public static async Task<List<JobElectricty>> JobElectrictyA(string sql)
        {
            var Q = await Utils.V(sql);
            return JobElectricty(Q);
        }

        public static async Task<List<JobEquipmentMtce>> JobEquipmentMtceA(string sql)
        {
            var Q = await Utils.V(sql);
            return JobEquipmentMtce(Q);
        }

        public static async Task<List<JobFuelSupply>> JobFuelSupplyA(string sql)
        {
            var Q = await Utils.V(sql);
            return JobFuelSupply(Q);
        }

        public static async Task<List<JobGenFuel>> JobGenFuelA(string sql)
        {
            var Q = await Utils.V(sql);
            return JobGenFuel(Q);
        }

        public static async Task<List<JobGenMtce>> JobGenMtceA(string sql)
        {
            var Q = await Utils.V(sql);
            return JobGenMtce(Q);
        }

        public static async Task<List<JobHotelStay>> JobHotelStayA(string sql)
        {
            var Q = await Utils.V(sql);
            return JobHotelStay(Q);
        }

        public static async Task<List<JobMedical>> JobMedicalA(string sql)
        {
            var Q = await Utils.V(sql);
            return JobMedical(Q);
        }

        public static async Task<List<JobSupplies>> JobSuppliesA(string sql)
        {
            // Nothing here catches errors, so any exception from Utils.V or the conversion call
            // surfaces through the returned task.
            var Q = await Utils.V(sql);
            return JobSupplies(Q);
        }
    }
}
