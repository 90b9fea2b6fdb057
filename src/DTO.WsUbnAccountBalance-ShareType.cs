/*
 * Turns SQL text into typed result lists. Each static method in this part of the partial DTO class
 * passes its sql argument unchanged to Utils.V, awaits the SqlDataReader that comes back, and
 * hands that reader to the DTO method named after the list's element type, whose result it
 * returns. The methods share no fields, so they can be called in any order and each call works
 * only on its own reader.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Only the await on V is asynchronous here; the mapping call then runs synchronously on
        /// the returned reader before the task completes.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<WsUbnAccountBalance>> getAccountBalance(string sql)
        {
            // The reader is held only in this local and is not stored anywhere, so no other call
            // can see it.
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            // This call resolves to the static DTO method WsUbnAccountBalance that takes a
            // SqlDataReader, not to the model type of the same name.
            return WsUbnAccountBalance(_dr);
        }
        public async static System.Threading.Tasks.Task<List<WsCalrariaGetStatement>> getTodayStatementAsync(string sql)
        {
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return WsCalrariaGetStatement(_dr);
        }
        public async static System.Threading.Tasks.Task<List<WsCalrariaGetStatementTrans>> getTodayTransAsync(string sql)
        {
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return WsCalrariaGetStatementTrans(_dr);
        }
        /// <summary>
        /// getGtbpayApi, getGtbpayMerchant and getGtbpayTrans return lists of WsElvedorPayApi,
        /// WsElvedorPayMerchant and WsElvedorPayTrans, so callers must pick them by these method
        /// names.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<WsElvedorPayApi>> getGtbpayApi(string sql)
        {
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return WsElvedorPayApi(_dr);
        }
        public async static System.Threading.Tasks.Task<List<WsElvedorPayMerchant>> getGtbpayMerchant(string sql)
        {
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return WsElvedorPayMerchant(_dr);
        }
        public async static System.Threading.Tasks.Task<List<WsElvedorPayTrans>> getGtbpayTrans(string sql)
        {
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return WsElvedorPayTrans(_dr);
        }
        public async static System.Threading.Tasks.Task<List<CacReturns>> getCacReturns(string sql)
        {
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return CacReturns(_dr);
        }
        public async static System.Threading.Tasks.Task<List<CacReturnsFinancials>> getCacReturnsFinancials(string sql)
        {
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return CacReturnsFinancials(_dr);
        }
        /// <summary>
        /// getAssignTasks builds AssignedTask elements through the AssignedTask mapper.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<AssignedTask>> getAssignTasks(string sql)
        {
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return AssignedTask(_dr);
        }
        public async static System.Threading.Tasks.Task<List<ProjectBilling>> getBilling(string sql)
        {
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return ProjectBilling(_dr);
        }
        public async static System.Threading.Tasks.Task<List<AffiliateType>> getAffiliateType(string sql)
        {
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return AffiliateType(_dr);
        }
        public async static System.Threading.Tasks.Task<List<AssessmentType>> getAssessmentType(string sql)
        {
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return AssessmentType(_dr);
        }
        public async static System.Threading.Tasks.Task<List<IceCheck>> getIceCheck(string sql)
        {
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return IceCheck(_dr);
        }
        public async static System.Threading.Tasks.Task<List<IcePayment>> getIcePayment(string sql)
        {
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return IcePayment(_dr);
        }
        public async static System.Threading.Tasks.Task<List<ReturnsType>> getReturnsType(string sql)
        {
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return ReturnsType(_dr);
        }
        /// <summary>
        /// Nothing here catches exceptions, so any error thrown by V or by the mapper surfaces
        /// through the returned task when it is awaited.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<ShareType>> getShareType(string sql)
        {
            SqlDataReader _dr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return ShareType(_dr);
        }
    }
}
