/*
 * Adds two read-only navigation properties to the attachment entity that load the owning report
 * and the attachment type on first access. Each getter checks its key and builds a stored
 * procedure call from the session's user and session IDs plus that key. It then takes the first
 * returned row and keeps it in a private field for later reads.
 */
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class MissingPersonReportAttachment
    {
        /// <summary>
        /// Cache for the loaded report; a lookup that returns no row leaves it null, so the next
        /// read queries again.
        /// </summary>
        private MissingPersonReport _missingPersonReport;
        private MissingPersonReportAttachmentType _attachmentType;

        [ForeignKey("MissingPersonReportFK")]
        [InverseProperty("MissingPersonReportAttachmentMissingPersonReportFKs")]
        public virtual MissingPersonReport MissingPersonReportMissingPersonReportFK
        {
            get
            {
                // Keys below 1, such as 0, mean no report is linked, so no query is made.
                if (MissingPersonReportFK < 1)
                {
                    return null;
                }
                if (_missingPersonReport == null)
                {
                    // Missing session values become the literal NULL, and the session ID is quoted
                    // only when present.
                    _missingPersonReport = DTO.MissingPersonReport_X("[dbo].[spGridSearch_MissingPersonReport] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @EntryID=" + MissingPersonReportFK).FirstOrDefault();
                }
                return _missingPersonReport;
            }
        }
        [ForeignKey("AttachmentType")]
        [InverseProperty("MissingPersonReportAttachmentAttachmentTypes")]
        public virtual MissingPersonReportAttachmentType MissingPersonReportAttachmentTypeAttachmentType
        {
            get
            {
                // A null type key returns null without a query; any other value is appended as
                // @EntryID.
                if (AttachmentType == null)
                {
                    return null;
                }
                if (_attachmentType == null)
                {
                    _attachmentType = DTO.MissingPersonReportAttachmentType_X("[dbo].[spGridSearch_MissingPersonReportAttachmentType] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @EntryID=" + AttachmentType).FirstOrDefault();
                }
                return _attachmentType;
            }
        }
    }
}
