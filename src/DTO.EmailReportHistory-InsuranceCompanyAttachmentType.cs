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
            SqlDataReader reader = await Utils.V(sql);
            // The argument is a SqlDataReader, not a String, so this binds to the reader overload
            // rather than recursing; the row mapping runs synchronously once the query has been
            // awaited.
            return EmailReportHistory(reader);
        }
        #if REPEAT // built in DTO.CourierTeam-FrequencyPerMinute.cs
        public static async Task<List<EmailReportSchedule>> EmailReportSchedule(String sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EmailReportSchedule(reader);
        }
        #endif
        public static async Task<List<FrequencyPerDay>> FrequencyPerDay(String sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return FrequencyPerDay(reader);
        }
        public static async Task<List<FrequencyPerHour>> FrequencyPerHour(String sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return FrequencyPerHour(reader);
        }
        #if REPEAT // built in DTO.CourierTeam-FrequencyPerMinute.cs
        public static async Task<List<FrequencyPerMinute>> FrequencyPerMinute(String sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return FrequencyPerMinute(reader);
        }
        #endif
        #if REPEAT // built in DTO.FrequencyPerMonth.cs
        public static async Task<List<FrequencyPerMonth>> FrequencyPerMonth(String sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return FrequencyPerMonth(reader);
        }
        #endif
        #if REPEAT // built in DTO.FrequencyPerWeek.cs
        public static async Task<List<FrequencyPerWeek>> FrequencyPerWeek(String sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return FrequencyPerWeek(reader);
        }
        #endif
        #if REPEAT // built in DTO.HealthInsuranceBenefit.cs
        public static async Task<List<HealthInsuranceBenefit>> HealthInsuranceBenefit(String sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return HealthInsuranceBenefit(reader);
        }
        #endif
        #if REPEAT // built in DTO.HealthInsurancePlan.cs
        public static async Task<List<HealthInsurancePlan>> HealthInsurancePlan(String sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return HealthInsurancePlan(reader);
        }
        #endif
        #if REPEAT // built in DTO.HealthInsurancePremium.cs
        public static async Task<List<HealthInsurancePremium>> HealthInsurancePremium(String sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return HealthInsurancePremium(reader);
        }
        #endif
        #if REPEAT // built in DTO.HealthInsuranceSubscription.cs
        public static async Task<List<HealthInsuranceSubscription>> HealthInsuranceSubscription(String sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return HealthInsuranceSubscription(reader);
        }
        #endif
        #if REPEAT // built in DTO.HealthInsuranceHospital.cs
        public static async Task<List<HealthInsuranceHospital>> HealthInsuranceHospital(String sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return HealthInsuranceHospital(reader);
        }
        #endif
        #if REPEAT // built in DTO.InsuranceBenefits.cs
        public static async Task<List<InsuranceBenefits>> InsuranceBenefits(String sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return InsuranceBenefits(reader);
        }
        #endif
        #if REPEAT // built in DTO.InsuranceCompany.cs
        public static async Task<List<InsuranceCompany>> InsuranceCompany(String sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return InsuranceCompany(reader);
        }
        #endif
        #if REPEAT // built in DTO.InsuranceCompanyAttachment.cs
        public static async Task<List<InsuranceCompanyAttachment>> InsuranceCompanyAttachment(String sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return InsuranceCompanyAttachment(reader);
        }
        #endif
        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        public static async Task<List<InsuranceCompanyAttachmentType>> InsuranceCompanyAttachmentType(String sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return InsuranceCompanyAttachmentType(reader);
        }
        #endif
    }
}
