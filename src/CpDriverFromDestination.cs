namespace ErpWeb.Services.Models {
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Models;
using static DTO;

#if REPEAT // built in CpDestinationScheduleController.cs
[Table("tbCpDriverFromDestination", Schema="dbo")]
#endif
public partial class CpDriverFromDestination 
{    
    public CpDriverFromDestination ()
    {
    }

	#region Default
	#if REPEAT // built in CpDestinationScheduleController.cs
	private static string _SysDataSP = "SYS_DATA_SP" ;
	public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
	#endif
	
	#if REPEAT // built in CpDestinationScheduleController.cs
	public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
		return "EXEC " + SysDataSP + " @SETUP_FK=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
		", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
		", @TableName=" + Utils.valNull(search) +
		", @Action='LIST', @TSQL='ALL' " +
		", @PageNo=" + pageNo.ToString(global::System.Globalization.CultureInfo.InvariantCulture) +
		", @PageSize=" + pageSize.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
	}
	#endif

	#if REPEAT // built in CpDestinationScheduleController.cs
	public static string RowFirst(int id, string search = "") {
		return "EXEC " + SysDataSP + " @SETUP_FK=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
		", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
		", @TableName=" + Utils.valNull(search) +
		", @Action='ROW_FIRST' , @TSQL=" + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
	}
	#endif

	#if REPEAT // built in CpDestinationScheduleController.cs
	public static string RowLast(int id, string search = "") {
		return "EXEC " + SysDataSP + " @SETUP_FK=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
		", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
		", @TableName=" + Utils.valNull(search) + 
		", @Action='ROW_LAST' , @TSQL=" + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
	}
	#endif

	#if REPEAT // built in CpDestinationScheduleController.cs
	public static string RowPrevious(int id, string search = "") {
		return "EXEC " + SysDataSP + " @SETUP_FK=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
		", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
		", @TableName=" + Utils.valNull(search) + 
		", @Action='ROW_PREVIUOS' , @TSQL=" + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
	}
	#endif

	#if REPEAT // built in CpDestinationScheduleController.cs
	public static string RowNext(int id, string search = "") {
		return "EXEC " + SysDataSP + " @SETUP_FK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
		", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
		", @TableName=" + Utils.valNull(search) + 
		", @Action='ROW_NEXT', @TSQL=" + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
	}
	#endif

    #endregion


    #region Members

    #if REPEAT // built in CpDestinationScheduleController.cs
    private CpDestinationSchedule _CpDestinationScheduleDestinationScheduleFK;
    #endif

    #if REPEAT // built in CpDestinationScheduleController.cs
    private CpVehicle _CpVehicleVehicleFK;
    public string _ModelName { get { return "CpDriverFromDestination"; } }
    public string _TableName { get { return "tbCpDriverFromDestination"; } }
    public string _SelectSQL { get { return "SELECT * from tbCpDriverFromDestination"; } }
    #endif

    #endregion

    #region To-Strings

    #if REPEAT // built in CpDestinationScheduleController.cs
    public override string ToString() {
        return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("&&", "");
    }
    #endif

    public string ToStringJson(bool withParents = true) {
        return ToStringUrlParameters(withParents).Replace("?", "")
            .Replace("&", "")
            .Replace("\\", "\\\\")
            .Replace("\"", "\\\"")
            .Replace("\t", "\\t");
    }

    #if REPEAT // built in CpDestinationScheduleController.cs
    public string ToStringUrlParameters(bool withParents = false) {
        return ""
        + "&" + (EntryID < 1 ? "" : "EntryID=" + EntryID  + "")
        + (DestinationScheduleFK < 1 ? "" : (!withParents ? "DestinationScheduleFK=" + DestinationScheduleFK  + "" : "DestinationScheduleFKParent=" + CpDestinationScheduleDestinationScheduleFK.ToStringUrlParameters(withParents) + ""))
        + (VehicleFK < 1 ? "" : (!withParents ? "VehicleFK=" + VehicleFK  + "" : "VehicleFKParent=" + CpVehicleVehicleFK.ToStringUrlParameters(withParents) + ""))
        + "&" + "ScheduledDate=" + ScheduledDate + ""
        + "&" + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy  + "")
        + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn  + "")
        + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy  + "")
        + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn  + "")
        + "&" + "IsDeleted=" + IsDeleted + ""
        + "&" + "SysRowVersion=" + SysRowVersion + ""
        + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef  + "")
        + "";
    }
    #endif

    #if REPEAT // built in CpDestinationScheduleController.cs
    public string ToStringUrl() {
        return ToStringUrlParameters(false).Replace("&", "").Replace("?", "").Replace("&&", "");
    }
    #endif
    #endregion

    #region Relation Properties

    [InverseProperty("CpDriverFromDestinationDestinationScheduleFKs"), ForeignKey("DestinationScheduleFK")]
    public virtual CpDestinationSchedule CpDestinationScheduleDestinationScheduleFK {
        get {
		if(DestinationScheduleFK < 1) {
            		return null; 
		}
        	return _CpDestinationScheduleDestinationScheduleFK ?? (_CpDestinationScheduleDestinationScheduleFK = DTO.CpDestinationSchedule_X("SELECT * FROM tbCpDestinationSchedule WHERE EntryID=" + DestinationScheduleFK).FirstOrDefault());
        }
    }

    [InverseProperty("CpDriverFromDestinationVehicleFKs"), ForeignKey("VehicleFK")]
    public virtual CpVehicle CpVehicleVehicleFK {
        get {
		if(VehicleFK < 1) {
            		return null; 
		}
        	return _CpVehicleVehicleFK ?? (_CpVehicleVehicleFK = DTO.CpVehicle_X("SELECT * FROM tbCpVehicle WHERE EntryID=" + VehicleFK).FirstOrDefault());
        }
    }
    #if REPEAT // built in CpDestinationScheduleController.cs
    public virtual async Task<ICollection<CpTravelFromDestination>> CpTravelFromDestinationCpDriverFromDestinationFKs(string sqlFilter = "") {
        return await Common.CreateList(DTO.CpTravelFromDestination_X("SELECT * FROM tbCpTravelFromDestination WHERE CpDriverFromDestinationFK="+EntryID.ToString() + sqlFilter));
    }
    #endif
    #endregion
}
}
