using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Each method here awaits Utils.V on the JSON, then passes the result to the overload of
        /// the same name. That call cannot bind back to this string overload, because its Task
        /// result would not fit the list this method returns. Taking away the other overload
        /// therefore breaks compilation instead of recursing. An exception from Utils.V or from the
        /// overload reaches the caller through the returned Task, not at the call itself.
        /// </summary>
        #if REPEAT // built in DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs
        public static async Task<List<MissingVehicleReportAttachmentType>> MissingVehicleReportAttachmentType(string json) {
            return MissingVehicleReportAttachmentType(await Utils.V(json));
        }
        #endif

        /// <summary>
        /// Adding a record type takes both this async wrapper and its matching overload.
        /// </summary>
        #if REPEAT // built in DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs
        public static async Task<List<News>> News(string json) {
            return News(await Utils.V(json));
        }
        #endif

        #if REPEAT // built in DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs
        public static async Task<List<NewsAttachment>> NewsAttachment(string json) {
            return NewsAttachment(await Utils.V(json));
        }
        #endif

        #if REPEAT // built in DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs
        public static async Task<List<NewsAttachmentType>> NewsAttachmentType(string json) {
            return NewsAttachmentType(await Utils.V(json));
        }
        #endif

        #if REPEAT // built in DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs
        public static async Task<List<NewsComment>> NewsComment(string json) {
            return NewsComment(await Utils.V(json));
        }
        #endif

        #if REPEAT // built in DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs
        public static async Task<List<NewsLetter>> NewsLetter(string json) {
            return NewsLetter(await Utils.V(json));
        }
        #endif

        #if REPEAT // built in DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs
        public static async Task<List<NewsLetterSubscription>> NewsLetterSubscription(string json) {
            return NewsLetterSubscription(await Utils.V(json));
        }
        #endif

        #if REPEAT // built in DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs
        public static async Task<List<NfcCard>> NfcCard(string json) {
            return NfcCard(await Utils.V(json));
        }
        #endif

        #if REPEAT // built in DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs
        public static async Task<List<NfcCardAttachment>> NfcCardAttachment(string json) {
            return NfcCardAttachment(await Utils.V(json));
        }
        #endif

        #if REPEAT // built in DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs
        public static async Task<List<NfcCardAttachmentType>> NfcCardAttachmentType(string json) {
            return NfcCardAttachmentType(await Utils.V(json));
        }
        #endif

        #if REPEAT // built in DTO.NfcCardAttachmentType-NoncorporateLocation.cs
        public static async Task<List<NfcPayment>> NfcPayment(string json) {
            return NfcPayment(await Utils.V(json));
        }
        #endif

        #if REPEAT // built in DTO.NfcCardAttachmentType-NoncorporateLocation.cs
        public static async Task<List<Noncorporate>> Noncorporate(string json) {
            return Noncorporate(await Utils.V(json));
        }
        #endif

        #if REPEAT // built in DTO.NfcCardAttachmentType-NoncorporateLocation.cs
        public static async Task<List<NoncorporateAttachment>> NoncorporateAttachment(string json) {
            return NoncorporateAttachment(await Utils.V(json));
        }
        #endif

        #if REPEAT // built in DTO.NfcCardAttachmentType-NoncorporateLocation.cs
        public static async Task<List<NoncorporateAttachmentType>> NoncorporateAttachmentType(string json) {
            return NoncorporateAttachmentType(await Utils.V(json));
        }
        #endif

        #if REPEAT // built in DTO.NfcCardAttachmentType-NoncorporateLocation.cs
        public static async Task<List<NoncorporateIdentification>> NoncorporateIdentification(string json) {
            return NoncorporateIdentification(await Utils.V(json));
        }
        #endif

        #if REPEAT // built in DTO.NfcCardAttachmentType-NoncorporateLocation.cs
        public static async Task<List<NoncorporateIdentificationAttachment>> NoncorporateIdentificationAttachment(string json) {
            return NoncorporateIdentificationAttachment(await Utils.V(json));
        }
        #endif
    }
}
