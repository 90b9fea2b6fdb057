/*
 * Holds range filters for a birth registration payment search and turns them into one SQL Exec
 * command string. Each searchable column has a _1 start value and a _2 end value. MVC fills both
 * from the search form, and validation attributes check digits, text lengths and that each end
 * value is not below its start. Search reads two values from the session through Utils, puts the
 * procedure name held in SysDataSP at the front, and appends each filter as a named parameter. It
 * returns the text without running it.
 */
using System.Globalization;
using System;
using System.Web;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so posted form fields never replace the procedure name; it
    /// changes only when code sets the property directly.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BirthRegistrationPayment_Search
    {

        /// <summary>
        /// The pattern accepts only digit strings, so a signed value such as -5 fails validation
        /// even though int? can hold it.
        /// </summary>
        [Display(Name = "EntryID"),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "BirthRegistrationFeeFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BirthRegistrationFeeFK_1 { get; set; }

        /// <summary>
        /// The Currency data type only affects display and editor templates; filtering still treats
        /// Amount as a plain decimal range.
        /// </summary>
        [Display(Name = "Amount"),DataType(DataType.Currency)]
        public decimal? Amount_1 { get; set; }

        /// <summary>
        /// Dates render as a two-digit day, an abbreviated month name and a four-digit year, and
        /// edit inputs use that same format.
        /// </summary>
        [Display(Name = "TransDate"),DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }

        [Display(Name = "ValueDate"),DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_1 { get; set; }

        [Display(Name = "BankAccountFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_1 { get; set; }

        [Display(Name = "PaidBy"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy_1 { get; set; }

        [Display(Name = "PaymentRef"), MaxLength(50)]
        public string PaymentRef_1 { get; set; }

        [Display(Name = "ReceiptRef"), MaxLength(50)]
        public string ReceiptRef_1 { get; set; }

        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// This is the upper bound of the EntryID range. GenericCompare is given EntryID_1 and
        /// GreaterThanOrEqual, and every numeric and date _2 field below uses the same pairing with
        /// its own _1 partner.
        /// </summary>
        [Display(Name = "EntryID"),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "BirthRegistrationFeeFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BirthRegistrationFeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BirthRegistrationFeeFK_2 { get; set; }

        [Display(Name = "Amount"),DataType(DataType.Currency), GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }

        [Display(Name = "TransDate"),DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get; set; }

        [Display(Name = "ValueDate"),DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2 { get; set; }

        [Display(Name = "BankAccountFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankAccountFK_2 { get; set; }

        [Display(Name = "PaidBy"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PaidBy_2 { get; set; }

        [Display(Name = "PaymentRef"), MaxLength(50)]
        public string PaymentRef_2 { get; set; }

        [Display(Name = "ReceiptRef"), MaxLength(50)]
        public string ReceiptRef_2 { get; set; }

        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// This is the default procedure named in the command text. The SysDataSP setter can
        /// replace it, but the getter is private, so only this class reads it.
        /// </summary>
        string _SysDataSP = "dbo.BirthRegistrationPayment_GetSearchList";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } } 
        /// <summary>
        /// Search lays out the command in a fixed order: procedure name, session user entry ID,
        /// session ID passed through SingleQuotesExceptNull, the constants 0, 1000 and an empty
        /// quoted string, then the named range parameters. Numbers go to Utils.valNull with true,
        /// text with false, and dates with no flag after Utils.ToDateString.
        /// </summary>
        public string Search()
        {
            // A null int? prints as an empty string, so an unset filter reaches valNull as "".
            // Amount needs ?. and ?? "" to get the same result, because the culture overload is
            // not available on the nullable. InvariantCulture keeps the decimal point fixed, so
            // 12.5 is written as 12.5 even where the server culture would write 12,5.
            return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) +","+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",0,1000,''" + 
                 ",@EntryID_1 ="+ Utils.valNull(EntryID_1.ToString(),true) + ",@EntryID_2 ="+ Utils.valNull(EntryID_2.ToString(),true) + 
                 ",@BirthRegistrationFeeFK_1 ="+ Utils.valNull(BirthRegistrationFeeFK_1.ToString(),true) + ",@BirthRegistrationFeeFK_2 ="+ Utils.valNull(BirthRegistrationFeeFK_2.ToString(),true) + 
                 ",@Amount_1 ="+ Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) + ",@Amount_2 ="+ Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) + 
                 ",@TransDate_1 ="+ Utils.valNull(Utils.ToDateString(TransDate_1)) + ",@TransDate_2 ="+ Utils.valNull(Utils.ToDateString(TransDate_2)) + 
                 ",@ValueDate_1 ="+ Utils.valNull(Utils.ToDateString(ValueDate_1)) + ",@ValueDate_2 ="+ Utils.valNull(Utils.ToDateString(ValueDate_2)) + 
                 ",@BankAccountFK_1 ="+ Utils.valNull(BankAccountFK_1.ToString(),true) + ",@BankAccountFK_2 ="+ Utils.valNull(BankAccountFK_2.ToString(),true) + 
                 ",@PaidBy_1 ="+ Utils.valNull(PaidBy_1.ToString(),true) + ",@PaidBy_2 ="+ Utils.valNull(PaidBy_2.ToString(),true) + 
                 ",@PaymentRef_1 ="+ Utils.valNull(PaymentRef_1, false) + 
                 ",@ReceiptRef_1 ="+ Utils.valNull(ReceiptRef_1, false) + ",@Notes_1 ="+ Utils.valNull(Notes_1, false);
        }



    }
}
