/*
 * Holds the filter inputs for a meeting vehicle pass search and turns the ones that are filled in
 * into the text of a stored-procedure exec statement. MVC model binding fills the _1 and _2
 * properties, and their attributes validate the input, including a check that each _2 range end is
 * not below its _1 partner. Search then reads the procedure name from SysDataSP, reads two session
 * values through Utils, and appends one named parameter for each filter that is set. The
 * class-level Bind exclusion keeps SysDataSP out of model binding, so the procedure name comes
 * only from the field default or from server code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Text;

namespace ErpWeb.Services.Models
{
    
    
        [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
        public partial class MeetingVehiclePass_Search
        {
            /// <summary>
            /// The _1 members hold the start value of a range, or the single value for text
            /// filters. The _2 members further down hold the end value.
            /// </summary>
            [Display(Name = "EntryID")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int? EntryID_1 { get; set; }
			[Display(Name = "MeetingParticipantFK")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int? MeetingParticipantFK_1 { get; set; }
			[MaxLength(20)]
			[Display(Name = "VehiclePlateNumber")]
			public string VehiclePlateNumber_1 { get; set; }
			[Display(Name = "VehicleDriver")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int? VehicleDriver_1 { get; set; }
			[MaxLength(50)]
			[Display(Name = "VehicleModel")]
			public string VehicleModel_1 { get; set; }
			[Display(Name = "VehicleColour")]
			[MaxLength(50)]
			public string VehicleColour_1 { get; set; }
			/// <summary>
			/// Dates are shown and edited as day, abbreviated month and four-digit year. Search
			/// sends only the text that Utils.ToDateString produces from the value.
			/// </summary>
			[Display(Name = "ArrivalTime")]
			
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [DataType(DataType.Date)]
			public DateTime? ArrivalTime_1 { get; set; }
			[Display(Name = "ExitTime")]
			
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [DataType(DataType.Date)]
			public DateTime? ExitTime_1 { get; set; }
			[Display(Name = "SecurityFK")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int? SecurityFK_1 { get; set; }
			[MaxLength(50)]
			[Display(Name = "ParkingLocation")]
			public string ParkingLocation_1 { get; set; }
			/// <summary>
			/// The GenericCompare arguments point at EntryID_1 with GreaterThanOrEqual. With
			/// EntryID_1 = 10 and EntryID_2 = 5, validation should fail with the message shown.
			/// </summary>
			[Display(Name = "EntryID")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? EntryID_2 { get; set; }
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name = "MeetingParticipantFK")]
			[GenericCompare(CompareToPropertyName = "MeetingParticipantFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? MeetingParticipantFK_2 { get; set; }
			[Display(Name = "VehiclePlateNumber")][MaxLength(20)]
			public string VehiclePlateNumber_2 { get; set; }
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name = "VehicleDriver")]
			[GenericCompare(CompareToPropertyName = "VehicleDriver_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? VehicleDriver_2 { get; set; }
			[MaxLength(50)]
			[Display(Name = "VehicleModel")]
			public string VehicleModel_2 { get; set; }
			[Display(Name = "VehicleColour")][MaxLength(50)]
			public string VehicleColour_2 { get; set; }
			[Display(Name = "ArrivalTime")]
			[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [DataType(DataType.Date)]
			[GenericCompare(CompareToPropertyName = "ArrivalTime_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public DateTime? ArrivalTime_2 { get; set; }
			[Display(Name = "ExitTime")]
			
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [DataType(DataType.Date)]
			[GenericCompare(CompareToPropertyName = "ExitTime_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public DateTime? ExitTime_2 { get; set; }
			[Display(Name = "SecurityFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "SecurityFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? SecurityFK_2 { get; set; }
			[Display(Name = "ParkingLocation")][MaxLength(50)]
            public string ParkingLocation_2 { get; set; }
			
			/// <summary>
			/// Default procedure name, used unless server code assigns SysDataSP.
			/// </summary>
			string mSysDataSP = "usp_MeetingVehiclePassSelectAll";
			public string SysDataSP
            {
                // Because the getter is private, only members of this class can read the name. The
                // public setter still lets callers change it.
                private get { return mSysDataSP; }
                set { mSysDataSP = value; }
            }

			
			public string Search()
            {
                StringBuilder sbp = new StringBuilder();
				sbp.Append("exec [");
				// A null name becomes empty, which gives "exec []". Doubling "]" keeps the name
				// inside T-SQL bracket quoting, so "a]b" becomes "[a]]b]".
				sbp.Append((SysDataSP ?? "").Replace("]", "]]"));
				sbp.Append("] @UserEntryID=");
				// Whatever text GetSessionValue returns is appended as-is, without quotes.
				sbp.Append(Utils.GetSessionValue(Sessions.UserEntryID, "null"));
                sbp.Append(",@SessionID=");
				sbp.Append(Utils.GetSessionValue(Sessions.SessionID, "null"));
				// Each optional parameter starts with a comma, which is valid because @SessionID
				// is always written before it. Unset filters add nothing. For example, EntryID_1 =
				// 42 appends ",@EntryID_1=" followed by valNull("42", true).
				sbp.Append(!EntryID_1.HasValue ? "" : (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)));
				sbp.Append(!EntryID_2.HasValue ? "" : (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)));
				sbp.Append(!MeetingParticipantFK_1.HasValue ? "" : (",@MeetingParticipantFK_1=" + Utils.valNull(MeetingParticipantFK_1.ToString(), true)));
				sbp.Append(!MeetingParticipantFK_2.HasValue ? "" : (",@MeetingParticipantFK_2=" + Utils.valNull(MeetingParticipantFK_2.ToString(), true)));
				// Text filters are tested for null only, so an empty string is still sent. They go
				// to valNull with false, while numbers go with true.
				sbp.Append(VehiclePlateNumber_1 == null ? "" : (",@VehiclePlateNumber_1=" + Utils.valNull(VehiclePlateNumber_1, false)));
				sbp.Append(!VehicleDriver_1.HasValue ? "" : (",@VehicleDriver_1=" + Utils.valNull(VehicleDriver_1.ToString(), true)));
				sbp.Append(!VehicleDriver_2.HasValue ? "" : (",@VehicleDriver_2=" + Utils.valNull(VehicleDriver_2.ToString(), true)));
				sbp.Append(VehicleModel_1 == null ? "" : (",@VehicleModel_1=" + Utils.valNull(VehicleModel_1, false)));
				sbp.Append(VehicleColour_1 == null ? "" : (",@VehicleColour_1=" + Utils.valNull(VehicleColour_1, false)));
				// Dates first pass through Utils.ToDateString, then through the one-argument form
				// of valNull.
				sbp.Append(!ArrivalTime_1.HasValue ? "" : (",@ArrivalTime_1=" + Utils.valNull(Utils.ToDateString(ArrivalTime_1))));
				sbp.Append(!ArrivalTime_2.HasValue ? "" : (",@ArrivalTime_2=" + Utils.valNull(Utils.ToDateString(ArrivalTime_2))));
				sbp.Append(!ExitTime_1.HasValue ? "" : (",@ExitTime_1=" + Utils.valNull(Utils.ToDateString(ExitTime_1))));
				sbp.Append(!ExitTime_2.HasValue ? "" : (",@ExitTime_2=" + Utils.valNull(Utils.ToDateString(ExitTime_2))));
				sbp.Append(!SecurityFK_1.HasValue ? "" : (",@SecurityFK_1=" + Utils.valNull(SecurityFK_1.ToString(), true)));
				sbp.Append(!SecurityFK_2.HasValue ? "" : (",@SecurityFK_2=" + Utils.valNull(SecurityFK_2.ToString(), true)));
				sbp.Append(ParkingLocation_1 == null ? "" : (",@ParkingLocation_1=" + Utils.valNull(ParkingLocation_1, false)));
				
                // The caller receives one comma-separated statement. With no filters set, it
                // contains only the procedure name and the two session parameters.
                return sbp.ToString();
            }
			
	}
}
