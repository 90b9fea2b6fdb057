using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Every method in this file has the same shape: await the reader for the given query text,
        /// then pass it to the same-named overload that takes a SqlDataReader. The query string is
        /// passed on unchanged. A new record type needs both halves, under the same name.
        /// </summary>
        public static async Task<List<WsAccessAccountStmtTrans>> WsAccessAccountStmtTrans(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            // This call binds to the overload with a SqlDataReader parameter, because a reader
            // does not convert to string, so it never calls itself. If that overload is removed or
            // renamed, the build fails rather than recursing. The same binding applies to every
            // method below.
            return WsAccessAccountStmtTrans(dataReader);
        }

        public static async Task<List<WsAccessApi>> WsAccessApi(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            return WsAccessApi(dataReader);
        }

        public static async Task<List<WsAccessAuthorizationToken>> WsAccessAuthorizationToken(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            return WsAccessAuthorizationToken(dataReader);
        }

        public static async Task<List<AdvertCategory>> AdvertCategory(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            return AdvertCategory(dataReader);
        }

        public static async Task<List<AdvertMedium>> AdvertMedium(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            return AdvertMedium(dataReader);
        }

        public static async Task<List<FinancialAudit>> FinancialAudit(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            return FinancialAudit(dataReader);
        }

        #if REPEAT // built in DTO.JobAccountingTaxFees-FinancialAudit.cs
        public static async Task<List<JobAccountingTaxFees>> JobAccountingTaxFees(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            return JobAccountingTaxFees(dataReader);
        }
        #endif

        #if REPEAT // built in DTO.JobAccountingTaxFees-FinancialAudit.cs
        public static async Task<List<JobAdvert>> JobAdvert(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            return JobAdvert(dataReader);
        }
        #endif

        #if REPEAT // built in DTO.JobAccountingTaxFees-FinancialAudit.cs
        public static async Task<List<JobAirfare>> JobAirfare(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            return JobAirfare(dataReader);
        }
        #endif

        #if REPEAT // built in DTO.JobAccountingTaxFees-FinancialAudit.cs
        public static async Task<List<JobAllowance>> JobAllowance(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            return JobAllowance(dataReader);
        }
        #endif

        #if REPEAT // built in DTO.JobAccountingTaxFees-FinancialAudit.cs
        public static async Task<List<JobAuditFees>> JobAuditFees(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            return JobAuditFees(dataReader);
        }
        #endif

        #if REPEAT // built in DTO.JobAccountingTaxFees-FinancialAudit.cs
        public static async Task<List<JobBuildingInsurance>> JobBuildingInsurance(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            return JobBuildingInsurance(dataReader);
        }
        #endif

        #if REPEAT // built in DTO.JobAccountingTaxFees-FinancialAudit.cs
        public static async Task<List<JobCustomsClearance>> JobCustomsClearance(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            return JobCustomsClearance(dataReader);
        }
        #endif

        #if REPEAT // built in DTO.JobAccountingTaxFees-FinancialAudit.cs
        public static async Task<List<JobDrivingLicense>> JobDrivingLicense(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            return JobDrivingLicense(dataReader);
        }
        #endif

        #if REPEAT // built in DTO.JobDrivingLicense-JobVehicleLicense.cs
        public static async Task<List<JobEntertainement>> JobEntertainement(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            return JobEntertainement(dataReader);
        }
        #endif

        public static async Task<List<JobLegalFees>> JobLegalFees(string query)
        {
            SqlDataReader dataReader = await Utils.V(query);
            return JobLegalFees(dataReader);
        }
    }
}
