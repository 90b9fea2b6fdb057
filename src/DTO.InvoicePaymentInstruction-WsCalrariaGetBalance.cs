/*
 * Turns a caller-supplied query string into a typed list of records for sixteen record kinds,
 * using the same two steps in every method. Each method awaits Utils.V with the query unchanged
 * and takes the SqlDataReader it yields. It hands that reader to a DTO method with the same name
 * as the record type and returns that method's list. The methods share no state and can be called
 * in any order.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// The mapping call below binds to a static DTO method, not to the
        /// InvoicePaymentInstruction type, because a type name cannot be invoked without new.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<InvoicePaymentInstruction>> GetInvoicePaymentInstructionsAsync(string query)
        {
            // The null start value is always overwritten before returning, so a null result can
            // only come from the mapping method.
            List<InvoicePaymentInstruction> result = null;
            // An exception from Utils.V surfaces through the returned task, and no mapping is
            // attempted.
            SqlDataReader sqlDataReader = await Utils.V(query);
            // Closing or disposing the reader after mapping is left to the mapping method or
            // Utils.V; nothing here does it.
            result = InvoicePaymentInstruction(sqlDataReader);
            return result;
        }

        /// <summary>
        /// The reader goes to the PayItemDeductionBeneficiary mapping method; the steps match the
        /// invoice method above.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<PayItemDeductionBeneficiary>> GetPayItemDeductionBeneficiariesAsync(string query)
        {
            List<PayItemDeductionBeneficiary> result = null;
            SqlDataReader sqlDataReader = await Utils.V(query);
            result = PayItemDeductionBeneficiary(sqlDataReader);
            return result;
        }

        /// <summary>
        /// Gets balance records through the WsStanbicAccountBalance mapping method.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsStanbicAccountBalance>> GetWsStanbicAccountBalancesAsync(string query)
        {
            List<WsStanbicAccountBalance> result = null;
            SqlDataReader sqlDataReader = await Utils.V(query);
            result = WsStanbicAccountBalance(sqlDataReader);
            return result;
        }

        /// <summary>
        /// The detail records are mapped separately from the balance records above, by their own
        /// method.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsStanbicAccountBalanceDetail>> GetWsStanbicAccountBalanceDetailsAsync(string query)
        {
            List<WsStanbicAccountBalanceDetail> result = null;
            SqlDataReader sqlDataReader = await Utils.V(query);
            result = WsStanbicAccountBalanceDetail(sqlDataReader);
            return result;
        }

        /// <summary>
        /// Gets statement records through the WsStanbicAccountStmt mapping method.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsStanbicAccountStmt>> GetWsStanbicAccountStmtsAsync(string query)
        {
            List<WsStanbicAccountStmt> result = null;
            SqlDataReader sqlDataReader = await Utils.V(query);
            result = WsStanbicAccountStmt(sqlDataReader);
            return result;
        }

        /// <summary>
        /// Gets statement detail rows through their own mapping method.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsStanbicAccountStmtDetail>> GetWsStanbicAccountStmtDetailsAsync(string query)
        {
            List<WsStanbicAccountStmtDetail> result = null;
            SqlDataReader sqlDataReader = await Utils.V(query);
            result = WsStanbicAccountStmtDetail(sqlDataReader);
            return result;
        }

        /// <summary>
        /// Gets WsStanbicApi records from the query's reader.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsStanbicApi>> GetWsStanbicApisAsync(string query)
        {
            List<WsStanbicApi> result = null;
            SqlDataReader sqlDataReader = await Utils.V(query);
            result = WsStanbicApi(sqlDataReader);
            return result;
        }

        /// <summary>
        /// Gets WsUnityAccountBalance records.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsUnityAccountBalance>> GetWsUnityAccountBalancesAsync(string query)
        {
            List<WsUnityAccountBalance> result = null;
            SqlDataReader sqlDataReader = await Utils.V(query);
            result = WsUnityAccountBalance(sqlDataReader);
            return result;
        }

        /// <summary>
        /// Gets WsUnityAccountStmt records.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsUnityAccountStmt>> GetWsUnityAccountStmtsAsync(string query)
        {
            List<WsUnityAccountStmt> result = null;
            SqlDataReader sqlDataReader = await Utils.V(query);
            result = WsUnityAccountStmt(sqlDataReader);
            return result;
        }

        /// <summary>
        /// The method name ends in Trans with no plural s, matching its record type.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsUnityAccountStmtTrans>> GetWsUnityAccountStmtTransAsync(string query)
        {
            List<WsUnityAccountStmtTrans> result = null;
            SqlDataReader sqlDataReader = await Utils.V(query);
            result = WsUnityAccountStmtTrans(sqlDataReader);
            return result;
        }

        /// <summary>
        /// Gets WsUnityApi records.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsUnityApi>> GetWsUnityApisAsync(string query)
        {
            List<WsUnityApi> result = null;
            SqlDataReader sqlDataReader = await Utils.V(query);
            result = WsUnityApi(sqlDataReader);
            return result;
        }

        /// <summary>
        /// Gets WsZbCibUploadService records.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsZbCibUploadService>> GetWsZbCibUploadServicesAsync(string query)
        {
            List<WsZbCibUploadService> result = null;
            SqlDataReader sqlDataReader = await Utils.V(query);
            result = WsZbCibUploadService(sqlDataReader);
            return result;
        }

        /// <summary>
        /// Gets WsZbCibUploadServiceTrans records, with the same Trans naming as the Unity method.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsZbCibUploadServiceTrans>> GetWsZbCibUploadServiceTransAsync(string query)
        {
            List<WsZbCibUploadServiceTrans> result = null;
            SqlDataReader sqlDataReader = await Utils.V(query);
            result = WsZbCibUploadServiceTrans(sqlDataReader);
            return result;
        }

        /// <summary>
        /// Gets PaySalaryScale records through the matching mapping method.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<PaySalaryScale>> GetPaySalaryScalesAsync(string query)
        {
            List<PaySalaryScale> result = null;
            SqlDataReader sqlDataReader = await Utils.V(query);
            result = PaySalaryScale(sqlDataReader);
            return result;
        }

        /// <summary>
        /// Gets WsCalrariaApi records.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsCalrariaApi>> GetWsCalrariaApisAsync(string query)
        {
            List<WsCalrariaApi> result = null;
            SqlDataReader sqlDataReader = await Utils.V(query);
            result = WsCalrariaApi(sqlDataReader);
            return result;
        }

        /// <summary>
        /// Gets WsCalrariaGetBalance records; the query is passed to Utils.V unchanged, as in every
        /// method here.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsCalrariaGetBalance>> GetWsCalrariaGetBalancesAsync(string query)
        {
            List<WsCalrariaGetBalance> result = null;
            SqlDataReader sqlDataReader = await Utils.V(query);
            result = WsCalrariaGetBalance(sqlDataReader);
            return result;
        }
    }
}
