/*
 * Maps a row of tbCpDriverToDestination and builds command text for a shared stored procedure, for
 * listing and for moving between rows. The static builders take the user and session from
 * Utils.GetSessionValue. The relation getters query a parent once and keep it in a private field.
 * The serializers read those getters when asked for parents, so serializing can hit the database.
 */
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

[Table("tbCpDriverToDestination", Schema="dbo")]
public partial class CpDriverToDestination 
{    
    public CpDriverToDestination ()
    {
    }

	#region Default
	/// <summary>
	/// The field is static, so setting SysDataSP changes the procedure for every builder in this
	/// class at once.
	/// </summary>
	private static string _SysDataSP = "SYS_DATA_SP" ;
	public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
	
	public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
		return "EXEC " + SysDataSP + " @SETUP_FK=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
		", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
		", @TableName=" + Utils.valNull(search) +
		", @Action='LIST', @TSQL='ALL' " +
		", @PageNo=" + pageNo.ToString(global::System.Globalization.CultureInfo.InvariantCulture) +
		", @PageSize=" + pageSize.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
	}

	public static string RowFirst(int id, string search = "") {
		return "EXEC " + SysDataSP + " @SETUP_FK=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
		", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
		", @TableName=" + Utils.valNull(search) +
		", @Action='ROW_FIRST' , @TSQL=" + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
	}

	public static string RowLast(int id, string search = "") {
		return "EXEC " + SysDataSP + " @SETUP_FK=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
		", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
		", @TableName=" + Utils.valNull(search) + 
		", @Action='ROW_LAST' , @TSQL=" + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
	}

	public static string RowPrevious(int id, string search = "") {
		return "EXEC " + SysDataSP + " @SETUP_FK=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
		", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
		", @TableName=" + Utils.valNull(search) + 
		", @Action='ROW_PREVIUOS' , @TSQL=" + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
	}

	public static string RowNext(int id, string search = "") {
		return "EXEC " + SysDataSP + " @SETUP_FK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
		", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
		", @TableName=" + Utils.valNull(search) + 
		", @Action='ROW_NEXT', @TSQL=" + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
	}

    #endregion


    #region Members

    /// <summary>
    /// The cache fields are filled only by the relation getters and are not reset here. After a
    /// first read, changing DestinationScheduleFK or VehicleFK still returns the parent already
    /// loaded.
    /// </summary>
    private CpDestinationSchedule _CpDestinationScheduleDestinationScheduleFK;

    private CpVehicle _CpVehicleVehicleFK;
    public string _ModelName { get { return "CpDriverToDestination"; } }
    public string _TableName { get { return "tbCpDriverToDestination"; } }
    public string _SelectSQL { get { return "SELECT * from tbCpDriverToDestination"; } }

    #endregion

    #region To-Strings

    /// <summary>
    /// Removing "?" and "&amp;" joins the fields with no separator. For example, EntryID 5 and
    /// VehicleFK 3 give "EntryID=5VehicleFK=3ScheduledDate=…".
    /// </summary>
    public override string ToString() {
        return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("&&", "");
    }

    /// <summary>
    /// Parents are included by default, so this may load them from the database. Backslashes are
    /// doubled before quotes are escaped, so the backslashes added for quotes are not doubled
    /// again.
    /// </summary>
    public string ToStringJson(bool withParents = true) {
        return ToStringUrlParameters(withParents).Replace("?", "")
            .Replace("&", "")
            .Replace("\\", "\\\\")
            .Replace("\"", "\\\"")
            .Replace("\t", "\\t");
    }

    /// <summary>
    /// A key is dropped when its value is below 1 or is null. ScheduledDate, IsDeleted and
    /// SysRowVersion are always written, so a null date gives "ScheduledDate=". With withParents, a
    /// key is replaced by the parent's own output, taken through the relation getter.
    /// </summary>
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

    public string ToStringUrl() {
        return ToStringUrlParameters(false).Replace("&", "").Replace("?", "").Replace("&&", "");
    }
    #endregion

    #region Relation Properties

    /// <summary>
    /// A key below 1 returns null without a query. If no row matches, FirstOrDefault returns null,
    /// the cache stays empty, and the next read queries again.
    /// </summary>
    [InverseProperty("CpDriverToDestinationDestinationScheduleFKs"), ForeignKey("DestinationScheduleFK")]
    public virtual CpDestinationSchedule CpDestinationScheduleDestinationScheduleFK {
        get {
		if(DestinationScheduleFK < 1) {
            		return null; 
		}
        	return _CpDestinationScheduleDestinationScheduleFK ?? (_CpDestinationScheduleDestinationScheduleFK = DTO.CpDestinationSchedule_X("SELECT * FROM tbCpDestinationSchedule WHERE EntryID=" + DestinationScheduleFK).FirstOrDefault());
        }
    }

    [InverseProperty("CpDriverToDestinationVehicleFKs"), ForeignKey("VehicleFK")]
    public virtual CpVehicle CpVehicleVehicleFK {
        get {
		if(VehicleFK < 1) {
            		return null; 
		}
        	return _CpVehicleVehicleFK ?? (_CpVehicleVehicleFK = DTO.CpVehicle_X("SELECT * FROM tbCpVehicle WHERE EntryID=" + VehicleFK).FirstOrDefault());
        }
    }
    /// <summary>
    /// The result is not cached, so each call runs a query. sqlFilter is appended straight after
    /// the EntryID digits, so it must begin with its own connector, such as " AND …".
    /// </summary>
    public virtual async Task<ICollection<CpTravelToDestination>> CpTravelToDestinationDriverToDestinationFKs(string sqlFilter = "") {
        return await Common.CreateList(DTO.CpTravelToDestination_X("SELECT * FROM tbCpTravelToDestination WHERE DriverToDestinationFK=" + EntryID.ToString() + sqlFilter));
    }
    #endregion
    /// <summary>
    /// A key property below 1 counts as having no parent, both in the relation getters and in the
    /// serializers.
    /// </summary>
    public int? CreatedBy { get; set; }
    public DateTime? CreatedOn { get; set; }
    public int DestinationScheduleFK { get; set; }
    public int EntryID { get; set; }
    public bool IsDeleted { get; set; }
    public DateTime? ScheduledDate { get; set; }
    public string SysRef { get; set; }
    public long SysRowVersion { get; set; }
    public int? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public int VehicleFK { get; set; }
}
}
