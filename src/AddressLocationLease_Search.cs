/*
 * Holds the criteria of a lease search form and turns them into the text of a stored procedure
 * call. Every criterion has a _1 start and a _2 end property, so each column can be filtered by a
 * range, and each numeric and date _2 property carries a GreaterThanOrEqual GenericCompare against
 * its _1 partner. MVC model binding fills the properties from posted form fields, and the
 * data-annotation attributes drive validation and display. Search then reads the bound values and
 * two session values and returns an exec statement naming SysDataSP, with one named argument for
 * each criterion that has a value; running it is left to the caller.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC model binding stops a posted form field with that name from
    /// replacing the procedure name that Search puts after exec. The property can still be set from
    /// code through its public setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AddressLocationLease_Search
    {
        /// <summary>
        /// RegularExpressionAttribute tests the value's string form, so a null (empty) field passes
        /// and the filter is skipped, while a negative number such as -5 fails because of the minus
        /// sign; every integer key property below follows the same rule.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AddressLocationFK")]
        public int? AddressLocationFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LandlordFK")]
        public int? LandlordFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TenantFK")]
        public int? TenantFK_1 { get; set; }

        /// <summary>
        /// The dd-MMM-yyyy pattern renders a two-digit day, an abbreviated month name and a
        /// four-digit year, and because ApplyFormatInEditMode is true the edit box uses it too;
        /// DataType.Date marks the value as a date for the MVC templates.
        /// </summary>
        [Display(Name = "TenancyStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? TenancyStartDate_1 { get; set; }

        /// <summary>
        /// This pair filters the end-date column by its own range, independent of the
        /// TenancyStartDate pair.
        /// </summary>
        [Display(Name = "TenancyEndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? TenancyEndDate_1 { get; set; }

        /// <summary>
        /// The 0.00 format always shows two decimals with the current culture's decimal separator,
        /// so 1234.5 appears as 1234.50 and 7 as 7.00. It rounds only what is displayed, not the
        /// bound value.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TotalRentalAmount")]
        [DataType(DataType.Currency)]
        public decimal? TotalRentalAmount_1 { get; set; }

        [Display(Name = "DateRegistered")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateRegistered_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "StampDuty")]
        [DataType(DataType.Currency)]
        public decimal? StampDuty_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1 { get; set; }

        /// <summary>
        /// MaxLength(250) rejects longer text during validation. MVC's default binding turns an
        /// empty text box into null, and Search sends Notes_1 only when it is not null, so a blank
        /// field adds no argument.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; } = null;

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LeaseAgentFK")]
        public int? LeaseAgentFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LeaseLawyerFK")]
        public int? LeaseLawyerFK_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "AgencyFees")]
        [DataType(DataType.Currency)]
        public decimal? AgencyFees_1 { get; set; }

        [Display(Name = "LegalFees")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? LegalFees_1 { get; set; }

        [Display(Name = "Wht")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Wht_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TotalRentalAmountIceCheckFK")]
        public int? TotalRentalAmountIceCheckFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AgencyFeesIcePaymentFK")]
        public int? AgencyFeesIcePaymentFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LegalFeesIcePaymentFK")]
        public int? LegalFeesIcePaymentFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WhtIcePaymentFK")]
        public int? WhtIcePaymentFK_1 { get; set; }

        /// <summary>
        /// GenericCompare is configured to compare this end value with EntryID_1 using
        /// GreaterThanOrEqual and the end-before-start message. Ranges such as 4 to 10 or 7 to 7
        /// satisfy that operator, while 10 to 4 does not; each later _2 range property is set up
        /// the same way against its own _1 partner.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AddressLocationFK")]
        public int? AddressLocationFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LandlordFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "LandlordFK")]
        public int? LandlordFK_2 { get; set; }

        /// <summary>
        /// The attributes here are listed in a different order than on the neighbouring properties,
        /// but each one is applied on its own, so the order has no effect.
        /// </summary>
        [Display(Name = "TenantFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TenantFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TenantFK_2 { get; set; }

        /// <summary>
        /// TenancyStartDate_2 closes the range that TenancyStartDate_1 opens on the same start-date
        /// column; it is not compared with either TenancyEndDate property.
        /// </summary>
        [Display(Name = "TenancyStartDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TenancyStartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TenancyStartDate_2 { get; set; }

        [Display(Name = "TenancyEndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TenancyEndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TenancyEndDate_2 { get; set; }

        /// <summary>
        /// The comparison uses the bound decimal values rather than their displayed form, so a
        /// range of 100 to 99.99 fails the operator.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TotalRentalAmount")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "TotalRentalAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TotalRentalAmount_2 { get; set; }

        [Display(Name = "DateRegistered")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRegistered_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRegistered_2 { get; set; }

        /// <summary>
        /// StampDuty follows the same two-decimal display and start-to-end comparison as the other
        /// amount pairs.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StampDuty_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "StampDuty")]
        [DataType(DataType.Currency)]
        public decimal? StampDuty_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; } = null;

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LeaseAgentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "LeaseAgentFK")]
        public int? LeaseAgentFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LeaseLawyerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "LeaseLawyerFK")]
        public int? LeaseLawyerFK_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AgencyFees_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AgencyFees")]
        [DataType(DataType.Currency)]
        public decimal? AgencyFees_2 { get; set; }

        [Display(Name = "LegalFees")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LegalFees_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? LegalFees_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Wht_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "Wht")]
        public decimal? Wht_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TotalRentalAmountIceCheckFK")]
        [GenericCompare(CompareToPropertyName = "TotalRentalAmountIceCheckFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TotalRentalAmountIceCheckFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AgencyFeesIcePaymentFK")]
        [GenericCompare(CompareToPropertyName = "AgencyFeesIcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AgencyFeesIcePaymentFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LegalFeesIcePaymentFK")]
        [GenericCompare(CompareToPropertyName = "LegalFeesIcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? LegalFeesIcePaymentFK_2 { get; set; }

        [Display(Name = "WhtIcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WhtIcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WhtIcePaymentFK_2 { get; set; }

        private string _SysDataSP = "proc_AddressLocationLease_Search";
        /// <summary>
        /// The setter is public but the getter is private, so outside code can choose the
        /// procedure, yet only Search reads the name back.
        /// </summary>
        public string SysDataSP
        {
            // Accepts any string, including null, and stores it unchanged for the next Search
            // call.
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }

        /// <summary>
        /// Returns the statement text without running it. Each call rebuilds the whole string from
        /// the current property and session values, so changing a criterion and calling again gives
        /// a different statement.
        /// </summary>
        public string Search()
        {
            // The two session arguments always come first, and every later argument is added only
            // when its property has a value, so unset criteria are left out instead of being sent
            // as nulls; because every argument is named, the appended order need not match the
            // procedure's declared order. Example: with only EntryID_1 = 5 set, the text is exec,
            // the procedure name, @WhereClause and @SessionID, then ", @xEntryID_1 = " plus what
            // Utils.valNull returns for "5" with true. Decimals use InvariantCulture, so 1234.5
            // stays 1234.5 under a comma-decimal culture, and dates pass through
            // Utils.ToDateString.
            return "exec " + SysDataSP
                + " @WhereClause ='AND [UserEntryFK] = " + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1.HasValue ? ", @xEntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", @xEntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (AddressLocationFK_1.HasValue ? ", @xAddressLocationFK_1 = " + Utils.valNull(AddressLocationFK_1.ToString(), true) : "")
                + (AddressLocationFK_2.HasValue ? ", @xAddressLocationFK_2 = " + Utils.valNull(AddressLocationFK_2.ToString(), true) : "")
                + (LandlordFK_1.HasValue ? ", @xLandlordFK_1 = " + Utils.valNull(LandlordFK_1.ToString(), true) : "")
                + (LandlordFK_2.HasValue ? ", @xLandlordFK_2 = " + Utils.valNull(LandlordFK_2.ToString(), true) : "")
                + (TenantFK_1.HasValue ? ", @xTenantFK_1 = " + Utils.valNull(TenantFK_1.ToString(), true) : "")
                + (TenantFK_2.HasValue ? ", @xTenantFK_2 = " + Utils.valNull(TenantFK_2.ToString(), true) : "")
                + (TenancyStartDate_1.HasValue ? ", @xTenancyStartDate_1 = " + Utils.valNull(Utils.ToDateString(TenancyStartDate_1)) : "")
                + (TenancyStartDate_2.HasValue ? ", @xTenancyStartDate_2 = " + Utils.valNull(Utils.ToDateString(TenancyStartDate_2)) : "")
                + (TenancyEndDate_1.HasValue ? ", @xTenancyEndDate_1 = " + Utils.valNull(Utils.ToDateString(TenancyEndDate_1)) : "")
                + (TenancyEndDate_2.HasValue ? ", @xTenancyEndDate_2 = " + Utils.valNull(Utils.ToDateString(TenancyEndDate_2)) : "")
                + (TotalRentalAmount_1.HasValue ? ", @xTotalRentalAmount_1 = " + Utils.valNull(TotalRentalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (TotalRentalAmount_2.HasValue ? ", @xTotalRentalAmount_2 = " + Utils.valNull(TotalRentalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (DateRegistered_1.HasValue ? ", @xDateRegistered_1 = " + Utils.valNull(Utils.ToDateString(DateRegistered_1)) : "")
                + (DateRegistered_2.HasValue ? ", @xDateRegistered_2 = " + Utils.valNull(Utils.ToDateString(DateRegistered_2)) : "")
                + (StampDuty_1.HasValue ? ", @xStampDuty_1 = " + Utils.valNull(StampDuty_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (StampDuty_2.HasValue ? ", @xStampDuty_2 = " + Utils.valNull(StampDuty_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (BillDetailsFK_1.HasValue ? ", @xBillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true) : "")
                + (BillDetailsFK_2.HasValue ? ", @xBillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true) : "")
                + (Notes_1 != null ? ", @xNotes_1 = " + Utils.valNull(Notes_1, false) : "")
                + (LeaseAgentFK_1.HasValue ? ", @xLeaseAgentFK_1 = " + Utils.valNull(LeaseAgentFK_1.ToString(), true) : "")
                + (LeaseAgentFK_2.HasValue ? ", @xLeaseAgentFK_2 = " + Utils.valNull(LeaseAgentFK_2.ToString(), true) : "")
                + (LeaseLawyerFK_1.HasValue ? ", @xLeaseLawyerFK_1 = " + Utils.valNull(LeaseLawyerFK_1.ToString(), true) : "")
                + (LeaseLawyerFK_2.HasValue ? ", @xLeaseLawyerFK_2 = " + Utils.valNull(LeaseLawyerFK_2.ToString(), true) : "")
                + (AgencyFees_1.HasValue ? ", @xAgencyFees_1 = " + Utils.valNull(AgencyFees_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (AgencyFees_2.HasValue ? ", @xAgencyFees_2 = " + Utils.valNull(AgencyFees_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (LegalFees_1.HasValue ? ", @xLegalFees_1 = " + Utils.valNull(LegalFees_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (LegalFees_2.HasValue ? ", @xLegalFees_2 = " + Utils.valNull(LegalFees_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (Wht_1.HasValue ? ", @xWht_1 = " + Utils.valNull(Wht_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (Wht_2.HasValue ? ", @xWht_2 = " + Utils.valNull(Wht_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (TotalRentalAmountIceCheckFK_1.HasValue ? ", @xTotalRentalAmountIceCheckFK_1 = " + Utils.valNull(TotalRentalAmountIceCheckFK_1.ToString(), true) : "")
                + (TotalRentalAmountIceCheckFK_2.HasValue ? ", @xTotalRentalAmountIceCheckFK_2 = " + Utils.valNull(TotalRentalAmountIceCheckFK_2.ToString(), true) : "")
                + (AgencyFeesIcePaymentFK_1.HasValue ? ", @xAgencyFeesIcePaymentFK_1 = " + Utils.valNull(AgencyFeesIcePaymentFK_1.ToString(), true) : "")
                + (AgencyFeesIcePaymentFK_2.HasValue ? ", @xAgencyFeesIcePaymentFK_2 = " + Utils.valNull(AgencyFeesIcePaymentFK_2.ToString(), true) : "")
                + (LegalFeesIcePaymentFK_1.HasValue ? ", @xLegalFeesIcePaymentFK_1 = " + Utils.valNull(LegalFeesIcePaymentFK_1.ToString(), true) : "")
                + (LegalFeesIcePaymentFK_2.HasValue ? ", @xLegalFeesIcePaymentFK_2 = " + Utils.valNull(LegalFeesIcePaymentFK_2.ToString(), true) : "")
                + (WhtIcePaymentFK_1.HasValue ? ", @xWhtIcePaymentFK_1 = " + Utils.valNull(WhtIcePaymentFK_1.ToString(), true) : "")
                + (WhtIcePaymentFK_2.HasValue ? ", @xWhtIcePaymentFK_2 = " + Utils.valNull(WhtIcePaymentFK_2.ToString(), true) : "")
               ;
        }
    }
}
