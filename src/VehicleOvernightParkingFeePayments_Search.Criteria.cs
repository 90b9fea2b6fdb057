/*
 * Holds the search criteria for vehicle overnight parking fee payments as pairs of nullable
 * values, where each _1 property is the start and each _2 property the end of a range, and turns
 * them into one T-SQL exec string. MVC model binding fills the properties from the search form and
 * checks them through their data annotations, and SysDataSP is kept out of that binding. Search
 * then reads the criteria, adds the user entry ID and session ID from the session through Utils,
 * and appends them in a fixed order after the procedure name held in SysDataSP.
 */
using System.Globalization;
using System;
using System.Web;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Web.Mvc;
using System.Web.UI;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleOvernightParkingFeePayments_Search
    {
        /// <summary>
        /// Name of the stored procedure that Search puts right after exec; because the class
        /// binding excludes SysDataSP, a form post cannot replace it, and only code calling the
        /// setter can.
        /// </summary>
        private string _SysDataSP = "VehicleOvernightParkingFeePayments_ByParam";
        #region Search & Paging Output

        #region Fields
        /// <summary>
        /// DebuggerBrowsable Never hides each backing field from debugger variable windows, so the
        /// debugger lists the values once, under their properties; every field starts as null until
        /// binding or code sets it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _VehicleOvernightParkingFeeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BankAccountFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Amount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentRef_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ReceiptRef_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaidBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _VehicleOvernightParkingFeeFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BankAccountFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Amount_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentRef_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ReceiptRef_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaidBy_2;
        #endregion

        #region Properties
        /// <summary>
        /// The regular expression is checked against the text of the value and accepts only one or
        /// more digits, so a bound value of -3 fails validation with the message shown, while 0 and
        /// 42 pass.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VehicleOvernightParkingFeeFK")]
        public int? VehicleOvernightParkingFeeFK_1
        {
            get { return _VehicleOvernightParkingFeeFK_1; }
            set { _VehicleOvernightParkingFeeFK_1 = value; }
        }


        /// <summary>
        /// DataType.Date marks this as a date input, and because ApplyFormatInEditMode is true the
        /// dd-MMM-yyyy pattern (two-digit day, abbreviated month name, four-digit year) is used in
        /// edit fields as well as in plain display.
        /// </summary>
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1
        {
            get { return _TransDate_1; }
            set { _TransDate_1 = value; }
        }

        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? ValueDate_1
        {
            get { return _ValueDate_1; }
            set { _ValueDate_1 = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankAccountFK")]
        public int? BankAccountFK_1
        {
            get { return _BankAccountFK_1; }
            set { _BankAccountFK_1 = value; }
        }

        /// <summary>
        /// The 0.00 pattern shows two decimal places in display and edit, so 7.5 appears as 7.50;
        /// it changes only how the value is shown, not the decimal that is bound and later passed
        /// to Search.
        /// </summary>
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? Amount_1
        {
            get { return _Amount_1; }
            set { _Amount_1 = value; }
        }

        /// <summary>
        /// MaxLength(50) fails validation for text longer than 50 characters; all four reference
        /// properties in this class carry the same limit.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_1
        {
            get { return _PaymentRef_1; }
            set { _PaymentRef_1 = value; }
        }

        [MaxLength(50)]
        [Display(Name = "ReceiptRef")]
        public string ReceiptRef_1
        {
            get { return _ReceiptRef_1; }
            set { _ReceiptRef_1 = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1
        {
            get { return _CurrencyFK_1; }
            set { _CurrencyFK_1 = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaidBy")]
        public int? PaidBy_1
        {
            get { return _PaidBy_1; }
            set { _PaidBy_1 = value; }
        }

        /// <summary>
        /// GenericCompare declares EntryID_1 as the value to compare against and GreaterThanOrEqual
        /// as the rule, with the message shown for a failed check; under that rule an end of 5
        /// against a start of 10 fails, while 10 against 10 passes as a one-value range. Every
        /// other _2 property except the two reference strings declares the same rule against its
        /// own _1 partner.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VehicleOvernightParkingFeeFK")]
        [GenericCompare(CompareToPropertyName = "VehicleOvernightParkingFeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VehicleOvernightParkingFeeFK_2
        {
            get { return _VehicleOvernightParkingFeeFK_2; }
            set { _VehicleOvernightParkingFeeFK_2 = value; }
        }


        /// <summary>
        /// The rule is declared on the end date only, so TransDate_1 on its own is checked only as
        /// a date; the same holds for ValueDate_1 and every other _1 property.
        /// </summary>
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2
        {
            get { return _TransDate_2; }
            set { _TransDate_2 = value; }
        }

        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2
        {
            get { return _ValueDate_2; }
            set { _ValueDate_2 = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankAccountFK")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankAccountFK_2
        {
            get { return _BankAccountFK_2; }
            set { _BankAccountFK_2 = value; }
        }

        /// <summary>
        /// Declares the same rule for amounts, so an end amount of 99.99 against a start of 100.00
        /// fails the GreaterThanOrEqual rule.
        /// </summary>
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2
        {
            get { return _Amount_2; }
            set { _Amount_2 = value; }
        }

        [MaxLength(50)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_2
        {
            get { return _PaymentRef_2; }
            set { _PaymentRef_2 = value; }
        }

        [MaxLength(50)]
        [Display(Name = "ReceiptRef")]
        public string ReceiptRef_2
        {
            get { return _ReceiptRef_2; }
            set { _ReceiptRef_2 = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2
        {
            get { return _CurrencyFK_2; }
            set { _CurrencyFK_2 = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaidBy")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PaidBy_2
        {
            get { return _PaidBy_2; }
            set { _PaidBy_2 = value; }
        }

        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but never read it
        /// back; within the class Search is what reads it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endregion
        #endregion

        #region Methods
        /// <summary>
        /// Builds the command text as exec, the procedure name, then 20 comma-separated arguments:
        /// user entry ID, session ID, and eighteen criteria values. It only returns the string;
        /// running it against the database is left to the caller.
        /// </summary>
        public string Search()
        {
            // Arguments are positional, so T-SQL binds them to the procedure's parameters purely
            // by order; adding, dropping or swapping one moves every later value onto the wrong
            // parameter. The session ID goes through SingleQuotesExceptNull, while the user entry
            // ID is inserted as GetSessionValue returns it. A null int? gives empty text from
            // ToString, which is what reaches valNull for an unset number; numbers pass true to
            // valNull, the two references pass false, and dates go through Utils.ToDateString
            // first.
            return " exec " + SysDataSP + " " +
            Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
            Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
                                        Utils.valNull(EntryID_1.ToString(), true) + ", " +
                                        Utils.valNull(EntryID_2.ToString(), true) + ", " +
                                        Utils.valNull(VehicleOvernightParkingFeeFK_1.ToString(), true) + ", " +
                                        Utils.valNull(VehicleOvernightParkingFeeFK_2.ToString(), true) + ", " +
                                        Utils.valNull(Utils.ToDateString(TransDate_1)) + ", " +
                                        Utils.valNull(Utils.ToDateString(TransDate_2)) + ", " +
                                        Utils.valNull(Utils.ToDateString(ValueDate_1)) + ", " +
                                        Utils.valNull(Utils.ToDateString(ValueDate_2)) + ", " +
                                        Utils.valNull(BankAccountFK_1.ToString(), true) + ", " +
                                        Utils.valNull(BankAccountFK_2.ToString(), true) + ", " +
                                        Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", " +
                                        Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", " +
                                        Utils.valNull(PaymentRef_1, false) + ", " +
                                        Utils.valNull(ReceiptRef_1, false) + ", " +
                                        Utils.valNull(CurrencyFK_1.ToString(), true) + ", " +
                                        Utils.valNull(CurrencyFK_2.ToString(), true) + ", " +
                                        Utils.valNull(PaidBy_1.ToString(), true) + ", " +
                                        Utils.valNull(PaidBy_2.ToString(), true);
        }
        #endregion

    }
}
