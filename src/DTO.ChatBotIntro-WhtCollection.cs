/*
 * Each method turns a string into a typed list of records in two steps. It passes the string to
 * Utils.V and awaits a SqlDataReader. It then hands that reader to the overload of the same name
 * that takes a SqlDataReader and returns that overload's list. The methods share no state, so they
 * can be called in any order. They differ only in the record type they produce.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {


		#region  Create Record SP 
		
		/// <summary>
		/// Str is passed through unchanged. Because dr is typed as SqlDataReader, the call below
		/// resolves to the reader overload rather than back to this method. Any exception from
		/// Utils.V surfaces through the returned task.
		/// </summary>
		public static async Task<List<ChatBotIntro>> ChatBotIntro(string Str)
        {
            // Nothing here closes or disposes dr; the overload receives it exactly as Utils.V
            // returned it.
            SqlDataReader dr   = await Utils.V(Str);
            // The mapping runs synchronously after the await, so the task completes only once the
            // whole list is built.
            return ChatBotIntro(dr);   
        }

		public static async Task<List<Chat>> Chat(string Str)
        {
            SqlDataReader dr   = await Utils.V(Str);
            return Chat(dr);   
        }

		public static async Task<List<ChatAttachment>> ChatAttachment(string Str)
        {
            SqlDataReader dr   = await Utils.V(Str);
            return ChatAttachment(dr);   
        }

		public static async Task<List<ChatAttachmentType>> ChatAttachmentType(string Str)
        {
            SqlDataReader dr   = await Utils.V(Str);
            return ChatAttachmentType(dr);   
        }

		public static async Task<List<ChatGroup>> ChatGroup(string Str)
        {
            SqlDataReader dr   = await Utils.V(Str);
            return ChatGroup(dr);   
        }

		public static async Task<List<ChatParticipant>> ChatParticipant(string Str)
        {
            SqlDataReader dr   = await Utils.V(Str);
            return ChatParticipant(dr);   
        }

		/// <summary>
		/// The licence and passport methods follow the same pattern for each record, attachment and
		/// attachment-type list.
		/// </summary>
		public static async Task<List<NoncorporateDrivingLicense>> NoncorporateDrivingLicense(string Str)
        {
            SqlDataReader dr   = await Utils.V(Str);
            return NoncorporateDrivingLicense(dr);   
        }

		public static async Task<List<NoncorporateDrivingLicenseAttachment>> NoncorporateDrivingLicenseAttachment(string Str)
        {
            SqlDataReader dr   = await Utils.V(Str);
            return NoncorporateDrivingLicenseAttachment(dr);   
        }

		public static async Task<List<NoncorporateDrivingLicenseAttachmentType>> NoncorporateDrivingLicenseAttachmentType(string Str)
        {
            SqlDataReader dr   = await Utils.V(Str);
            return NoncorporateDrivingLicenseAttachmentType(dr);   
        }

		public static async Task<List<NoncorporatePassport>> NoncorporatePassport(string Str)
        {
            SqlDataReader dr   = await Utils.V(Str);
            return NoncorporatePassport(dr);   
        }

		public static async Task<List<NoncorporatePassportAttachment>> NoncorporatePassportAttachment(string Str)
        {
            SqlDataReader dr   = await Utils.V(Str);
            return NoncorporatePassportAttachment(dr);   
        }

		public static async Task<List<NoncorporatePassportAttachmentType>> NoncorporatePassportAttachmentType(string Str)
        {
            SqlDataReader dr   = await Utils.V(Str);
            return NoncorporatePassportAttachmentType(dr);   
        }

		/// <summary>
		/// Each call awaits its own Utils.V result; no reader is reused between methods.
		/// </summary>
		public static async Task<List<PrepaidParkingRecharge>> PrepaidParkingRecharge(string Str)
        {
            SqlDataReader dr   = await Utils.V(Str);
            return PrepaidParkingRecharge(dr);   
        }

		public static async Task<List<VatCollection>> VatCollection(string Str)
        {
            SqlDataReader dr   = await Utils.V(Str);
            return VatCollection(dr);   
        }

		public static async Task<List<VatRemittance>> VatRemittance(string Str)
        {
            SqlDataReader dr   = await Utils.V(Str);
            return VatRemittance(dr);   
        }

		/// <summary>
		/// This last method is built the same way as the others, with Str passed straight to
		/// Utils.V.
		/// </summary>
		public static async Task<List<WhtCollection>> WhtCollection(string Str)
        {
            SqlDataReader dr   = await Utils.V(Str);
            return WhtCollection(dr);   
        }
		#endregion


	}		// End of the class
}
