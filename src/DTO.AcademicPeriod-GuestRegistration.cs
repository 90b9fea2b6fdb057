/*
 * Loads lists of academic and guest-registration records asynchronously. Each method passes its
 * QueryString to Utils.V, awaits the SqlDataReader it yields, and hands that reader to the DTO
 * method of the same name without the Async suffix, which builds the list that is returned. The
 * methods share no state and need no particular call order, so any of them can be called on its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using ErpWeb.Services;
using System.Security.Policy;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Every method below follows this shape. The reader is fully awaited before mapping
        /// starts, so the synchronous mapping call runs only once Utils.V has finished. An
        /// exception from either step surfaces through the returned Task.
        /// </summary>
        public static async Task<List<AcademicPeriod>> AcademicPeriodAsync(string QueryString)
        {
            // This method neither closes nor disposes the reader; it is passed straight on to
            // DTO.AcademicPeriod.
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.AcademicPeriod(reader);
        }

        public static async Task<List<AdmissionStopReason>> AdmissionStopReasonAsync(string QueryString)
        {
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.AdmissionStopReason(reader);
        }

        public static async Task<List<Amenity>> AmenityAsync(string QueryString)
        {
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.Amenity(reader);
        }

        public static async Task<List<CaseFilingFee>> CaseFilingFeeAsync(string QueryString)
        {
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.CaseFilingFee(reader);
        }

        /// <summary>
        /// QueryString is passed through unchanged, so any filter on which class registrations come
        /// back must already be part of that string.
        /// </summary>
        public static async Task<List<ClassRegistration>> ClassRegistrationAsync(string QueryString)
        {
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.ClassRegistration(reader);
        }

        public static async Task<List<ClassTeacher>> ClassTeacherAsync(string QueryString)
        {
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.ClassTeacher(reader);
        }

        public static async Task<List<CoursePrerequisite>> CoursePrerequisiteAsync(string QueryString)
        {
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.CoursePrerequisite(reader);
        }

        public static async Task<List<CourseResults>> CourseResultsAsync(string QueryString)
        {
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.CourseResults(reader);
        }

        public static async Task<List<CourseTimetable>> CourseTimetableAsync(string QueryString)
        {
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.CourseTimetable(reader);
        }

        public static async Task<List<CourseVenueAvailability>> CourseVenueAvailabilityAsync(string QueryString)
        {
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.CourseVenueAvailability(reader);
        }

        public static async Task<List<DegreeAward>> DegreeAwardAsync(string QueryString)
        {
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.DegreeAward(reader);
        }

        public static async Task<List<DegreeClass>> DegreeClassAsync(string QueryString)
        {
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.DegreeClass(reader);
        }

        public static async Task<List<ExamScoreGrade>> ExamScoreGradeAsync(string QueryString)
        {
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.ExamScoreGrade(reader);
        }

        /// <summary>
        /// Guest bookings follow the same path as the academic records, and only the mapping method
        /// differs.
        /// </summary>
        public static async Task<List<GuestBooking>> GuestBookingAsync(string QueryString)
        {
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.GuestBooking(reader);
        }

        public static async Task<List<GuestBookingAmenity>> GuestBookingAmenityAsync(string QueryString)
        {
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.GuestBookingAmenity(reader);
        }

        /// <summary>
        /// Another record type can be added the same way, by pairing an Async method with a DTO
        /// method that takes a SqlDataReader and returns a List of that type.
        /// </summary>
        public static async Task<List<GuestRegistration>> GuestRegistrationAsync(string QueryString)
        {
            SqlDataReader reader = await Utils.V(QueryString);
            return DTO.GuestRegistration(reader);
        }
    }
}
