using ErpWeb.Data.Models;
using ErpWeb.Services.MyCode;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Every method here follows one pattern: await the query, then hand the reader to the
        /// same-named overload that takes a SqlDataReader. Each method shares its name with its
        /// record type; in the return type the name still means the type, because type lookup
        /// ignores methods.
        /// </summary>
        public static async Task<List<EmailReportHistory>> EmailReportHistory(String sql)
        {
            // The sql text goes to Utils.GetDataTable unchanged, so it must be a complete query
            // with any filters already in it.
            SqlDataReader reader = await Utils.GetDataTable(sql);
            // The argument is a SqlDataReader, not a String, so this binds to the reader overload
            // rather than recursing; the row mapping runs synchronously once the query has been
            // awaited.
            return EmailReportHistory(reader);
        }
        public static async Task<List<EmailReportSchedule>> EmailReportSchedule(String sql)
        {
            SqlDataReader reader = await Utils.GetDataTable(sql);
            return EmailReportSchedule(reader);
        }
        public static async Task<List<FrequencyPerDay>> FrequencyPerDay(String sql)
        {
            SqlDataReader reader = await Utils.GetDataTable(sql);
            return FrequencyPerDay(reader);
        }
        public static async Task<List<FrequencyPerHour>> FrequencyPerHour(String sql)
        {
            SqlDataReader reader = await Utils.GetDataTable(sql);
            return FrequencyPerHour(reader);
        }
        public static async Task<List<FrequencyPerMinute>> FrequencyPerMinute(String sql)
        {
            SqlDataReader reader = await Utils.GetDataTable(sql);
            return FrequencyPerMinute(reader);
        }
        public static async Task<List<FrequencyPerMonth>> FrequencyPerMonth(String sql)
        {
            SqlDataReader reader = await Utils.GetDataTable(sql);
            return FrequencyPerMonth(reader);
        }
        public static async Task<List<FrequencyPerWeek>> FrequencyPerWeek(String sql)
        {
            SqlDataReader reader = await Utils.GetDataTable(sql);
            return FrequencyPerWeek(reader);
        }
        public static async Task<List<HealthInsuranceBenefit>> HealthInsuranceBenefit(String sql)
        {
            SqlDataReader reader = await Utils.GetDataTable(sql);
            return HealthInsuranceBenefit(reader);
        }
        public static async Task<List<HealthInsurancePlan>> HealthInsurancePlan(String sql)
        {
            SqlDataReader reader = await Utils.GetDataTable(sql);
            return HealthInsurancePlan(reader);
        }
        public static async Task<List<HealthInsurancePremium>> HealthInsurancePremium(String sql)
        {
            SqlDataReader reader = await Utils.GetDataTable(sql);
            return HealthInsurancePremium(reader);
        }
        public static async Task<List<HealthInsuranceSubscription>> HealthInsuranceSubscription(String sql)
        {
            SqlDataReader reader = await Utils.GetDataTable(sql);
            return HealthInsuranceSubscription(reader);
        }
        public static async Task<List<HealthInsuranceHospital>> HealthInsuranceHospital(String sql)
        {
            SqlDataReader reader = await Utils.GetDataTable(sql);
            return HealthInsuranceHospital(reader);
        }
        public static async Task<List<InsuranceBenefits>> InsuranceBenefits(String sql)
        {
            SqlDataReader reader = await Utils.GetDataTable(sql);
            return InsuranceBenefits(reader);
        }
        public static async Task<List<InsuranceCompany>> InsuranceCompany(String sql)
        {
            SqlDataReader reader = await Utils.GetDataTable(sql);
            return InsuranceCompany(reader);
        }
        public static async Task<List<InsuranceCompanyAttachment>> InsuranceCompanyAttachment(String sql)
        {
            SqlDataReader reader = await Utils.GetDataTable(sql);
            return InsuranceCompanyAttachment(reader);
        }
        public static async Task<List<InsuranceCompanyAttachmentType>> InsuranceCompanyAttachmentType(String sql)
        {
            SqlDataReader reader = await Utils.GetDataTable(sql);
            return InsuranceCompanyAttachmentType(reader);
        }
    }
}
