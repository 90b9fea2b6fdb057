/*
 * Collects optional start and end bounds for six reservation columns and turns them into one
 * command string. MVC model binding fills the properties from the search form, and the validation
 * attributes check each end bound against its start. Search then joins a fixed head, the SysDataSP
 * text and the current session's user entry and session IDs. After that it adds one fragment for
 * each bound that is not null.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means posted form values cannot overwrite the text that
    /// Search puts near the head of the command.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ParkingReservation_Search
    {
        /// <summary>
        /// The getter is private, so only Search reads this value. It starts with whatever
        /// B(907480) returns.
        /// </summary>
        public string SysDataSP { private get; set; } = B(907480);

        /// <summary>
        /// The _1 properties are start bounds. They are nullable so a blank field adds nothing to
        /// the command, and that column is then left out of the search.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ParkingLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParkingLocationFK_1 { get; set; }
        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1 { get; set; }
        [Display(Name = "DateGranted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateGranted_1 { get; set; }
        [Display(Name = "DateRevoked")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRevoked_1 { get; set; }
        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }

        /// <summary>
        /// Each _2 property is the end bound of the matching _1 property. GenericCompare with
        /// GreaterThanOrEqual ties the two together by property name, so renaming a _1 property
        /// means updating this string too.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "ParkingLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParkingLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParkingLocationFK_2 { get; set; }
        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VehicleFK_2 { get; set; }
        /// <summary>
        /// Date bounds use the same dd-MMM-yyyy display format as their start values, including in
        /// edit mode, so the form shows both fields alike.
        /// </summary>
        [Display(Name = "DateGranted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateGranted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateGranted_2 { get; set; }
        [Display(Name = "DateRevoked")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRevoked_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRevoked_2 { get; set; }
        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillDetailsFK_2 { get; set; }


        /// <summary>
        /// Returns the command text. It has no side effects and reads both the model and the
        /// session values.
        /// </summary>
        public string Search()
        {
            // Fragments are added in a fixed order, start then end for each column. Whole numbers
            // go through valNull with true, and dates go through ToDateString first. For example,
            // EntryID_1 = 7 with everything else null yields the head plus B(16669) and the
            // valNull form of "7". Missing session values fall back to B(1525).
            return B(5722) + SysDataSP + B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + Utils.GetSessionValue(Sessions.SessionID, B(1525)) + (EntryID_1 == null ? "" : B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (ParkingLocationFK_1 == null ? "" : B(523788) + Utils.valNull(ParkingLocationFK_1.ToString(), true)) + (ParkingLocationFK_2 == null ? "" : B(523839) + Utils.valNull(ParkingLocationFK_2.ToString(), true)) + (VehicleFK_1 == null ? "" : B(210733) + Utils.valNull(VehicleFK_1.ToString(), true)) + (VehicleFK_2 == null ? "" : B(210768) + Utils.valNull(VehicleFK_2.ToString(), true)) + (DateGranted_1 == null ? "" : B(484568) + Utils.valNull(Utils.ToDateString(DateGranted_1))) + (DateGranted_2 == null ? "" : B(484607) + Utils.valNull(Utils.ToDateString(DateGranted_2))) + (DateRevoked_1 == null ? "" : B(480752) + Utils.valNull(Utils.ToDateString(DateRevoked_1))) + (DateRevoked_2 == null ? "" : B(480791) + Utils.valNull(Utils.ToDateString(DateRevoked_2))) + (BillDetailsFK_1 == null ? "" : B(229645) + Utils.valNull(BillDetailsFK_1.ToString(), true)) + (BillDetailsFK_2 == null ? "" : B(229688) + Utils.valNull(BillDetailsFK_2.ToString(), true));
        }

    }
}
