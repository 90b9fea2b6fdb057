/*
 * Holds optional search criteria for cash flow notice records and turns them into the text of one
 * stored procedure call. The criteria are an EntryID range, a CashFlowFK range, and a from/to
 * range for each of nine notification dates (email, SMS and app, each to payer, receiver and
 * benef). MVC model binding fills the _1 (start) and _2 (end) properties, and data annotations
 * validate them, with each end value checked against its start. Search reads the procedure name
 * from SysDataSP and the user and session IDs from session state, then adds one named parameter
 * for every criterion that has a value.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Because SysDataSP is excluded from binding, posted form values cannot change the procedure
    /// name; it keeps its default unless code assigns it through the checked setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CashFlowNotice_Search
    {
        #region Constructors

        /// <summary>
        /// Leaves every criterion null and SysDataSP at its default, so Search on a fresh instance
        /// sends only the user and session parameters.
        /// </summary>
        public CashFlowNotice_Search()
        {
        }
#endregion
        #region Properties
        /// <summary>
        /// The _1 properties are range starts. The pattern allows only one or more digits, so a
        /// negative number fails validation even though int can hold it.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> EntryID_1 { get; set; }
        [Display(Name = "CashFlowFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> CashFlowFK_1 { get; set; }
        /// <summary>
        /// DataType.Date and the display format make editors and displays show a two-digit day,
        /// abbreviated month name and four-digit year. This format also applies while editing, not
        /// only in read-only views.
        /// </summary>
        [Display(Name = "NotifyEmailToPayerDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> NotifyEmailToPayerDate_1 { get; set; }
        [Display(Name = "NotifyEmailToReceiverDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> NotifyEmailToReceiverDate_1 { get; set; }
        [Display(Name = "NotifySmsToPayerDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> NotifySmsToPayerDate_1 { get; set; }
        [Display(Name = "NotifySmsToReceiverDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> NotifySmsToReceiverDate_1 { get; set; }
        [Display(Name = "NotifyAppToPayerDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> NotifyAppToPayerDate_1 { get; set; }
        [Display(Name = "NotifyAppToReceiverDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> NotifyAppToReceiverDate_1 { get; set; }
        [Display(Name = "NotifyEmailToBenefDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> NotifyEmailToBenefDate_1 { get; set; }
        [Display(Name = "NotifySmsToBenefDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> NotifySmsToBenefDate_1 { get; set; }
        [Display(Name = "NotifyAppToBenefDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> NotifyAppToBenefDate_1 { get; set; }
        /// <summary>
        /// The _2 properties are range ends. GenericCompare ties each one to the _1 property named
        /// in its second argument and reports the given message when the end value is less than the
        /// start.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(Common.GenericCompareOperator.GreaterThanOrEqual, "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<int> EntryID_2 { get; set; }
        [Display(Name = "CashFlowFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(Common.GenericCompareOperator.GreaterThanOrEqual, "CashFlowFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<int> CashFlowFK_2 { get; set; }
        [Display(Name = "NotifyEmailToPayerDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(Common.GenericCompareOperator.GreaterThanOrEqual, "NotifyEmailToPayerDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<System.DateTime> NotifyEmailToPayerDate_2 { get; set; }
        [Display(Name = "NotifyEmailToReceiverDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(Common.GenericCompareOperator.GreaterThanOrEqual, "NotifyEmailToReceiverDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<System.DateTime> NotifyEmailToReceiverDate_2 { get; set; }
        [Display(Name = "NotifySmsToPayerDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(Common.GenericCompareOperator.GreaterThanOrEqual, "NotifySmsToPayerDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<System.DateTime> NotifySmsToPayerDate_2 { get; set; }
        [Display(Name = "NotifySmsToReceiverDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(Common.GenericCompareOperator.GreaterThanOrEqual, "NotifySmsToReceiverDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<System.DateTime> NotifySmsToReceiverDate_2 { get; set; }
        [Display(Name = "NotifyAppToPayerDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(Common.GenericCompareOperator.GreaterThanOrEqual, "NotifyAppToPayerDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<System.DateTime> NotifyAppToPayerDate_2 { get; set; }
        [Display(Name = "NotifyAppToReceiverDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(Common.GenericCompareOperator.GreaterThanOrEqual, "NotifyAppToReceiverDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<System.DateTime> NotifyAppToReceiverDate_2 { get; set; }
        [Display(Name = "NotifyEmailToBenefDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(Common.GenericCompareOperator.GreaterThanOrEqual, "NotifyEmailToBenefDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<System.DateTime> NotifyEmailToBenefDate_2 { get; set; }
        [Display(Name = "NotifySmsToBenefDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(Common.GenericCompareOperator.GreaterThanOrEqual, "NotifySmsToBenefDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<System.DateTime> NotifySmsToBenefDate_2 { get; set; }
        [Display(Name = "NotifyAppToBenefDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(Common.GenericCompareOperator.GreaterThanOrEqual, "NotifyAppToBenefDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<System.DateTime> NotifyAppToBenefDate_2 { get; set; }
		        /// <summary>
		        /// The default procedure name is stored straight into the field, so it does not
		        /// pass through CheckProcedureName.
		        /// </summary>
		        string sysDataSP = "_CashFlow_Notice_Get";
        /// <summary>
        /// The getter is private, so only code in this class, namely Search, reads the name. Every
        /// assignment from outside goes through CheckProcedureName and throws instead of storing a
        /// name that fails the pattern.
        /// </summary>
        public string SysDataSP { private get { return sysDataSP;} set {sysDataSP = CheckProcedureName(value);} }

        /// <summary>
        /// A valid name is one or more parts joined by dots. Each part is either a bracketed name
        /// with no brackets inside, or an identifier that starts with a letter, underscore, @ or #
        /// and continues with word characters, @, $ or #. "dbo.GetRows" and "[my proc]" match. "a
        /// b" fails on the space, and "x;y" fails on the semicolon.
        /// </summary>
        private static readonly Regex procedureNamePattern = new Regex(@"^(\[[^\[\]]+\]|[A-Za-z_@#][\w@$#]*)(\.(\[[^\[\]]+\]|[A-Za-z_@#][\w@$#]*))*$");

        private static string CheckProcedureName(string name)
        {
            // A null or non-matching name throws ArgumentException with the parameter name
            // "value", the setter's implicit parameter. Because the throw comes before the
            // assignment, the field keeps its previous name.
            if (name == null || !procedureNamePattern.IsMatch(name))
                throw new ArgumentException("Invalid stored procedure name.", "value");
            return name;
        }

        #endregion

        /// <summary>
        /// Only builds the call text and does not run it. The string is meant for a caller that
        /// executes it as a stored procedure call.
        /// </summary>
        public String Search()
        {
            String q;

            // The order is fixed: procedure name, then @UserEntryID with the session value
            // unquoted, then @SessionID wrapped by SingleQuotesExceptNull. After that come the
            // criteria in declaration order: EntryID, CashFlowFK, then each date pair, start
            // before end. Each criterion is appended as ",@Name = value" only when HasValue is
            // true, and left out of the text otherwise. Integers pass their ToString through
            // valNull with true as the second argument; dates pass through ToDateString and then
            // valNull with no second argument. Example: with only EntryID_1 = 5 set, the text ends
            // with ",@SessionID=" plus the quoted session value, then ",@EntryID_1 = " plus
            // valNull("5", true).
            q = SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ (EntryID_1.HasValue? ",@EntryID_1 = "+Utils.valNull(EntryID_1.ToString(),true):"")+ (EntryID_2.HasValue? ",@EntryID_2 = "+Utils.valNull(EntryID_2.ToString(),true):"")+ (CashFlowFK_1.HasValue? ",@CashFlowFK_1 = "+Utils.valNull(CashFlowFK_1.ToString(),true):"")+ (CashFlowFK_2.HasValue? ",@CashFlowFK_2 = "+Utils.valNull(CashFlowFK_2.ToString(),true):"")+ (NotifyEmailToPayerDate_1.HasValue? ",@NotifyEmailToPayerDate_1 = "+Utils.valNull(Utils.ToDateString(NotifyEmailToPayerDate_1)):"")+ (NotifyEmailToPayerDate_2.HasValue? ",@NotifyEmailToPayerDate_2 = "+Utils.valNull(Utils.ToDateString(NotifyEmailToPayerDate_2)):"")+ (NotifyEmailToReceiverDate_1.HasValue? ",@NotifyEmailToReceiverDate_1 = "+Utils.valNull(Utils.ToDateString(NotifyEmailToReceiverDate_1)):"")+ (NotifyEmailToReceiverDate_2.HasValue? ",@NotifyEmailToReceiverDate_2 = "+Utils.valNull(Utils.ToDateString(NotifyEmailToReceiverDate_2)):"")+ (NotifySmsToPayerDate_1.HasValue? ",@NotifySmsToPayerDate_1 = "+Utils.valNull(Utils.ToDateString(NotifySmsToPayerDate_1)):"")+ (NotifySmsToPayerDate_2.HasValue? ",@NotifySmsToPayerDate_2 = "+Utils.valNull(Utils.ToDateString(NotifySmsToPayerDate_2)):"")+ (NotifySmsToReceiverDate_1.HasValue? ",@NotifySmsToReceiverDate_1 = "+Utils.valNull(Utils.ToDateString(NotifySmsToReceiverDate_1)):"")+ (NotifySmsToReceiverDate_2.HasValue? ",@NotifySmsToReceiverDate_2 = "+Utils.valNull(Utils.ToDateString(NotifySmsToReceiverDate_2)):"")+ (NotifyAppToPayerDate_1.HasValue? ",@NotifyAppToPayerDate_1 = "+Utils.valNull(Utils.ToDateString(NotifyAppToPayerDate_1)):"")+ (NotifyAppToPayerDate_2.HasValue? ",@NotifyAppToPayerDate_2 = "+Utils.valNull(Utils.ToDateString(NotifyAppToPayerDate_2)):"")+ (NotifyAppToReceiverDate_1.HasValue? ",@NotifyAppToReceiverDate_1 = "+Utils.valNull(Utils.ToDateString(NotifyAppToReceiverDate_1)):"")+ (NotifyAppToReceiverDate_2.HasValue? ",@NotifyAppToReceiverDate_2 = "+Utils.valNull(Utils.ToDateString(NotifyAppToReceiverDate_2)):"")+ (NotifyEmailToBenefDate_1.HasValue? ",@NotifyEmailToBenefDate_1 = "+Utils.valNull(Utils.ToDateString(NotifyEmailToBenefDate_1)):"")+ (NotifyEmailToBenefDate_2.HasValue? ",@NotifyEmailToBenefDate_2 = "+Utils.valNull(Utils.ToDateString(NotifyEmailToBenefDate_2)):"")+ (NotifySmsToBenefDate_1.HasValue? ",@NotifySmsToBenefDate_1 = "+Utils.valNull(Utils.ToDateString(NotifySmsToBenefDate_1)):"")+ (NotifySmsToBenefDate_2.HasValue? ",@NotifySmsToBenefDate_2 = "+Utils.valNull(Utils.ToDateString(NotifySmsToBenefDate_2)):"")+ (NotifyAppToBenefDate_1.HasValue? ",@NotifyAppToBenefDate_1 = "+Utils.valNull(Utils.ToDateString(NotifyAppToBenefDate_1)):"")+ (NotifyAppToBenefDate_2.HasValue? ",@NotifyAppToBenefDate_2 = "+Utils.valNull(Utils.ToDateString(NotifyAppToBenefDate_2)):"");
            // Returns the string as built. Nothing here escapes the appended criteria values
            // beyond what the Utils helpers apply.
            return q;

        }
    }
}
