/*
 * Represents one row of the dbo.tbVesselAttachmentType table through hand-written backing fields
 * and properties, and adds helpers that render the row as text and build stored-procedure command
 * strings. The text helpers all start from ToStringUrlParameters, whose quoted key/value list
 * ToString, ToStringJson and ToStringUrl each reshape by string replacement. The static builders
 * share one procedure name in SysDataSP and read the user and session IDs from the session on
 * every call. They return SQL text for a caller to run. VesselAttachmentAttachmentTypes loads the
 * child attachments whose AttachmentTypeFK points at this row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Dynamic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  [Table("tbVesselAttachmentType", Schema= "dbo")]
  public partial class VesselAttachmentType 
  {
    public VesselAttachmentType () { }
    /// <summary>
    /// Gives the model name, the table name and a full-row SELECT whose NOLOCK hint reads without
    /// taking shared locks.
    /// </summary>
    public string _ModelName { get { return "VesselAttachmentType"; } }
    public string _TableName { get { return "tbVesselAttachmentType"; } }
    public string _SelectSQL { get { return "SELECT VesselAttachmentType.* FROM [dbo].[tbVesselAttachmentType] VesselAttachmentType WITH (NOLOCK)"; } }

    /// <summary>
    /// Backing fields are hidden from the debugger, so a watch window shows each column once,
    /// through its property.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32 _EntryID;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private String _VesselAttachmentTypeName;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Boolean _IsRequired;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _CreatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _CreatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _UpdatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _UpdatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Boolean _IsDeleted;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int64 _SysRowVersion;
    /// <summary>
    /// Outside code can set the procedure name but cannot read it back. Because the field is
    /// static, one assignment changes the text that every builder produces for all callers in the
    /// process.
    /// </summary>
    public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }

    private static string _SysDataSP = "dbo.sp_Data";
    /// <summary>
    /// Turns field-separating commas into bars and drops every apostrophe. For EntryID 5 and name
    /// Hull the result starts "{ EntryID:5|VesselAttachmentTypeName:Hull|IsRequired:True|" and ends
    /// "SysRowVersion:0}". Apostrophes inside the name are dropped too.
    /// </summary>
    public override string ToString()
    {
      return ToStringUrlParameters().Replace("','", "|").Replace("': '", "~").Replace("'", "");
    }


    /// <summary>
    /// Keeps the apostrophes but swaps the outer braces for brackets, giving "[
    /// 'EntryID':'5|VesselAttachmentTypeName':'Hull|...|SysRowVersion':'0']".
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
      return ToStringUrlParameters(withParents).Replace("','", "|").Replace("': '", "~").Replace("{", "[").Replace("}", "]").Replace("'null'", "null");
    }

    /// <summary>
    /// Every value is wrapped in apostrophes. An EntryID below 1 is written as 0, and nulls and an
    /// empty name become empty text. Booleans print as True or False, and dates use the current
    /// culture's format.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      return "{" + 
      " 'EntryID':'" + (EntryID < 1 ? "0" : EntryID.ToString()) + "'" +
      ",'VesselAttachmentTypeName':'" + (String.IsNullOrEmpty(VesselAttachmentTypeName) ? "" : VesselAttachmentTypeName) + "'" +
      ",'IsRequired':'" + IsRequired.ToString() + "'" +
      ",'CreatedBy':'" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "'" +
      ",'CreatedOn':'" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "'" +
      ",'UpdatedBy':'" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "'" +
      ",'UpdatedOn':'" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "'" +
      ",'IsDeleted':'" + IsDeleted.ToString() + "'" +
      ",'SysRowVersion':'" + SysRowVersion.ToString() + "'" +
      "}";
    }

    /// <summary>
    /// Strips braces and apostrophes but keeps the commas and the leading space: "
    /// EntryID:5,VesselAttachmentTypeName:Hull,IsRequired:True,...".
    /// </summary>
    public string ToStringUrl()
    {
      return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("'", "");
    }//End Method


    /// <summary>
    /// The AttachmentTypeFK condition is appended straight after sqlFilter with no joining word, so
    /// a non-empty filter must end with its own connector. For EntryID 7 and no filter,
    /// DTO.VesselAttachment receives " AttachmentTypeFK  = '7'".
    /// </summary>
    public virtual async Task<ICollection<VesselAttachment>> VesselAttachmentAttachmentTypes(string sqlFilter = "")
    {//One2Many
      return await DTO.VesselAttachment(sqlFilter + " AttachmentTypeFK  = '" + this.EntryID + "'" );
    }


    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "Exec " + SysDataSP + " 'VesselAttachmentType', 'all', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
        + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search = " + Utils.valNull(search)
        + ",@page = " + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowFirst(int id, string search = "")
    {
      return "Exec " + SysDataSP + " 'VesselAttachmentType', 'first', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
        + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search = " + Utils.valNull(search)
        + ",@id = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      return "Exec " + SysDataSP + " 'VesselAttachmentType', 'last', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
        + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search = " + Utils.valNull(search)
        + ",@id = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      return "Exec " + SysDataSP + " 'VesselAttachmentType', 'previous', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
        + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search = " + Utils.valNull(search)
        + ",@id = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
      return "Exec " + SysDataSP + " 'VesselAttachmentType', 'next', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
        + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search = " + Utils.valNull(search)
        + ",@id = " + id.ToString(CultureInfo.InvariantCulture);
    }

      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public Int32? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
      public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
      public Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }
      public Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
      public Boolean IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
      public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
      public Int32? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
      public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
      public String VesselAttachmentTypeName { get { return _VesselAttachmentTypeName; } set { _VesselAttachmentTypeName = value; } }
  }//End of class VesselAttachmentType
}//End of namespace ErpWeb.Services.Models
