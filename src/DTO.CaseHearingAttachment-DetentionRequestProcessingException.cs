/*
 * Turns a SQL command string into a typed list for each of sixteen case and detention record
 * kinds. Every method has the same two steps: it awaits MyCode.Utils.V with the command text to
 * get a SqlDataReader, then hands that reader to the same-named DTO overload that takes a reader
 * and returns its result. No state is shared between the methods. Awaiting V is the only
 * asynchronous step, because the reader overload is called without await and returns the list
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The command text is passed on exactly as given, with no parameters added, so callers
        /// must supply the complete statement.
        /// </summary>
        public static async Task<List<CaseHearingAttachment>> CaseHearingAttachment(string vSQLCmd)
        {
            // This method neither closes nor disposes the reader; it passes it on unchanged.
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            // The argument's static type is SqlDataReader, which cannot bind to the string
            // parameter, so the call resolves to the reader overload and does not recurse into
            // this method.
            return CaseHearingAttachment(vDataReader);
        }

        public static async Task<List<CaseHearingAttachmentType>> CaseHearingAttachmentType(string vSQLCmd)
        {
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            return CaseHearingAttachmentType(vDataReader);
        }

        public static async Task<List<CaseHearingType>> CaseHearingType(string vSQLCmd)
        {
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            return CaseHearingType(vDataReader);
        }

        public static async Task<List<CaseInvestigatingPoliceOfficer>> CaseInvestigatingPoliceOfficer(string vSQLCmd)
        {
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            return CaseInvestigatingPoliceOfficer(vDataReader);
        }

        public static async Task<List<CaseInvitation>> CaseInvitation(string vSQLCmd)
        {
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            return CaseInvitation(vDataReader);
        }

        public static async Task<List<CaseInvitationAttachment>> CaseInvitationAttachment(string vSQLCmd)
        {
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            return CaseInvitationAttachment(vDataReader);
        }

        public static async Task<List<CaseInvitationAttachmentType>> CaseInvitationAttachmentType(string vSQLCmd)
        {
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            return CaseInvitationAttachmentType(vDataReader);
        }

        /// <summary>
        /// Like every method here, any exception from V or from the reader overload is not caught
        /// and surfaces through the returned task when it is awaited.
        /// </summary>
        public static async Task<List<CaseSuspect>> CaseSuspect(string vSQLCmd)
        {
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            return CaseSuspect(vDataReader);
        }

        public static async Task<List<CaseWitness>> CaseWitness(string vSQLCmd)
        {
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            return CaseWitness(vDataReader);
        }

        public static async Task<List<DetainedSuspect>> DetainedSuspect(string vSQLCmd)
        {
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            return DetainedSuspect(vDataReader);
        }

        public static async Task<List<DetainedSuspectAttachment>> DetainedSuspectAttachment(string vSQLCmd)
        {
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            return DetainedSuspectAttachment(vDataReader);
        }

        public static async Task<List<DetainedSuspectAttachmentType>> DetainedSuspectAttachmentType(string vSQLCmd)
        {
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            return DetainedSuspectAttachmentType(vDataReader);
        }

        public static async Task<List<DetentionRequest>> DetentionRequest(string vSQLCmd)
        {
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            return DetentionRequest(vDataReader);
        }

        public static async Task<List<DetentionRequestProcessing>> DetentionRequestProcessing(string vSQLCmd)
        {
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            return DetentionRequestProcessing(vDataReader);
        }

        public static async Task<List<DetentionRequestProcessingAction>> DetentionRequestProcessingAction(string vSQLCmd)
        {
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            return DetentionRequestProcessingAction(vDataReader);
        }

        /// <summary>
        /// Despite the name, this returns records of the DetentionRequestProcessingException type
        /// like its siblings and throws nothing of its own.
        /// </summary>
        public static async Task<List<DetentionRequestProcessingException>> DetentionRequestProcessingException(string vSQLCmd)
        {
            SqlDataReader vDataReader = await MyCode.Utils.V(vSQLCmd);
            return DetentionRequestProcessingException(vDataReader);
        }
    }


}
