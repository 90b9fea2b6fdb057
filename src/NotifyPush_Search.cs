/*
 * Holds the filter values of a search form over NotifyPush rows and turns them into one SQL
 * command string. Each of five columns has a pair of nullable bounds: the _1 property is the lower
 * limit and the _2 property is the upper limit. Validation attributes require the whole-number
 * fields to be digits only and require each upper bound to be at least its lower bound. Search
 * then reads the bounds together with two session values and builds an EXEC of the procedure named
 * by SysDataSP. It adds one AND condition for each bound that is set.
 */
using System;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding leaves SysDataSP alone, so request values never set the procedure name; only
    /// code that assigns the property changes it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class NotifyPush_Search
    {
        /// <summary>
        /// A null lower bound means no lower limit, and Search then adds no condition for it.
        /// </summary>
        private int? _EntryID_1 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }
        /// <summary>
        /// Digits-only validation applies here as well, so a negative sender key fails before
        /// Search ever runs.
        /// </summary>
        private int? _SenderFK_1 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "SenderFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SenderFK_1
        {
            get { return _SenderFK_1; }
            set { _SenderFK_1 = value; }
        }
        private int? _ReceiverFK_1 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "ReceiverFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReceiverFK_1
        {
            get { return _ReceiverFK_1; }
            set { _ReceiverFK_1 = value; }
        }
        /// <summary>
        /// Date bounds are shown and edited as day, abbreviated month name and four-digit year,
        /// both on display and in edit mode.
        /// </summary>
        private DateTime? _DateSent_1 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "DateSent")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? DateSent_1
        {
            get { return _DateSent_1; }
            set { _DateSent_1 = value; }
        }
        private DateTime? _NextSendDate_1 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "NextSendDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? NextSendDate_1
        {
            get { return _NextSendDate_1; }
            set { _NextSendDate_1 = value; }
        }
        /// <summary>
        /// Each _2 property is the upper bound for the column of the same name. GenericCompare
        /// checks it against the _1 partner, so EntryID_1 = 10 with EntryID_2 = 5 fails with the
        /// end-value message.
        /// </summary>
        private int? _EntryID_2 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
        private int? _SenderFK_2 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "SenderFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SenderFK_2
        {
            get { return _SenderFK_2; }
            set { _SenderFK_2 = value; }
        }
        private int? _ReceiverFK_2 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "ReceiverFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReceiverFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReceiverFK_2
        {
            get { return _ReceiverFK_2; }
            set { _ReceiverFK_2 = value; }
        }
        private DateTime? _DateSent_2 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "DateSent")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateSent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateSent_2
        {
            get { return _DateSent_2; }
            set { _DateSent_2 = value; }
        }
        private DateTime? _NextSendDate_2 = null;
        /// <summary>
        /// The same compare rule applies here, with NextSendDate_1 as the lower date.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "NextSendDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "NextSendDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? NextSendDate_2
        {
            get { return _NextSendDate_2; }
            set { _NextSendDate_2 = value; }
        }

        /// <summary>
        /// This procedure name is used when no code assigns SysDataSP.
        /// </summary>
        private string _SysDataSP = "WDICRUD_Select_SP";
        public string SysDataSP
        {
            // The getter is private, so outside code can set the procedure name but cannot read it
            // back; Search reads it to build the command.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds the command text only and does not run it. Conditions come in a fixed order:
        /// EntryID, SenderFK, ReceiverFK, DateSent, NextSendDate, with the lower bound before the
        /// upper bound. With only EntryID_1 = 10 set, the text is the EXEC with its two session
        /// arguments followed by " AND [NotifyPush].[EntryID]&gt;=" and the valNull result for
        /// "10".
        /// </summary>
        public string Search()
        {
            // The AND fragments come straight after the @_SessionID argument, each with its own
            // leading space. Date columns are cast to DATE, which drops the time of day, so a row
            // sent late on the upper-bound day still meets the <= condition.
            return @"EXEC " + SysDataSP
+ @" @_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
+ @", @_SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
+ (EntryID_1 == null ? "" : " AND [NotifyPush].[EntryID]>=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : " AND [NotifyPush].[EntryID]<=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
+ (SenderFK_1 == null ? "" : " AND [NotifyPush].[SenderFK]>=" + MyCode.Utils.valNull(SenderFK_1.ToString(), true)) + (SenderFK_2 == null ? "" : " AND [NotifyPush].[SenderFK]<=" + MyCode.Utils.valNull(SenderFK_2.ToString(), true))
+ (ReceiverFK_1 == null ? "" : " AND [NotifyPush].[ReceiverFK]>=" + MyCode.Utils.valNull(ReceiverFK_1.ToString(), true)) + (ReceiverFK_2 == null ? "" : " AND [NotifyPush].[ReceiverFK]<=" + MyCode.Utils.valNull(ReceiverFK_2.ToString(), true))
+ (DateSent_1 == null ? "" : @" AND CONVERT(DATE,[NotifyPush].[DateSent],103)>=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateSent_1))) + (DateSent_2 == null ? "" : @" AND CONVERT(DATE,[NotifyPush].[DateSent],103)<=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateSent_2)))
+ (NextSendDate_1 == null ? "" : @" AND CONVERT(DATE,[NotifyPush].[NextSendDate],103)>=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(NextSendDate_1))) + (NextSendDate_2 == null ? "" : @" AND CONVERT(DATE,[NotifyPush].[NextSendDate],103)<=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(NextSendDate_2)))
;
        }
    }
}
