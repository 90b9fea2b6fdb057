using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Http;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Every loader here has the same shape. P goes unchanged to V, and the awaited reader is
        /// turned into a list by the overload of the same name that takes a SqlDataReader. A new
        /// record type needs both overloads under one name.
        /// </summary>
        public static async Task<List<SparePartCategoryAttachmentType>> SparePartCategoryAttachmentType(string P)
        {
            // The list is built only after this await completes, so the mapping never reads from R
            // before V's task has finished.
            SqlDataReader R = await V(P);
            // R is declared as SqlDataReader, so this call binds to the reader overload and does
            // not recurse into this string overload. Changing R's declared type could change which
            // overload is chosen.
            return SparePartCategoryAttachmentType(R);
        }
        public static async Task<List<SparepartTransCancellation>> SparepartTransCancellation(string P)
        {
            SqlDataReader R = await V(P);
            return SparepartTransCancellation(R);
        }
        public static async Task<List<SqlChangeDelete>> SqlChangeDelete(string P)
        {
            SqlDataReader R = await V(P);
            return SqlChangeDelete(R);
        }
        public static async Task<List<SqlChangeDeleteDetails>> SqlChangeDeleteDetails(string P)
        {
            SqlDataReader R = await V(P);
            return SqlChangeDeleteDetails(R);
        }
        public static async Task<List<SqlDeleteAudit>> SqlDeleteAudit(string P)
        {
            SqlDataReader R = await V(P);
            return SqlDeleteAudit(R);
        }
        public static async Task<List<VehicleHackney>> VehicleHackney(string P)
        {
            SqlDataReader R = await V(P);
            return VehicleHackney(R);
        }
        public static async Task<List<VehicleHackneyAttachment>> VehicleHackneyAttachment(string P)
        {
            SqlDataReader R = await V(P);
            return VehicleHackneyAttachment(R);
        }
        public static async Task<List<VehicleHackneyAttachmentType>> VehicleHackneyAttachmentType(string P)
        {
            SqlDataReader R = await V(P);
            return VehicleHackneyAttachmentType(R);
        }
        public static async Task<List<VehicleHackneyFee>> VehicleHackneyFee(string P)
        {
            SqlDataReader R = await V(P);
            return VehicleHackneyFee(R);
        }
        #if REPEAT // built in DTO.VehicleHackneyFee-WsBankAccountStmtTrans.cs
        public static async Task<List<VehicleImage>> VehicleImage(string P)
        {
            SqlDataReader R = await V(P);
            return VehicleImage(R);
        }
        public static async Task<List<WsUbaAccountStmt>> WsUbaAccountStmt(string P)
        {
            SqlDataReader R = await V(P);
            return WsUbaAccountStmt(R);
        }
        public static async Task<List<WsUbaAccountStmtTrans>> WsUbaAccountStmtTrans(string P)
        {
            SqlDataReader R = await V(P);
            return WsUbaAccountStmtTrans(R);
        }
        public static async Task<List<WsUbaApi>> WsUbaApi(string P)
        {
            SqlDataReader R = await V(P);
            return WsUbaApi(R);
        }
        public static async Task<List<WsBankAccountBalance>> WsBankAccountBalance(string P)
        {
            SqlDataReader R = await V(P);
            return WsBankAccountBalance(R);
        }
        public static async Task<List<WsBankAccountStmt>> WsBankAccountStmt(string P)
        {
            SqlDataReader R = await V(P);
            return WsBankAccountStmt(R);
        }
        #endif
        public static async Task<List<WsBankAccountStmtTrans>> WsBankAccountStmtTrans(string P)
        {
            SqlDataReader R = await V(P);
            return WsBankAccountStmtTrans(R);
        }
    }
}
