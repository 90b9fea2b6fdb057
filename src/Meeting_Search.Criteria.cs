/*
 * Holds range criteria for searching meetings and turns those that are set into argument text for
 * a meeting search procedure. Each field has a _1 start and a _2 end, and validation attributes
 * check digits-only numbers, text lengths and that an end is not below its start. Search reads the
 * session for the user and session id and appends one named argument per non-null criterion, so an
 * empty form yields only the fixed prefix. The result begins with the procedure name rather than
 * EXEC, and it is only built here, not run.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Meeting_Search
    {
        /// <summary>
        /// Start of the EntryID range. The digits-only pattern checks the number's text, so a
        /// negative such as -4 fails, while null passes and leaves the criterion out of Search.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Foreign-key starts follow the same digits-only rule; Search sends each one only when it
        /// is not null.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CorporateFK")]
        public int? CorporateFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MeetingVenueFK")]
        public int? MeetingVenueFK_1 { get; set; }
        /// <summary>
        /// Text criterion of at most 250 characters; Search passes it to valNull with false, while
        /// the numeric fields use true.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "MeetingObjective")]
        public string MeetingObjective_1 { get; set; }
        /// <summary>
        /// Date start shown as a two-digit day, short month name and four-digit year in both
        /// display and edit modes; Search turns it into text with ToDateString before valNull.
        /// </summary>
        [Display(Name = "MeetingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? MeetingDate_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ConvenedBy")]
        public int? ConvenedBy_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AuthorisedBy")]
        public int? AuthorisedBy_1 { get; set; }
        /// <summary>
        /// short holds at most 32767 and the digits-only pattern excludes negatives, so accepted
        /// minutes run from 0 to 32767.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExpectedDurationMinutes")]
        public short? ExpectedDurationMinutes_1 { get; set; }
        /// <summary>
        /// Nullable flag: null leaves it out, while true or false is sent as the text True or False
        /// from bool.ToString.
        /// </summary>
        [Display(Name = "RemindParticipants")]
        public bool? RemindParticipants_1 { get; set; }
        /// <summary>
        /// byte limits the hours to 0 through 255; a posted 300 cannot be stored in this field at
        /// all, whatever the pattern says.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PriorReminderHours")]
        public byte? PriorReminderHours_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PriorVenueReservationHours")]
        public byte? PriorVenueReservationHours_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FrequencyFK")]
        public int? FrequencyFK_1 { get; set; }
        /// <summary>
        /// Date start turned into text by ToDateString in Search, like MeetingDate_1.
        /// </summary>
        [Display(Name = "ActualCommencement")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ActualCommencement_1 { get; set; }
        /// <summary>
        /// Same 0 to 32767 range as ExpectedDurationMinutes_1, for the same reasons.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActualDurationMinutes")]
        public short? ActualDurationMinutes_1 { get; set; }
        /// <summary>
        /// Date start, sent through ToDateString and valNull like the other dates.
        /// </summary>
        [Display(Name = "Cancellation")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? Cancellation_1 { get; set; }
        /// <summary>
        /// Text criterion of at most 800 characters, passed to valNull with false.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "CancellationReason")]
        public string CancellationReason_1 { get; set; }

        /// <summary>
        /// End of the EntryID range. GenericCompare is set to require it to be greater than or
        /// equal to EntryID_1, so start 10 with end 4 gets the end-before-start message; the
        /// digits-only check still applies on its own.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Foreign-key ends pair with their own _1 start in the same way, so each key range is
        /// checked separately.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CorporateFK")]
        public int? CorporateFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "MeetingVenueFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MeetingVenueFK")]
        public int? MeetingVenueFK_2 { get; set; }
        /// <summary>
        /// Carries only a length limit, with no comparison against MeetingObjective_1.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "MeetingObjective")]
        public string MeetingObjective_2 { get; set; }
        /// <summary>
        /// Compared with MeetingDate_1 the same way, so an end date earlier than the start gets the
        /// same message.
        /// </summary>
        [Display(Name = "MeetingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MeetingDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? MeetingDate_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ConvenedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ConvenedBy")]
        public int? ConvenedBy_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AuthorisedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AuthorisedBy")]
        public int? AuthorisedBy_2 { get; set; }
        /// <summary>
        /// Compared as short values with its start, so start 90 and end 60 gets the
        /// end-before-start message.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDurationMinutes_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ExpectedDurationMinutes")]
        public short? ExpectedDurationMinutes_2 { get; set; }
        /// <summary>
        /// Carries no GenericCompare, unlike the numeric and date _2 fields.
        /// </summary>
        [Display(Name = "RemindParticipants")]
        public bool? RemindParticipants_2 { get; set; }
        /// <summary>
        /// Same 0 to 255 byte range as its start, and it must not be below PriorReminderHours_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PriorReminderHours_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PriorReminderHours")]
        public byte? PriorReminderHours_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PriorVenueReservationHours_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PriorVenueReservationHours")]
        public byte? PriorVenueReservationHours_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FrequencyFK")]
        public int? FrequencyFK_2 { get; set; }
        [Display(Name = "ActualCommencement")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ActualCommencement_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ActualCommencement_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActualDurationMinutes_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ActualDurationMinutes")]
        public short? ActualDurationMinutes_2 { get; set; }
        [Display(Name = "Cancellation")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Cancellation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? Cancellation_2 { get; set; }
        [MaxLength(800)]
        [Display(Name = "CancellationReason")]
        public string CancellationReason_2 { get; set; }

        /// <summary>
        /// Default procedure name, held per instance. Bind(Exclude) on the class keeps model
        /// binding from filling SysDataSP from a request; code may still set it, and it is read
        /// only inside Search.
        /// </summary>
        private string _SysDataSP = "sp_Meeting_Search";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            var _search = "";
            _search += SysDataSP;
            _search += " @EntityName='Meeting'";
            // A missing session value falls back to the text NULL here, not an empty string, and
            // the session id passes through SingleQuotesExceptNull with that fallback.
            _search += ",@UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL");
            _search += ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"));
            // A nullable compared with null is unset, the same test as !HasValue. With only
            // EntryID_1 = 12 and EntryID_2 = 20 set, the text after the session id is ,@EntryID_1=
            // and ,@EntryID_2=, each followed by valNull's form of its number.
            _search += EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true);
            _search += EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true);
            _search += CorporateFK_1 == null ? "" : ",@CorporateFK_1=" + MyCode.Utils.valNull(CorporateFK_1.ToString(), true);
            _search += CorporateFK_2 == null ? "" : ",@CorporateFK_2=" + MyCode.Utils.valNull(CorporateFK_2.ToString(), true);
            _search += ParentFK_1 == null ? "" : ",@ParentFK_1=" + MyCode.Utils.valNull(ParentFK_1.ToString(), true);
            _search += ParentFK_2 == null ? "" : ",@ParentFK_2=" + MyCode.Utils.valNull(ParentFK_2.ToString(), true);
            _search += MeetingVenueFK_1 == null ? "" : ",@MeetingVenueFK_1=" + MyCode.Utils.valNull(MeetingVenueFK_1.ToString(), true);
            _search += MeetingVenueFK_2 == null ? "" : ",@MeetingVenueFK_2=" + MyCode.Utils.valNull(MeetingVenueFK_2.ToString(), true);
            _search += MeetingObjective_1 == null ? "" : ",@MeetingObjective_1=" + MyCode.Utils.valNull(MeetingObjective_1, false);
            // Dates are turned into text by ToDateString and then passed to valNull without the
            // second argument, as in MeetingToDos_Search.
            _search += MeetingDate_1 == null ? "" : ",@MeetingDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(MeetingDate_1));
            _search += MeetingDate_2 == null ? "" : ",@MeetingDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(MeetingDate_2));
            _search += ConvenedBy_1 == null ? "" : ",@ConvenedBy_1=" + MyCode.Utils.valNull(ConvenedBy_1.ToString(), true);
            _search += ConvenedBy_2 == null ? "" : ",@ConvenedBy_2=" + MyCode.Utils.valNull(ConvenedBy_2.ToString(), true);
            _search += AuthorisedBy_1 == null ? "" : ",@AuthorisedBy_1=" + MyCode.Utils.valNull(AuthorisedBy_1.ToString(), true);
            _search += AuthorisedBy_2 == null ? "" : ",@AuthorisedBy_2=" + MyCode.Utils.valNull(AuthorisedBy_2.ToString(), true);
            _search += ExpectedDurationMinutes_1 == null ? "" : ",@ExpectedDurationMinutes_1=" + MyCode.Utils.valNull(ExpectedDurationMinutes_1.ToString(), true);
            _search += ExpectedDurationMinutes_2 == null ? "" : ",@ExpectedDurationMinutes_2=" + MyCode.Utils.valNull(ExpectedDurationMinutes_2.ToString(), true);
            // The True or False text from bool? ToString is passed with the same true flag as the
            // numbers.
            _search += RemindParticipants_1 == null ? "" : ",@RemindParticipants_1=" + MyCode.Utils.valNull(RemindParticipants_1.ToString(), true);
            _search += PriorReminderHours_1 == null ? "" : ",@PriorReminderHours_1=" + MyCode.Utils.valNull(PriorReminderHours_1.ToString(), true);
            _search += PriorReminderHours_2 == null ? "" : ",@PriorReminderHours_2=" + MyCode.Utils.valNull(PriorReminderHours_2.ToString(), true);
            _search += PriorVenueReservationHours_1 == null ? "" : ",@PriorVenueReservationHours_1=" + MyCode.Utils.valNull(PriorVenueReservationHours_1.ToString(), true);
            _search += PriorVenueReservationHours_2 == null ? "" : ",@PriorVenueReservationHours_2=" + MyCode.Utils.valNull(PriorVenueReservationHours_2.ToString(), true);
            _search += FrequencyFK_1 == null ? "" : ",@FrequencyFK_1=" + MyCode.Utils.valNull(FrequencyFK_1.ToString(), true);
            _search += FrequencyFK_2 == null ? "" : ",@FrequencyFK_2=" + MyCode.Utils.valNull(FrequencyFK_2.ToString(), true);
            _search += ActualCommencement_1 == null ? "" : ",@ActualCommencement_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualCommencement_1));
            _search += ActualCommencement_2 == null ? "" : ",@ActualCommencement_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualCommencement_2));
            _search += ActualDurationMinutes_1 == null ? "" : ",@ActualDurationMinutes_1=" + MyCode.Utils.valNull(ActualDurationMinutes_1.ToString(), true);
            _search += ActualDurationMinutes_2 == null ? "" : ",@ActualDurationMinutes_2=" + MyCode.Utils.valNull(ActualDurationMinutes_2.ToString(), true);
            _search += Cancellation_1 == null ? "" : ",@Cancellation_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(Cancellation_1));
            _search += Cancellation_2 == null ? "" : ",@Cancellation_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(Cancellation_2));
            // Text criterion passed with false as the second valNull argument, like
            // MeetingObjective_1.
            _search += CancellationReason_1 == null ? "" : ",@CancellationReason_1=" + MyCode.Utils.valNull(CancellationReason_1, false);
            return _search;
        }
    }
}
