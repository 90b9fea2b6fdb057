/*
 * Holds the start and end values of a vehicle search form and turns the filled ones into the text
 * of a stored-procedure call. The model binder fills the paired _1 and _2 properties from the
 * request, the attributes check each value and each end against its start, and Search then reads
 * them to build the EXEC text, which it returns without running. The binder never sets the
 * procedure name, so only the initializer or code calling the setter decides which procedure is
 * named.
 */
using static ErpWeb.Services.Models.Common;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using static ErpWeb.Services.Models.FsVehicle;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class FsVehicle_Search
    {
        private int? _EntryID1;

        /// <summary>
        /// The pattern is matched against the value's text, so a negative number such as -5 fails
        /// validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID1; }
            set { _EntryID1 = value; }
        }
        string _PlateNumber1;

        /// <summary>
        /// MaxLength(20) caps the plate number text, so longer input fails validation before Search
        /// reads it.
        /// </summary>
        [Display(Name = "PlateNumber")]
        [MaxLength(20)]
        public string PlateNumber_1
        {
            get { return _PlateNumber1; }
            set { _PlateNumber1 = value; }
        }
        private int? _FsOwnerFK1;

        [Display(Name = "FsOwnerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FsOwnerFK_1
        {
            get { return _FsOwnerFK1; }
            set { _FsOwnerFK1 = value; }
        }
        private int? _TankCapacity1;

        [Display(Name = "TankCapacity")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TankCapacity_1
        {
            get { return _TankCapacity1; }
            set { _TankCapacity1 = value; }
        }
        private int? _PassengerCapacity1;

        [Display(Name = "PassengerCapacity")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PassengerCapacity_1
        {
            get { return _PassengerCapacity1; }
            set { _PassengerCapacity1 = value; }
        }
        private int? _VehicleModelFK1;

        [Display(Name = "VehicleModelFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleModelFK_1
        {
            get { return _VehicleModelFK1; }
            set { _VehicleModelFK1 = value; }
        }
        private int? _EntryID2;

        /// <summary>
        /// The end value is checked against the property named by this string, so renaming
        /// EntryID_1 without updating it breaks the check.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get { return _EntryID2; }
            set { _EntryID2 = value; }
        }
        string _PlateNumber2;

        /// <summary>
        /// Unlike the numeric end filters, the end plate number carries no GenericCompare check
        /// against its start.
        /// </summary>
        [Display(Name = "PlateNumber")]
        [MaxLength(20)]
        public string PlateNumber_2
        {
            get { return _PlateNumber2; }
            set { _PlateNumber2 = value; }
        }
        private int? _FsOwnerFK2;

        /// <summary>
        /// The operator asks for the end to be greater than or equal to FsOwnerFK_1, so equal
        /// values such as 7 and 7 pass this check.
        /// </summary>
        [Display(Name = "FsOwnerFK")]
        [GenericCompare(CompareToPropertyName = "FsOwnerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FsOwnerFK_2
        {
            get { return _FsOwnerFK2; }
            set { _FsOwnerFK2 = value; }
        }
        private int? _TankCapacity2;

        [Display(Name = "TankCapacity")]
        [GenericCompare(CompareToPropertyName = "TankCapacity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TankCapacity_2
        {
            get { return _TankCapacity2; }
            set { _TankCapacity2 = value; }
        }
        private int? _PassengerCapacity2;

        [Display(Name = "PassengerCapacity")]
        [GenericCompare(CompareToPropertyName = "PassengerCapacity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PassengerCapacity_2
        {
            get { return _PassengerCapacity2; }
            set { _PassengerCapacity2 = value; }
        }
        private int? _VehicleModelFK2;

        [Display(Name = "VehicleModelFK")]
        [GenericCompare(CompareToPropertyName = "VehicleModelFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleModelFK_2
        {
            get { return _VehicleModelFK2; }
            set { _VehicleModelFK2 = value; }
        }

        /// <summary>
        /// The default procedure name comes from FsVehicle_Sch.SysData_sp_ws when the object is
        /// created; the setter can replace it before Search is called.
        /// </summary>
        string _SysDataSP = FsVehicle_Sch.SysData_sp_ws;
        /// <summary>
        /// The getter is private, so inside this class only Search reads the name; callers can set
        /// it but not read it back.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Builds and returns the EXEC text only; running it is left to the caller.
        /// </summary>
        public String Search()
        {
            // The fixed head is the procedure name, @WebMode=1, the session user entry ID as
            // returned, and the session ID wrapped by SingleQuotesExceptNull. Each filled filter
            // then adds a named parameter, @QS for a start and @QF for an end; empty filters add
            // nothing. Numbers go through valNull with true, the plate number with false, and
            // since PlateNumber_1 is only tested against null, an empty string still adds
            // @QSPlateNumber. Example: EntryID_1 = 5 and TankCapacity_2 = 60 add ",@QSEntryID="
            // plus valNull("5", true), then ",@QFTankCapacity=" plus valNull("60", true).
            string Query = "exec " + SysDataSP + " @WebMode=1" + ",@SessionUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
         + (EntryID_1.HasValue ? ",@QSEntryID=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
           + (EntryID_2.HasValue ? ",@QFEntryID=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
          + (PlateNumber_1 != null ? ",@QSPlateNumber=" + MyCode.Utils.valNull(PlateNumber_1, false) : "")
         + (FsOwnerFK_1.HasValue ? ",@QSFsOwnerFK=" + MyCode.Utils.valNull(FsOwnerFK_1.ToString(), true) : "")
           + (FsOwnerFK_2.HasValue ? ",@QFFsOwnerFK=" + MyCode.Utils.valNull(FsOwnerFK_2.ToString(), true) : "")
         + (TankCapacity_1.HasValue ? ",@QSTankCapacity=" + MyCode.Utils.valNull(TankCapacity_1.ToString(), true) : "")
           + (TankCapacity_2.HasValue ? ",@QFTankCapacity=" + MyCode.Utils.valNull(TankCapacity_2.ToString(), true) : "")
         + (PassengerCapacity_1.HasValue ? ",@QSPassengerCapacity=" + MyCode.Utils.valNull(PassengerCapacity_1.ToString(), true) : "")
           + (PassengerCapacity_2.HasValue ? ",@QFPassengerCapacity=" + MyCode.Utils.valNull(PassengerCapacity_2.ToString(), true) : "")
         + (VehicleModelFK_1.HasValue ? ",@QSVehicleModelFK=" + MyCode.Utils.valNull(VehicleModelFK_1.ToString(), true) : "")
           + (VehicleModelFK_2.HasValue ? ",@QFVehicleModelFK=" + MyCode.Utils.valNull(VehicleModelFK_2.ToString(), true) : "")
         ;
            // The text is rebuilt on each call, so changing a filter or SysDataSP between calls
            // changes the next result.
            return Query;
        }
    }
}
