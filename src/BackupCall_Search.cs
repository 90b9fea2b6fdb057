using System.Globalization;
using System;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BackupCall_Search
    {
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "GarvaliaDeviceFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? GarvaliaDeviceFK_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "CallerName")]
		[System.ComponentModel.DataAnnotations.MaxLength(250)]

        public string CallerName_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "CalledNumber")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]

        public decimal? CalledNumber_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "CalledContactFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CalledContactFK_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "CallTypeFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CallTypeFK_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "CallTime")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? CallTime_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "CallDurationSeconds")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CallDurationSeconds_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "GarvaliaDeviceFK")]
		[GenericCompare(CompareToPropertyName = "GarvaliaDeviceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? GarvaliaDeviceFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "CallerName")]
		[System.ComponentModel.DataAnnotations.MaxLength(250)]

        public string CallerName_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "CalledNumber")]
		[GenericCompare(CompareToPropertyName = "CalledNumber_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]

        public decimal? CalledNumber_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "CalledContactFK")]
		[GenericCompare(CompareToPropertyName = "CalledContactFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CalledContactFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "CallTypeFK")]
		[GenericCompare(CompareToPropertyName = "CallTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CallTypeFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "CallTime")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CallTime_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? CallTime_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "CallDurationSeconds")]
		[GenericCompare(CompareToPropertyName = "CallDurationSeconds_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CallDurationSeconds_2 { get; set; }


        #if REPEAT // built in BackupCall.cs
        private string _sysDataSP = "dbo.spBackupCall_Search";
        #endif

        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #if REPEAT // built in BackupCall.cs
        public string Search()
        {
            string str = " DECLARE @return_value int EXEC	@return_value = " + QuoteProcedureName(SysDataSP) + " @chrSessionUserID = '" +
                         (Utils.GetSessionValue(Sessions.UserEntryID) ?? "").Replace("'", "''") + "' , @chrSessionSessionID = '" +
                         (Utils.GetSessionValue(Sessions.SessionID) ?? "").Replace("'", "''") + "' " +
                         (!EntryID_1.HasValue ? "" : ",@intEntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + "") +
						               (!EntryID_2.HasValue ? "" : ",@intEntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "") +
						               (!GarvaliaDeviceFK_1.HasValue ? "" : ",@intGarvaliaDeviceFK_1 = " + Utils.valNull(GarvaliaDeviceFK_1.ToString(), true) + "") +
						               (!GarvaliaDeviceFK_2.HasValue ? "" : ",@intGarvaliaDeviceFK_2 = " + Utils.valNull(GarvaliaDeviceFK_2.ToString(), true) + "") +
						               (CallerName_1 == null ? "" : ",@nvchCallerName_1 = " + Utils.valNull(CallerName_1, false) + "") +
						               (!CalledNumber_1.HasValue ? "" : ",@decCalledNumber_1 = " + Utils.valNull(CalledNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
						               (!CalledNumber_2.HasValue ? "" : ",@decCalledNumber_2 = " + Utils.valNull(CalledNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
						               (!CalledContactFK_1.HasValue ? "" : ",@intCalledContactFK_1 = " + Utils.valNull(CalledContactFK_1.ToString(), true) + "") +
						               (!CalledContactFK_2.HasValue ? "" : ",@intCalledContactFK_2 = " + Utils.valNull(CalledContactFK_2.ToString(), true) + "") +
						               (!CallTypeFK_1.HasValue ? "" : ",@intCallTypeFK_1 = " + Utils.valNull(CallTypeFK_1.ToString(), true) + "") +
						               (!CallTypeFK_2.HasValue ? "" : ",@intCallTypeFK_2 = " + Utils.valNull(CallTypeFK_2.ToString(), true) + "") +
						               (!CallTime_1.HasValue ? "" : ",@dtmCallTime_1 = " + Utils.valNull(Utils.ToDateString(CallTime_1)) + "") +
						               (!CallTime_2.HasValue ? "" : ",@dtmCallTime_2 = " + Utils.valNull(Utils.ToDateString(CallTime_2)) + "") +
						               (!CallDurationSeconds_1.HasValue ? "" : ",@intCallDurationSeconds_1 = " + Utils.valNull(CallDurationSeconds_1.ToString(), true) + "") +
						               (!CallDurationSeconds_2.HasValue ? "" : ",@intCallDurationSeconds_2 = " + Utils.valNull(CallDurationSeconds_2.ToString(), true) + "");
            return str;
        }
        #endif

        private static string QuoteProcedureName(string name)
        {
            string[] parts = (name ?? "").Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
    }
}
