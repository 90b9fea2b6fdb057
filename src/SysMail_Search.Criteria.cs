/*
 * Holds the start and end values of a mail-log search form and turns the filled-in ones into a
 * stored-procedure command string. Each column has an _1 start and an _2 end property. Data
 * annotations check lengths and digits, and check that an end value is not below its start. The
 * Bind attribute stops model binding from setting SysDataSP from a posted form. Search reads the
 * session user and session ID, then appends its criteria in a fixed order.
 */
using ErpWeb.Services.MyCode;

using System;
using System.ComponentModel.DataAnnotations;
using System.Configuration;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SysMail_Search
    {
        /// <summary>
        /// Start of the EntryID range; the regex checks the value's text form, so a bound negative
        /// number such as -5 fails because of its minus sign.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }

        /// <summary>
        /// MaxLength caps the posted filter text at 150 characters; the other address and subject
        /// filters allow 800.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "SourceTable")]
        public String SourceTable_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TableEntryID")]
        public Int32? TableEntryID_1 { get; set; }

        [Display(Name = "EmailFrom")]
        [MaxLength(800)]
        public String EmailFrom_1 { get; set; }

        [Display(Name = "EmailTo")]
        [MaxLength(800)]
        public String EmailTo_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "EmailCc")]
        public String EmailCc_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "EmailBcc")]
        public String EmailBcc_1 { get; set; }

        [Display(Name = "Subject")]
        [MaxLength(800)]
        public String Subject_1 { get; set; }

        [MaxLength(4000)]
        [Display(Name = "Body")]
        public String Body_1 { get; set; }

        /// <summary>
        /// Nullable, so the filter has three states: null leaves it out of Search, while true or
        /// false is appended as the text True or False.
        /// </summary>
        [Display(Name = "IsBodyHtml")]
        public bool? IsBodyHtml_1 { get; set; }

        /// <summary>
        /// Date inputs use the dd-MMM-yyyy pattern; ApplyFormatInEditMode applies it in edit fields
        /// as well as on display.
        /// </summary>
        [Display(Name = "SmtpSentDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? SmtpSentDate_1 { get; set; }

        /// <summary>
        /// End of the EntryID range; GenericCompare requires it to be at least EntryID_1, so start
        /// 10 with end 7 fails and start 10 with end 10 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "SourceTable")]
        public String SourceTable_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TableEntryID")]
        [GenericCompare(CompareToPropertyName = "TableEntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? TableEntryID_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "EmailFrom")]
        public String EmailFrom_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "EmailTo")]
        public String EmailTo_2 { get; set; }

        [Display(Name = "EmailCc")]
        [MaxLength(800)]
        public String EmailCc_2 { get; set; }

        [Display(Name = "EmailBcc")]
        [MaxLength(800)]
        public String EmailBcc_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "Subject")]
        public String Subject_2 { get; set; }

        [Display(Name = "Body")]
        [MaxLength(4000)]
        public String Body_2 { get; set; }

        [Display(Name = "IsBodyHtml")]
        public bool? IsBodyHtml_2 { get; set; }

        /// <summary>
        /// Same start-to-end rule as the numeric ranges, applied to SmtpSentDate_1.
        /// </summary>
        [Display(Name = "SmtpSentDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "SmtpSentDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        public DateTime? SmtpSentDate_2 { get; set; }

        /// <summary>
        /// Read from the SysDataSP app setting when the object is built; the private getter lets
        /// only this class read it.
        /// </summary>
        public String SysDataSP { private get; set; } = ConfigurationManager.AppSettings["SysDataSP"];

        public String Search()
        {
            // The command always begins with the literal 'SysMail_Search', the session user and
            // the session ID, with the text NULL standing in for a missing session value. Every
            // criterion after that is added only when non-null, so an empty field adds nothing at
            // all rather than a NULL placeholder. Numbers and the flag pass true to valNull, text
            // passes false, and dates are converted by ToDateString first.
            return "EXEC " + SysDataSP
                    + " 'SysMail_Search', "
                    + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", "
                    + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                   + (EntryID_1 != null ? "" + Utils.valNull((EntryID_1).ToString(), true) + "" : "")
                   + (EntryID_2 != null ? "" + Utils.valNull((EntryID_2).ToString(), true) + "" : "")
                   + (SourceTable_1 != null ? "" + Utils.valNull((SourceTable_1).ToString(), false) + "" : "")
                   + (TableEntryID_1 != null ? "" + Utils.valNull((TableEntryID_1).ToString(), true) + "" : "")
                   + (TableEntryID_2 != null ? "" + Utils.valNull((TableEntryID_2).ToString(), true) + "" : "")
                   + (EmailFrom_1 != null ? "" + Utils.valNull((EmailFrom_1).ToString(), false) + "" : "")
                   + (EmailTo_1 != null ? "" + Utils.valNull((EmailTo_1).ToString(), false) + "" : "")
                   + (EmailCc_1 != null ? "" + Utils.valNull((EmailCc_1).ToString(), false) + "" : "")
                   + (EmailBcc_1 != null ? "" + Utils.valNull((EmailBcc_1).ToString(), false) + "" : "")
                   + (Subject_1 != null ? "" + Utils.valNull((Subject_1).ToString(), false) + "" : "")
                   + (IsBodyHtml_1 != null ? "" + Utils.valNull((IsBodyHtml_1).ToString(), true) + "" : "")
                   + (SmtpSentDate_1 != null ? "" + Utils.valNull(Utils.ToDateString(SmtpSentDate_1)) + "" : "")
                   + (SmtpSentDate_2 != null ? "" + Utils.valNull(Utils.ToDateString(SmtpSentDate_2)) + "" : "");

        }
    }
}
