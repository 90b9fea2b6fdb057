/*
 * Builds a text command that runs a stored procedure, dbo.sp_Data unless SysDataSP is set, with
 * the entity 'VesselAttachmentType' and the action 'search'. Search adds the session's user entry
 * ID and session ID, then a named parameter only for each filter property that is not null, so
 * unset filters drop out of the call. Callers set the filters before calling Search; the Bind
 * attribute stops MVC model binding from filling SysDataSP.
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
public partial class VesselAttachmentType_Search
  {
    public VesselAttachmentType_Search() { }

    private String _SysDataSP = "dbo.sp_Data";
    /// <summary>
    /// Callers can replace the procedure name but cannot read it back; only Search reads it, and it
    /// goes into the text unquoted.
    /// </summary>
    public String SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _EntryID_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private String _VesselAttachmentTypeName_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Boolean? _IsRequired_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _CreatedBy_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private String _CreatedOn_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Boolean? _IsDeleted_1;
    public string Search()
    {
      // With only EntryID_1 = 5 set, the text ends after the session ID with ", @EntryID_1 = "
      // plus valNull("5", true); the name filter passes false to valNull instead of true.
      return "Exec " + SysDataSP + " 'VesselAttachmentType', 'search'"
      + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
        + (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
        + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
      + (VesselAttachmentTypeName_1 == null ? "" : ", @VesselAttachmentTypeName_1 = " + Utils.valNull(VesselAttachmentTypeName_1.ToString(), false))
        + (IsRequired_1 == null ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true))
        ;
    }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public Int32? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
      public int? EntryID_2 { get; set; }
      public Boolean? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
      public String VesselAttachmentTypeName_1 { get { return _VesselAttachmentTypeName_1; } set { _VesselAttachmentTypeName_1 = value; } }
  }//End of class VesselAttachmentType_Search
}//End of namespace ErpWeb.Services.Models
