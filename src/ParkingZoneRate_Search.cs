/*
 * Holds the filter form for searching parking zone rates and turns it into a stored-procedure
 * call. Most columns come as a pair: the _1 property is the lower bound and the _2 property is the
 * upper bound, validated so that the end is not below the start. Search() joins the procedure
 * name, the user's session values and every filled-in bound into one EXECUTE string for the caller
 * to run. MVC binding skips SysDataSP, so only code can change which procedure is called.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// <para>===========================================</para>
    /// <para>This class is the Search model for the table Parking Zone Rate. Created: 20-Jan-2022. Modified: </para>
    /// </summary>	
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ParkingZoneRate_Search
    {
        #region Public Properties & Methods

        /// <summary>
        /// The regular expression accepts only digits, so negative ids fail validation. A null
        /// value leaves this bound out of Search().
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PrepaidParkingZoneFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PrepaidParkingZoneFK_1 { get; set; }

        [Display(Name = "VehicleTypeFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleTypeFK_1 { get; set; }

        [Display(Name = "PrepaidDurationFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PrepaidDurationFK_1 { get; set; }

        /// <summary>
        /// Values show with two decimals, also in edit fields, so 7.5 appears as 7.50. This
        /// property has no digit-only rule, so decimal input is allowed.
        /// </summary>
        [Display(Name = "AmountDue"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AmountDue_1 { get; set; }

        [Display(Name = "CurrencyFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        /// <summary>
        /// Model validation rejects text longer than 150 characters.
        /// </summary>
        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// GenericCompare checks this upper bound against EntryID_1 with greater-than-or-equal. A
        /// start of 10 with an end of 4 fails with the "End value" message. The _2 properties below
        /// follow the same pattern against their own _1 partner.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PrepaidParkingZoneFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "PrepaidParkingZoneFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PrepaidParkingZoneFK_2 { get; set; }

        [Display(Name = "VehicleTypeFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "VehicleTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VehicleTypeFK_2 { get; set; }

        [Display(Name = "PrepaidDurationFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "PrepaidDurationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PrepaidDurationFK_2 { get; set; }

        /// <summary>
        /// The same two-decimal display applies here. The comparison with AmountDue_1 is numeric,
        /// so 9.99 to 10.00 is a valid range.
        /// </summary>
        [Display(Name = "AmountDue"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "AmountDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AmountDue_2 { get; set; }

        [Display(Name = "CurrencyFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2 { get; set; }

        /// <summary>
        /// Carries the same 150-character limit as Notes_1.
        /// </summary>
        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_2 { get; set; }



        /// <summary>
        /// Search using the stored procedure held in <c>SysDataSP</c>
        /// </summary>
        public string Search()
        {
            // Each filter is added only when it is not null, and each one starts with a comma, so
            // missing bounds are simply left out. For example, EntryID_1 = 5 with every other
            // filter null gives the two session parameters plus ", @pEntryID_1=" and the valNull
            // result of "5". If a session value is missing, the text NULL is used instead. The
            // amounts are formatted with the invariant culture, so 12.5 always becomes "12.5" with
            // a dot, whatever the server culture.
            return "EXECUTE " + SysDataSP + " @pEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @pID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") +
            (EntryID_1 != null ? ", @pEntryID_1="+ MyCode.Utils.valNull(EntryID_1.ToString(), true) +"" : "")  +
            (EntryID_2 != null ? ", @pEntryID_2="+ MyCode.Utils.valNull(EntryID_2.ToString(), true) +"" : "")  + 
            (PrepaidParkingZoneFK_1 != null ? ", @pPrepaidParkingZoneFK_1="+ MyCode.Utils.valNull(PrepaidParkingZoneFK_1.ToString(), true) +"" : "")  +
            (PrepaidParkingZoneFK_2 != null ? ", @pPrepaidParkingZoneFK_2="+ MyCode.Utils.valNull(PrepaidParkingZoneFK_2.ToString(), true) +"" : "")  + 

            (VehicleTypeFK_1 != null ? ", @pVehicleTypeFK_1="+ MyCode.Utils.valNull(VehicleTypeFK_1.ToString(), true) +"" : "")  +
            (VehicleTypeFK_2 != null ? ", @pVehicleTypeFK_2="+ MyCode.Utils.valNull(VehicleTypeFK_2.ToString(), true) +"" : "")  + 

            (PrepaidDurationFK_1 != null ? ", @pPrepaidDurationFK_1="+ MyCode.Utils.valNull(PrepaidDurationFK_1.ToString(), true) +"" : "")  +
            (PrepaidDurationFK_2 != null ? ", @pPrepaidDurationFK_2="+ MyCode.Utils.valNull(PrepaidDurationFK_2.ToString(), true) +"" : "")  + 

            (AmountDue_1 != null ? ", @pAmountDue_1="+ MyCode.Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +"" : "")  +
            (AmountDue_2 != null ? ", @pAmountDue_2="+ MyCode.Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +"" : "")  + 

            (CurrencyFK_1 != null ? ", @pCurrencyFK_1="+ MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) +"" : "")  +
            (CurrencyFK_2 != null ? ", @pCurrencyFK_2="+ MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) +"" : "")  + 
            
            (Notes_1 != null ? ", @pNotes_1="+ MyCode.Utils.valNull(Notes_1, false) +"" : "");
        }

        /// <summary>
        /// The getter is private, so only Search() reads this value. It defaults to [api].[sysData]
        /// unless code assigns another procedure before calling Search().
        /// </summary>
        public string SysDataSP { private get; set; } = "[api].[sysData]";
        #endregion
    }
}
