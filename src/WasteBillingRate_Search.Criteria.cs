/*
 * Holds optional range criteria for searching waste billing rates and turns them into a text call
 * to a stored procedure. Each column has a _1 property as the lower bound and a _2 property as the
 * upper bound, and each _2 property carries a greater-than-or-equal comparison against its _1
 * partner. After model binding, Search reads all sixteen bounds and adds a named parameter only
 * for those that hold a value. SysDataSP is excluded from binding, so it keeps its default unless
 * code sets it.
 */
using System.Globalization;
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WasteBillingRate_Search
    {
        #region EntryID
        /// <summary>
        /// Lower bound for EntryID. The pattern accepts only digit strings, so a value written with
        /// a minus sign, such as -3, fails validation. The same rule sits on every integer bound in
        /// this class.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
        public Int32? EntryID_1 { get; set; }
        #endregion

        #region AddressStreetFk
        /// <summary>
        /// Lower bound for AddressStreetFk, limited to digits like the other integer bounds.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AddressStreetFk")]
        public Int32? AddressStreetFk_1 { get; set; }
        #endregion

        #region PropertyUsageFK
        /// <summary>
        /// Lower bound for PropertyUsageFK, limited to digits like the other integer bounds.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PropertyUsageFK")]
        public Int32? PropertyUsageFK_1 { get; set; }
        #endregion

        #region MaximumOccupants
        /// <summary>
        /// Lower bound for MaximumOccupants. A search from 2 upward sets only this property and
        /// leaves MaximumOccupants_2 empty.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "MaximumOccupants")]
        public Int32? MaximumOccupants_1 { get; set; }
        #endregion

        #region BillRate
        /// <summary>
        /// Lower bound for BillRate. It has no digits-only pattern, so a value with a fraction such
        /// as 12.5 is accepted, and it is shown and edited with two decimals as 12.50.
        /// </summary>
        [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "BillRate")]
        public decimal? BillRate_1 { get; set; }
        #endregion

        #region StartDate
        /// <summary>
        /// Lower bound for StartDate, shown and edited as a two-digit day, abbreviated month name
        /// and four-digit year.
        /// </summary>
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "StartDate")]
        public DateTime? StartDate_1 { get; set; }
        #endregion

        #region EndDate
        /// <summary>
        /// Lower bound for EndDate. It is a range separate from StartDate, so a rate can be
        /// filtered by when it ends as well as when it starts.
        /// </summary>
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "EndDate")]
        public DateTime? EndDate_1 { get; set; }
        #endregion

        #region FrequencyFK
        /// <summary>
        /// Lower bound for FrequencyFK, limited to digits like the other integer bounds.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FrequencyFK")]
        public Int32? FrequencyFK_1 { get; set; }
        #endregion




        #region EntryID
        /// <summary>
        /// Upper bound for EntryID, compared with EntryID_1. For example, EntryID_1 = 10 with
        /// EntryID_2 = 7 fails with the end-value message, while 10 and 10 pass because the
        /// operator allows equality.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
        public Int32? EntryID_2 { get; set; }
        #endregion

        #region AddressStreetFk
        /// <summary>
        /// Upper bound for AddressStreetFk. It is checked against AddressStreetFk_1 and limited to
        /// digits.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "AddressStreetFk_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "AddressStreetFk")]
        public Int32? AddressStreetFk_2 { get; set; }
        #endregion

        #region PropertyUsageFK
        /// <summary>
        /// Upper bound for PropertyUsageFK, paired with PropertyUsageFK_1 in the same way.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "PropertyUsageFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "PropertyUsageFK")]
        public Int32? PropertyUsageFK_2 { get; set; }
        #endregion

        #region MaximumOccupants
        /// <summary>
        /// Upper bound for MaximumOccupants. Setting 4 here with MaximumOccupants_1 = 2 describes
        /// the inclusive range 2 to 4.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "MaximumOccupants_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "MaximumOccupants")]
        public Int32? MaximumOccupants_2 { get; set; }
        #endregion

        #region BillRate
        /// <summary>
        /// Upper bound for BillRate. It uses the same two-decimal display as BillRate_1, and 20.00
        /// against a lower bound of 25.00 fails the comparison.
        /// </summary>
        [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "BillRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name = "BillRate")]
        public decimal? BillRate_2 { get; set; }
        #endregion

        #region StartDate
        /// <summary>
        /// Upper bound of the StartDate range, compared with StartDate_1 and formatted the same
        /// way.
        /// </summary>
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name = "StartDate")]
        public DateTime? StartDate_2 { get; set; }
        #endregion

        #region EndDate
        /// <summary>
        /// Upper bound of the EndDate range, compared with EndDate_1.
        /// </summary>
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name = "EndDate")]
        public DateTime? EndDate_2 { get; set; }
        #endregion

        #region FrequencyFK
        /// <summary>
        /// Upper bound for FrequencyFK. It is the last pair that Search appends.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "FrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "FrequencyFK")]
        public Int32? FrequencyFK_2 { get; set; }
        #endregion

        /// <summary>
        /// Argument for [dbo].[spd_WasteBillingRate_Search]
        /// </summary>
        #region SysDataSP
        /// <summary>
        /// If the input parameter @SysDataSP is from the session,
        /// then it is added into the model with the default value so that
        /// the MVC modelbinding does not look for it in the Http request.
        /// </summary>
        public string SysDataSP { private get; set; } = "SPS_SysData";
        #endregion

        /// <summary>
        /// Generate a string representation of a call to the stored procedure [dbo].[spd_WasteBillingRate_Search]
        /// </summary>
        public string Search()
        {
            // The command always begins with SysDataSP as an unnamed first argument, followed by
            // the user and session parameters. Each bound that has a value then adds its own ",
            // @Name = value" piece, so there is never a trailing comma, and an empty bound is left
            // out entirely instead of being sent as NULL. For example, if only BillRate_1 = 12.5
            // is set, the string ends with ", @BillRate_1 = " followed by valNull's result for
            // "12.5". InvariantCulture keeps the decimal point as "." even under a culture that
            // writes 12,5. Integers pass true as valNull's second argument; dates go through
            // ToDateString and omit that argument.
            return "EXEC [dbo].[spd_WasteBillingRate_Search] " +
				this.SysDataSP + ", " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + (
					!EntryID_1.HasValue
						? ""
						: ", " +
						"@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)
				) + (
					!EntryID_2.HasValue
						? ""
						: ", " +
						"@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)
				) + (
					!AddressStreetFk_1.HasValue
						? ""
						: ", " +
						"@AddressStreetFk_1 = " + Utils.valNull(AddressStreetFk_1.ToString(), true)
				) + (
					!AddressStreetFk_2.HasValue
						? ""
						: ", " +
						"@AddressStreetFk_2 = " + Utils.valNull(AddressStreetFk_2.ToString(), true)
				) + (
					!PropertyUsageFK_1.HasValue
						? ""
						: ", " +
						"@PropertyUsageFK_1 = " + Utils.valNull(PropertyUsageFK_1.ToString(), true)
				) + (
					!PropertyUsageFK_2.HasValue
						? ""
						: ", " +
						"@PropertyUsageFK_2 = " + Utils.valNull(PropertyUsageFK_2.ToString(), true)
				) + (
					!MaximumOccupants_1.HasValue
						? ""
						: ", " +
						"@MaximumOccupants_1 = " + Utils.valNull(MaximumOccupants_1.ToString(), true)
				) + (
					!MaximumOccupants_2.HasValue
						? ""
						: ", " +
						"@MaximumOccupants_2 = " + Utils.valNull(MaximumOccupants_2.ToString(), true)
				) + (
					!BillRate_1.HasValue
						? ""
						: ", " +
						"@BillRate_1 = " + Utils.valNull(BillRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
				) + (
					!BillRate_2.HasValue
						? ""
						: ", " +
						"@BillRate_2 = " + Utils.valNull(BillRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
				) + (
					!StartDate_1.HasValue
						? ""
						: ", " +
						"@StartDate_1 = " + Utils.valNull(Utils.ToDateString(StartDate_1))
				) + (
					!StartDate_2.HasValue
						? ""
						: ", " +
						"@StartDate_2 = " + Utils.valNull(Utils.ToDateString(StartDate_2))
				) + (
					!EndDate_1.HasValue
						? ""
						: ", " +
						"@EndDate_1 = " + Utils.valNull(Utils.ToDateString(EndDate_1))
				) + (
					!EndDate_2.HasValue
						? ""
						: ", " +
						"@EndDate_2 = " + Utils.valNull(Utils.ToDateString(EndDate_2))
				) + (
					!FrequencyFK_1.HasValue
						? ""
						: ", " +
						"@FrequencyFK_1 = " + Utils.valNull(FrequencyFK_1.ToString(), true)
				) + (
					!FrequencyFK_2.HasValue
						? ""
						: ", " +
						"@FrequencyFK_2 = " + Utils.valNull(FrequencyFK_2.ToString(), true)
				);
        }
    }
}
