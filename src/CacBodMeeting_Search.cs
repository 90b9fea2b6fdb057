/*
 * Holds optional start and end bounds for each searchable meeting field and turns the bounds that
 * are set into a T-SQL Exec statement for a stored procedure. Properties ending in _1 are start
 * values and those ending in _2 are end values; data annotations check each pair before Search is
 * called. Search reads the bounds and two session values and returns the statement text only; it
 * does not run it. The procedure name comes from SysDataSP, which defaults to SysData_GENERIC. The
 * Bind attribute excludes SysDataSP, so MVC model binding never fills it from a request, and only
 * code can change it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Class CacBodMeeting_Search Search ERP.CacBodMeeting
    /// </summary>>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacBodMeeting_Search
    {
        #region Expressions

        /// <summary>
        /// Start-of-range values. RegularExpressionAttribute tests the value's string form, so
        /// "^\d+$" accepts zero and positive integers but rejects a negative number such as -3
        /// because of its minus sign.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "CacCompanyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CacCompanyFK_1 { get; set; }
        [Display(Name = "CacMeetingTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CacMeetingTypeFK_1 { get; set; }
        /// <summary>
        /// Date bounds are shown and edited as a day, an abbreviated month name and a four-digit
        /// year. ApplyFormatInEditMode makes edit inputs use the same format as display.
        /// </summary>
        [Display(Name = "MeetingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? MeetingDate_1 { get; set; }
        [Display(Name = "MeetingVenue")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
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
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FiledBy_1 { get; set; }
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1 { get; set; }
        [Display(Name = "ConfirmedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ConfirmedBy_1 { get; set; }
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }
        /// <summary>
        /// End-of-range values. GenericCompare checks each one against its matching _1 property
        /// with GreaterThanOrEqual. For example, EntryID_1 = 10 with EntryID_2 = 5 fails with the
        /// "End value must be..." message, while 10 and 10 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "CacCompanyFK")]
        [GenericCompare(CompareToPropertyName = "CacCompanyFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CacCompanyFK_2 { get; set; }
        [Display(Name = "CacMeetingTypeFK")]
        [GenericCompare(CompareToPropertyName = "CacMeetingTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CacMeetingTypeFK_2 { get; set; }
        /// <summary>
        /// The date end bounds are compared to their start dates the same way. They also keep the
        /// same display format, so the start and end fields of a pair look alike in the form.
        /// </summary>
        [Display(Name = "MeetingDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "MeetingDate_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? MeetingDate_2 { get; set; }
        [Display(Name = "MeetingVenue")]
        [GenericCompare(CompareToPropertyName = "MeetingVenue_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MeetingVenue_2 { get; set; }
        [Display(Name = "NextMeetingDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "NextMeetingDate_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NextMeetingDate_2 { get; set; }
        [Display(Name = "FilingDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "FilingDate_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? FilingDate_2 { get; set; }
        [Display(Name = "FiledBy")]
        [GenericCompare(CompareToPropertyName = "FiledBy_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FiledBy_2 { get; set; }
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_2 { get; set; }
        [Display(Name = "ConfirmedBy")]
        [GenericCompare(CompareToPropertyName = "ConfirmedBy_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ConfirmedBy_2 { get; set; }
        [Display(Name = "BillDetailsFK")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_2 { get; set; }
        #endregion
        /// <summary>
        /// Backing field for SysDataSP. It starts as SysData_GENERIC, so Search targets that
        /// procedure unless code assigns another name.
        /// </summary>
        private string _sysDataSp = @"SysData_GENERIC";

        /// <summary>
        /// System Data SP (Change the properties of SysData_GENERIC and not this property. This property is instead a way to set a different SP. 
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so only this class reads the name, and only when Search
            // builds the Exec text. The setter is public so code can point the search at another
            // procedure; the Bind exclusion keeps form posts from doing the same.
            private get { return _sysDataSp; }
            set { _sysDataSp = value; }
        }

        /// <summary>
        /// Search for ERP.CacBodMeeting
        /// </summary>>
        public string Search()
        {
            // The statement always starts with the bracket-escaped procedure name plus
            // @UserEntryID and @SessionID, read through Utils.GetSessionValue with "1" as the
            // second argument; the session ID is wrapped by Utils.SingleQuotesExceptNull. Each
            // bound with a value then appends a named parameter, and a null bound appends nothing.
            // For example, with only EntryID_1 = 5, the text ends with "@SessionID = ..." followed
            // by " , ", a line break and "@EntryID_1 = " plus Utils.valNull("5", true). Integers
            // go through ToString and valNull with true. Dates go through Utils.ToDateString and
            // valNull without the flag. Because every parameter is named, the order of the
            // appended pieces does not affect how the procedure matches them.
            return
@"Exec [" + EscapeBracketedName(SysDataSP) + @"] @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
(EntryID_1.HasValue ? @" , 
   @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
(EntryID_2.HasValue ? @",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
(CacCompanyFK_1.HasValue ? @" , 
   @CacCompanyFK_1 = " + Utils.valNull(CacCompanyFK_1.ToString(), true) : "") +
(CacCompanyFK_2.HasValue ? @",@CacCompanyFK_2 = " + Utils.valNull(CacCompanyFK_2.ToString(), true) : "") +
(CacMeetingTypeFK_1.HasValue ? @" , 
   @CacMeetingTypeFK_1 = " + Utils.valNull(CacMeetingTypeFK_1.ToString(), true) : "") +
(CacMeetingTypeFK_2.HasValue ? @",@CacMeetingTypeFK_2 = " + Utils.valNull(CacMeetingTypeFK_2.ToString(), true) : "") +
(MeetingDate_1.HasValue ? @" , 
   @MeetingDate_1 = " + Utils.valNull(Utils.ToDateString(MeetingDate_1)) : "") +
(MeetingDate_2.HasValue ? @",@MeetingDate_2 = " + Utils.valNull(Utils.ToDateString(MeetingDate_2)) : "") +
(MeetingVenue_1.HasValue ? @" , 
   @MeetingVenue_1 = " + Utils.valNull(MeetingVenue_1.ToString(), true) : "") +
(MeetingVenue_2.HasValue ? @",@MeetingVenue_2 = " + Utils.valNull(MeetingVenue_2.ToString(), true) : "") +
(NextMeetingDate_1.HasValue ? @" , 
   @NextMeetingDate_1 = " + Utils.valNull(Utils.ToDateString(NextMeetingDate_1)) : "") +
(NextMeetingDate_2.HasValue ? @",@NextMeetingDate_2 = " + Utils.valNull(Utils.ToDateString(NextMeetingDate_2)) : "") +
(FilingDate_1.HasValue ? @" , 
   @FilingDate_1 = " + Utils.valNull(Utils.ToDateString(FilingDate_1)) : "") +
(FilingDate_2.HasValue ? @",@FilingDate_2 = " + Utils.valNull(Utils.ToDateString(FilingDate_2)) : "") +
(FiledBy_1.HasValue ? @" , 
   @FiledBy_1 = " + Utils.valNull(FiledBy_1.ToString(), true) : "") +
(FiledBy_2.HasValue ? @",@FiledBy_2 = " + Utils.valNull(FiledBy_2.ToString(), true) : "") +
(DateConfirmed_1.HasValue ? @" , 
   @DateConfirmed_1 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_1)) : "") +
(DateConfirmed_2.HasValue ? @",@DateConfirmed_2 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_2)) : "") +
(ConfirmedBy_1.HasValue ? @" , 
   @ConfirmedBy_1 = " + Utils.valNull(ConfirmedBy_1.ToString(), true) : "") +
(ConfirmedBy_2.HasValue ? @",@ConfirmedBy_2 = " + Utils.valNull(ConfirmedBy_2.ToString(), true) : "") +
(BillDetailsFK_1.HasValue ? @" , 
   @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +
(BillDetailsFK_2.HasValue ? @",@BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true) : "");
        }

        /// <summary>
        /// Makes a name safe to place inside square brackets by doubling each closing bracket, so
        /// "a]b" becomes "a]]b" and the statement reads [a]]b]. A null name becomes an empty
        /// string, which gives "Exec []".
        /// </summary>
        private static string EscapeBracketedName(string name)
        {
            return (name ?? string.Empty).Replace("]", "]]");
        }
    }
}
