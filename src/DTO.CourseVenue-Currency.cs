/*
 * Each method awaits a SqlDataReader from Utils.V for the given string and passes it straight to
 * the synchronous overload with the same record name, which maps the rows into the returned list.
 * The string reaches Utils.V unchanged. None of these methods reads, checks or disposes the reader
 * itself, so a null reader or zero rows produce whatever the mapping overload returns for them.
 * The methods share no state, so they can be called in any order and at the same time.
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
        #region CourseVenue
        public static async Task<List<CourseVenue>> CourseVenueAsync(string whereQueery)
        {
            // If Utils.V throws or its task faults, the exception comes out of this await, the
            // returned task faults, and the mapping step never runs.
            SqlDataReader reader = await Utils.V(whereQueery);
            // The mapping runs synchronously on whichever thread resumes after the await, so every
            // row is read without yielding again. This method keeps no reference to the reader
            // once the call starts.
            return CourseVenue(reader);
        }
        #endregion

        #region Court
        public static async Task<List<Court>> CourtAsync(string whereQueery)
        {
            SqlDataReader reader = await Utils.V(whereQueery);
            return Court(reader);
        }
        #endregion

        #region CourtFiling
        public static async Task<List<CourtFiling>> CourtFilingAsync(string whereQueery)
        {
            SqlDataReader reader = await Utils.V(whereQueery);
            return CourtFiling(reader);
        }
        #endregion

        #region CourtFilingAttachment
        public static async Task<List<CourtFilingAttachment>> CourtFilingAttachmentAsync(string whereQueery)
        {
            SqlDataReader reader = await Utils.V(whereQueery);
            return CourtFilingAttachment(reader);
        }
        #endregion

        #region CourtFilingAttachmentType
        public static async Task<List<CourtFilingAttachmentType>> CourtFilingAttachmentTypeAsync(string whereQueery)
        {
            SqlDataReader reader = await Utils.V(whereQueery);
            return CourtFilingAttachmentType(reader);
        }
        #endregion

        #region CourtFilingFee
        public static async Task<List<CourtFilingFee>> CourtFilingFeeAsync(string whereQueery)
        {
            SqlDataReader reader = await Utils.V(whereQueery);
            return CourtFilingFee(reader);
        }
        #endregion

        #region CourtFilingFeePayments
        public static async Task<List<CourtFilingFeePayments>> CourtFilingFeePaymentsAsync(string whereQueery)
        {
            SqlDataReader reader = await Utils.V(whereQueery);
            return CourtFilingFeePayments(reader);
        }
        #endregion

        #region CourtFilingType
        public static async Task<List<CourtFilingType>> CourtFilingTypeAsync(string whereQueery)
        {
            SqlDataReader reader = await Utils.V(whereQueery);
            return CourtFilingType(reader);
        }
        #endregion

        #region CreditNotesTransaction
        /// <summary>
        /// The list from the mapping overload is returned as it is, without copying or wrapping, so
        /// the caller receives that same object.
        /// </summary>
        public static async Task<List<CreditNotesTransaction>> CreditNotesTransactionAsync(string whereQueery)
        {
            SqlDataReader reader = await Utils.V(whereQueery);
            return CreditNotesTransaction(reader);
        }
        #endregion

        #region CrimeReporting
        public static async Task<List<CrimeReporting>> CrimeReportingAsync(string whereQueery)
        {
            SqlDataReader reader = await Utils.V(whereQueery);
            return CrimeReporting(reader);
        }
        #endregion

        #region CrimeReportingAttachment
        public static async Task<List<CrimeReportingAttachment>> CrimeReportingAttachmentAsync(string whereQueery)
        {
            SqlDataReader reader = await Utils.V(whereQueery);
            return CrimeReportingAttachment(reader);
        }
        #endregion

        #region CrimeReportingAttachmentType
        public static async Task<List<CrimeReportingAttachmentType>> CrimeReportingAttachmentTypeAsync(string whereQueery)
        {
            SqlDataReader reader = await Utils.V(whereQueery);
            return CrimeReportingAttachmentType(reader);
        }
        #endregion

        #region CrimeVictims

        public static async Task<List<CrimeVictims>> CrimeVictimsAsync(string whereQueery)
        {
            SqlDataReader reader = await Utils.V(whereQueery);
            return CrimeVictims(reader);
        }
        #endregion

        #region CrimeVictimsAttachment
        public static async Task<List<CrimeVictimsAttachment>> CrimeVictimsAttachmentAsync(string whereQueery)
        {
            SqlDataReader reader = await Utils.V(whereQueery);
            return CrimeVictimsAttachment(reader);
        }
        #endregion

        #region CrimeVictimsAttachmentType
        public static async Task<List<CrimeVictimsAttachmentType>> CrimeVictimsAttachmentTypeAsync(string whereQueery)
        {
            SqlDataReader reader = await Utils.V(whereQueery);
            return CrimeVictimsAttachmentType(reader);
        }
        #endregion

        #region Currency
        /// <summary>
        /// The await has to come first because the mapping overload takes the finished
        /// SqlDataReader and not a Task. Adding a record type means writing the same two steps
        /// against that type's own mapping overload.
        /// </summary>
        public static async Task<List<Currency>> CurrencyAsync(string whereQueery)
        {
            SqlDataReader reader = await Utils.V(whereQueery);
            return Currency(reader);
        }
        #endregion
    }
}
