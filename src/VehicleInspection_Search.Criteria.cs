/*
 * Holds optional start and end bounds for searching vehicle inspections and turns them into a
 * stored procedure call string. Each _2 property is checked against its _1 partner by
 * GenericCompare, which finds that partner through the property name given as text. Search puts
 * the session user and session values first as positional arguments, then appends a named
 * parameter only for each bound that has a value. SysDataSP is excluded from MVC model binding, so
 * a request cannot set the procedure name; only code that sets it can.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleInspection_Search
    {
        /// <summary>
        /// Each _1 property is the start of a range and the matching _2 property its end. A null
        /// bound adds nothing to the call, so the range stays open on that side.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1 { get; set; }
        [Display(Name = "VehicleInspectionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleInspectionTypeFK_1 { get; set; }
        [Display(Name = "InspectionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? InspectionDate_1 { get; set; }
        [Display(Name = "InspectionGarage")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InspectionGarage_1 { get; set; }
        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }
        /// <summary>
        /// CompareToPropertyName holds the start property's name as a string. Renaming a _1
        /// property without updating this text breaks the end-after-start check.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? VehicleFK_2 { get; set; }
        [Display(Name = "VehicleInspectionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleInspectionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? VehicleInspectionTypeFK_2 { get; set; }
        /// <summary>
        /// Dates are not passed like numbers. Search runs them through ToDateString first, then
        /// through valNull without the true flag.
        /// </summary>
        [Display(Name = "InspectionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "InspectionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? InspectionDate_2 { get; set; }
        [Display(Name = "InspectionGarage")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InspectionGarage_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? InspectionGarage_2 { get; set; }
        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillDetailsFK_2 { get; set; }
        /// <summary>
        /// This is the default procedure name. The public setter can replace it, while the private
        /// getter leaves Search as its only reader.
        /// </summary>
        string _SysDataSP = "VehicleInspection_Select_For_Grid";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Build and run validation before calling this, because Search itself does not check that
        /// each end bound is at or above its start bound.
        /// </summary>
        public string Search()
        {
            // User and session values take fixed leading positions, each read with "-1" as
            // GetSessionValue's second argument, and the session value is wrapped by
            // SingleQuotesExceptNull. Every later argument is passed by name, so each name must
            // match a parameter of the procedure. For example, with only EntryID_1 = 5 and
            // VehicleFK_2 = 9 set, the string ends with ", @EntryID_1 = " plus valNull's rendering
            // of "5" and ", @VehicleFK_2 = " plus its rendering of "9". The other ten bounds are
            // left out.
            string search = " exec " + SysDataSP + " " +
                      ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " +
                      ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
                     + (EntryID_1.HasValue ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                     + (EntryID_2.HasValue ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                     + (VehicleFK_1.HasValue ? ", @VehicleFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(VehicleFK_1.ToString(), true) : "")
                     + (VehicleFK_2.HasValue ? ", @VehicleFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(VehicleFK_2.ToString(), true) : "")
                     + (VehicleInspectionTypeFK_1.HasValue ? ", @VehicleInspectionTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(VehicleInspectionTypeFK_1.ToString(), true) : "")
                     + (VehicleInspectionTypeFK_2.HasValue ? ", @VehicleInspectionTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(VehicleInspectionTypeFK_2.ToString(), true) : "")
                     + (InspectionDate_1.HasValue ? ", @InspectionDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(InspectionDate_1)) : "")
                     + (InspectionDate_2.HasValue ? ", @InspectionDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(InspectionDate_2)) : "")
                     + (InspectionGarage_1.HasValue ? ", @InspectionGarage_1 = " + ErpWeb.Services.MyCode.Utils.valNull(InspectionGarage_1.ToString(), true) : "")
                     + (InspectionGarage_2.HasValue ? ", @InspectionGarage_2 = " + ErpWeb.Services.MyCode.Utils.valNull(InspectionGarage_2.ToString(), true) : "")
                     + (BillDetailsFK_1.HasValue ? ", @BillDetailsFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true) : "")
                     + (BillDetailsFK_2.HasValue ? ", @BillDetailsFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true) : "")
                     ;
            return search;
        }
    }
}
