using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CpDestinationSchedule_Search
    {
        private int? _EntryID_1 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        private int? _DestinationFK_1 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "DestinationFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DestinationFK_1 { get { return _DestinationFK_1; } set { _DestinationFK_1 = value; } }
        private int? _ResumptionTime_1 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "ResumptionTime")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ResumptionTime_1 { get { return _ResumptionTime_1; } set { _ResumptionTime_1 = value; } }
        private int? _ClosingTime_1 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "ClosingTime")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ClosingTime_1 { get { return _ClosingTime_1; } set { _ClosingTime_1 = value; } }
        private int? _DaysOfWeekFK_1 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "DaysOfWeekFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DaysOfWeekFK_1 { get { return _DaysOfWeekFK_1; } set { _DaysOfWeekFK_1 = value; } }

        private int? _EntryID_2 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        private int? _DestinationFK_2 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "DestinationFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(DestinationFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DestinationFK_2 { get { return _DestinationFK_2; } set { _DestinationFK_2 = value; } }
        private int? _ResumptionTime_2 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "ResumptionTime")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(ResumptionTime_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ResumptionTime_2 { get { return _ResumptionTime_2; } set { _ResumptionTime_2 = value; } }
        private int? _ClosingTime_2 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "ClosingTime")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(ClosingTime_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ClosingTime_2 { get { return _ClosingTime_2; } set { _ClosingTime_2 = value; } }
        private int? _DaysOfWeekFK_2 = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "DaysOfWeekFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(DaysOfWeekFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DaysOfWeekFK_2 { get { return _DaysOfWeekFK_2; } set { _DaysOfWeekFK_2 = value; } }

        private string _SysDataSP = "spCpDestinationSchedule_All";
        #if REPEAT // built in CpDestinationSchedule_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            return "R= " + this.SysDataSP
                + " UserEntryID_FK= " + Utils.GetSessionValue(Sessions.UserEntryID)
                + " SessionID= " + Utils.GetSessionValue(Sessions.SessionID)
                + (this.EntryID_1 == null ? "" : " EntryID>= " + Utils.valNull(this.EntryID_1.ToString(), true))
                + (this.EntryID_2 == null ? "" : " EntryID<= " + Utils.valNull(this.EntryID_2.ToString(), true))
                + (this.DestinationFK_1 == null ? "" : " DestinationFK>= " + Utils.valNull(this.DestinationFK_1.ToString(), true))
                + (this.DestinationFK_2 == null ? "" : " DestinationFK<= " + Utils.valNull(this.DestinationFK_2.ToString(), true))
                + (this.ResumptionTime_1 == null ? "" : " ResumptionTime>= " + Utils.valNull(this.ResumptionTime_1.ToString(), true))
                + (this.ResumptionTime_2 == null ? "" : " ResumptionTime<= " + Utils.valNull(this.ResumptionTime_2.ToString(), true))
                + (this.ClosingTime_1 == null ? "" : " ClosingTime>= " + Utils.valNull(this.ClosingTime_1.ToString(), true))
                + (this.ClosingTime_2 == null ? "" : " ClosingTime<= " + Utils.valNull(this.ClosingTime_2.ToString(), true))
                + (this.DaysOfWeekFK_1 == null ? "" : " DaysOfWeekFK>= " + Utils.valNull(this.DaysOfWeekFK_1.ToString(), true))
                + (this.DaysOfWeekFK_2 == null ? "" : " DaysOfWeekFK<= " + Utils.valNull(this.DaysOfWeekFK_2.ToString(), true))
                ;
        }

    }

    [System.ComponentModel.DataAnnotations.Schema.Table("tbCpDriverFromDestination", Schema = "dbo")]
    public partial class CpDriverFromDestination
    {
        private int _EntryID = default(int);
        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        private int _DestinationScheduleFK = default(int);
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CpDestinationScheduleDestinationScheduleFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Destination Schedule")]
        public int DestinationScheduleFK { get { return _DestinationScheduleFK; } set { _DestinationScheduleFK = value; } }
        private int _VehicleFK = default(int);
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Vehicle")]
        public int VehicleFK { get { return _VehicleFK; } set { _VehicleFK = value; } }
        private DateTime _ScheduledDate = default(DateTime);
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Scheduled Date")]
        public DateTime ScheduledDate { get { return _ScheduledDate; } set { _ScheduledDate = value; } }
        private int? _CreatedBy;
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        private DateTime? _CreatedOn;
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        private int? _UpdatedBy;
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        private DateTime? _UpdatedOn;
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        private bool _IsDeleted = default(bool);
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        private long _SysRowVersion = default(long);
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput()]
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        private string _SysRef = default(string);
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }

        private static string _SysDataSP = "spCpDriverFromDestination_All";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string _ModelName => "ErpWeb.Services.Models.CpDriverFromDestination";
        public string _TableName => "tbCpDriverFromDestination";
        public string _SelectSQL => "SELECT * FROM dbo.tbCpDriverFromDestination WHERE EntryID = ";

        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false).Replace(@"?", "").Replace(@"&", ",").Replace("'", "");
        }

        #if REPEAT // built in CpDriverFromDestination.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"?", "").Replace(@"&", ",").Replace("\\", "\\\\").Replace("\"", "\"\"").Replace("{", "{{");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + ((EntryID < 1) ? "" : "&EntryID=" + EntryID.ToString())
                + ((DestinationScheduleFK < 1) ? "" : withParents ? "&CpDestinationScheduleDestinationScheduleFK='" + this.CpDestinationScheduleDestinationScheduleFK.ToStringUrlParameters(withParents) + "'" : "&DestinationScheduleFK=" + DestinationScheduleFK.ToString())
                + ((VehicleFK < 1) ? "" : withParents ? "&CpVehicleVehicleFK='" + this.CpVehicleVehicleFK.ToStringUrlParameters(withParents) + "'" : "&VehicleFK=" + VehicleFK.ToString())
                + "&ScheduledDate='" + ScheduledDate.ToString() + "'"
                + (CreatedBy == null ? "&CreatedBy=' " : "&CreatedBy=" + CreatedBy.ToString())
                + (CreatedOn == null ? "&CreatedOn=' " : "&CreatedOn='" + CreatedOn.ToString() + "'")
                + (UpdatedBy == null ? "&UpdatedBy=' " : "&UpdatedBy=" + UpdatedBy.ToString())
                + (UpdatedOn == null ? "&UpdatedOn=' " : "&UpdatedOn='" + UpdatedOn.ToString() + "'")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString()
                + (string.IsNullOrEmpty(SysRef) ? "&SysRef=' " : "&SysRef='" + SysRef + "'")
                + "'";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents: false).Replace(@"?", "").Replace("'", "").Replace("'", "");
        }

        public virtual async System.Threading.Tasks.Task<ICollection<CpTravelFromDestination>> CpTravelFromDestinationCpDriverFromDestinationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) { sqlFilter = " AND " + sqlFilter; }
            return await DTO.CpTravelFromDestination("SELECT * from dbo.tbCpTravelFromDestination t where t.CpDriverFromDestinationFK = " + this.EntryID + sqlFilter);
        }

        private CpDestinationSchedule _CpDestinationScheduleDestinationScheduleFK;
        #if REPEAT // built in CpDriverFromDestination.cs
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("DestinationScheduleFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CpDriverFromDestinationDestinationScheduleFKs")]
        public virtual CpDestinationSchedule CpDestinationScheduleDestinationScheduleFK { get { if (DestinationScheduleFK < 1) return null; if (_CpDestinationScheduleDestinationScheduleFK == null) { _CpDestinationScheduleDestinationScheduleFK = DTO.CpDestinationSchedule_X("SELECT * FROM dbo.tbCpDestinationSchedule WHERE EntryID = " + DestinationScheduleFK.ToString()).FirstOrDefault(); } return _CpDestinationScheduleDestinationScheduleFK; } }
        #endif
        private CpVehicle _CpVehicleVehicleFK;
        #if REPEAT // built in CpDriverFromDestination.cs
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("VehicleFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CpDriverFromDestinationVehicleFKs")]
        public virtual CpVehicle CpVehicleVehicleFK { get { if (VehicleFK < 1) return null; if (_CpVehicleVehicleFK == null) { _CpVehicleVehicleFK = DTO.CpVehicle_X("SELECT * FROM dbo.tbCpVehicle WHERE EntryID = " + VehicleFK.ToString()).FirstOrDefault(); } return _CpVehicleVehicleFK; } }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "R= " + SysDataSP + " UserEntryID_FK= " + Utils.GetSessionValue(Sessions.UserEntryID) + " SessionID= " + Utils.GetSessionValue(Sessions.SessionID)
                + " search= " + Utils.valNull(search)
                + " pageNo= " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + " pageSize= " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return "R= " + SysDataSP + " UserEntryID_FK= " + Utils.GetSessionValue(Sessions.UserEntryID) + " SessionID= " + Utils.GetSessionValue(Sessions.SessionID)
                + " search= " + Utils.valNull(search)
                + " id= " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowLast(int id, string search = "")
        {
            return "R= " + SysDataSP + " UserEntryID_FK= " + Utils.GetSessionValue(Sessions.UserEntryID) + " SessionID= " + Utils.GetSessionValue(Sessions.SessionID)
                + " search= " + Utils.valNull(search)
                + " id= " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "R= " + SysDataSP + " UserEntryID_FK= " + Utils.GetSessionValue(Sessions.UserEntryID) + " SessionID= " + Utils.GetSessionValue(Sessions.SessionID)
                + " search= " + Utils.valNull(search)
                + " id= " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowNext(int id, string search = "")
        {
            return "R= " + SysDataSP + " UserEntryID_FK= " + Utils.GetSessionValue(Sessions.UserEntryID) + " SessionID= " + Utils.GetSessionValue(Sessions.SessionID)
                + " search= " + Utils.valNull(search)
                + " id= " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
    }
}
