/*
 * Each public method here sends a SQL text to Utils.V, awaits the SqlDataReader it yields, and
 * passes that reader to the same-named overload that takes a SqlDataReader, returning that
 * overload's List of one entity type. The methods share no state and need no call order. The
 * caller supplies the whole query, and only the method called decides the row type, so the query's
 * columns must suit that type's reader overload.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The SQL text goes to Utils.V unchanged, and nothing here checks it, so a null or empty
        /// string is passed straight on.
        /// </summary>
        public static async Task<List<CmsValue>> CmsValue(string strSQL)
        {
            SqlDataReader reader = await Utils.V(strSQL);
            // The argument is a SqlDataReader, not a string, so this call binds to the reader
            // overload rather than to this method and does not recurse.
            return CmsValue(reader);
        }

        public static async Task<List<AddressLocationAmenity>> AddressLocationAmenity(string strSQL)
        {
            SqlDataReader reader = await Utils.V(strSQL);
            return AddressLocationAmenity(reader);
        }

        public static async Task<List<AddressLocationAmenityMtce>> AddressLocationAmenityMtce(string strSQL)
        {
            SqlDataReader reader = await Utils.V(strSQL);
            return AddressLocationAmenityMtce(reader);
        }

        /// <summary>
        /// Like every method here, this one differs from the others only in the entity type of the
        /// list it returns.
        /// </summary>
        public static async Task<List<DrivingLicenseAppn>> DrivingLicenseAppn(string strSQL)
        {
            SqlDataReader reader = await Utils.V(strSQL);
            return DrivingLicenseAppn(reader);
        }

        public static async Task<List<DrivingLicenseAppnAttachment>> DrivingLicenseAppnAttachment(string strSQL)
        {
            SqlDataReader reader = await Utils.V(strSQL);
            return DrivingLicenseAppnAttachment(reader);
        }

        public static async Task<List<DrivingLicenseAppnAttachmentType>> DrivingLicenseAppnAttachmentType(string strSQL)
        {
            SqlDataReader reader = await Utils.V(strSQL);
            return DrivingLicenseAppnAttachmentType(reader);
        }

        public static async Task<List<DrivingLicenseAppnProcessing>> DrivingLicenseAppnProcessing(string strSQL)
        {
            SqlDataReader reader = await Utils.V(strSQL);
            return DrivingLicenseAppnProcessing(reader);
        }

        public static async Task<List<DrivingLicenseAppnProcessingAction>> DrivingLicenseAppnProcessingAction(string strSQL)
        {
            SqlDataReader reader = await Utils.V(strSQL);
            return DrivingLicenseAppnProcessingAction(reader);
        }

        public static async Task<List<DrivingLicenseAppnProcessingException>> DrivingLicenseAppnProcessingException(string strSQL)
        {
            SqlDataReader reader = await Utils.V(strSQL);
            return DrivingLicenseAppnProcessingException(reader);
        }

        public static async Task<List<DrivingLicenseClass>> DrivingLicenseClass(string strSQL)
        {
            SqlDataReader reader = await Utils.V(strSQL);
            return DrivingLicenseClass(reader);
        }

        public static async Task<List<EventType>> EventType(string strSQL)
        {
            SqlDataReader reader = await Utils.V(strSQL);
            return EventType(reader);
        }

        public static async Task<List<HotelAmenityMtce>> HotelAmenityMtce(string strSQL)
        {
            SqlDataReader reader = await Utils.V(strSQL);
            return HotelAmenityMtce(reader);
        }

        public static async Task<List<HotelRoomAmenityMtce>> HotelRoomAmenityMtce(string strSQL)
        {
            SqlDataReader reader = await Utils.V(strSQL);
            return HotelRoomAmenityMtce(reader);
        }

        public static async Task<List<NoncorporateOccupation>> NoncorporateOccupation(string strSQL)
        {
            SqlDataReader reader = await Utils.V(strSQL);
            return NoncorporateOccupation(reader);
        }

        /// <summary>
        /// Exceptions from Utils.V or from the reader overload are not caught here and come out
        /// through the returned task when it is awaited.
        /// </summary>
        public static async Task<List<Occupation>> Occupation(string strSQL)
        {
            SqlDataReader reader = await Utils.V(strSQL);
            return Occupation(reader);
        }
    }
}
