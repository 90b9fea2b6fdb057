/*
 * Holds start (_1) and end (_2) search filters and turns them into the text of one T-SQL EXEC call
 * for the procedure named by SysDataSP. MVC model binding fills the properties from the search
 * form, and the data-annotation attributes validate them. Search then reads the filters it covers
 * and appends one named parameter for each non-null one. The Bind attribute on the class keeps the
 * binder away from SysDataSP, so only code can change which procedure Search names.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsSynenexAccountBalance_Search
    {
        /// <summary>
        /// The pattern is checked against the value's string form, so a negative number such as -5
        /// fails it. A null passes, because the regular-expression attribute treats an empty value
        /// as valid. A non-numeric entry is already rejected when it is bound to int?.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Start of the WsNibssppApiFK range. It has the same non-negative rule as EntryID_1, and
        /// Search sends it only when it has a value.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsNibssppApiFK")]
        public int? WsNibssppApiFK_1 { get; set; }

        /// <summary>
        /// MaxLength rejects strings longer than 100 characters and lets null through. Search tests
        /// only for null, so an empty string set in code is still sent as a parameter.
        /// </summary>
        [MaxLength(100)]
        [Display(Name = "RequestID")]
        public string RequestID_1 { get; set; }

        [Display(Name = "Username")]
        [MaxLength(250)]
        public string Username_1 { get; set; }

        /// <summary>
        /// Shown and edited as a date only, as day, abbreviated month and four-digit year, in edit
        /// mode too. Search converts it with Utils.ToDateString before passing it to Utils.valNull.
        /// </summary>
        [Display(Name = "RequestDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RequestDate_1 { get; set; }

        [Display(Name = "HashedPassword")]
        [MaxLength(100)]
        public string HashedPassword_1 { get; set; }

        /// <summary>
        /// Start of the WsSynenexChannelCodeFK range. It uses the same digits-only check as the
        /// other integer filters.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsSynenexChannelCodeFK")]
        public int? WsSynenexChannelCodeFK_1 { get; set; }

        [Display(Name = "ResponseCode")]
        [MaxLength(10)]
        public string ResponseCode_1 { get; set; }

        /// <summary>
        /// Start of the ResponseDate range. It takes the same date display and ToDateString path as
        /// RequestDate_1.
        /// </summary>
        [Display(Name = "ResponseDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ResponseDate_1 { get; set; }

        /// <summary>
        /// Start of the NumberOfRecords range. The attributes are listed in a different order from
        /// the other integers, but the checks are the same.
        /// </summary>
        [Display(Name = "NumberOfRecords")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NumberOfRecords_1 { get; set; }

        /// <summary>
        /// End of the EntryID range. GenericCompare is configured against EntryID_1 with
        /// GreaterThanOrEqual and the message shown, so a start of 10 with an end of 5 is the case
        /// that message describes. nameof keeps the target in step if EntryID_1 is renamed.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// End of the WsNibssppApiFK range, compared to WsNibssppApiFK_1 the same way. Each end is
        /// sent as its own parameter.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsNibssppApiFK")]
        [GenericCompare(CompareToPropertyName = nameof(WsNibssppApiFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsNibssppApiFK_2 { get; set; }

        [MaxLength(100)]
        [Display(Name = "RequestID")]
        public string RequestID_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Username")]
        public string Username_2 { get; set; }

        /// <summary>
        /// End of the RequestDate range, compared to RequestDate_1. Leaving one end empty simply
        /// omits that parameter from the call.
        /// </summary>
        [Display(Name = "RequestDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(RequestDate_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? RequestDate_2 { get; set; }

        [MaxLength(100)]
        [Display(Name = "HashedPassword")]
        public string HashedPassword_2 { get; set; }

        /// <summary>
        /// End of the WsSynenexChannelCodeFK range, configured against the start value with
        /// GreaterThanOrEqual.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsSynenexChannelCodeFK")]
        [GenericCompare(CompareToPropertyName = nameof(WsSynenexChannelCodeFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsSynenexChannelCodeFK_2 { get; set; }

        [MaxLength(10)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_2 { get; set; }

        /// <summary>
        /// End of the ResponseDate range, compared to ResponseDate_1 and formatted by ToDateString
        /// like the start.
        /// </summary>
        [Display(Name = "ResponseDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(ResponseDate_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ResponseDate_2 { get; set; }

        /// <summary>
        /// End of the NumberOfRecords range, configured against NumberOfRecords_1.
        /// </summary>
        [Display(Name = "NumberOfRecords")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(NumberOfRecords_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NumberOfRecords_2 { get; set; }

        /// <summary>
        /// Default procedure name. The setter can replace it, and Search uses whatever value is
        /// current when it is called.
        /// </summary>
        string _SysDataSP = "WsSynenexAccountBalance_Search";
        /// <summary>
        /// Public set with a private get: outside code can point Search at another procedure but
        /// cannot read the name back.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// Only builds and returns the EXEC text; it reads the session for the user and session
        /// identifiers on each call.
        /// </summary>
        public string Search()
        {
            // @UserEntryID and @SessionID always come first, so each optional clause can begin
            // with its comma. Parameters are passed by name, so clause order is free, but any
            // parameter left out must have a default in the procedure or SQL Server reports it
            // missing. Example: with only EntryID_1 = 7, the text is the two session parameters
            // plus ", @EntryID_1=" and what Utils.valNull returns for "7" with true. Integers pass
            // true and strings pass false.
            return "Exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + (!WsNibssppApiFK_1.HasValue ? "" : ", @WsNibssppApiFK_1=" + Utils.valNull(WsNibssppApiFK_1.ToString(), true))
            + (!WsNibssppApiFK_2.HasValue ? "" : ", @WsNibssppApiFK_2=" + Utils.valNull(WsNibssppApiFK_2.ToString(), true))
            + (RequestID_1 == null ? "" : ", @RequestID_1=" + Utils.valNull(RequestID_1, false))
            + (Username_1 == null ? "" : ", @Username_1=" + Utils.valNull(Username_1, false))
            + (!RequestDate_1.HasValue ? "" : ", @RequestDate_1=" + Utils.valNull(Utils.ToDateString(RequestDate_1)))
            + (!RequestDate_2.HasValue ? "" : ", @RequestDate_2=" + Utils.valNull(Utils.ToDateString(RequestDate_2)))
            + (HashedPassword_1 == null ? "" : ", @HashedPassword_1=" + Utils.valNull(HashedPassword_1, false))
            + (!WsSynenexChannelCodeFK_1.HasValue ? "" : ", @WsSynenexChannelCodeFK_1=" + Utils.valNull(WsSynenexChannelCodeFK_1.ToString(), true))
            + (!WsSynenexChannelCodeFK_2.HasValue ? "" : ", @WsSynenexChannelCodeFK_2=" + Utils.valNull(WsSynenexChannelCodeFK_2.ToString(), true))
            + (ResponseCode_1 == null ? "" : ", @ResponseCode_1=" + Utils.valNull(ResponseCode_1, false))
            + (!ResponseDate_1.HasValue ? "" : ", @ResponseDate_1=" + Utils.valNull(Utils.ToDateString(ResponseDate_1)))
            + (!ResponseDate_2.HasValue ? "" : ", @ResponseDate_2=" + Utils.valNull(Utils.ToDateString(ResponseDate_2)))
            + (!NumberOfRecords_1.HasValue ? "" : ", @NumberOfRecords_1=" + Utils.valNull(NumberOfRecords_1.ToString(), true))
            + (!NumberOfRecords_2.HasValue ? "" : ", @NumberOfRecords_2=" + Utils.valNull(NumberOfRecords_2.ToString(), true));
        }
    }
}
