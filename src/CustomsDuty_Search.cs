/*
 * Holds the criteria of a customs-duty search form as start and end values, and turns the filled
 * ones into the text of a stored-procedure call. Most searchable columns have an _1 property for
 * the lower bound and an _2 property for the upper bound. Data annotations limit input to digits,
 * set display formats and require each end value to be at least its start value. Search reads the
 * user entry and session ID from the session, adds every non-null criterion, and joins them into
 * one exec statement whose procedure name comes from SysDataSP.
 */
using System.Globalization;
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from model binding means a posted form field named SysDataSP is ignored,
    /// so the procedure name can only be changed by code through the setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CustomsDuty_Search
    {
        /// <summary>
        /// The _1 properties are the lower bounds. The pattern allows only unsigned digits, so a
        /// value of -5 fails validation even though int? could hold it.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// MaxLength(50) caps the search text at 50 characters. AWB has no numeric pattern and no
        /// start/end comparison, because it is matched as text.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "AWB")]
        public string AWB_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ItemShipmentFK")]
        public int? ItemShipmentFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ShipperFK")]
        public int? ShipperFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SourceCountryFK")]
        public int? SourceCountryFK_1 { get; set; }

        /// <summary>
        /// The dd-MMM-yyyy display format also applies in edit mode, so the editor shows the date
        /// in the same day-month-year form that is displayed.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ArrivalDate")]
        public DateTime? ArrivalDate_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ArrivalPort")]
        public int? ArrivalPort_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "AssessedDate")]
        public DateTime? AssessedDate_1 { get; set; }

        /// <summary>
        /// The 0.00 format pads the value to two decimals in both display and edit mode, so 12.5 is
        /// shown as 12.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "AssessedDuty")]
        public decimal? AssessedDuty_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ClearingAgent")]
        public int? ClearingAgent_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankTransactionFK")]
        public int? BankTransactionFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankTransactionObjectFK")]
        public int? BankTransactionObjectFK_1 { get; set; }

        /// <summary>
        /// The _2 properties are the upper bounds. GenericCompare checks each one against its _1
        /// partner named in CompareToPropertyName with GreaterThanOrEqual, so EntryID_1 = 10 with
        /// EntryID_2 = 7 raises the end-value error, while 10 and 10 passes.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// AWB_2 carries no GenericCompare attribute, so no ordering between the two AWB values is
        /// checked.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "AWB")]
        public string AWB_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ItemShipmentFK")]
        [GenericCompare(CompareToPropertyName = "ItemShipmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ItemShipmentFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ShipperFK")]
        [GenericCompare(CompareToPropertyName = "ShipperFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ShipperFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SourceCountryFK")]
        [GenericCompare(CompareToPropertyName = "SourceCountryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SourceCountryFK_2 { get; set; }

        /// <summary>
        /// The same greater-or-equal rule applies to dates, so the end of the arrival-date range
        /// cannot come before its start.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ArrivalDate")]
        [GenericCompare(CompareToPropertyName = "ArrivalDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ArrivalDate_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ArrivalPort")]
        [GenericCompare(CompareToPropertyName = "ArrivalPort_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ArrivalPort_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "AssessedDate")]
        [GenericCompare(CompareToPropertyName = "AssessedDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? AssessedDate_2 { get; set; }

        /// <summary>
        /// The comparison also covers the duty amount, so AssessedDuty_2 = 99.99 with
        /// AssessedDuty_1 = 100.00 fails validation.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "AssessedDuty")]
        [GenericCompare(CompareToPropertyName = "AssessedDuty_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AssessedDuty_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ClearingAgent")]
        [GenericCompare(CompareToPropertyName = "ClearingAgent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ClearingAgent_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankTransactionFK")]
        [GenericCompare(CompareToPropertyName = "BankTransactionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankTransactionFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankTransactionObjectFK")]
        [GenericCompare(CompareToPropertyName = "BankTransactionObjectFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankTransactionObjectFK_2 { get; set; }

        /// <summary>
        /// Is the SP used to retrieve the system fields
        /// </summary>
        string _SysDataSP = "SP_CustomsDuty_Search";
        /// <summary>
        /// Is the SP used to retrieve the system fields
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so outside code can assign a procedure name but cannot read
            // it back; Search is the only reader.
            private get { return _SysDataSP; }
            // Assigning replaces the default procedure name for the next Search call on this
            // instance; no check is made on the value.
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Returns the statement as a string and does not run it; the caller has to execute it.
        /// Criteria that are null are left out of the call entirely rather than passed as nulls.
        /// </summary>
        public string Search()
        {
            // The two session parameters are always written first, which is why each optional
            // parameter can start with ", " and still give a well-formed list. Dropping them would
            // leave a leading comma before the first criterion. For example, with only EntryID_1 =
            // 5 set, the text is " exec SP_CustomsDuty_Search @UserEntryID=…, @SessionID=…,
            // @EntryID_1=" followed by valNull("5", true). Numeric values pass true as the second
            // valNull argument, while AWB and dates do not. Dates go through Utils.ToDateString
            // first. Amounts use the invariant culture, so 1234.5 becomes "1234.5" and not
            // "1234,5" under a comma-decimal culture.
            return " exec "
                    + SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + (EntryID_1 != null ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                    + (EntryID_2 != null ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                    + (AWB_1 != null ? ", @AWB_1=" + Utils.valNull(AWB_1) : "")
                    + (ItemShipmentFK_1 != null ? ", @ItemShipmentFK_1=" + Utils.valNull(ItemShipmentFK_1.ToString(), true) : "")
                    + (ItemShipmentFK_2 != null ? ", @ItemShipmentFK_2=" + Utils.valNull(ItemShipmentFK_2.ToString(), true) : "")
                    + (ShipperFK_1 != null ? ", @ShipperFK_1=" + Utils.valNull(ShipperFK_1.ToString(), true) : "")
                    + (ShipperFK_2 != null ? ", @ShipperFK_2=" + Utils.valNull(ShipperFK_2.ToString(), true) : "")
                    + (SourceCountryFK_1 != null ? ", @SourceCountryFK_1=" + Utils.valNull(SourceCountryFK_1.ToString(), true) : "")
                    + (SourceCountryFK_2 != null ? ", @SourceCountryFK_2=" + Utils.valNull(SourceCountryFK_2.ToString(), true) : "")
                    + (ArrivalDate_1 != null ? ", @ArrivalDate_1=" + Utils.valNull(Utils.ToDateString(ArrivalDate_1)) : "")
                    + (ArrivalDate_2 != null ? ", @ArrivalDate_2=" + Utils.valNull(Utils.ToDateString(ArrivalDate_2)) : "")
                    + (ArrivalPort_1 != null ? ", @ArrivalPort_1=" + Utils.valNull(ArrivalPort_1.ToString(), true) : "")
                    + (ArrivalPort_2 != null ? ", @ArrivalPort_2=" + Utils.valNull(ArrivalPort_2.ToString(), true) : "")
                    + (AssessedDate_1 != null ? ", @AssessedDate_1=" + Utils.valNull(Utils.ToDateString(AssessedDate_1)) : "")
                    + (AssessedDate_2 != null ? ", @AssessedDate_2=" + Utils.valNull(Utils.ToDateString(AssessedDate_2)) : "")
                    + (AssessedDuty_1 != null ? ", @AssessedDuty_1=" + Utils.valNull(AssessedDuty_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                    + (AssessedDuty_2 != null ? ", @AssessedDuty_2=" + Utils.valNull(AssessedDuty_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                    + (CurrencyFK_1 != null ? ", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true) : "")
                    + (CurrencyFK_2 != null ? ", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true) : "")
                    + (ClearingAgent_1 != null ? ", @ClearingAgent_1=" + Utils.valNull(ClearingAgent_1.ToString(), true) : "")
                    + (ClearingAgent_2 != null ? ", @ClearingAgent_2=" + Utils.valNull(ClearingAgent_2.ToString(), true) : "")
                    + (BankTransactionFK_1 != null ? ", @BankTransactionFK_1=" + Utils.valNull(BankTransactionFK_1.ToString(), true) : "")
                    + (BankTransactionFK_2 != null ? ", @BankTransactionFK_2=" + Utils.valNull(BankTransactionFK_2.ToString(), true) : "")
                    + (BankTransactionObjectFK_1 != null ? ", @BankTransactionObjectFK_1=" + Utils.valNull(BankTransactionObjectFK_1.ToString(), true) : "")
                    + (BankTransactionObjectFK_2 != null ? ", @BankTransactionObjectFK_2=" + Utils.valNull(BankTransactionObjectFK_2.ToString(), true) : ""
                    )
                 ;
        }

    }
}
