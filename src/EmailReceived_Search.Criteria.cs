/*
 * Holds the filters for searching received emails and turns them into one string through Search.
 * Each column has a start field (suffix _1) and an end field (suffix _2). MVC validates these
 * fields with data annotations before Search runs. Search then joins fixed fragments from
 * global::A.OTWB.B, the SysDataSP value, two session values and one fragment for each filter that
 * is set. Filters left null add nothing. SysDataSP is excluded from model binding, so request data
 * cannot set it; only code can, through its public setter.
 */
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmailReceived_Search
    {

        /// <summary>
        /// RegularExpressionAttribute tests the value's string form and lets null pass. A
        /// non-negative value such as 42 passes, while -3 fails with the "numbers only" message.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "NoncorporateFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }

        /// <summary>
        /// The string filters are limited by MaxLength. In Search, only the _1 value of EmailID,
        /// EmailTo, EmailFrom, EmailCc, EmailBcc and Subject adds a fragment, and only when it is
        /// non-null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailID")]
        public string EmailID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailTo")]
        public string EmailTo_1 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailFrom")]
        public string EmailFrom_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "EmailCc")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string EmailCc_1 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailBcc")]
        public string EmailBcc_1 { get; set; }

        /// <summary>
        /// The date is shown and edited as day, three-letter month and four-digit year, and
        /// ApplyFormatInEditMode applies that format in edit inputs too. Search passes the value
        /// through Utils.ToDateString before it is appended.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ReceivedOn")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public System.DateTime? ReceivedOn_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Subject")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public string Subject_1 { get; set; }


        [System.ComponentModel.DataAnnotations.MaxLength(4000)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Body")]
        public string Body_1 { get; set; }

        /// <summary>
        /// A nullable flag has three states. Null leaves the filter out of Search, while true or
        /// false is appended through its ToString form.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsPlaintext")]
        public bool? IsPlaintext_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsOpened")]
        public bool? IsOpened_1 { get; set; }

        /// <summary>
        /// Start of the folder key range. Search emits it, and EmailFolderFK_2 below, each with its
        /// own fragment when set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailFolderFK")]
        public int? EmailFolderFK_1 { get; set; }
        /// <summary>
        /// End of the EntryID range. GenericCompare requires it to be at least EntryID_1: with 5
        /// and 10 validation passes, but with 10 and 5 it shows the "End value" message.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "NoncorporateFK")]
        [GenericCompare(CompareToPropertyName = nameof(NoncorporateFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? NoncorporateFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailID")]
        public string EmailID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailTo")]
        public string EmailTo_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailFrom")]
        public string EmailFrom_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "EmailCc")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string EmailCc_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailBcc")]
        public string EmailBcc_2 { get; set; }

        /// <summary>
        /// GenericCompare checks that the end date is not before ReceivedOn_1. Search appends both
        /// ends when they have values, each with its own fragment.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ReceivedOn")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = nameof(ReceivedOn_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? ReceivedOn_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Subject")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public string Subject_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(4000)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Body")]
        public string Body_2 { get; set; }

        /// <summary>
        /// Search does not read IsPlaintext_2 or IsOpened_2. The flags contribute only through
        /// their _1 values.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsPlaintext")]
        public bool? IsPlaintext_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsOpened")]
        public bool? IsOpened_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailFolderFK")]
        [GenericCompare(CompareToPropertyName = nameof(EmailFolderFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmailFolderFK_2 { get; set; }
        /// <summary>
        /// Builds the string in a fixed order: a leading fragment, SysDataSP, the user entry id
        /// from the session, the session id, and then each set filter as its fragment plus the
        /// value from Utils.valNull. Integers and booleans pass true to valNull, strings pass
        /// false, and dates pass no flag.
        /// </summary>
        public string Search()
        {
            // Both session lookups pass the same B(1525) result as their second argument. A
            // criterion that is unset yields "", so only the filters the user filled in appear.
            return string.Concat(
                global::A.OTWB.B(5722),
                SysDataSP,
                global::A.OTWB.B(16373),
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)),
                global::A.OTWB.B(16392),
                MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)),
                EntryID_1.HasValue ? global::A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "",
                EntryID_2.HasValue ? global::A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "",
                NoncorporateFK_1.HasValue ? global::A.OTWB.B(219484) + MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true) : "",
                NoncorporateFK_2.HasValue ? global::A.OTWB.B(219529) + MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true) : "",
                EmailID_1 != null ? global::A.OTWB.B(386542) + MyCode.Utils.valNull(EmailID_1, false) : "",
                EmailTo_1 != null ? global::A.OTWB.B(386573) + MyCode.Utils.valNull(EmailTo_1, false) : "",
                EmailFrom_1 != null ? global::A.OTWB.B(386604) + MyCode.Utils.valNull(EmailFrom_1, false) : "",
                EmailCc_1 != null ? global::A.OTWB.B(386639) + MyCode.Utils.valNull(EmailCc_1, false) : "",
                EmailBcc_1 != null ? global::A.OTWB.B(386670) + MyCode.Utils.valNull(EmailBcc_1, false) : "",
                ReceivedOn_1.HasValue ? global::A.OTWB.B(386703) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ReceivedOn_1)) : "",
                ReceivedOn_2.HasValue ? global::A.OTWB.B(386740) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ReceivedOn_2)) : "",
                Subject_1 != null ? global::A.OTWB.B(251569) + MyCode.Utils.valNull(Subject_1, false) : "",
                IsPlaintext_1.HasValue ? global::A.OTWB.B(386777) + MyCode.Utils.valNull(IsPlaintext_1.ToString(), true) : "",
                IsOpened_1.HasValue ? global::A.OTWB.B(386816) + MyCode.Utils.valNull(IsOpened_1.ToString(), true) : "",
                EmailFolderFK_1.HasValue ? global::A.OTWB.B(386849) + MyCode.Utils.valNull(EmailFolderFK_1.ToString(), true) : "",
                EmailFolderFK_2.HasValue ? global::A.OTWB.B(386892) + MyCode.Utils.valNull(EmailFolderFK_2.ToString(), true) : "");
        }

        /// <summary>
        /// Default value for SysDataSP, taken from one B call when the instance is created. Each
        /// instance keeps its own copy.
        /// </summary>
        private string __SysDataSP = global::A.OTWB.B(386503);

        /// <summary>
        /// Because the Bind attribute excludes this property, posted form data never changes it.
        /// Any other value must be assigned in code before Search is called.
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so outside code can replace the value but not read it back.
            // Search is its only reader here.
            private get
            {
                return __SysDataSP;
            }
            // No check is made here. Whatever is assigned is inserted into the Search output as it
            // stands, directly after the first fragment.
            set
            {
                __SysDataSP = value;
            }
        }
    }
}
