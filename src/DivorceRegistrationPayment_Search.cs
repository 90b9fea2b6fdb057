/*
 * Holds the criteria of a divorce registration payment search form, mostly as _1/_2 pairs that
 * mark the start and end of a range, and turns them into the text of a SQL exec statement. MVC
 * model binding fills the properties from the request, and the validation attributes check each
 * value and compare each _2 with its _1. Search then builds a call to the stored procedure held in
 * SysDataSP. It passes the current user and session from session state ahead of the criteria.
 * Search reads the properties as they stand when it is called, so it belongs after binding and
 * validation.
 */
using System.Globalization;
using System;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP means the default model binder ignores a posted field of that name, so a
    /// request cannot replace the procedure name that Search puts into the statement.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class DivorceRegistrationPayment_Search
    {
        /// <summary>
        /// The default model binder needs a parameterless constructor to create the instance. Every
        /// criterion starts as null and _sysDataSp starts at its initializer.
        /// </summary>
        public DivorceRegistrationPayment_Search() { }

        /// <summary>
        /// RegularExpression treats null as valid, so the field may be left blank. A value is
        /// matched in its string form, so a negative number such as -3 fails the digits-only
        /// pattern.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        [System.ComponentModel.DataAnnotations.Display(Name = "DivorceRegistrationFeeFK")]
        public int? DivorceRegistrationFeeFK_1 { get; set; }


        /// <summary>
        /// Amount has no digits-only pattern because decimals carry a separator. DataType.Currency
        /// only selects the display and editor template.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]

        public decimal? Amount_1 { get; set; }

        
        /// <summary>
        /// ApplyFormatInEditMode makes edit boxes show the date in the same day, abbreviated month
        /// and four-digit year form as read-only display.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }

        
        [System.ComponentModel.DataAnnotations.Display(Name = "ValueDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        
        [System.ComponentModel.DataAnnotations.Display(Name = "BankAccountFK")]
        public int? BankAccountFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        
        [System.ComponentModel.DataAnnotations.Display(Name = "PaidBy")]
        public int? PaidBy_1 { get; set; }

        /// <summary>
        /// MaxLength fails validation for any string longer than 50 characters; null passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "PaymentRef")]
        public string PaymentRef_1 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ReceiptRef")]
        public string ReceiptRef_1 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_1 { get; set; }



        /// <summary>
        /// Declares a GreaterThanOrEqual comparison against EntryID_1, making this the upper end of
        /// the EntryID range. Each later _2 numeric or date property pairs with its _1 the same
        /// way.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DivorceRegistrationFeeFK_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DivorceRegistrationFeeFK")]
        public int? DivorceRegistrationFeeFK_2 { get; set; }


        /// <summary>
        /// Amount_2 gets the range comparison but, like Amount_1, no digits-only pattern.
        /// </summary>
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "Amount_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public decimal? Amount_2 { get; set; }


        
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "TransDate_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_2 { get; set; }


        
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ValueDate_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ValueDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_2 { get; set; }


        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "BankAccountFK_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "BankAccountFK")]
        public int? BankAccountFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "PaidBy_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "PaidBy")]
        public int? PaidBy_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "PaymentRef")]
        public string PaymentRef_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ReceiptRef")]
        public string ReceiptRef_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_2 { get; set; }


        /// <summary>
        /// Default procedure name. Search places it directly after "exec", so it must name a
        /// procedure that accepts the argument list Search builds.
        /// </summary>
        string _sysDataSp = "dbo.sp_DivorceRegistrationPayment_GetSearchResult";
        /// <summary>
        /// The getter is private, so other code can set the procedure name but only this class
        /// reads it, inside Search.
        /// </summary>
        public string SysDataSP { private get { return _sysDataSp; } set { _sysDataSp = value; } }

        /// <summary>
        /// Returns the statement as text and does not run it. The caller executes it.
        /// </summary>
        public string Search()
        {
            // Arguments are positional, so their order must match the procedure's parameters: user
            // entry ID, session ID, then each range as start and end. Null int? values turn into
            // an empty string through ToString before reaching valNull; with EntryID_1 = 5 and
            // EntryID_2 null, valNull receives "5" and "". Amount uses the invariant culture, so
            // 1234.5 is written as "1234.5" whatever the thread culture is. Dates go through
            // ToDateString and valNull without the second argument, and the text fields use false.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
				", " + Utils.valNull(EntryID_1.ToString(), true) +
				", " + Utils.valNull(EntryID_2.ToString(), true) +
				", " + Utils.valNull(DivorceRegistrationFeeFK_1.ToString(), true) +
				", " + Utils.valNull(DivorceRegistrationFeeFK_2.ToString(), true) +
				", " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
				", " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
				", " + Utils.valNull(Services.MyCode.Utils.ToDateString(TransDate_1)) +
				", " + Utils.valNull(Services.MyCode.Utils.ToDateString(TransDate_2)) +
				", " + Utils.valNull(Services.MyCode.Utils.ToDateString(ValueDate_1)) +
				", " + Utils.valNull(Services.MyCode.Utils.ToDateString(ValueDate_2)) +
				", " + Utils.valNull(BankAccountFK_1.ToString(), true) +
				", " + Utils.valNull(BankAccountFK_2.ToString(), true) +
				", " + Utils.valNull(PaidBy_1.ToString(), true) +
				", " + Utils.valNull(PaidBy_2.ToString(), true) +
				", " + Utils.valNull(PaymentRef_1, false) +
				", " + Utils.valNull(ReceiptRef_1, false) +
				", " + Utils.valNull(Notes_1, false);
			}
    }
}
