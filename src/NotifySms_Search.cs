/*
 * Holds optional range bounds for searching SMS notification rows and turns them into SQL SELECT
 * text. Each searchable field has a start property (_1) and an end property (_2). MVC validation
 * checks that numeric input contains only digits and that each end is not below its start. Search
 * joins a base query on the SysDataSP source, scoped to the current session's user and session
 * ids, with one extra condition for each bound that is not null. It only builds and returns the
 * text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted form cannot change the query source; only code
    /// calling the setter can.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class NotifySms_Search
    {
        /// <summary>
        /// Source name used in the FROM clause when SysDataSP is never assigned.
        /// </summary>
        string _SysDataSP = "spNotifySms";

        public NotifySms_Search()
        {
        }

        /// <summary>
        /// Properties ending in _1 are inclusive lower bounds; null means no lower limit for that
        /// field.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SenderFK")]
        public int? SenderFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReceiverFK")]
        public int? ReceiverFK_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateSent")]
        public DateTime? DateSent_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "NextSendDate")]
        public DateTime? NextSendDate_1 { get; set; }

        /// <summary>
        /// Properties ending in _2 are inclusive upper bounds. GenericCompare rejects an end below
        /// its start, for example EntryID_1 = 9 with EntryID_2 = 5.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [GenericCompare(CompareToPropertyName = "SenderFK_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "SenderFK")]
        public int? SenderFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [GenericCompare(CompareToPropertyName = "ReceiverFK_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ReceiverFK")]
        public int? ReceiverFK_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateSent_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DateSent")]
        public DateTime? DateSent_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "NextSendDate_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "NextSendDate")]
        public DateTime? NextSendDate_2 { get; set; }

        /// <summary>
        /// Outside code can only assign this value: the private getter means only Search reads it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            // Each row returns its EntryID as SeqNo plus _rowcount, the windowed count(*) over (),
            // so every row carries the total number of matching rows.
            return "SELECT Entryid as SeqNo,_rowcount = cast(count(*) over () as int)" +
                " FROM " + SysDataSP + "" +
                " WHERE (SysUserEntryId = " + Utils.GetSessionValue(Sessions.UserEntryID) + ")" +
                " And (SysSessionFK = " + Utils.GetSessionValue(Sessions.SessionID) + ")" +
                (EntryID_1 == null ? "" : " And (EntryID ) >= " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : " And (EntryID ) <= " + Utils.valNull(EntryID_2.ToString(), true)) +
                (SenderFK_1 == null ? "" : " And (SenderFK ) >= " + Utils.valNull(SenderFK_1.ToString(), true)) +
                (SenderFK_2 == null ? "" : " And (SenderFK ) <= " + Utils.valNull(SenderFK_2.ToString(), true)) +
                (ReceiverFK_1 == null ? "" : " And (ReceiverFK ) >= " + Utils.valNull(ReceiverFK_1.ToString(), true)) +
                (ReceiverFK_2 == null ? "" : " And (ReceiverFK ) <= " + Utils.valNull(ReceiverFK_2.ToString(), true)) +
                (DateSent_1 == null ? "" : " And (DateSent ) >= " + Utils.valNull(Utils.ToDateString(DateSent_1))) +
                (DateSent_2 == null ? "" : " And (DateSent ) <= " + Utils.valNull(Utils.ToDateString(DateSent_2))) +
                (NextSendDate_1 == null ? "" : " And (NextSendDate ) >= " + Utils.valNull(Utils.ToDateString(NextSendDate_1))) +
                (NextSendDate_2 == null ? "" : " And (NextSendDate ) <= " + Utils.valNull(Utils.ToDateString(NextSendDate_2)))
                ;
        }

    }
}
