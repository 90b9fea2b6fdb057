/*
 * Holds the criteria of a billed-vehicle search form and turns them into one SQL command string
 * that runs a stored procedure. Most criteria come in pairs: the _1 property is the start of a
 * range and the _2 property is its end. The GenericCompare attribute on each _2 property rejects a
 * pair whose end is below its start. Model binding fills the criteria and validation checks them;
 * Search then reads them, together with two session values, and appends one named parameter for
 * each criterion that is not null. The procedure name is kept in SysDataSP, which binding is
 * barred from setting.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means a request value with that name cannot change which
    /// procedure Search executes; only code that sets the property can.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BilledVehicle_Search
    {

        /// <summary>
        /// The pattern accepts unsigned digits only, so a negative ID fails validation. A null
        /// value passes, because null means this criterion is left out of the search.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1 { get; set; }


        [Display(Name = "BilledVehicleClassFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BilledVehicleClassFK_1 { get; set; }


        [Display(Name = "BillGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillGroupFK_1 { get; set; }


        /// <summary>
        /// ApplyFormatInEditMode makes edit fields show the date in the same day, abbreviated month
        /// and four-digit year form as display fields.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }


        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }


        /// <summary>
        /// Limits the notes criterion to 250 characters.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }


        /// <summary>
        /// End of the EntryID range, compared against EntryID_1: with a start of 5, an end of 10
        /// passes and an end of 3 fails with the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VehicleFK_2 { get; set; }


        [Display(Name = "BilledVehicleClassFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledVehicleClassFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BilledVehicleClassFK_2 { get; set; }


        [Display(Name = "BillGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillGroupFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillGroupFK_2 { get; set; }


        /// <summary>
        /// The same start-to-end rule applies to dates, so the DateStarted_2 day must not fall
        /// before the DateStarted_1 day.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }


        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStopped_2 { get; set; }


        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }


        /// <summary>
        /// Procedure name that Search uses when no code has set SysDataSP.
        /// </summary>
        string sysDataSP = "SysSproc_BilledVehicle";
        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but cannot read it
        /// back; only Search reads it, through this property.
        /// </summary>
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        /// <summary>
        /// get back sql statement to search
        /// </summary>
        /// <returns></returns>
        public string Search()
        {
            // Builds the command by concatenation. @Flags=0 and the two session parameters are
            // always present, and the given placeholder is used when the session holds no value.
            // Every other parameter is added, with a leading comma, only when its property is not
            // null, in the order of the lines below. For example, with only EntryID_1 = 5 set, the
            // string ends with ", @EntryID1=" followed by what valNull returns for "5". Numbers
            // pass true to valNull, Notes_1 passes false, and dates go through ToDateString first.
            return "exec " + SysDataSP + " @Flags=0" +
          ", @EmplFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "--SQL Null Value--") +
          ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "--SQL Null Value--") +

          (EntryID_1 == null ? "" : ", @EntryID1=" + Utils.valNull(EntryID_1.ToString(), true) ) +
          (EntryID_2 == null ? "" : ", @EntryID2=" + Utils.valNull(EntryID_2.ToString(), true)) +
          (VehicleFK_1 == null ? "" : ", @VehicleFK1=" + Utils.valNull(VehicleFK_1.ToString(), true)) +
          (VehicleFK_2 == null ? "" : ", @VehicleFK2=" + Utils.valNull(VehicleFK_2.ToString(), true)) +
          (BilledVehicleClassFK_1 == null ? "" : ", @BilledVehicleClassFK1=" + Utils.valNull(BilledVehicleClassFK_1.ToString(), true)) +
          (BilledVehicleClassFK_2 == null ? "" : ", @BilledVehicleClassFK2=" + Utils.valNull(BilledVehicleClassFK_2.ToString(), true)) +
          (BillGroupFK_1 == null ? "" : ", @BillGroupFK_1=" + Utils.valNull(BillGroupFK_1.ToString(), true)) +
          (BillGroupFK_2 == null ? "" : ", @BillGroupFK_2=" + Utils.valNull(BillGroupFK_2.ToString(), true)) +
          (DateStarted_1 == null ? "" : ", @DateStarted1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
          (DateStarted_2 == null ? "" : ", @DateStarted2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
          (DateStopped_1 == null ? "" : ", @DateStopped1=" + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
          (DateStopped_2 == null ? "" : ", @DateStopped2=" + Utils.valNull(Utils.ToDateString(DateStopped_2))) +
          (Notes_1 == null ? "" : ", @Notes1=" + Utils.valNull(Notes_1, false));

        }
    }
}
