/*
 * Gives each of sixteen record types an async entry point that turns a string into a typed list in
 * two steps. It awaits Utils.V with the string to get a SqlDataReader, then hands that reader to
 * the same-named overload that accepts a reader and returns that overload's list as is. Only
 * FormqAttachment disposes the reader within this code.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    
    public static partial class DTO
    {      



        /// <summary>
        /// Because D is a SqlDataReader, Cadre(D) cannot bind to this string overload, so the call
        /// is not recursive and resolves to the overload taking the reader. Anything thrown by V or
        /// by that overload surfaces through the returned Task.
        /// </summary>
        public async static Task<List<Cadre>> Cadre(string A)
        {
            // A goes to V untouched, since this method has no check of its own for a null or empty
            // string.
            SqlDataReader D = await Utils.V(A);
            return Cadre(D);
        }
        public async static Task<List<SchoolFeesClass>> SchoolFeesClass(string A)
        {
            SqlDataReader D = await Utils.V(A);
            return SchoolFeesClass(D);
        }
        public async static Task<List<SchoolFeesCourse>> SchoolFeesCourse(string A)
        {
            SqlDataReader D = await Utils.V(A);
            return SchoolFeesCourse(D);
        }
        public async static Task<List<SchoolFeesMain>> SchoolFeesMain(string A)
        {
            SqlDataReader D = await Utils.V(A);
            return SchoolFeesMain(D);
        }
        public async static Task<List<SchoolFeesScheduled>> SchoolFeesScheduled(string A)
        {
            SqlDataReader D = await Utils.V(A);
            return SchoolFeesScheduled(D);
        }
        public async static Task<List<SchoolFeesYear>> SchoolFeesYear(string A)
        {
            SqlDataReader D = await Utils.V(A);
            return SchoolFeesYear(D);
        }
        public async static Task<List<HotelAttachment>> HotelAttachment(string A)
        {
            SqlDataReader D = await Utils.V(A);
            return HotelAttachment(D);
        }
        public async static Task<List<HotelAttachmentType>> HotelAttachmentType(string A)
        {
            SqlDataReader D = await Utils.V(A);
            return HotelAttachmentType(D);
        }
        public async static Task<List<HotelRoomCategoryAttachment>> HotelRoomCategoryAttachment(string A)
        {
            SqlDataReader D = await Utils.V(A);
            return HotelRoomCategoryAttachment(D);
        }
        public async static Task<List<HotelRoomCategoryAttachmentType>> HotelRoomCategoryAttachmentType(string A)
        {
            SqlDataReader D = await Utils.V(A);
            return HotelRoomCategoryAttachmentType(D);
        }
        public async static Task<List<SchoolAttachment>> SchoolAttachment(string A)
        {
            SqlDataReader D = await Utils.V(A);
            return SchoolAttachment(D);
        }
        public async static Task<List<SchoolAttachmentType>> SchoolAttachmentType(string A)
        {
            SqlDataReader D = await Utils.V(A);
            return SchoolAttachmentType(D);
        }
        public async static Task<List<RecipientType>> RecipientType(string A)
        {
            SqlDataReader D = await Utils.V(A);
            return RecipientType(D);
        }
        public async static Task<List<CustomerTurnover>> CustomerTurnover(string A)
        {
            SqlDataReader D = await Utils.V(A);
            return CustomerTurnover(D);
        }
        public async static Task<List<Formq>> Formq(string A)
        {
            SqlDataReader D = await Utils.V(A);
            return Formq(D);
        }
        public async static Task<List<FormqAttachment>> FormqAttachment(string A)
        {
            // The using block disposes the reader once FormqAttachment(D) returns or throws.
            // Because the return sits inside the block, the list is fully built from the open
            // reader before disposal.
            using (SqlDataReader D = await Utils.V(A))
            {
                return FormqAttachment(D);
            }
        }
    }
    
}
