/*
 * Holds the filter criteria for searching bill complaint records and turns them into the text of a
 * stored-procedure call. Most criteria come in pairs: the _1 member maps to a named parameter and
 * the _2 member to the matching "Max" parameter, so the pair can express a range. Validation
 * attributes check the values after MVC model binding fills the properties. Search then reads the
 * filled properties, two session values and SysDataSP, and emits only the criteria that were
 * supplied.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class BillComplaints_Search
    {
        /// <summary>
        /// The pattern allows digits only. A negative ID such as -5 becomes "-5" when checked, so
        /// it fails with this message, and zero or positive whole numbers pass.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledCustomerFK")]
        public int? BilledCustomerFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledPropertyFK")]
        public int? BilledPropertyFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledVehicleFK")]
        public int? BilledVehicleFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillComplaintTypeFK")]
        public int? BillComplaintTypeFK_1 { get; set; }

        /// <summary>
        /// The dd-MMM-yyyy format is also applied in edit mode, so a date input shows the same text
        /// it later posts back, for example 05-Mar-2024.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "ComplaintDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ComplaintDate_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "ComplaintTitle")]
        public string ComplaintTitle_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "ComplaintDetails")]
        public string ComplaintDetails_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ComplainantFK")]
        public int? ComplainantFK_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "ResolvedDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ResolvedDate_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AssignedToStaffFK")]
        public int? AssignedToStaffFK_1 { get; set; }

        /// <summary>
        /// The upper-bound member names its partner through CompareToPropertyName with the
        /// GreaterThanOrEqual operator. Renaming EntryID_1 without updating this string breaks the
        /// pairing, because the link is a plain string and not a compile-time reference.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledCustomerFK")]
        [GenericCompare(CompareToPropertyName = "BilledCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BilledCustomerFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledPropertyFK")]
        [GenericCompare(CompareToPropertyName = "BilledPropertyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BilledPropertyFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledVehicleFK")]
        [GenericCompare(CompareToPropertyName = "BilledVehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BilledVehicleFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillComplaintTypeFK")]
        [GenericCompare(CompareToPropertyName = "BillComplaintTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillComplaintTypeFK_2 { get; set; }

        /// <summary>
        /// The date pair uses the same compare setup as the numeric pairs, but it has no
        /// digits-only pattern because its value is a DateTime.
        /// </summary>
        [Display(Name = "ComplaintDate")]
        [GenericCompare(CompareToPropertyName = "ComplaintDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ComplaintDate_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "ComplaintTitle")]
        public string ComplaintTitle_2 { get; set; }

        [Display(Name = "ComplaintDetails")]
        [MaxLength(800)]
        public string ComplaintDetails_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ComplainantFK")]
        [GenericCompare(CompareToPropertyName = "ComplainantFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ComplainantFK_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ResolvedDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ResolvedDate")]
        public DateTime? ResolvedDate_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "AssignedToStaffFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AssignedToStaffFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AssignedToStaffFK_2 { get; set; }

        /// <summary>
        /// Bind(Exclude) on the class keeps model binding from filling this property from a
        /// request, so it holds Constants.DataReaderSP unless code assigns it. The private getter
        /// means only this class reads it, and Search places it between the procedure name and the
        /// first parameter.
        /// </summary>
        public string SysDataSP { private get; set; } = Constants.DataReaderSP;
        /// <summary>
        /// Builds the command text for usp_BillComplaints_Search rather than running it. The caller
        /// must execute the returned string, and session values must already be set for the user
        /// and session parameters to carry real values.
        /// </summary>
        public string Search()
        {
            // @UserEntryID and @SessionID are always written first, and both fall back to "0" when
            // the session lacks them. Every optional fragment starts with a comma and relies on
            // that fixed head to follow. A numeric or date criterion is appended only when it
            // HasValue, and a text criterion only when it is not null, so an empty title still
            // produces @ComplaintTitle. Numbers pass true to valNull and text passes false. Dates
            // go through ToDateString first, and that valNull call takes no second argument. For
            // example, with EntryID_1=5, EntryID_2 unset and ComplaintTitle_1="late", the tail
            // becomes ",@EntryID=" + valNull("5", true) + ",@ComplaintTitle=" + valNull("late",
            // false). Because every parameter is named, the order of the fragments does not have
            // to match the procedure's declared order.
            return @"[BillComplaints].[usp_BillComplaints_Search] " + SysDataSP +
                   @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                   @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   (EntryID_1.HasValue ? ",@EntryID=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                   (EntryID_2.HasValue ? ",@EntryIDMax=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                   (BilledCustomerFK_1.HasValue ? ",@BilledCustomerFK=" + Utils.valNull(BilledCustomerFK_1.ToString(), true) : "") +
                   (BilledCustomerFK_2.HasValue ? ",@BilledCustomerFKMax=" + Utils.valNull(BilledCustomerFK_2.ToString(), true) : "") +
                   (BilledPropertyFK_1.HasValue ? ",@BilledPropertyFK=" + Utils.valNull(BilledPropertyFK_1.ToString(), true) : "") +
                   (BilledPropertyFK_2.HasValue ? ",@BilledPropertyFKMax=" + Utils.valNull(BilledPropertyFK_2.ToString(), true) : "") +
                   (BilledVehicleFK_1.HasValue ? ",@BilledVehicleFK=" + Utils.valNull(BilledVehicleFK_1.ToString(), true) : "") +
                   (BilledVehicleFK_2.HasValue ? ",@BilledVehicleFKMax=" + Utils.valNull(BilledVehicleFK_2.ToString(), true) : "") +
                   (BillComplaintTypeFK_1.HasValue ? ",@BillComplaintTypeFK=" + Utils.valNull(BillComplaintTypeFK_1.ToString(), true) : "") +
                   (BillComplaintTypeFK_2.HasValue ? ",@BillComplaintTypeFKMax=" + Utils.valNull(BillComplaintTypeFK_2.ToString(), true) : "") +
                   (ComplaintDate_1.HasValue ? ",@ComplaintDate=" + Utils.valNull(Utils.ToDateString(ComplaintDate_1)) : "") +
                   (ComplaintDate_2.HasValue ? ",@ComplaintDateMax=" + Utils.valNull(Utils.ToDateString(ComplaintDate_2)) : "") +
                   (ComplaintTitle_1 != null ? ",@ComplaintTitle=" + Utils.valNull(ComplaintTitle_1, false) : "") +
                   (ComplaintDetails_1 != null ? ",@ComplaintDetails=" + Utils.valNull(ComplaintDetails_1, false) : "") +
                   (ComplainantFK_1.HasValue ? ",@ComplainantFK=" + Utils.valNull(ComplainantFK_1.ToString(), true) : "") +
                   (ComplainantFK_2.HasValue ? ",@ComplainantFKMax=" + Utils.valNull(ComplainantFK_2.ToString(), true) : "") +
                   (ResolvedDate_1.HasValue ? ",@ResolvedDate=" + Utils.valNull(Utils.ToDateString(ResolvedDate_1)) : "") +
                   (ResolvedDate_2.HasValue ? ",@ResolvedDateMax=" + Utils.valNull(Utils.ToDateString(ResolvedDate_2)) : "") +
                   (AssignedToStaffFK_1.HasValue ? ",@AssignedToStaffFK=" + Utils.valNull(AssignedToStaffFK_1.ToString(), true) : "") +
                   (AssignedToStaffFK_2.HasValue ? ",@AssignedToStaffFKMax=" + Utils.valNull(AssignedToStaffFK_2.ToString(), true) : "");
        }
    }
}
