// Members that brought-in BusinessLogic files read on entity classes that lacked them, typed as their uses show.
// Each block names the file that reads the members.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // BusinessLogic.VesselInsurance-VesselNameAppn.cs (NotificationVesselInsurance)
    public partial class VesselInsurance
    {
        /// <summary>
        /// Getter-only and computed on each read, so it always returns the same table name, can't
        /// be assigned, and needs no database access.
        /// </summary>
        public string _TableName { get => "tbVesselInsurance"; }
    }

    // BusinessLogic.VesselInsurance-VesselNameAppn.cs (BeforeCreateVesselNameAppn, NotificationVesselNameAppn)
    public partial class VesselNameAppn
    {
        /// <summary>
        /// Non-nullable members such as this int and DateApplied read as 0 and DateTime.MinValue
        /// when never set, so a missing value looks like a real one; the nullable members below
        /// stay null instead.
        /// </summary>
        public int CustomerApplicantFK { get; set; }
        public DateTime DateApplied { get; set; }
        public DateTime? DateRequired { get; set; }
        public string ExtContactName { get; set; }
        public string ExtContactTelephone { get; set; }
        public int? IMONoRequired { get; set; }
        public int? StatusCityAddedToNewName { get; set; }
        public DateTime? ActionedDate { get; set; }
        public string PageFileIdentifierFileNo { get; set; }
        public string PageFileIdentifierPageFileNo1 { get; set; }
        public string PageFileIdentifierPageFileNo2 { get; set; }
        public string PageFileIdentifierPageFileNo3 { get; set; }
        /// <summary>
        /// Both lookup keys are nullable, so an application can exist with no processing action or
        /// attachment chosen.
        /// </summary>
        public int? VesselNameAppnProcessingActionPK { get; set; }
        public int? VesselNameAppnAttachmentForeignKeyPK { get; set; }
        /// <summary>
        /// Each text member comes as a base name plus numbered copies 1 to 3; these are four
        /// independent properties, not an array, so code reading them must name each one.
        /// </summary>
        public string VesselNameAppnAttachment { get; set; }
        public string VesselNameAppnAttachment1 { get; set; }
        public string VesselNameAppnAttachment2 { get; set; }
        public string VesselNameAppnAttachment3 { get; set; }
        public string VesselNameAppnProcessingAction { get; set; }
        public string VesselNameAppnProcessingAction1 { get; set; }
        public string VesselNameAppnProcessingAction2 { get; set; }
        public string VesselNameAppnProcessingAction3 { get; set; }
        public DateTime? DateCityPassed { get; set; }
        public DateTime? DateHMDPassed { get; set; }
        public DateTime? DateAuthorisedOnENRS { get; set; }
        public DateTime? RenewalDate { get; set; }
    }

    // BusinessLogic.VesselInsurance-VesselNameAppn.cs (the description of a looked-up processing action)
    public partial class VesselNameAppnProcessingAction
    {
        /// <summary>
        /// C# forbids a member named like its enclosing class, so this description can't be called
        /// VesselNameAppnProcessingAction and keeps the 1 suffix; the same holds for
        /// VesselNameAppnAttachment1 below.
        /// </summary>
        public string VesselNameAppnProcessingAction1 { get; set; }
    }

    // BusinessLogic.VesselInsurance-VesselNameAppn.cs (the description of a looked-up attachment)
    public partial class VesselNameAppnAttachment
    {
        public string VesselNameAppnAttachment1 { get; set; }
    }

    // BusinessLogic.WsAccessAccountBalance-SentChat.cs (NotifySentChat)
    public partial class SentChat
    {
        /// <summary>
        /// MessageSendIDFK and ReceivedIDFK are plain ints, so an unset key reads as 0 rather than
        /// null.
        /// </summary>
        public int MessageSendIDFK { get; set; }
        public DateTime SentDate { get; set; }
        public string SenderName { get; set; }
        public string SenderEmail { get; set; }
        public string SenderMobile { get; set; }
        /// <summary>
        /// The sender details, subject and description are strings with no format or length check
        /// here, and any of them may be null.
        /// </summary>
        public string IPAddressFrom { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public int ReceivedIDFK { get; set; }
    }

    // BusinessLogic.WsAccessAccountBalance-SentChat.cs (the attachment table of NotifySentChat)
    public partial class SentChatAttachment
    {
        public string UploadedFile { get; set; }
    }

    // BusinessLogic.AppointmentRequest-BalanceCheck.cs (the balance check notice)
    public partial class BalanceCheck
    {
        /// <summary>
        /// Every amount is decimal?, so null stays apart from 0, and arithmetic on two of them
        /// gives null if either is null.
        /// </summary>
        public decimal? FundingLevel { get; set; }
        public decimal? AmtReportedPpcaBalLCY { get; set; }
        public decimal? AmtReportedPpcaBalFCY { get; set; }
        public decimal? AmtReportedMcaBalLCY { get; set; }
        public decimal? AmtReportedMcaBalFCY { get; set; }
    }

    // BusinessLogic.CourseAttendance-CreditNotesTransaction.cs (the credit notes transaction notice)
    public partial class CreditNotesTransaction
    {
        /// <summary>
        /// Non-nullable and 0 by default, so a net figure is always defined: 150 in and 40 out
        /// gives MoneyIn - MoneyOut = 110.
        /// </summary>
        public decimal MoneyIn { get; set; }
        public decimal MoneyOut { get; set; }
    }

    // BusinessLogic.BusinessRuleOverride-PlotOwnershipByRelatives.cs (PlotOwnershipByRelativesValidate)
    public partial class PlotOwnershipByRelatives
    {
        /// <summary>
        /// FatherFK reads as 0 when unset, while ExFatherFK may be null.
        /// </summary>
        public int FatherFK { get; set; }
        public int? ExFatherFK { get; set; }
        /// <summary>
        /// The plot is reached through UnitMaster and then UnitMaster.Building, and either
        /// reference may be null, so each step needs a check.
        /// </summary>
        public UnitMaster UnitMaster { get; set; }
    }

    /// <summary>A unit with the building it stands in (BusinessLogic.BusinessRuleOverride-PlotOwnershipByRelatives.cs reads the building's plot).</summary>
    public partial class UnitMaster
    {
        public Building Building { get; set; }
    }

    // BusinessLogic.TaxClearanceAttachment-TaxClearanceProcessingAction.cs (NotifyAfterPost of a processing action)
    public partial class TaxClearanceProcessingAction
    {
        public int TaxClearanceProcessingActionId { get; set; }
        public string TaxClearanceProcessingActionName { get; set; }
        public string Description { get; set; }
        public int SequenceNmbr { get; set; }
        /// <summary>
        /// IsFinalAction and NotifyNextProcessor are non-nullable bools, false unless set.
        /// </summary>
        public bool IsFinalAction { get; set; }
        public string OwnerGroupName { get; set; }
        public string StepNumberOption { get; set; }
        public bool NotifyNextProcessor { get; set; }
    }

    // BusinessLogic.ProcessingAction-ProjectReporting.cs (the project reporting notice)
    public partial class ProjectReporting
    {
        public int ProjectReportCCFK { get; set; }
        public DateTime? ReportDate { get; set; }
        public int ReportingFrequncy { get; set; }
        /// <summary>
        /// Stays null until assigned, so code iterating the attachments must check for null first.
        /// </summary>
        public ICollection<ProjectReportingAttachment> ProjectReportingAttachment { get; set; }
    }
}
