/*
 * Provides async entry points that each turn the string cs into a typed list in two steps: first
 * await Services.MyCode.Utils.V(cs) to get a SqlDataReader, then hand that reader to the DTO
 * method with the same name minus the Async suffix, which builds the list. The methods are grouped
 * by the service they feed: account unlinking, link-account validation, staff issue reports and
 * broadcast notifications. No method here keeps state or checks input, so the result depends only
 * on cs and the paired mapper.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        //--------WsRmtLinkUnlinkStaff-------------
        public static async Task<List<WsRmtUnLinkAccountIn>> WsRmtUnLinkAccountInAsync(string cs)
        {
            // The mapper below takes the reader directly, so it has to be awaited here before any
            // mapping can start.
            SqlDataReader data = await Services.MyCode.Utils.V(cs);
        
            // The list is whatever DTO.WsRmtUnLinkAccountIn builds from the reader, called without
            // await. This method adds no filtering or checks, so a null or empty reader passes
            // straight to the mapper.
            return DTO.WsRmtUnLinkAccountIn(data);
        }

        /// <summary>
        /// This follows the same pattern as the In variant but maps into the Out type, calling
        /// V(cs) a second time rather than sharing a reader with it.
        /// </summary>
        public static async Task<List<WsRmtUnLinkAccountOut>> WsRmtUnLinkAccountOutAsync(string cs)
        {
            SqlDataReader data = await Services.MyCode.Utils.V(cs);

            return DTO.WsRmtUnLinkAccountOut(data);
        }
        //--------WsRmtLinkUnlinkStaff~-------------

        //--------WsRmtValidateLinkAccount-------------
        public static async Task<List<WsRmtValidateLinkAccountReqHdr>> WsRmtValidateLinkAccountReqHdrAsync(string cs)
        {
            // Header, input and output lists for validation come from three separate methods, each
            // calling V(cs) on its own, so a caller needing all three runs V three times.
            SqlDataReader data = await Services.MyCode.Utils.V(cs);

            return DTO.WsRmtValidateLinkAccountReqHdr(data);
        }

        public static async Task<List<WsRmtValidateLinkAccountReqIn>> WsRmtValidateLinkAccountReqInAsync(string cs)
        {
            SqlDataReader data = await Services.MyCode.Utils.V(cs);

            return DTO.WsRmtValidateLinkAccountReqIn(data);
        }

        public static async Task<List<WsRmtValidateLinkAccountReqOut>> WsRmtValidateLinkAccountReqOutAsync(string cs)
        {
            SqlDataReader data = await Services.MyCode.Utils.V(cs);

            return DTO.WsRmtValidateLinkAccountReqOut(data);
        }
        //--------WsRmtValidateLinkAccount~-------------

        //--------StaffReportIssues-------------
        public static async Task<List<StaffIssueAssignment>> StaffIssueAssignmentAsync(string cs)
        {
            SqlDataReader data = await Services.MyCode.Utils.V(cs);

            return DTO.StaffIssueAssignment(data);
        }
        /// <summary>
        /// Each StaffIssue and StaffReportIssues method differs only in the mapper it calls, so the
        /// result type is chosen purely by which method the caller picks.
        /// </summary>
        public static async Task<List<StaffIssueFeedback>> StaffIssueFeedbackAsync(string cs)
        {
            SqlDataReader data = await Services.MyCode.Utils.V(cs);

            return DTO.StaffIssueFeedback(data);
        }
        public static async Task<List<StaffIssueProgress>> StaffIssueProgressAsync(string cs)
        {
            SqlDataReader data = await Services.MyCode.Utils.V(cs);

            return DTO.StaffIssueProgress(data);
        }
        public static async Task<List<StaffIssueProgressAttachment>> StaffIssueProgressAttachmentAsync(string cs)
        {
            SqlDataReader data = await Services.MyCode.Utils.V(cs);

            return DTO.StaffIssueProgressAttachment(data);
        }
        public static async Task<List<StaffIssueProgressAttachmentType>> StaffIssueProgressAttachmentTypeAsync(string cs)
        {
            SqlDataReader data = await Services.MyCode.Utils.V(cs);

            return DTO.StaffIssueProgressAttachmentType(data);
        }
        public static async Task<List<StaffReportIssuesAttachment>> StaffReportIssuesAttachmentAsync(string cs)
        {
            SqlDataReader data = await Services.MyCode.Utils.V(cs);

            return DTO.StaffReportIssuesAttachment(data);
        }
        public static async Task<List<StaffReportIssuesAttachmentType>> StaffReportIssuesAttachmentTypeAsync(string cs)
        {
            SqlDataReader data = await Services.MyCode.Utils.V(cs);

            return DTO.StaffReportIssuesAttachmentType(data);
        }
        //--------StaffReportIssues~-------------

        //--------SendBroadcastNotifications-------------
        public static async Task<List<BroadcastObjects>> BroadcastObjectsAsync(string cs)
        {
            SqlDataReader data = await Services.MyCode.Utils.V(cs);

            return DTO.BroadcastObjects(data);
        }
        public static async Task<List<FeedbackItem>> FeedbackItemAsync(string cs)
        {
            SqlDataReader data = await Services.MyCode.Utils.V(cs);

            return DTO.FeedbackItem(data);
        }
        /// <summary>
        /// Feedback rows and their attachments come from separate calls. Nothing here links
        /// attachments to their feedback.
        /// </summary>
        public static async Task<List<VisitorFeedback>> VisitorFeedbackAsync(string cs)
        {
            SqlDataReader data = await Services.MyCode.Utils.V(cs);

            return DTO.VisitorFeedback(data);
        }
        public static async Task<List<VisitorFeedbackAttachment>> VisitorFeedbackAttachmentAsync(string cs)
        {
            // As in every method above, exceptions from V or the mapper are not caught and surface
            // through the returned Task.
            SqlDataReader data = await Services.MyCode.Utils.V(cs);

            return DTO.VisitorFeedbackAttachment(data);
        }
        //--------SendBroadcastNotifications-------------
    }
}
