using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
        // Patient Care
        public static async System.Threading.Tasks.Task<List<PatientCare>> PatientCare(string query)
        {
            // The query text is the only input and nothing is bound alongside it, so the string
            // must already be the complete command. Only fetching the reader is awaited; turning
            // its rows into objects happens afterwards with no further await.
            SqlDataReader dr = await Utils.V(query);
            // This is not recursion. The argument is a SqlDataReader, so the call binds to the
            // same-named overload that takes a reader. If that overload were removed, this line
            // would fail to compile rather than call itself.
            return PatientCare(dr);
        }

        // Patient Attachment
        public static async System.Threading.Tasks.Task<List<PatientCareAttachment>> PatientCareAttachment(string query)
        {
            SqlDataReader dr = await Utils.V(query);
            // Same two steps as PatientCare. Every helper here pairs a string overload with a
            // reader overload of the same name, so rename both together.
            return PatientCareAttachment(dr);
        }

        // Patient Attachment Type
        public static async System.Threading.Tasks.Task<List<PatientCareAttachmentType>> PatientCareAttachmentType(string query)
        {
            SqlDataReader dr = await Utils.V(query);
            return PatientCareAttachmentType(dr);
        }

        // Patient Care Pharmacy
        public static async System.Threading.Tasks.Task<List<PatientCarePharmacy>> PatientCarePharmacy(string query)
        {
            SqlDataReader dr = await Utils.V(query);
            return PatientCarePharmacy(dr);
        }

        // Patient Type
        public static async System.Threading.Tasks.Task<List<PatientCareType>> PatientCareType(string query)
        {
            SqlDataReader dr = await Utils.V(query);
            return PatientCareType(dr);
        }

        // Parient Complaint
        public static async System.Threading.Tasks.Task<List<PatientComplaint>> PatientComplaint(string query)
        {
            SqlDataReader dr = await Utils.V(query);
            return PatientComplaint(dr);
        }

        // Patient Diagnosis
        public static async System.Threading.Tasks.Task<List<PatientDiagnosis>> PatientDiagnosis(string query)
        {
            SqlDataReader dr = await Utils.V(query);
            return PatientDiagnosis(dr);
        }

        // Patient Hospitality
        public static async System.Threading.Tasks.Task<List<PatientHospitality>> PatientHospitality(string query)
        {
            SqlDataReader dr = await Utils.V(query);
            return PatientHospitality(dr);
        }

        // Patient Profile
        public static async System.Threading.Tasks.Task<List<PatientProfile>> PatientProfile(string query)
        {
            SqlDataReader dr = await Utils.V(query);
            return PatientProfile(dr);
        }

        // Patient Registration
        public static async System.Threading.Tasks.Task<List<PatientRegistration>> PatientRegistration(string query)
        {
            SqlDataReader dr = await Utils.V(query);
            return PatientRegistration(dr);
        }

        // Patient Treatment
        #if REPEAT // built in DTO.PatientRegistration-InvoiceItemsWithNoBidding.cs
        public static async System.Threading.Tasks.Task<List<PatientTreatment>> PatientTreatment(string query)
        {
            SqlDataReader dr = await Utils.V(query);
            return PatientTreatment(dr);
        }
        #endif

        // Racial Group
        #if REPEAT // built in DTO.PatientRegistration-InvoiceItemsWithNoBidding.cs
        public static async System.Threading.Tasks.Task<List<RacialGroup>> RacialGroup(string query)
        {
            SqlDataReader dr = await Utils.V(query);
            return RacialGroup(dr);
        }
        #endif

        // Revenue Account
        #if REPEAT // built in DTO.PatientRegistration-InvoiceItemsWithNoBidding.cs
        public static async System.Threading.Tasks.Task<List<RevenueAccount>> RevenueAccount(string query)
        {
            SqlDataReader dr = await Utils.V(query);
            return RevenueAccount(dr);
        }
        #endif

        // Ruling Type
        #if REPEAT // built in DTO.PatientRegistration-InvoiceItemsWithNoBidding.cs
        public static async System.Threading.Tasks.Task<List<RulingType>> RulingType(string query)
        {
            SqlDataReader dr = await Utils.V(query);
            return RulingType(dr);
        }
        #endif

        // Staff Activity Type
        #if REPEAT // built in DTO.PatientRegistration-InvoiceItemsWithNoBidding.cs
        public static async System.Threading.Tasks.Task<List<StaffActivityType>> StaffActivityType(string query)
        {
            SqlDataReader dr = await Utils.V(query);
            return StaffActivityType(dr);
        }
        #endif

        // Staff Report By Customer
        public static async System.Threading.Tasks.Task<List<StaffReportByCustomer>> StaffReportByCustomer(string query)
        {
            // The element type and this method share a name. Inside List<...> the name resolves to
            // the type, so the return type is unaffected by the method.
            SqlDataReader dr = await Utils.V(query);
            return StaffReportByCustomer(dr);
        }
    }
}
