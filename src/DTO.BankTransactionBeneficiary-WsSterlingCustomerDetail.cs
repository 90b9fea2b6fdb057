using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using static System.Net.Mime.MediaTypeNames;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Each method here awaits a SqlDataReader for the given query text and passes it to the
        /// overload of the same name that takes a SqlDataReader, which returns the typed list.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<BankTransactionBeneficiary>> BankTransactionBeneficiary(string sSQL)
        {
            // Because the method is async, an exception raised while getting the reader surfaces
            // to the caller when the returned task is awaited, not at the call itself. Nothing in
            // this method disposes the reader, so its lifetime after the hand-off rests with the
            // overload that receives it.
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            // Overload resolution goes by the argument's type, so this binds to the SqlDataReader
            // overload; passing a string here would call this method again and recurse.
            return BankTransactionBeneficiary(rdr);
        }

        public static async System.Threading.Tasks.Task<List<NoncorporateSocialPreference>> NoncorporateSocialPreference(string sSQL)
        {
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            return NoncorporateSocialPreference(rdr);
        }
        public static async System.Threading.Tasks.Task<List<SocialPreference>> SocialPreference(string sSQL)
        {
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            return SocialPreference(rdr);
        }
        public static async System.Threading.Tasks.Task<List<SocialPreferenceType>> SocialPreferenceType(string sSQL)
        {
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            return SocialPreferenceType(rdr);
        }
        public static async System.Threading.Tasks.Task<List<BilledCacItem>> BilledCacItem(string sSQL)
        {
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            return BilledCacItem(rdr);
        }
        public static async System.Threading.Tasks.Task<List<WsZbGetAccountBal>> WsZbGetAccountBal(string sSQL)
        {
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            return WsZbGetAccountBal(rdr);
        }
        public static async System.Threading.Tasks.Task<List<WsZbGetStatement>> WsZbGetStatement(string sSQL)
        {
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            return WsZbGetStatement(rdr);
        }
        public static async System.Threading.Tasks.Task<List<WsZbGetStatementTrans>> WsZbGetStatementTrans(string sSQL)
        {
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            return WsZbGetStatementTrans(rdr);
        }
        public static async System.Threading.Tasks.Task<List<RestrictedIp>> RestrictedIp(string sSQL)
        {
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            return RestrictedIp(rdr);
        }
        public static async System.Threading.Tasks.Task<List<WsSynenexBvn>> WsSynenexBvn(string sSQL)
        {
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            return WsSynenexBvn(rdr);
        }
        #if REPEAT // built in DTO.WsSynenexBvn-SmsPayment.cs
        public static async System.Threading.Tasks.Task<List<BiometricFaceVerification>> BiometricFaceVerification(string sSQL)
        {
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            return BiometricFaceVerification(rdr);
        }
        public static async System.Threading.Tasks.Task<List<WsSterlingAccountBalance>> WsSterlingAccountBalance(string sSQL)
        {
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            return WsSterlingAccountBalance(rdr);
        }
        #endif
        public static async System.Threading.Tasks.Task<List<WsSterlingAccountStmt>> WsSterlingAccountStmt(string sSQL)
        {
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            return WsSterlingAccountStmt(rdr);
        }
        public static async System.Threading.Tasks.Task<List<WsSterlingAccountStmtTrans>> WsSterlingAccountStmtTrans(string sSQL)
        {
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            return WsSterlingAccountStmtTrans(rdr);
        }
        #if REPEAT // built in DTO.WsSynenexBvn-SmsPayment.cs
        public static async System.Threading.Tasks.Task<List<WsSterlingApi>> WsSterlingApi(string sSQL)
        {
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            return WsSterlingApi(rdr);
        }
        #endif
        public static async System.Threading.Tasks.Task<List<WsSterlingCustomerDetail>> WsSterlingCustomerDetail(string sSQL)
        {
            SqlDataReader rdr = await MyCode.Utils.V(sSQL);
            return WsSterlingCustomerDetail(rdr);
        }
    }
}
