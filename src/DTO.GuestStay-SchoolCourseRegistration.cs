/*
 * Adds to the partial DTO class one async entry point per record type, from guest stays and hotels
 * to hospitals, courts and schools. Each method takes a SQL string, awaits Utils.V with it to get
 * a SqlDataReader, and returns the list produced by the synchronous DTO method of the same name.
 * The methods share no state, and none of them inspects or alters the SQL or the reader.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The sql text is passed to Utils.V unchanged. A null or empty string is not checked here,
        /// so how it is handled is up to Utils.V.
        /// </summary>
        public async static Task<List<GuestStay>> GuestStayAsync(string sql)
        {
            // The conversion below runs only after this await completes. The caller therefore gets
            // a task that finishes with the converted list.
            SqlDataReader r = await Utils.V(sql);
            // This call has no DTO prefix but resolves the same way as the qualified calls below:
            // to the GuestStay method of this class that accepts the reader.
            return GuestStay(r);
        }

        public async static Task<List<Hotel>> HotelAsync(string sql)
        {
            SqlDataReader r = await Utils.V(sql);
            return DTO.Hotel(r);
        }

        public async static Task<List<HotelAmenity>> HotelAmenityAsync(string sql)
        {
            SqlDataReader r = await Utils.V(sql);
            return DTO.HotelAmenity(r);
        }

        public async static Task<List<HotelRating>> HotelRatingAsync(string sql)
        {
            SqlDataReader r = await Utils.V(sql);
            return DTO.HotelRating(r);
        }

        public async static Task<List<HotelRoom>> HotelRoomAsync(string sql)
        {
            SqlDataReader r = await Utils.V(sql);
            return DTO.HotelRoom(r);
        }

        public async static Task<List<HotelRoomAmenity>> HotelRoomAmenityAsync(string sql)
        {
            SqlDataReader r = await Utils.V(sql);
            return DTO.HotelRoomAmenity(r);
        }

        public async static Task<List<HotelRoomCategory>> HotelRoomCategoryAsync(string sql)
        {
            SqlDataReader r = await Utils.V(sql);
            return DTO.HotelRoomCategory(r);
        }

        public async static Task<List<JudicialCourt>> JudicialCourtAsync(string sql)
        {
            SqlDataReader r = await Utils.V(sql);
            return DTO.JudicialCourt(r);
        }

        public async static Task<List<MedicalHospital>> MedicalHospitalAsync(string sql)
        {
            SqlDataReader r = await Utils.V(sql);
            return DTO.MedicalHospital(r);
        }

        public async static Task<List<PatientAdmission>> PatientAdmissionAsync(string sql)
        {
            SqlDataReader r = await Utils.V(sql);
            return DTO.PatientAdmission(r);
        }

        public async static Task<List<RoomCategory>> RoomCategoryAsync(string sql)
        {
            SqlDataReader r = await Utils.V(sql);
            return DTO.RoomCategory(r);
        }

        public async static Task<List<School>> SchoolAsync(string sql)
        {
            SqlDataReader r = await Utils.V(sql);
            return DTO.School(r);
        }

        public async static Task<List<SchoolAccreditation>> SchoolAccreditationAsync(string sql)
        {
            SqlDataReader r = await Utils.V(sql);
            return DTO.SchoolAccreditation(r);
        }

        public async static Task<List<SchoolClass>> SchoolClassAsync(string sql)
        {
            SqlDataReader r = await Utils.V(sql);
            return DTO.SchoolClass(r);
        }

        public async static Task<List<SchoolCourse>> SchoolCourseAsync(string sql)
        {
            SqlDataReader r = await Utils.V(sql);
            return DTO.SchoolCourse(r);
        }

        /// <summary>
        /// As in every method above, any exception from Utils.V or from the conversion reaches the
        /// caller through the returned task. Nothing here catches or retries it.
        /// </summary>
        public async static Task<List<SchoolCourseRegistration>> SchoolCourseRegistrationAsync(string sql)
        {
            SqlDataReader r = await Utils.V(sql);
            return DTO.SchoolCourseRegistration(r);
        }
    }
}
