using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Each method takes a procedure name in sp and returns a list of the record type it is
        /// named after. All of them follow the same two steps: get a reader, then map its rows.
        /// </summary>
        public async static Task<List<JobApplicantPhone>> JobApplicantPhone(string sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            // The argument is a SqlDataReader, and a reader has no conversion to string. So this
            // call binds to the same-named overload that takes a reader, not back to this method.
            // Changing that overload's parameter type would break the binding. The mapping runs
            // synchronously after the await.
            return JobApplicantPhone(reader);
        }

        /// <summary>
        /// String and string are the same type, so this signature is the same shape as its
        /// neighbours.
        /// </summary>
        public async static Task<List<LicensedActivityAttachment>> LicensedActivityAttachment(String sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            return LicensedActivityAttachment(reader);
        }

        public async static Task<List<LicensedActivityAttachmentType>> LicensedActivityAttachmentType(String sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            return LicensedActivityAttachmentType(reader);
        }

        public async static Task<List<LicensedCustomerActivity>> LicensedCustomerActivity(string sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            return LicensedCustomerActivity(reader);
        }

        public async static Task<List<LicensedCustomerRating>> LicensedCustomerRating(string sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            return LicensedCustomerRating(reader);
        }

        public async static Task<List<LoanProvider>> LoanProvider(string sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            return LoanProvider(reader);
        }

        #if REPEAT // built in DTO.LoanProvider-PayHistoryRemitted.cs
        public async static Task<List<MissingItemReport>> MissingItemReport(string sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            return MissingItemReport(reader);
        }
        #endif

        #if REPEAT // built in DTO.LoanProvider-PayHistoryRemitted.cs
        public async static Task<List<MissingItemReportAttachment>> MissingItemReportAttachment(string sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            return MissingItemReportAttachment(reader);
        }
        #endif

        #if REPEAT // built in DTO.LoanProvider-PayHistoryRemitted.cs
        public async static Task<List<MissingItemReportAttachmentType>> MissingItemReportAttachmentType(string sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            return MissingItemReportAttachmentType(reader);
        }
        #endif

        #if REPEAT // built in DTO.LoanProvider-PayHistoryRemitted.cs
        public async static Task<List<MissingItemType>> MissingItemType(string sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            return MissingItemType(reader);
        }
        #endif

        #if REPEAT // built in DTO.LoanProvider-PayHistoryRemitted.cs
        public async static Task<List<Notify>> Notify(string sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            return Notify(reader);
        }
        public async static Task<List<NotifyAttachment>> NotifyAttachment(string sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            return NotifyAttachment(reader);
        }
        #endif
        
        #if REPEAT // built in DTO.LoanProvider-PayHistoryRemitted.cs
        public async static Task<List<NotifyAttachmentType>> NotifyAttachmentType(string sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            return NotifyAttachmentType(reader);
        }
        #endif

        #if REPEAT // built in DTO.LoanProvider-PayHistoryRemitted.cs
        public async static Task<List<NotifyEmail>> NotifyEmail(string sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            return NotifyEmail(reader);
        }
        #endif

        #if REPEAT // built in DTO.LoanProvider-PayHistoryRemitted.cs
        public async static Task<List<NotifyPush>> NotifyPush(string sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            return NotifyPush(reader);
        }
        #endif

        #if REPEAT // built in DTO.LoanProvider-PayHistoryRemitted.cs
        public async static Task<List<NotifySms>> NotifySms(string sp)
        {
            SqlDataReader reader = await Utils.V(sp);
            return NotifySms(reader);
        }
        #endif
    }
}
