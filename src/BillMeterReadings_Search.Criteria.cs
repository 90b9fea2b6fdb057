/*
 * Collects paired start and end bounds for searching bill meter readings and turns them into the
 * text of a stored-procedure call. Each searchable column has a _1 start bound and a _2 end bound.
 * Each end bound must be greater than or equal to its start. Search reads the user and session IDs
 * from the session and appends only the bounds that hold a value. The Bind attribute keeps MVC
 * model binding from setting SysDataSP from request data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillMeterReadings_Search
    {
        /// <summary>
        /// Start of the EntryID range; the digits-only pattern rejects a negative bound such as -5.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "BillMeterFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillMeterFK_1 { get; set; }
        /// <summary>
        /// Start date for readings; it is shown and edited in the dd-MMM-yyyy format.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ReadingDate")]
        public DateTime? ReadingDate_1 { get; set; }
        [Display(Name = "MeterReading")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MeterReading_1 { get; set; }
        [Display(Name = "ReadingBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReadingBy_1 { get; set; }
        /// <summary>
        /// End of the EntryID range; GenericCompare checks it against EntryID_1, so 3 as the end
        /// with 5 as the start fails with the message below.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "BillMeterFK_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillMeterFK")]
        public int? BillMeterFK_2 { get; set; }
        /// <summary>
        /// End date, compared with ReadingDate_1 using the same greater-than-or-equal rule as the
        /// numeric ends.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ReadingDate_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ReadingDate")]
        public DateTime? ReadingDate_2 { get; set; }
        [Display(Name = "MeterReading")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MeterReading_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
        public int? MeterReading_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ReadingBy_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReadingBy")]
        public int? ReadingBy_2 { get; set; }

        /// <summary>
        /// The getter is private, so outside code can only redirect the search to another procedure
        /// name, and Search is the only reader here.
        /// </summary>
        public string SysDataSP { private get; set; } = "dbo.sp_BillMeterReadings_Search";
        /// <summary>
		/// Returns the SQL command that searches BillMeterReadings by the current property values
		/// </summary>
		public string Search()
        {
            // A bound with no value adds nothing to the command. Setting only EntryID_1 gives the
            // procedure name, @UserEntryID, @SessionID and @EntryID_1. The parameters are named,
            // so their order differs from the order of the properties without effect. @UserEntryID
            // is appended bare, while the session ID goes through SingleQuotesExceptNull; -1 is
            // passed to GetSessionValue as the default for both.
            string SearchFilter =
                "exec " + SysDataSP +
                " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +

                (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + valNull(EntryID_2.ToString(), true)) +
                (!BillMeterFK_1.HasValue ? "" : ", @BillMeterFK_1 = " + valNull(BillMeterFK_1.ToString(), true)) +
                (!BillMeterFK_2.HasValue ? "" : ", @BillMeterFK_2 = " + valNull(BillMeterFK_2.ToString(), true)) +
                (!ReadingDate_1.HasValue ? "" : ", @ReadingDate_1 = " + valNull(ReadingDate_1.ToDateString())) +
                (!ReadingDate_2.HasValue ? "" : ", @ReadingDate_2 = " + valNull(ReadingDate_2.ToDateString())) +
                (!MeterReading_1.HasValue ? "" : ", @MeterReading_1 = " + valNull(MeterReading_1.ToString(), true)) +
                (!MeterReading_2.HasValue ? "" : ", @MeterReading_2 = " + valNull(MeterReading_2.ToString(), true)) +
                (!ReadingBy_1.HasValue ? "" : ", @ReadingBy_1 = " + valNull(ReadingBy_1.ToString(), true)) +
                (!ReadingBy_2.HasValue ? "" : ", @ReadingBy_2 = " + valNull(ReadingBy_2.ToString(), true)) +
                "";
            // Only the command text is returned; running it is left to the caller.
            return SearchFilter;
        }
    }
}
