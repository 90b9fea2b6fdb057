/*
 * Holds the filter values of a route-fare search form and turns them into one text command that
 * calls a stored procedure. Each searchable column has a pair of properties: the _1 member is the
 * start of a range and the _2 member is its end. The attributes on these properties drive MVC
 * validation and display formatting. Search reads the filled properties, plus the current user and
 * session values from Utils, and appends one named argument per non-null filter to the procedure
 * name held in SysDataSP. Filters left null are left out of the command, so only the property
 * values at the time Search runs matter.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class RouteFare_Search
    {
        /// <summary>
        /// Empty parameterless constructor, which the MVC model binder needs so it can create the
        /// object before copying posted form values into its properties.
        /// </summary>
        public RouteFare_Search()
        {
        }

        /// <summary>
        /// Start of the EntryID range. The pattern accepts only runs of digits, so a negative entry
        /// such as -3 fails validation with the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// MaxLength caps the name filter at 50 characters during validation. Search passes this
        /// text to Utils.valNull without the true flag that the integer and decimal filters use.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "RouteFareName")]
        public string RouteFareName_1 { get; set; }

        /// <summary>
        /// Start of the route key range. Like the other _1 members it has no comparison attribute;
        /// the ordering check sits on the matching _2 property.
        /// </summary>
        [Display(Name = "RouteFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RouteFK_1 { get; set; }

        /// <summary>
        /// Start of the fare type key range, accepted only as a non-negative digit string.
        /// </summary>
        [Display(Name = "FareTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FareTypeFK_1 { get; set; }

        /// <summary>
        /// Start of the ticket type key range, validated the same way as the other integer keys.
        /// </summary>
        [Display(Name = "TicketTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TicketTypeFK_1 { get; set; }

        /// <summary>
        /// Start of the ticket tenor key range, validated the same way as the other integer keys.
        /// </summary>
        [Display(Name = "TicketTenorFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TicketTenorFK_1 { get; set; }

        /// <summary>
        /// DisplayFormat shows amounts with two decimals, so 12.5 renders as 12.50.
        /// ApplyFormatInEditMode keeps that format inside edit inputs as well.
        /// </summary>
        [Display(Name = "FareAmountFixed")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? FareAmountFixed_1 { get; set; }

        /// <summary>
        /// Per-minute amount start, shown with two decimals like the fixed amount.
        /// </summary>
        [Display(Name = "FareAmountPerMinute")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? FareAmountPerMinute_1 { get; set; }

        /// <summary>
        /// Per-kilometre amount start, shown with two decimals like the fixed amount.
        /// </summary>
        [Display(Name = "FareAmountPerKilometre")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? FareAmountPerKilometre_1 { get; set; }

        /// <summary>
        /// The commission is marked with the currency data type like the amounts but shows four
        /// decimals, so 0.125 displays as 0.1250.
        /// </summary>
        [Display(Name = "FareCommissionPercent")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? FareCommissionPercent_1 { get; set; }

        /// <summary>
        /// Start of the currency key range, accepted only as a non-negative digit string.
        /// </summary>
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        /// <summary>
        /// Dates display as a two-digit day, an abbreviated month name and a four-digit year, both
        /// in read-only views and in edit fields.
        /// </summary>
        [Display(Name = "DateStarted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        /// <summary>
        /// Start of the stop-date range, formatted the same way as the start-date filter.
        /// </summary>
        [Display(Name = "DateStopped"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }


        /// <summary>
        /// End of the EntryID range. GenericCompare is set to compare it against EntryID_1 with
        /// GreaterThanOrEqual, so a start of 10 with an end of 5 is rejected, while 10 and 10
        /// passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// End value of the name filter, also capped at 50 characters.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "RouteFareName")]
        public string RouteFareName_2 { get; set; }

        /// <summary>
        /// End of the route key range, checked against RouteFK_1 with the same greater-or-equal
        /// rule.
        /// </summary>
        [Display(Name = "RouteFK")]
        [GenericCompare(CompareToPropertyName = "RouteFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RouteFK_2 { get; set; }

        /// <summary>
        /// End of the fare type key range, checked against FareTypeFK_1.
        /// </summary>
        [Display(Name = "FareTypeFK")]
        [GenericCompare(CompareToPropertyName = "FareTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FareTypeFK_2 { get; set; }

        /// <summary>
        /// End of the ticket type key range, checked against TicketTypeFK_1.
        /// </summary>
        [Display(Name = "TicketTypeFK")]
        [GenericCompare(CompareToPropertyName = "TicketTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TicketTypeFK_2 { get; set; }

        /// <summary>
        /// End of the ticket tenor key range, checked against TicketTenorFK_1.
        /// </summary>
        [Display(Name = "TicketTenorFK")]
        [GenericCompare(CompareToPropertyName = "TicketTenorFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TicketTenorFK_2 { get; set; }

        /// <summary>
        /// End of the fixed amount range. The comparison applies to the decimal values, not to
        /// their two-decimal display text.
        /// </summary>
        [Display(Name = "FareAmountFixed")]
        [GenericCompare(CompareToPropertyName = "FareAmountFixed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? FareAmountFixed_2 { get; set; }

        /// <summary>
        /// End of the per-minute amount range, checked against FareAmountPerMinute_1.
        /// </summary>
        [Display(Name = "FareAmountPerMinute")]
        [GenericCompare(CompareToPropertyName = "FareAmountPerMinute_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? FareAmountPerMinute_2 { get; set; }

        /// <summary>
        /// End of the per-kilometre amount range, checked against FareAmountPerKilometre_1.
        /// </summary>
        [Display(Name = "FareAmountPerKilometre")]
        [GenericCompare(CompareToPropertyName = "FareAmountPerKilometre_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? FareAmountPerKilometre_2 { get; set; }

        /// <summary>
        /// End of the commission range, checked against FareCommissionPercent_1 and shown with four
        /// decimals.
        /// </summary>
        [Display(Name = "FareCommissionPercent")]
        [GenericCompare(CompareToPropertyName = "FareCommissionPercent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? FareCommissionPercent_2 { get; set; }

        /// <summary>
        /// End of the currency key range, checked against CurrencyFK_1.
        /// </summary>
        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2 { get; set; }

        /// <summary>
        /// End of the start-date range. The date is compared like the numbers, so a range whose end
        /// falls before its start is rejected.
        /// </summary>
        [Display(Name = "DateStarted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }

        /// <summary>
        /// End of the stop-date range, checked against DateStopped_1.
        /// </summary>
        [Display(Name = "DateStopped"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStopped_2 { get; set; }



        /// <summary>
        /// Name of the stored procedure that Search puts at the front of the command. The private
        /// getter means only this class reads it, and the Bind attribute on the class keeps the MVC
        /// model binder from filling it from request values.
        /// </summary>
        public string SysDataSP { private get; set; } = "SysSearchStmtRouteFare";

        /// <summary>
        /// Builds and returns the command text only; nothing here runs it. Integers go through
        /// plain ToString with the true flag. Decimals use the invariant culture, and dates go
        /// through Utils.ToDateString.
        /// </summary>
        public string Search()
        {
            // The user and session arguments always come first, followed by the filters in a fixed
            // order. Each filter after them begins with a comma, so the argument list stays well
            // formed whichever filters are set. The invariant culture makes 12.5 render as 12.5
            // rather than 12,5 under a comma-decimal culture. With EntryID_1 = 7 and every other
            // filter null, the text is the procedure name, the two session arguments, then ",
            // @EntryID_1=" followed by what Utils.valNull returns for "7".
            string S1 = SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                    + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                    + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                    + (RouteFareName_1 == null ? "" : ", @RouteFareName_1=" + Utils.valNull(RouteFareName_1))
                    + (RouteFK_1 == null ? "" : ", @RouteFK_1=" + Utils.valNull(RouteFK_1.ToString(), true))
                    + (RouteFK_2 == null ? "" : ", @RouteFK_2=" + Utils.valNull(RouteFK_2.ToString(), true))
                    + (FareTypeFK_1 == null ? "" : ", @FareTypeFK_1=" + Utils.valNull(FareTypeFK_1.ToString(), true))
                    + (FareTypeFK_2 == null ? "" : ", @FareTypeFK_2=" + Utils.valNull(FareTypeFK_2.ToString(), true))
                    + (TicketTypeFK_1 == null ? "" : ", @TicketTypeFK_1=" + Utils.valNull(TicketTypeFK_1.ToString(), true))
                    + (TicketTypeFK_2 == null ? "" : ", @TicketTypeFK_2=" + Utils.valNull(TicketTypeFK_2.ToString(), true))
                    + (TicketTenorFK_1 == null ? "" : ", @TicketTenorFK_1=" + Utils.valNull(TicketTenorFK_1.ToString(), true))
                    + (TicketTenorFK_2 == null ? "" : ", @TicketTenorFK_2=" + Utils.valNull(TicketTenorFK_2.ToString(), true))
                    + (FareAmountFixed_1 == null ? "" : ", @FareAmountFixed_1=" + Utils.valNull(FareAmountFixed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (FareAmountFixed_2 == null ? "" : ", @FareAmountFixed_2=" + Utils.valNull(FareAmountFixed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (FareAmountPerMinute_1 == null ? "" : ", @FareAmountPerMinute_1=" + Utils.valNull(FareAmountPerMinute_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (FareAmountPerMinute_2 == null ? "" : ", @FareAmountPerMinute_2=" + Utils.valNull(FareAmountPerMinute_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (FareAmountPerKilometre_1 == null ? "" : ", @FareAmountPerKilometre_1=" + Utils.valNull(FareAmountPerKilometre_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (FareAmountPerKilometre_2 == null ? "" : ", @FareAmountPerKilometre_2=" + Utils.valNull(FareAmountPerKilometre_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (FareCommissionPercent_1 == null ? "" : ", @FareCommissionPercent_1=" + Utils.valNull(FareCommissionPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (FareCommissionPercent_2 == null ? "" : ", @FareCommissionPercent_2=" + Utils.valNull(FareCommissionPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (CurrencyFK_1 == null ? "" : ", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))
                    + (CurrencyFK_2 == null ? "" : ", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true))
                    + (DateStarted_1 == null ? "" : ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                    + (DateStarted_2 == null ? "" : ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                    + (DateStopped_1 == null ? "" : ", @DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)))
                    + (DateStopped_2 == null ? "" : ", @DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)));


         
            // The string is returned as built. A search with no filters set still yields the
            // procedure name with the @UserEntryID and @SessionID arguments.
            return S1;
        }
    }
}
