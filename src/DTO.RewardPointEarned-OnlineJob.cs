using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Fields is passed to Utils.V unchanged. The reader is awaited before any row is mapped,
        /// and the mapping overload returns a plain List, so mapping runs synchronously after that
        /// await.
        /// </summary>
        public static async Task<List<RewardPointEarned>> RewardPointEarned(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            // This resolves to the SqlDataReader overload of the same name, not back to this
            // method. A reader has no conversion to string, so there is no recursion. Every method
            // below follows this pattern.
            return RewardPointEarned(rdr);
        }

        public static async Task<List<RewardPointExchange>> RewardPointExchange(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            return RewardPointExchange(rdr);
        }

        public static async Task<List<RewardPointRedeemed>> RewardPointRedeemed(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            return RewardPointRedeemed(rdr);
        }


        /// <summary>
        /// The public name differs from the row type. Rows are mapped by the MobileAppRating
        /// overload, so renaming this method leaves mapping unaffected.
        /// </summary>
        public static async Task<List<MobileAppRating>> RateDetail(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            return MobileAppRating(rdr);
        }


        public static async Task<List<RequestProvider>> RequestProvider(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            return RequestProvider(rdr);
        }

        public static async Task<List<RequestTemplate>> RequestTemplate(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            return RequestTemplate(rdr);
        }

        public static async Task<List<RequestTemplateProvider>> RequestTemplateProvider(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            return RequestTemplateProvider(rdr);
        }

        /// <summary>
        /// Rows are mapped by the ReportNameUser overload, not by a ReportNameByUser one.
        /// </summary>
        public static async Task<List<ReportNameUser>> ReportNameByUser(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            return ReportNameUser(rdr);
        }

        public static async Task<List<AgentBanking>> AgentBanking(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            return AgentBanking(rdr);
        }

        #if REPEAT // built in DTO.AgentBanking-OnlineJobReportAttachment.cs
        public static async Task<List<AgentBankingTransactions>> AgentBankingTransactions(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            return AgentBankingTransactions(rdr);
        }
        #endif

        #if REPEAT // built in DTO.AgentBanking-OnlineJobReportAttachment.cs
        public static async Task<List<AgentProduct>> AgentProduct(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            return AgentProduct(rdr);
        }
        #endif

        #if REPEAT // built in DTO.AgentBanking-OnlineJobReportAttachment.cs
        public static async Task<List<AgentRole>> AgentRole(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            return AgentRole(rdr);
        }
        #endif

        #if REPEAT // built in DTO.AgentBanking-OnlineJobReportAttachment.cs
        public static async Task<List<EquipmentAttachment>> EquipmentAttachment(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            return EquipmentAttachment(rdr);
        }
        #endif

        #if REPEAT // built in DTO.AgentBanking-OnlineJobReportAttachment.cs
        public static async Task<List<EquipmentAttachmentType>> EquipmentAttachmentType(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            return EquipmentAttachmentType(rdr);
        }
        #endif


        #if REPEAT // built in DTO.AgentBanking-OnlineJobReportAttachment.cs
        public static async Task<List<HospitalDiagnosis>> HospitalDiagnosis(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            return HospitalDiagnosis(rdr);
        }
        #endif


        #if REPEAT // built in DTO.AgentBanking-OnlineJobReportAttachment.cs
        public static async Task<List<OnlineJob>> OnlineJob(string Fields)
        {
            SqlDataReader rdr = await Utils.V(Fields);
            return OnlineJob(rdr);
        }
        #endif

    }
}
