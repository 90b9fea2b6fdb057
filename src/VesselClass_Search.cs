/*
 * Builds the stored-procedure command text for a 'VesselClass' search. The procedure name comes
 * from SysDataSP, which is dbo.sp_Data by default. The session's user entry ID and session ID
 * follow, then a named parameter for each of EntryID_1, EntryID_2 and VesselClassName_1 that is
 * not null. Set the filters before calling Search; SysDataSP is excluded from MVC model binding.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Dynamic;
using System.Web;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class VesselClass_Search
  {
    public VesselClass_Search() { }

    private String _SysDataSP = "dbo.sp_Data";
    public String SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _EntryID_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private String _VesselClassName_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _CreatedBy_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private String _CreatedOn_1;
    public string Search()
    {
      // Parameter order is fixed, with the session values first and the filters after them. An
      // object with no filters set still yields a command holding only the procedure, entity,
      // action and session values.
      return "Exec " + SysDataSP + " 'VesselClass', 'search'"
      + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
        + (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
        + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
      + (VesselClassName_1 == null ? "" : ", @VesselClassName_1 = " + Utils.valNull(VesselClassName_1.ToString(), false))
        ;
    }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public Int32? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
      public int? EntryID_2 { get; set; }
      public String VesselClassName_1 { get { return _VesselClassName_1; } set { _VesselClassName_1 = value; } }
  }//End of class VesselClass_Search
}//End of namespace ErpWeb.Services.Models
