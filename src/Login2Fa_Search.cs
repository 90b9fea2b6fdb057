/*
 * Holds the criteria of a search form over two-factor login entries and turns them into a
 * stored-procedure call. Each searchable column appears as a pair. The _1 property is the start or
 * exact value, and the _2 property is the end of the range. For numbers and dates, a
 * GenericCompare attribute on the _2 side rejects an end value below its start. Once MVC model
 * binding and validation have filled the properties, Search concatenates them into one "exec"
 * statement. The procedure name comes from SysDataSP, which the class-level Bind attribute keeps
 * out of model binding, and criteria left null are left out of the statement.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /*Class that contains search parameters for two-factor login entries. */
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Login2Fa_Search
    {
        #region Init field properties

        
        /// <summary>
        /// The regex is checked against the value's string form, so a bound 12 passes while -3
        /// fails on its leading minus. A null value is not checked at all, which simply leaves this
        /// criterion unset.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        /// <summary>
        /// Same digits-only rule as EntryID_1: a negative key fails validation, and a null key adds
        /// nothing to the search.
        /// </summary>
        [Display(Name = "UserDataFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserDataFK_1 { get; set; }
        
        /// <summary>
        /// MaxLength caps the criterion at 50 characters. An empty string is still not null, so
        /// Search would send it rather than skip it.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "EncryptedSharedKey")]
        public string EncryptedSharedKey_1 { get; set; }
        
        /// <summary>
        /// Same 50-character cap and null-versus-empty behaviour as EncryptedSharedKey_1.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "EncryptedSmsCode")]
        public string EncryptedSmsCode_1 { get; set; }
        
        /// <summary>
        /// DataType.Date with this DisplayFormat shows the value as day, abbreviated month name and
        /// four-digit year. ApplyFormatInEditMode makes the edit box use the same pattern, so a
        /// posted-back form keeps its shape.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "TimeSentBySms")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TimeSentBySms_1 { get; set; }
        
        /// <summary>
        /// Start of the email-sent date range, formatted and validated like TimeSentBySms_1.
        /// </summary>
        [Display(Name = "TimeSentByEmail")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? TimeSentByEmail_1 { get; set; }
        
        /// <summary>
        /// Start of the first key-confirmation date range.
        /// </summary>
        [Display(Name = "FirstTimeKeyConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? FirstTimeKeyConfirmed_1 { get; set; }
        
        /// <summary>
        /// Start of the last key-confirmation date range.
        /// </summary>
        [Display(Name = "LastTimeKeyConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? LastTimeKeyConfirmed_1 { get; set; }
        
        /// <summary>
        /// Start of the first SMS-confirmation date range.
        /// </summary>
        [Display(Name = "FirstTimeSmsConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? FirstTimeSmsConfirmed_1 { get; set; }
        
        /// <summary>
        /// Start of the last SMS-confirmation date range.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "LastTimeSmsConfirmed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? LastTimeSmsConfirmed_1 { get; set; }
        
        /// <summary>
        /// Zero is a usable criterion here: HasValue is true for 0, so Search sends it, while a
        /// negative count fails the digits-only regex.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "KeyAttemptCount")]
        public int? KeyAttemptCount_1 { get; set; }
        
        /// <summary>
        /// Same rules as KeyAttemptCount_1: zero is sent, negatives fail validation.
        /// </summary>
        [Display(Name = "SmsAttemptCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SmsAttemptCount_1 { get; set; }

        /// <summary>
        /// End of the EntryID range. GenericCompare checks it against EntryID_1 with
        /// GreaterThanOrEqual, so start 10 with end 7 fails, while 10 with 10 passes and searches a
        /// single value.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        
        /// <summary>
        /// End of the UserDataFK range, compared with UserDataFK_1 in the same way as EntryID_2.
        /// </summary>
        [Display(Name = "UserDataFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UserDataFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? UserDataFK_2 { get; set; }
        
        /// <summary>
        /// Upper counterpart of EncryptedSharedKey_1. Unlike the numeric and date pairs, it carries
        /// no GenericCompare, so no ordering is enforced between the two strings.
        /// </summary>
        [Display(Name = "EncryptedSharedKey")]
        [MaxLength(50)]
        public string EncryptedSharedKey_2 { get; set; }
        
        /// <summary>
        /// Upper counterpart of EncryptedSmsCode_1, likewise with only the length cap.
        /// </summary>
        [Display(Name = "EncryptedSmsCode")]
        [MaxLength(50)]
        public string EncryptedSmsCode_2 { get; set; }
        
        /// <summary>
        /// End of the SMS-sent date range. Its GenericCompare names TimeSentBySms_1, so an end date
        /// earlier than the start is reported with the shared error message.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TimeSentBySms_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TimeSentBySms")]
        public DateTime? TimeSentBySms_2 { get; set; }
        
        /// <summary>
        /// End of the email-sent date range, compared with TimeSentByEmail_1.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TimeSentByEmail_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [Display(Name = "TimeSentByEmail")]
        public DateTime? TimeSentByEmail_2 { get; set; }
        
        /// <summary>
        /// End of the first key-confirmation range, compared with FirstTimeKeyConfirmed_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "FirstTimeKeyConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "FirstTimeKeyConfirmed")]
        public DateTime? FirstTimeKeyConfirmed_2 { get; set; }
        
        /// <summary>
        /// End of the last key-confirmation range, compared with LastTimeKeyConfirmed_1.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "LastTimeKeyConfirmed")]
        [GenericCompare(CompareToPropertyName = "LastTimeKeyConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        public DateTime? LastTimeKeyConfirmed_2 { get; set; }
        
        /// <summary>
        /// End of the first SMS-confirmation range, compared with FirstTimeSmsConfirmed_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "FirstTimeSmsConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FirstTimeSmsConfirmed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? FirstTimeSmsConfirmed_2 { get; set; }
        
        /// <summary>
        /// End of the last SMS-confirmation range, compared with LastTimeSmsConfirmed_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "LastTimeSmsConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "LastTimeSmsConfirmed")]
        public DateTime? LastTimeSmsConfirmed_2 { get; set; }
        
        /// <summary>
        /// End of the key-attempt range. A start of 3 with an end of 2 fails the compare.
        /// </summary>
        [Display(Name = "KeyAttemptCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "KeyAttemptCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? KeyAttemptCount_2 { get; set; }
        
        /// <summary>
        /// End of the SMS-attempt range, with the same GreaterThanOrEqual check against
        /// SmsAttemptCount_1.
        /// </summary>
        [Display(Name = "SmsAttemptCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SmsAttemptCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SmsAttemptCount_2 { get; set; }

        /// <summary>
        /// Default procedure name that Search places directly after "exec".
        /// </summary>
        private string _SysDataSP = "Login2Fa_Search";

        /// <summary>
        /// The public setter lets server code point Search at another procedure, while the Bind
        /// exclusion on the class stops a form post from setting it.
        /// </summary>
        public string SysDataSP
        {
            // The private getter means only Search reads the name back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion

        /// <summary>
        /// Returns the statement as text and runs no query itself.
        /// </summary>
        public string Search()
        {
            // The two session values always come first, read through Utils.GetSessionValue as
            // nullable ints. Each criterion then follows in a fixed order, with its leading ", "
            // only when set. With only EntryID_1 = 5, the text ends in ", @EntryID_1 = " followed
            // by Utils.valNull("5", true). Numbers pass true as valNull's second argument, the two
            // strings pass false, and dates go through Utils.ToDateString before valNull's
            // one-argument form.
            return @"exec " + SysDataSP +
                @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, typeof(Nullable<int>)) +
                @", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, typeof(Nullable<int>)) +
                (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
            (UserDataFK_1.HasValue ? ", @UserDataFK_1 = " + Utils.valNull(UserDataFK_1.ToString(), true) : "") +
            (UserDataFK_2.HasValue ? ", @UserDataFK_2 = " + Utils.valNull(UserDataFK_2.ToString(), true) : "") +
            (EncryptedSharedKey_1 != null ? ", @EncryptedSharedKey_1 = " + Utils.valNull(EncryptedSharedKey_1, false) : "") +
            (EncryptedSmsCode_1 != null ? ", @EncryptedSmsCode_1 = " + Utils.valNull(EncryptedSmsCode_1, false) : "") +
            (TimeSentBySms_1.HasValue ? ", @TimeSentBySms_1 = " + Utils.valNull(Utils.ToDateString(TimeSentBySms_1)) : "") +
            (TimeSentBySms_2.HasValue ? ", @TimeSentBySms_2 = " + Utils.valNull(Utils.ToDateString(TimeSentBySms_2)) : "") +
            (TimeSentByEmail_1.HasValue ? ", @TimeSentByEmail_1 = " + Utils.valNull(Utils.ToDateString(TimeSentByEmail_1)) : "") +
            (TimeSentByEmail_2.HasValue ? ", @TimeSentByEmail_2 = " + Utils.valNull(Utils.ToDateString(TimeSentByEmail_2)) : "") +
            (FirstTimeKeyConfirmed_1.HasValue ? ", @FirstTimeKeyConfirmed_1 = " + Utils.valNull(Utils.ToDateString(FirstTimeKeyConfirmed_1)) : "") +
            (FirstTimeKeyConfirmed_2.HasValue ? ", @FirstTimeKeyConfirmed_2 = " + Utils.valNull(Utils.ToDateString(FirstTimeKeyConfirmed_2)) : "") +
            (LastTimeKeyConfirmed_1.HasValue ? ", @LastTimeKeyConfirmed_1 = " + Utils.valNull(Utils.ToDateString(LastTimeKeyConfirmed_1)) : "") +
            (LastTimeKeyConfirmed_2.HasValue ? ", @LastTimeKeyConfirmed_2 = " + Utils.valNull(Utils.ToDateString(LastTimeKeyConfirmed_2)) : "") +
            (FirstTimeSmsConfirmed_1.HasValue ? ", @FirstTimeSmsConfirmed_1 = " + Utils.valNull(Utils.ToDateString(FirstTimeSmsConfirmed_1)) : "") +
            (FirstTimeSmsConfirmed_2.HasValue ? ", @FirstTimeSmsConfirmed_2 = " + Utils.valNull(Utils.ToDateString(FirstTimeSmsConfirmed_2)) : "") +
            (LastTimeSmsConfirmed_1.HasValue ? ", @LastTimeSmsConfirmed_1 = " + Utils.valNull(Utils.ToDateString(LastTimeSmsConfirmed_1)) : "") +
            (LastTimeSmsConfirmed_2.HasValue ? ", @LastTimeSmsConfirmed_2 = " + Utils.valNull(Utils.ToDateString(LastTimeSmsConfirmed_2)) : "") +
            (KeyAttemptCount_1.HasValue ? ", @KeyAttemptCount_1 = " + Utils.valNull(KeyAttemptCount_1.ToString(), true) : "") +
            (KeyAttemptCount_2.HasValue ? ", @KeyAttemptCount_2 = " + Utils.valNull(KeyAttemptCount_2.ToString(), true) : "") +
            (SmsAttemptCount_1.HasValue ? ", @SmsAttemptCount_1 = " + Utils.valNull(SmsAttemptCount_1.ToString(), true) : "") +
            (SmsAttemptCount_2.HasValue ? ", @SmsAttemptCount_2 = " + Utils.valNull(SmsAttemptCount_2.ToString(), true) : "");
        }
    }


}
