/*
 * Holds the range filters a user fills in to search VehicleRoadWorthiness rows and turns them into
 * a SQL EXEC statement. Each column has a pair of properties: the _1 property is the lower bound
 * and the _2 property the upper bound. Each numeric and date upper bound is checked against its
 * lower bound through GenericCompare. After model binding and validation fill the properties,
 * Search reads them together with the current session values and builds the command text naming
 * the procedure held in SysDataSP.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    ///<summary>This is a Search class for the table named "VehicleRoadWorthiness"</summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VehicleRoadWorthiness_Search
    {
        /// <summary>
        /// The parameterless constructor lets the MVC model binder create the object before it
        /// copies posted form fields into the filter properties.
        /// </summary>
        public VehicleRoadWorthiness_Search() { }

        /// <summary>
        /// The regular expression accepts only one or more digits, so a negative number such as -3
        /// fails validation; a blank field leaves the value null and Search skips the filter.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers") ]
        public int? EntryID_1 { set; get; }

        [System.ComponentModel.DataAnnotations.Display(Name = "VehicleFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers") ]
        public int? VehicleFK_1 { set; get; }

        /// <summary>
        /// Dates are shown and edited as a two-digit day, an abbreviated month name and a
        /// four-digit year, also inside edit fields because ApplyFormatInEditMode is true.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "RoadWorthinessStartDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? RoadWorthinessStartDate_1 { set; get; }

        [System.ComponentModel.DataAnnotations.Display(Name = "RoadWorthinessExpiryDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? RoadWorthinessExpiryDate_1 { set; get; }

        /// <summary>
        /// MaxLength(50) limits the search text to 50 characters; unlike the numeric and date
        /// filters, this one carries no GenericCompare check.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "RoadWorthinessNumber")]
        public string RoadWorthinessNumber_1 { set; get; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IssuedBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers") ]
        public int? IssuedBy_1 { set; get; }

        [System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers") ]
        public int? BillDetailsFK_1 { set; get; }

        /// <summary>
        /// GenericCompare checks this upper bound against EntryID_1 with GreaterThanOrEqual, so a
        /// range from 10 to 5 is rejected with the message shown, while 5 to 10 or 5 to 5 passes.
        /// The same pattern repeats on each numeric and date _2 property below.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers") ]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { set; get; }

        [System.ComponentModel.DataAnnotations.Display(Name = "VehicleFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers") ]
        [GenericCompare(CompareToPropertyName = "VehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VehicleFK_2 { set; get; }

        /// <summary>
        /// Same date attributes as RoadWorthinessStartDate_1 in a different order, plus the
        /// GenericCompare check, so an end date earlier than the start date fails validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "RoadWorthinessStartDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "RoadWorthinessStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? RoadWorthinessStartDate_2 { set; get; }

        [System.ComponentModel.DataAnnotations.Display(Name = "RoadWorthinessExpiryDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "RoadWorthinessExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? RoadWorthinessExpiryDate_2 { set; get; }

        /// <summary>
        /// Has the same 50-character limit as RoadWorthinessNumber_1, and no ordering between the
        /// two texts is checked.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "RoadWorthinessNumber")]
        public string RoadWorthinessNumber_2 { set; get; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IssuedBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers") ]
        [GenericCompare(CompareToPropertyName = "IssuedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IssuedBy_2 { set; get; }


        [System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers") ]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillDetailsFK_2 { set; get; }

        /// <summary>
        /// Name of the stored procedure that Search executes, written in square brackets as a SQL
        /// identifier; it defaults to the select procedure for this table.
        /// </summary>
        private string _SysDataSP = "[VehicleRoadWorthiness_Select]";
        /// <summary>
        /// Bind(Exclude = "SysDataSP") on the class keeps the model binder from setting this from a
        /// request. The private getter means only this class reads it, while other code can still
        /// assign a different procedure name.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        ///<summary>Returns the EXEC statement that runs the search stored procedure with the filled-in filters.</summary>
        public string Search()
        {
            // The statement always starts with the procedure name and the two session parameters:
            // @SessionEntryID is inserted as is, and @SessionID goes through
            // Utils.SingleQuotesExceptNull. Each filter is then added as ", @Name = value" only
            // when its property holds a value. For example, with only EntryID_1 = 7 set, the text
            // ends with ", @EntryID_1 = " followed by what Utils.valNull returns for "7". Numbers
            // call valNull with true and the text filter with false, and dates go through
            // Utils.ToDateString first. The final empty string only closes the concatenation.
            return (
                "EXEC " + SysDataSP + " " +
                "@SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (VehicleFK_1.HasValue ? ", @VehicleFK_1 = " + Utils.valNull(VehicleFK_1.ToString(), true) : "") +
                (VehicleFK_2.HasValue ? ", @VehicleFK_2 = " + Utils.valNull(VehicleFK_2.ToString(), true) : "") +
                (RoadWorthinessStartDate_1.HasValue ? ", @RoadWorthinessStartDate_1 = " + Utils.valNull(Utils.ToDateString(RoadWorthinessStartDate_1)) : "") +
                (RoadWorthinessStartDate_2.HasValue ? ", @RoadWorthinessStartDate_2 = " + Utils.valNull(Utils.ToDateString(RoadWorthinessStartDate_2)) : "") +
                (RoadWorthinessExpiryDate_1.HasValue ? ", @RoadWorthinessExpiryDate_1 = " + Utils.valNull(Utils.ToDateString(RoadWorthinessExpiryDate_1)) : "") +
                (RoadWorthinessExpiryDate_2.HasValue ? ", @RoadWorthinessExpiryDate_2 = " + Utils.valNull(Utils.ToDateString(RoadWorthinessExpiryDate_2)) : "") +
                (RoadWorthinessNumber_1 != null ? ", @RoadWorthinessNumber_1 = " + Utils.valNull(RoadWorthinessNumber_1, false) : "") +
                (IssuedBy_1.HasValue ? ", @IssuedBy_1 = " + Utils.valNull(IssuedBy_1.ToString(), true) : "") +
                (IssuedBy_2.HasValue ? ", @IssuedBy_2 = " + Utils.valNull(IssuedBy_2.ToString(), true) : "") +
                (BillDetailsFK_1.HasValue ? ", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +
                (BillDetailsFK_2.HasValue ? ", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true) : "") +
                ""
            );
        }
    }
}
