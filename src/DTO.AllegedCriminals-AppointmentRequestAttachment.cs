/*
 * Sixteen async methods, one per model type, each take SQL text, await Utils.V on it, and pass the
 * awaited value to the DTO method named after the type, returning the list that method builds.
 * They share no state and need no call order, so each call stands alone. Every method has the same
 * two-step shape, so supporting another type means adding one more pair of lines that call the
 * matching method.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using System;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The sql string goes to Utils.V unchanged, with no parameters, validation or null check
        /// added here, so callers get whatever Utils.V does with empty or null text.
        /// </summary>
        public static async Task<List<AllegedCriminals>> AsyncAllegedCriminals(string sql)
        {
            // The conversion below starts only after Utils.V's task completes; if that task
            // faults, the exception comes out of this await and no list is returned.
            var reader = await Utils.V(sql);
            // The list comes entirely from the AllegedCriminals method, and this wrapper never
            // alters or filters it.
            return AllegedCriminals(reader);
        }
        public static async Task<List<AllegedCriminalsAttachment>> AsyncAllegedCriminalsAttachment(string sql)
        {
            var reader = await Utils.V(sql);
            return AllegedCriminalsAttachment(reader);
        }
        public static async Task<List<AllegedCriminalsAttachmentType>> AsyncAllegedCriminalsAttachmentType(string sql)
        {
            var reader = await Utils.V(sql);
            return AllegedCriminalsAttachmentType(reader);
        }
        public static async Task<List<AnniversaryProfile>> AsyncAnniversaryProfile(string sql)
        {
            var reader = await Utils.V(sql);
            return AnniversaryProfile(reader);
        }
        public static async Task<List<AnniversaryType>> AsyncAnniversaryType(string sql)
        {
            var reader = await Utils.V(sql);
            return AnniversaryType(reader);
        }
        public static async Task<List<ApplicationItem>> AsyncApplicationItem(string sql)
        {
            var reader = await Utils.V(sql);
            return ApplicationItem(reader);
        }
        public static async Task<List<ApplicationProcessingAction>> AsyncApplicationProcessingAction(string sql)
        {
            var reader = await Utils.V(sql);
            return ApplicationProcessingAction(reader);
        }
        public static async Task<List<ApplicationSubmitted>> AsyncApplicationSubmitted(string sql)
        {
            var reader = await Utils.V(sql);
            return ApplicationSubmitted(reader);
        }
        /// <summary>
        /// Names follow one rule: "Async" plus the model type name, and the method called on the
        /// next-but-one line carries the bare type name, which is also the list's element type.
        /// </summary>
        public static async Task<List<ApplicationSubmittedAttachment>> AsyncApplicationSubmittedAttachment(string sql)
        {
            var reader = await Utils.V(sql);
            return ApplicationSubmittedAttachment(reader);
        }
        public static async Task<List<ApplicationSubmittedAttachmentType>> AsyncApplicationSubmittedAttachmentType(string sql)
        {
            var reader = await Utils.V(sql);
            return ApplicationSubmittedAttachmentType(reader);
        }
        public static async Task<List<ApplicationSubmittedItems>> AsyncApplicationSubmittedItems(string sql)
        {
            var reader = await Utils.V(sql);
            return ApplicationSubmittedItems(reader);
        }
        public static async Task<List<ApplicationSubmittedProcessing>> AsyncApplicationSubmittedProcessing(string sql)
        {
            var reader = await Utils.V(sql);
            return ApplicationSubmittedProcessing(reader);
        }
        public static async Task<List<ApplicationTemplate>> AsyncApplicationTemplate(string sql)
        {
            var reader = await Utils.V(sql);
            return ApplicationTemplate(reader);
        }
        public static async Task<List<ApplicationType>> AsyncApplicationType(string sql)
        {
            var reader = await Utils.V(sql);
            return ApplicationType(reader);
        }
        public static async Task<List<AppointmentRequest>> AsyncAppointmentRequest(string sql)
        {
            var reader = await Utils.V(sql);
            return AppointmentRequest(reader);
        }
        /// <summary>
        /// As with every wrapper above, the returned task completes with whatever list
        /// AppointmentRequestAttachment builds from the awaited value.
        /// </summary>
        public static async Task<List<AppointmentRequestAttachment>> AsyncAppointmentRequestAttachment(string sql)
        {
            var reader = await Utils.V(sql);
            return AppointmentRequestAttachment(reader);
        }
    }
}
