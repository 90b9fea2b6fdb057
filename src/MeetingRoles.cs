#pragma warning disable CS1591, CS0162, CS0219
#region Using Directives
using System.Linq;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
#endregion //Using Directives
namespace ErpWeb.Services.Models
{
[Table("tbMeetingRoles", Schema = "dbo")]
public partial class MeetingRoles
{
    #region Fields
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _CorporateStaffingFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MeetingRoleFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _AddressLocationFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _CreatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _CreatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _UpdatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _UpdatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsDeleted;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Int64 _SysRowVersion;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysRef;
    #endregion //Fields
    #region Constructors

    public MeetingRoles()
    { 
    } //Constructor

    #endregion //Constructors
    private CorporateStaffing _CorporateStaffingCorporateStaffingFK;
    private MeetingRole _MeetingRoleMeetingRoleFK;
    private AddressLocation _AddressLocationAddressLocationFK;

    #region Properties
    #region ModelProperties
    public string _ModelName { get { return "MeetingRoles"; } }
    public string _TableName { get { return "tbMeetingRoles"; } }
    public string _SelectSQL { get { return "SELECT tbMeetingRoles.* FROM tbMeetingRoles WITH (NOLOCK)"; } }
    #endregion //ModelProperties

    #region ModelStrings
    public override string ToString() { return (ToStringUrlParameters().Replace("?", "").Replace("&", "/").Replace("=", "")); }
    public string ToStringJson(bool withParents = true)
    {
        string x = ToStringUrlParameters(withParents);
        x = x.Replace("?", "").Replace("&", "/");
        x = x.Replace("+", "%2B");
        x = x.Replace("{", "%7B");
        x = x.Replace("}", "%7D");
        return x;
    }
    public string ToStringUrlParameters(bool withParents = false)
    {
        return ("?"
                + "&EntryID=" + (EntryID < 1 ? "" : EntryID + "")
                + (CorporateStaffingFK < 1 ? "" : (withParents ? "&CorporateStaffingCorporateStaffingFK=" + CorporateStaffingCorporateStaffingFK.ToStringUrlParameters(withParents) + "" : "&CorporateStaffingFK=" + CorporateStaffingFK + ""))
                + (MeetingRoleFK < 1 ? "" : (withParents ? "&MeetingRoleMeetingRoleFK=" + MeetingRoleMeetingRoleFK.ToStringUrlParameters(withParents) + "" : "&MeetingRoleFK=" + MeetingRoleFK + ""))
                + (AddressLocationFK < 1 ? "" : (withParents ? "&AddressLocationAddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "" : "&AddressLocationFK=" + AddressLocationFK + ""))
                
                + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "")
                + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "")
                + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "")
                + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "")
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef)
                + ""
                );
    }
    public string ToStringUrl() { return (ToStringUrlParameters().Replace("?", "").Replace("&", "")); }

    #endregion //ModelStrings
    #endregion //Properties

    #region Parent Objects
    [InverseProperty("MeetingRolesCorporateStaffingFKs")]
    [ForeignKey("CorporateStaffingFK")]
    public virtual CorporateStaffing CorporateStaffingCorporateStaffingFK
    {
        get { return CorporateStaffingFK < 1 ? null : _CorporateStaffingCorporateStaffingFK ?? (_CorporateStaffingCorporateStaffingFK = DTO.CorporateStaffing_X("SELECT * FROM tbCorporateStaffing WHERE EntryID=" + CorporateStaffingFK.ToString()).FirstOrDefault()); }
    }
    [InverseProperty("MeetingRolesMeetingRoleFKs")]
    [ForeignKey("MeetingRoleFK")]
    public virtual MeetingRole MeetingRoleMeetingRoleFK
    {
        get { return MeetingRoleFK < 1 ? null : _MeetingRoleMeetingRoleFK ?? (_MeetingRoleMeetingRoleFK = DTO.MeetingRole_X("SELECT * FROM tbMeetingRole WHERE EntryID=" + MeetingRoleFK.ToString()).FirstOrDefault()); }
    }
    [InverseProperty("MeetingRolesAddressLocationFKs")]
    [ForeignKey("AddressLocationFK")]
    public virtual AddressLocation AddressLocationAddressLocationFK
    {
        get { return AddressLocationFK < 1 ? null : _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + AddressLocationFK.ToString()).FirstOrDefault()); }
    }
    #endregion //Parent Objects
    #region Child Objects

    public async virtual Task<ICollection<MeetingParticipant>> MeetingParticipantReceptionistFKs(string sqlFilter = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
         return await Task.Run(() => DTO.MeetingParticipant_X("SELECT * FROM tbMeetingParticipant WHERE ReceptionistFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND  " + sqlFilter)));
    }
    public async virtual Task<ICollection<MeetingVehiclePass>> MeetingVehiclePassSecurityFKs(string sqlFilter = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
         return await Task.Run(() => DTO.MeetingVehiclePass_X("SELECT * FROM tbMeetingVehiclePass WHERE SecurityFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND  " + sqlFilter)));
    }
    #endregion //Child Objects

    public static string SysDataSP {
        private get { return _SysDataSP; }
        set { _SysDataSP = value;  }
    }
    private static string _SysDataSP = "SysDataSP";
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return (""
            + SysDataSP
            + " 'tbMeetingRoles'"
            + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", " + pageNo
            + ", " + pageSize
            );
    }
    public static string RowFirst(int id, string search = "")
    {
        return (""
            + SysDataSP
            + " 'tbMeetingRoles'"
            + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", " + id
            );
    }
    public static string RowLast(int id, string search = "")
    {
        return (""
            + SysDataSP
            + " 'tbMeetingRoles'"
            + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", " + id
            );
    }
    public static string RowPrevious(int id, string search = "")
    {
        return (""
            + SysDataSP
            + " 'tbMeetingRoles'"
            + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", " + id
            );
    }
    public static string RowNext(int id, string search = "")
    {
        return (""
            + SysDataSP
            + " 'tbMeetingRoles'"
            + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", " + id
            );
    }
    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public int AddressLocationFK { get { return _AddressLocationFK; } set { _AddressLocationFK = value; } }
    public int CorporateStaffingFK { get { return _CorporateStaffingFK; } set { _CorporateStaffingFK = value; } }
    public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    public int MeetingRoleFK { get { return _MeetingRoleFK; } set { _MeetingRoleFK = value; } }
    public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
    public System.Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
} //MeetingRoles
public partial class MeetingRoles_Search
{
    #region Fields
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _CorporateStaffingFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _CorporateStaffingFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _MeetingRoleFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _MeetingRoleFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _AddressLocationFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _AddressLocationFK_2;
    private string _SysDataSP = "SysDataSP";
    #endregion //Fields
    #if REPEAT // built in MeetingRoles_Search.cs
    public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
    #endif
    public string Search()
    {
        return (""
            + SysDataSP
            + " 'tbMeetingRoles'"
            + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1 + "", true)
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2 + "", true)
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(CorporateStaffingFK_1 + "", true)
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(CorporateStaffingFK_2 + "", true)
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(MeetingRoleFK_1 + "", true)
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(MeetingRoleFK_2 + "", true)
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_1 + "", true)
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_2 + "", true)
            );
        }
} //MeetingRoles_Search
}
