/*
 * Holds optional start and end values for five notification-email filter columns, and turns them
 * into a T-SQL exec string for a stored procedure. Validation attributes on each property are
 * checked during MVC model binding, and each _2 property is declared as needing to be at least its
 * _1 partner. Search reads the user and session values from the session, then adds only the
 * filters that are set. The procedure name starts as a fixed value and can be replaced only
 * through a setter that checks its characters.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Web.UI;
using System.Web.Script.Serialization;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Security.Policy;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means a posted field with that name is not bound, so the
    /// procedure name can only be changed from code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class NotifyEmail_Search
    {
        /// <summary>
        /// Filters come in pairs named _1 and _2, read as start and end values; a null field leaves
        /// its parameter out of the exec string.
        /// </summary>
        private int? _entryID_1;
        private int? _senderFK_1;
        private int? _receiverFK_1;
        private DateTime? _dateSent_1;
        private DateTime? _nextSendDate_1;
        private int? _entryID_2;
        private int? _senderFK_2;
        private int? _receiverFK_2;
        private DateTime? _dateSent_2;
        private DateTime? _nextSendDate_2;
        /// <summary>
        /// A field initializer does not go through the SysDataSP setter, so this default is not
        /// passed through CheckProcedureName.
        /// </summary>
        private String _sysDataSP = "uspNotifyEmail_Search";
        /// <summary>
        /// The pattern is matched against the number's text, so a negative value such as -5 fails
        /// because the minus sign is not a digit.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return _entryID_1; } set { _entryID_1 = value; } }
        [Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SenderFK_1 { get { return _senderFK_1; } set { _senderFK_1 = value; } }
        [Display(Name = "ReceiverFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReceiverFK_1 { get { return _receiverFK_1; } set { _receiverFK_1 = value; } }
        [Display(Name = "DateSent")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateSent_1 { get { return _dateSent_1; } set { _dateSent_1 = value; } }
        [Display(Name = "NextSendDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? NextSendDate_1 { get { return _nextSendDate_1; } set { _nextSendDate_1 = value; } }
        /// <summary>
        /// Ties this end value to EntryID_1 with a greater-than-or-equal operator; the other _2
        /// properties follow the same pattern with their own _1 partner.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get { return _entryID_2; } set { _entryID_2 = value; } }
        [Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SenderFK_2 { get { return _senderFK_2; } set { _senderFK_2 = value; } }
        [Display(Name = "ReceiverFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReceiverFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ReceiverFK_2 { get { return _receiverFK_2; } set { _receiverFK_2 = value; } }
        /// <summary>
        /// The display format shows a two-digit day, an abbreviated month name and a four-digit
        /// year, and it is applied in edit mode too.
        /// </summary>
        [Display(Name = "DateSent")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateSent_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateSent_2 { get { return _dateSent_2; } set { _dateSent_2 = value; } }
        [Display(Name = "NextSendDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "NextSendDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? NextSendDate_2 { get { return _nextSendDate_2; } set { _nextSendDate_2 = value; } }
        /// <summary>
        /// The getter is private, so outside code can set the name but cannot read it back; a
        /// rejected value throws and leaves the old name in place.
        /// </summary>
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = CheckProcedureName(value); } }
        private static string CheckProcedureName(string value)
        {
            // Null throws. The pattern allows only word characters, dots and square brackets, and
            // it needs at least one of them, so "dbo.[uspX]" passes while an empty string or "usp
            // x;" fails.
            if (value == null || !System.Text.RegularExpressions.Regex.IsMatch(value, @"^[\w.\[\]]+$"))
                throw new ArgumentException("Invalid stored procedure name.", "value");
            return value;
        }
        public String Search()
        {
            return "exec " + SysDataSP + " " +
                "  @UserCode = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" +
                              (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                              (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                              (SenderFK_1 == null ? "" : ", @SenderFK_1 = " + Utils.valNull(SenderFK_1.ToString(), true)) +
                              (SenderFK_2 == null ? "" : ", @SenderFK_2 = " + Utils.valNull(SenderFK_2.ToString(), true)) +
                              (ReceiverFK_1 == null ? "" : ", @ReceiverFK_1 = " + Utils.valNull(ReceiverFK_1.ToString(), true)) +
                              (ReceiverFK_2 == null ? "" : ", @ReceiverFK_2 = " + Utils.valNull(ReceiverFK_2.ToString(), true)) +
                              (DateSent_1 == null ? "" : ", @DateSent_1 = " + Utils.valNull(Utils.ToDateString(DateSent_1))) +
                              (DateSent_2 == null ? "" : ", @DateSent_2 = " + Utils.valNull(Utils.ToDateString(DateSent_2))) +
                              (NextSendDate_1 == null ? "" : ", @NextSendDate_1 = " + Utils.valNull(Utils.ToDateString(NextSendDate_1))) +
                              (NextSendDate_2 == null ? "" : ", @NextSendDate_2 = " + Utils.valNull(Utils.ToDateString(NextSendDate_2))) +
                              "";
        }
    } 
}
