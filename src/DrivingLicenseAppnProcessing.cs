/*
 * Maps a row of the dbo table tbDrivingLicenseAppnProcessing and builds the exec command text used
 * to page through such rows and step between them. All builders share the static SysDataSP
 * procedure name and read the user and session values at the moment they are called. The three
 * navigation properties load their parent row on first read through DTO queries and keep it in a
 * private field. ToStringUrlParameters produces the bracketed key=value text, and ToString,
 * ToStringJson and ToStringUrl only post-process it.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbDrivingLicenseAppnProcessing", Schema = "dbo")]
    public partial class DrivingLicenseAppnProcessing
    {
        public DrivingLicenseAppnProcessing() {}

        #region For code use

        /// <summary>
        /// Being static, a value set here changes the procedure named by every builder for all
        /// instances in the process; the private getter means only this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spData";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec [" + SysDataSP + "] 'DrivingLicenseAppnProcessing_ALL', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sends the current EntryID together with the search text so the procedure can position
        /// relative to that row. The four Row builders differ only in the operation name.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] 'DrivingLicenseAppnProcessing_RowFirst', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search = " + Utils.valNull(search) + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same parameters as RowFirst; only the operation name differs.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] 'DrivingLicenseAppnProcessing_RowLast', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search = " + Utils.valNull(search) + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same parameters as RowFirst; only the operation name differs.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] 'DrivingLicenseAppnProcessing_RowPrevious', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search = " + Utils.valNull(search) + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same parameters as RowFirst; only the operation name differs.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] 'DrivingLicenseAppnProcessing_RowNext', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search = " + Utils.valNull(search) + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
        
        #region Sys
        
        public string _ModelName => "DrivingLicenseAppnProcessing";

        public string _TableName => "tbDrivingLicenseAppnProcessing";

        /// <summary>
        /// Selects every column with no filter or ordering.
        /// </summary>
        public string _SelectSQL => @"SELECT tbDrivingLicenseAppnProcessing.* FROM tbDrivingLicenseAppnProcessing";
        
        #endregion

        #region Methods
        
        /// <summary>
        /// Uses the flat form without parents and removes every ampersand, including any inside
        /// Notes or SysRef, so "[EntryID=7&amp;IsDeleted=False&amp;...]" reads
        /// "[EntryID=7IsDeleted=False...]".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"~", "#").Replace("<", "[").Replace("&", "");
        }

        /// <summary>
        /// Includes parents by default and keeps the ampersand separators. Double quotes become
        /// single quotes and tabs become spaces, while CRLF pairs become the literal four
        /// characters \r\n; a lone \n is left as it is.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"~", "#").Replace("<", "[").Replace("\"", "'").Replace("\t", " ").Replace("\r\n", @"\r\n");
        }
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every emitted pair ends with an ampersand and the whole text is wrapped in square
            // brackets. Integer keys below 1, null values and empty strings are left out, while
            // DateStarted, IsDeleted and SysRowVersion are always written. EntryID 7 and
            // DrivingLicenseAppnFK 3 without parents begin "[EntryID=7&DrivingLicenseAppnFK=3&".
            // With withParents set, each key is replaced by its parent's own bracketed text, which
            // may query the database. Dates use the current culture, and properties such as
            // Comment or TestingDate never appear.
            return @"[" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + @"&") + (DrivingLicenseAppnFK < 1 ? "" : withParents ? "DrivingLicenseAppnFK.DrivingLicenseAppn=" + DrivingLicenseAppnDrivingLicenseAppnFK.ToStringUrlParameters(withParents) + "&" : "DrivingLicenseAppnFK=" + DrivingLicenseAppnFK.ToString() + @"&") + (DrivingLicenseAppnProcessingActionFK < 1 ? "" : withParents ? "DrivingLicenseAppnProcessingActionFK.DrivingLicenseAppnProcessingAction=" + DrivingLicenseAppnProcessingActionDrivingLicenseAppnProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "DrivingLicenseAppnProcessingActionFK=" + DrivingLicenseAppnProcessingActionFK.ToString() + @"&") + (ActionBy < 1 ? "" : withParents ? "ActionBy.Employee=" + EmployeeActionBy.ToStringUrlParameters(withParents) + "&" : "ActionBy=" + ActionBy.ToString() + @"&") + "DateStarted=" + DateStarted.ToString() + @"&" + (!DateCompleted.HasValue ? "" : "DateCompleted=" + DateCompleted.ToString() + @"&") + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + @"&") + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + @"&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + @"&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + @"&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + @"&") + "IsDeleted=" + IsDeleted.ToString() + @"&" + "SysRowVersion=" + SysRowVersion.ToString() + @"&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + @"&") + @"]";
        }

        public string ToStringUrl()
        {
            // Strips the brackets and the ampersands from the flat form, leaving the pairs run
            // together.
            return ToStringUrlParameters().Replace("[", "").Replace(@"]", "").Replace("&", "");
        }
        #endregion

        #region Relationships[FK]

        /// <summary>
        /// Filled on the first read of the matching navigation property and never reset, so a later
        /// change to the key still returns the parent loaded earlier.
        /// </summary>
        private DrivingLicenseAppn _drivingLicenseAppnDrivingLicenseAppnFK;

        private DrivingLicenseAppnProcessingAction _drivingLicenseAppnProcessingActionDrivingLicenseAppnProcessingActionFK;

        private Employee _employeeActionBy;
                
        /// <summary>
        /// The property is read-only, so the parent is always resolved from DrivingLicenseAppnFK
        /// and can never be assigned directly.
        /// </summary>
        [InverseProperty(nameof(DrivingLicenseAppn.DrivingLicenseAppnProcessingDrivingLicenseAppnFKs))]
        [ForeignKey(nameof(DrivingLicenseAppnFK))]
        public virtual DrivingLicenseAppn DrivingLicenseAppnDrivingLicenseAppnFK {
            get {
                // Returns null when the key holds a value below 1. When no row matches,
                // FirstOrDefault gives null; that null is not kept, because ?? runs the query
                // again on the next read.
                return DrivingLicenseAppnFK < 1 ? null : _drivingLicenseAppnDrivingLicenseAppnFK ?? (_drivingLicenseAppnDrivingLicenseAppnFK = DTO.DrivingLicenseAppn_X("SELECT * FROM tbDrivingLicenseAppn WHERE EntryID = " + DrivingLicenseAppnFK.ToString()).FirstOrDefault());
            }
        }
        [InverseProperty(nameof(DrivingLicenseAppnProcessingAction.DrivingLicenseAppnProcessingDrivingLicenseAppnProcessingActionFKs))]
        [ForeignKey(nameof(DrivingLicenseAppnProcessingActionFK))]
        public virtual DrivingLicenseAppnProcessingAction DrivingLicenseAppnProcessingActionDrivingLicenseAppnProcessingActionFK {
            get {
                // Same lazy pattern as the application parent, keyed on
                // DrivingLicenseAppnProcessingActionFK and cached in its own field.
                return DrivingLicenseAppnProcessingActionFK < 1 ? null : _drivingLicenseAppnProcessingActionDrivingLicenseAppnProcessingActionFK ?? (_drivingLicenseAppnProcessingActionDrivingLicenseAppnProcessingActionFK = DTO.DrivingLicenseAppnProcessingAction_X("SELECT * FROM tbDrivingLicenseAppnProcessingAction WHERE EntryID = " + DrivingLicenseAppnProcessingActionFK.ToString()).FirstOrDefault());
            }
        }
        [InverseProperty(nameof(Employee.DrivingLicenseAppnProcessingActionBys))]
        [ForeignKey(nameof(ActionBy))]
        public virtual Employee EmployeeActionBy {
            get {
                // Same lazy pattern, resolving ActionBy to a tbEmployee row.
                return ActionBy < 1 ? null : _employeeActionBy ?? (_employeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + ActionBy.ToString()).FirstOrDefault());
            }
        }
#endregion
        /// <summary>
        /// Values below 1 are treated as no employee by EmployeeActionBy and by the serialised
        /// text.
        /// </summary>
        public int ActionBy { get; set; }
        public int? ActionTypeFK { get; set; }
        public string Comment { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCompleted { get; set; }
        public DateTime? DateEmailCchSkPby { get; set; }
        public DateTime? DateEmailSkPbyStakeholders { get; set; }
        public DateTime? DateEmailToCoordinator { get; set; }
        public DateTime? DateEmailToStakeholders { get; set; }
        public DateTime? DateEntered { get; set; }
        /// <summary>
        /// Not nullable, so it is always serialised; an unset value prints as DateTime.MinValue.
        /// </summary>
        public DateTime DateStarted { get; set; }
        public DateTime? DateWrittenApplication { get; set; }
        public DateTime? DateWrittenReceived { get; set; }
        public int? DrivingLicenseAppnFK { get; set; }
        /// <summary>
        /// Not nullable, unlike DrivingLicenseAppnFK; 0 counts as absent in the getter and in the
        /// text.
        /// </summary>
        public int DrivingLicenseAppnProcessingActionFK { get; set; }
        public int? DrivingLicenseAppnStatusTypeFK { get; set; }
        /// <summary>
        /// Values below 1 are left out of the serialised text.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int? KeyPersonRefusalReasonFK { get; set; }
        public string Notes { get; set; }
        public string ORCandidateWitnessAddress { get; set; }
        public DateTime? ORCandidateWitnessDate { get; set; }
        public string ORCandidateWitnessName { get; set; }
        public int? OnHoldReasonFK { get; set; }
        public int? ProcessingTypeFK { get; set; }
        public int? StakeholderCategoryFK { get; set; }
        public int? StakeholderFK { get; set; }
        public string StatusListName { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written to the serialised text, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public DateTime? TestingDate { get; set; }
        public DateTime? TestingEndTime { get; set; }
        public int TestingSequenceNo1 { get; set; }
        public DateTime? TestingStartTime { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int TestingSequenceNo2 { get; set; }
        public static string ALL_SP { get; set; }
        public string EmailAudiology { get; set; }
        public string EmailVisualAcuity { get; set; }
        public string EmailVisualFields { get; set; }
        public string InspIssuesReceivedDescrip { get; set; }
        public string ORCandidateWitnessTown { get; set; }
        public string RefusalsReceivedDescrip { get; set; }
        public string TransferInOut { get; set; }
    }
}
