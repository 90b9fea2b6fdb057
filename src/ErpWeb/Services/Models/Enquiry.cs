/*
 * Carries one tbEnquiry row as settable properties, plus three navigation properties that hold the
 * related Noncorporate and Corporate records once they are loaded.
 */
using System;

namespace ErpWeb.Services.Models
{
    /// <summary>An enquiry (table tbEnquiry), with the members its notification reads (BusinessLogic.Enquiry.cs).</summary>
    public partial class Enquiry
    {
        public string _TableName { get { return "tbEnquiry"; } }

        public int EntryID { get; set; }
        public int? EnquiryTo { get; set; }
        public int? NoncorporateFK { get; set; }
        public int? CorporateFK { get; set; }
        /// <summary>
        /// When unset, the non-nullable dates hold DateTime.MinValue and IsClosed holds false,
        /// whereas ClosedDate and the other nullable fields stay null.
        /// </summary>
        public DateTime EnquiryDate { get; set; }
        public int? EnquiryMethodFK { get; set; }
        public string ClientInterest { get; set; }
        public bool IsClosed { get; set; }
        public DateTime? ClosedDate { get; set; }
        public string ClosedReason { get; set; }
        public int? OutcomeFK { get; set; }
        public DateTime? OutcomeKnownDate { get; set; }
        public string OutcomeNotes { get; set; }
        public DateTime? ReminderDate { get; set; }
        public string ReminderNote { get; set; }
        public int? InterestedStaffFK { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public int? CreatedBy { get; set; }
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Both Noncorporate properties share one type, and nothing here binds either one to
        /// EnquiryTo or NoncorporateFK, so whoever loads the enquiry must fill each consistently.
        /// </summary>
        public Noncorporate NoncorporateEnquiryTo { get; set; }
        public Noncorporate NoncorporateNoncorporateFK { get; set; }
        public Corporate CorporateCorporateFK { get; set; }
    }
}
