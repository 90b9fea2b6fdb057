using A;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Request values are never bound to SysDataSP, so a posted form cannot set the procedure part
    /// of the call; it keeps the field default unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacShareholdersMeeting_Search
    {
        /// <summary>
        /// Default used by Search whenever no code assigns SysDataSP.
        /// </summary>
        private string _sysDataSP = OTWB.B(1124810);
        
        /// <summary>
        /// Every search field is a pair: _1 is the start of the range and _2 is the end. Both are
        /// optional and both are left empty by default.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        [Display(Name = "CacCompanyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CacCompanyFK_1 { get; set; }
        
        [Display(Name = "CacMeetingTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CacMeetingTypeFK_1 { get; set; }
        
        /// <summary>
        /// Date bounds are shown and edited as day-month-year, for example "05-Jan-" and then the
        /// year. Edit mode uses the same format, so the input text round-trips in this form.
        /// </summary>
        [Display(Name = "MeetingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? MeetingDate_1 { get; set; }
        
        [Display(Name = "MeetingVenue")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MeetingVenue_1 { get; set; }
        
        [Display(Name = "NextMeetingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NextMeetingDate_1 { get; set; }
        
        [Display(Name = "FilingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? FilingDate_1 { get; set; }
        
        [Display(Name = "FiledBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FiledBy_1 { get; set; }
        
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1 { get; set; }
        
        [Display(Name = "ConfirmedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ConfirmedBy_1 { get; set; }
        
        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }
        
        /// <summary>
        /// End bounds are compared against their matching _1 property by name. A rename of either
        /// side must also update CompareToPropertyName, or the comparison points at a property that
        /// no longer exists.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CacCompanyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "CacCompanyFK_1")]
        public int? CacCompanyFK_2 { get; set; }

        [Display(Name = "CacMeetingTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "CacMeetingTypeFK_1")]
        public int? CacMeetingTypeFK_2 { get; set; }

        /// <summary>
        /// For dates the end bound must be the same day as the start or later.
        /// </summary>
        [Display(Name = "MeetingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "MeetingDate_1")]
        public DateTime? MeetingDate_2 { get; set; }

        [Display(Name = "MeetingVenue")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "MeetingVenue_1")]
        public int? MeetingVenue_2 { get; set; }

        [Display(Name = "NextMeetingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "NextMeetingDate_1")]
        public DateTime? NextMeetingDate_2 { get; set; }

        [Display(Name = "FilingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "FilingDate_1")]
        public DateTime? FilingDate_2 { get; set; }

        [Display(Name = "FiledBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "FiledBy_1")]
        public int? FiledBy_2 { get; set; }

        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DateConfirmed_1")]
        public DateTime? DateConfirmed_2 { get; set; }

        [Display(Name = "ConfirmedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ConfirmedBy_1")]
        public int? ConfirmedBy_2 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "BillDetailsFK_1")]
        public int? BillDetailsFK_2 { get; set; }

        /// <summary>
        /// Callers can assign this but not read it back; only Search reads it.
        /// </summary>
        #if REPEAT // built in CacShareholdersMeeting.cs
        public String SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #endif

        /// <summary>
        /// The call text always starts with SysDataSP, then the user entry ID, then the session ID,
        /// both taken from the session. After these come the range bounds, start before end, in the
        /// order the properties are declared.
        /// </summary>
        #if REPEAT // built in CacShareholdersMeeting.cs
        public String Search()
        {
            // A bound without a value adds an empty string, so its whole part is left out. With no
            // inputs at all, only the procedure and session parts remain. For example, EntryID_1 =
            // 5 with EntryID_2 empty adds only the EntryID start part. Number bounds pass through
            // valNull with true, and date bounds pass through ToDateString first; keep each pair's
            // prefix matched to its own property.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (!CacCompanyFK_1.HasValue ? "" : OTWB.B(1115015) + Utils.valNull(CacCompanyFK_1.ToString(), true)) + (!CacCompanyFK_2.HasValue ? "" : OTWB.B(1115056) + Utils.valNull(CacCompanyFK_2.ToString(), true)) + (!CacMeetingTypeFK_1.HasValue ? "" : OTWB.B(1116711) + Utils.valNull(CacMeetingTypeFK_1.ToString(), true)) + (!CacMeetingTypeFK_2.HasValue ? "" : OTWB.B(1116760) + Utils.valNull(CacMeetingTypeFK_2.ToString(), true)) + (!MeetingDate_1.HasValue ? "" : OTWB.B(700611) + Utils.valNull(Utils.ToDateString(MeetingDate_1))) + (!MeetingDate_2.HasValue ? "" : OTWB.B(700650) + Utils.valNull(Utils.ToDateString(MeetingDate_2))) + (!MeetingVenue_1.HasValue ? "" : OTWB.B(1116809) + Utils.valNull(MeetingVenue_1.ToString(), true)) + (!MeetingVenue_2.HasValue ? "" : OTWB.B(1116850) + Utils.valNull(MeetingVenue_2.ToString(), true)) + (!NextMeetingDate_1.HasValue ? "" : OTWB.B(1116891) + Utils.valNull(Utils.ToDateString(NextMeetingDate_1))) + (!NextMeetingDate_2.HasValue ? "" : OTWB.B(1116938) + Utils.valNull(Utils.ToDateString(NextMeetingDate_2))) + (!FilingDate_1.HasValue ? "" : OTWB.B(361399) + Utils.valNull(Utils.ToDateString(FilingDate_1))) + (!FilingDate_2.HasValue ? "" : OTWB.B(361436) + Utils.valNull(Utils.ToDateString(FilingDate_2))) + (!FiledBy_1.HasValue ? "" : OTWB.B(1115245) + Utils.valNull(FiledBy_1.ToString(), true)) + (!FiledBy_2.HasValue ? "" : OTWB.B(1115276) + Utils.valNull(FiledBy_2.ToString(), true)) + (!DateConfirmed_1.HasValue ? "" : OTWB.B(191217) + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) + (!DateConfirmed_2.HasValue ? "" : OTWB.B(191260) + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) + (!ConfirmedBy_1.HasValue ? "" : OTWB.B(613283) + Utils.valNull(ConfirmedBy_1.ToString(), true)) + (!ConfirmedBy_2.HasValue ? "" : OTWB.B(613322) + Utils.valNull(ConfirmedBy_2.ToString(), true)) + (!BillDetailsFK_1.HasValue ? "" : OTWB.B(229645) + Utils.valNull(BillDetailsFK_1.ToString(), true)) + (!BillDetailsFK_2.HasValue ? "" : OTWB.B(229688) + Utils.valNull(BillDetailsFK_2.ToString(), true));
        }
        #endif
    }
}
