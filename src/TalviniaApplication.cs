/*
 * Represents one row of the dbo.tbTalviniaApplication table as an entity carrying data-annotation
 * metadata for MVC forms and validation, plus helpers that turn it into text and fetch related
 * rows. Each column is a private field behind a plain property. Four reference properties load the
 * parent Customer, TalviniaPurpose, PortLocation and BillDetails on first read through DTO lookups
 * and cache them in private fields. ToStringUrlParameters builds the core text, and ToString,
 * ToStringJson and ToStringUrl only rewrite its output. The static ALL and Row* methods build
 * command strings from the shared SysDataSP name and the current session values.
 */
using System.Linq;
using A;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web.Mvc;
using Utils = ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    [Table("tbTalviniaApplication", Schema = "dbo")]
    public class TalviniaApplication
    {
        /// <summary>
        /// Every backing field is hidden from the debugger's variable view, so inspect values
        /// through the public properties instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int importerFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int talviniaPurposeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? portLocationFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime applicationDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short? applicableYear;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? approvalDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? clearanceDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? verificationdate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? billDetailsFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string sysRef;
        public TalviniaApplication() { }
        /// <summary>
        /// RegularExpression on an int is checked against the value's text, so a negative id such
        /// as -5 fails the digits-only pattern during model validation.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), Key, RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Id")]
        public int EntryID { get => entryID; set => entryID = value; }
        /// <summary>
        /// An ImporterFK below 1 is treated as "no importer": ToStringUrlParameters omits it and
        /// CustomerImporterFK returns null without a lookup.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Importer"), Required, ForeignKey("CustomerImporterFK")]
        public int ImporterFK { get => importerFK; set => importerFK = value; }
        [Display(Name = "Talvinia Purpose"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Required]
        public int TalviniaPurposeFK { get => talviniaPurposeFK; set => talviniaPurposeFK = value; }
        [Display(Name = "Port Location"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PortLocationFK { get => portLocationFK; set => portLocationFK = value; }
        /// <summary>
        /// ApplyFormatInEditMode makes edit inputs show the same day-month-year format as display
        /// views, so posted values come back in that format.
        /// </summary>
        [Required, DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), Display(Name = "Application Date")]
        public DateTime ApplicationDate { get => applicationDate; set => applicationDate = value; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Applicable Year")]
        public short? ApplicableYear { get => applicableYear; set => applicableYear = value; }
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Approval Date")]
        public DateTime? ApprovalDate { get => approvalDate; set => approvalDate = value; }
        [Display(Name = "Clearance Date"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ClearanceDate { get => clearanceDate; set => clearanceDate = value; }
        [DataType(DataType.Date), Display(Name = "Verificationdate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? Verificationdate { get => verificationdate; set => verificationdate = value; }
        [Display(Name = "Bill Details"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK { get => billDetailsFK; set => billDetailsFK = value; }
        [Display(Name = "Created By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get => createdBy; set => createdBy = value; }
        [Display(Name = "Created On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? CreatedOn { get => createdOn; set => createdOn = value; }
        [Display(Name = "Updated By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get => updatedBy; set => updatedBy = value; }
        [Display(Name = "Updated On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? UpdatedOn { get => updatedOn; set => updatedOn = value; }
        [Display(Name = "Deleted?"), Required]
        public bool IsDeleted { get => isDeleted; set => isDeleted = value; }
        /// <summary>
        /// HiddenInput makes MVC editors render this as a hidden field, so the row version
        /// round-trips through an edit form without being shown.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get => sysRowVersion; set => sysRowVersion = value; }
        [MaxLength(150), Display(Name = "Sys Ref")]
        public string SysRef { get => sysRef; set => sysRef = value; }
        /// <summary>
        /// These three properties have no backing field and return the fixed OTWB.B string for
        /// their number on every read.
        /// </summary>
        public string _ModelName { get => OTWB.B(898923); }
        public string _TableName { get => OTWB.B(898954); }
        public string _SelectSQL { get => OTWB.B(898989); }
        /// <summary>
        /// Uses ToStringUrlParameters without parents, then applies three Replace passes in
        /// sequence, each on the previous result. The last pass removes every OTWB.B(6461) piece,
        /// so reordering the passes can change the output.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }
        /// <summary>
        /// Unlike ToString, this defaults withParents to true, so each set parent's own text is
        /// embedded. Five Replace passes then run in order over that combined text.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }
        /// <summary>
        /// Builds one string field by field between a leading OTWB.B(8419) and a trailing
        /// OTWB.B(16224) piece, appending OTWB.B(6461) after each present value. Foreign keys that
        /// are below 1 or null are dropped entirely, while other nullable fields emit an alternate
        /// piece instead. For example, with ApplicableYear null and PortLocationFK null,
        /// OTWB.B(899315) still appears, but nothing is added for the port location. Dates are
        /// concatenated with their default ToString, so their text follows the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID 0, as on an unsaved row, takes the OTWB.B(15109) branch instead of printing
            // the id.
            return OTWB.B(8419)
                + (EntryID >= 1 ? OTWB.B(15084) + EntryID + OTWB.B(6461) : OTWB.B(15109))
                + (ImporterFK < 1 ? "" : withParents ? OTWB.B(899093) + CustomerImporterFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(899062) + ImporterFK + OTWB.B(6461))
                + (TalviniaPurposeFK < 1 ? "" : withParents ? OTWB.B(899161) + TalviniaPurposeTalviniaPurposeFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(899124) + TalviniaPurposeFK + OTWB.B(6461))
                + (!PortLocationFK.HasValue ? "" : withParents ? OTWB.B(899237) + PortLocationPortLocationFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(899198) + PortLocationFK + OTWB.B(6461))
                + OTWB.B(554177) + ApplicationDate + OTWB.B(6461)
                + (!ApplicableYear.HasValue ? OTWB.B(899315) : OTWB.B(899276) + ApplicableYear + OTWB.B(6461))
                + (!ApprovalDate.HasValue ? OTWB.B(21740) : OTWB.B(21705) + ApprovalDate + OTWB.B(6461))
                + (!ClearanceDate.HasValue ? OTWB.B(584809) : OTWB.B(584772) + ClearanceDate + OTWB.B(6461))
                + (!Verificationdate.HasValue ? OTWB.B(899399) : OTWB.B(899356) + Verificationdate + OTWB.B(6461))
                + (!BillDetailsFK.HasValue ? "" : withParents ? OTWB.B(226504) + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(226467) + BillDetailsFK + OTWB.B(6461))
                + (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy + OTWB.B(6461))
                + (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn + OTWB.B(6461))
                + (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy + OTWB.B(6461))
                + (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn + OTWB.B(6461))
                + OTWB.B(16108) + IsDeleted + OTWB.B(16137) + SysRowVersion + OTWB.B(6461)
                + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461))
                + OTWB.B(16224);
        }
        /// <summary>
        /// Strips the leading, trailing and per-value separator pieces from the parameter text,
        /// leaving the field pieces and values run together.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }
        /// <summary>
        /// Builds a filter from a fixed prefix plus EntryID, and appends OTWB.B(235501) and the
        /// caller's sqlFilter only when sqlFilter is non-empty. The filter text is concatenated as
        /// is. The three methods below follow the same pattern, differing only in the prefix number
        /// and the DTO method called.
        /// </summary>
        [Display(Name = "Talvinia Application Attachments")]
        public virtual async Task<ICollection<TalviniaApplicationAttachment>> TalviniaApplicationAttachmentTalviniaApplicationFKs(string sqlFilter = "")
        {
            return DTO.TalviniaApplicationAttachment_X(OTWB.B(420423) + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : OTWB.B(235501) + sqlFilter));
        }
        [Display(Name = "Talvinia Application Processings")]
        public virtual async Task<ICollection<TalviniaApplicationProcessing>> TalviniaApplicationProcessingTalviniaApplicationFKs(string sqlFilter = "")
        {
            return DTO.TalviniaApplicationProcessing_X(OTWB.B(420421) + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : OTWB.B(235501) + sqlFilter));
        }
        [Display(Name = "Talvinia Application Processing Exceptions")]
        public virtual async Task<ICollection<TalviniaApplicationProcessingException>> TalviniaApplicationProcessingExceptionTalviniaApplicationFKs(string sqlFilter = "")
        {
            return DTO.TalviniaApplicationProcessingException_X(OTWB.B(420419) + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : OTWB.B(235501) + sqlFilter));
        }
        [Display(Name = "Talvinia Items")]
        public virtual async Task<ICollection<TalviniaItems>> TalviniaItemsTalviniaApplicationFKs(string sqlFilter = "")
        {
            return DTO.TalviniaItems_X(OTWB.B(420417) + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : OTWB.B(235501) + sqlFilter));
        }
        /// <summary>
        /// Per-instance caches for the parent lookups below. They are filled on first successful
        /// read and never cleared, so a later change to the matching FK property still returns the
        /// old parent.
        /// </summary>
        private Customer customerImporter;
        private TalviniaPurpose talviniaPurpose;
        private PortLocation portLocation;
        private BillDetails billDetails;
        /// <summary>
        /// Loads the customer on first read when ImporterFK is at least 1 and keeps it. If the
        /// lookup finds no row, FirstOrDefault leaves the cache null, so the lookup runs again on
        /// every read.
        /// </summary>
        [ForeignKey("ImporterFK"), InverseProperty("TalviniaApplicationImporterFKs")]
        public virtual Customer CustomerImporterFK => ImporterFK >= 1 ? customerImporter == null ? customerImporter = DTO.Customer_X(OTWB.B(182262) + ImporterFK).FirstOrDefault() : customerImporter : null;
        [InverseProperty("TalviniaApplicationTalviniaPurposeFKs"), ForeignKey("TalviniaPurposeFK")]
        public virtual TalviniaPurpose TalviniaPurposeTalviniaPurposeFK => TalviniaPurposeFK >= 1 ? talviniaPurpose == null ? talviniaPurpose = DTO.TalviniaPurpose_X(OTWB.B(899444) + TalviniaPurposeFK).FirstOrDefault() : talviniaPurpose : null;
        /// <summary>
        /// PortLocationFK and BillDetailsFK are nullable, so these two check for null rather than
        /// &gt;= 1. A value of 0 would therefore still trigger a lookup.
        /// </summary>
        [InverseProperty("TalviniaApplicationPortLocationFKs"), ForeignKey("PortLocationFK")]
        public virtual PortLocation PortLocationPortLocationFK => PortLocationFK != null ? portLocation == null ? portLocation = DTO.PortLocation_X(OTWB.B(585382) + PortLocationFK).FirstOrDefault() : portLocation : null;
        [ForeignKey("BillDetailsFK"), InverseProperty("TalviniaApplicationBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK => BillDetailsFK != null ? billDetails == null ? billDetails = DTO.BillDetails_X(OTWB.B(227590) + BillDetailsFK).FirstOrDefault() : billDetails : null;
        /// <summary>
        /// Static, so one value is shared by every instance and every request. Its getter is
        /// private, so only this class reads it, but any code can overwrite it and change all later
        /// ALL and Row* commands.
        /// </summary>
        public static string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }
        private static string sysDataSP = OTWB.B(899545);
        /// <summary>
        /// Joins the SysDataSP name with the session's user id and session id, the search text
        /// passed through Utils.valNull, and the paging values. OTWB.B(1525) is passed to
        /// GetSessionValue alongside each session key. pageNo and pageSize are not range-checked,
        /// so 0 or negative values are passed through unchanged. Both use the invariant culture so
        /// the digits never take culture-specific formatting.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share ALL's prefix and differ only in the
        /// piece placed before the invariant-culture id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns BusinessLogic.AuditPlanWorkAttachmentType-VerificationLog.cs reads on TalviniaApplication.
        public int App_ID { get; set; }
        /// <summary>
        /// Unlike the other columns, App_ID and App_Type are auto-properties with no backing field
        /// and no annotations, and ToStringUrlParameters leaves them out.
        /// </summary>
        public string App_Type { get; set; }
    }
}
