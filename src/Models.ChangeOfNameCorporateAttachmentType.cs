/*
 * Maps rows of tbChangeOfNameCorporateAttachmentType and turns them into text: name=value strings
 * for URLs and JSON, and T-SQL EXEC commands for the
 * ERP_ChangeOfNameCorporateAttachmentType_SysData procedure. ToString, ToStringJson and
 * ToStringUrl all start from ToStringUrlParameters and only rewrite its output by text
 * replacement. The static SP mapper methods and the _Search class each begin with the current user
 * id and session id read through Utils.GetSessionValue, so they depend on an active session. The
 * child method reads attachments whose AttachmentType column equals this row's EntryID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.SessionState;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbChangeOfNameCorporateAttachmentType", Schema = "dbo")]
  public partial class ChangeOfNameCorporateAttachmentType
  {
    #region Child Methods
    /// <summary>
    /// Returns the attachments of this type that are not soft-deleted; sqlFilter is appended after
    /// the closing bracket of the WHERE clause, so a nonempty filter has to continue that clause,
    /// for example by starting with AND.
    /// </summary>
    public virtual async Task<ICollection<ChangeOfNameCorporateAttachment>> ChangeOfNameCorporateAttachmentAttachmentTypes(string sqlFilter = "")
    {
      // Each call opens a new ErpDb on Sessions.ConnectionString(), and EntryID goes in as the @id
      // parameter; ToListAsync materialises every matching row.
      return await new ErpDb(Sessions.ConnectionString()).Database.SqlQuery<ChangeOfNameCorporateAttachment>(
        new ChangeOfNameCorporateAttachment()._SelectSQL
        + " WHERE (IsDeleted<>1 AND AttachmentType = @id) " + sqlFilter,
        new SqlParameter("@id", EntryID)
        )
        .ToListAsync();
    }
    #endregion
    /// <summary>
    /// Procedure name shared by every SP mapper method below; the _Search class keeps its own copy
    /// of the same name.
    /// </summary>
    private static string SysDataSP = "ERP_ChangeOfNameCorporateAttachmentType_SysData";

    public string _ModelName { get { return "ChangeOfNameCorporateAttachmentType"; } }
    public string _TableName { get { return "tbChangeOfNameCorporateAttachmentType"; } }
    public string _SelectSQL { get { return "SELECT * FROM [tbChangeOfNameCorporateAttachmentType]"; } }
    public override string ToString()
    {
      return this.ToStringUrlParameters()
        .Replace("EntryID=", "id=")
        .Replace("_SysRef=", "sysRef=")
        .Replace("&", "")
        ;
    }

    /// <summary>
    /// Keeps the &amp; separators, renames EntryID to id, and swaps the escapes %20, %2C and %5C
    /// for ^, ~ and | respectively.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
      return this.ToStringUrlParameters(withParents)
        .Replace("EntryID=", "id=")
        .Replace("_SysRef=", "sysRef=")
        .Replace("%20", "^")
        .Replace("%2C", "~")
        .Replace("%5C", "|")
        ;
    }

    /// <summary>
    /// Starts with "&amp;" and appends name=value&amp; for each field that is set; an EntryID below
    /// 1 and null or empty values are left out, while IsRequired, _IsDeleted and _SysRowVersion are
    /// always written. Example: EntryID 3, empty name, no audit values, IsRequired false, row
    /// version 0 gives
    /// "&amp;EntryID=3&amp;IsRequired=False&amp;_IsDeleted=False&amp;_SysRowVersion=0&amp;".
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      return "&"
                        + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
        + (string.IsNullOrEmpty(ChangeOfNameCorporateAttachmentTypeName) ? "" : "ChangeOfNameCorporateAttachmentTypeName=" + ChangeOfNameCorporateAttachmentTypeName + "&")
        + "IsRequired=" + IsRequired.ToString() + "&"
        + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
        + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
        + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
        + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
        + "_IsDeleted=" + IsDeleted.ToString() + "&"
        + "_SysRowVersion=" + SysRowVersion.ToString() + "&"
                       ;
    }

    public string ToStringUrl()
    {
      return this.ToStringUrlParameters()
      .Replace("&", "")
      .Replace("&", "")
      .Replace("&", "")
        ;
    }

    #region SP Mapper
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "DECLARE @Return_Value int; EXEC @Return_Value = " + Models.ChangeOfNameCorporateAttachmentType.SysDataSP +
      " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
       + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
      + ",@pSearch=" + MyCode.Utils.valNull(search)
      + ",@pPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture.NumberFormat)
      + ",@pPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture.NumberFormat)
      ;
    }

    /// <summary>
    /// RowFirst, RowLast, RowPrevious and RowNext build the same prefix as ALL and differ only in
    /// the one parameter name that carries id.
    /// </summary>
    public static string RowFirst(int id, string search = "")
    {
      return "DECLARE @Return_Value int; EXEC @Return_Value = " + Models.ChangeOfNameCorporateAttachmentType.SysDataSP +
      " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
       + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
      + ",@pSearch=" + MyCode.Utils.valNull(search)
      + ",@pRowFirst=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat)
      ;
    }

    public static string RowLast(int id, string search = "")
    {
      return "DECLARE @Return_Value int; EXEC @Return_Value = " + Models.ChangeOfNameCorporateAttachmentType.SysDataSP +
      " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
       + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
      + ",@pSearch=" + MyCode.Utils.valNull(search)
      + ",@pRowLast=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat)
      ;
    }

    public static string RowPrevious(int id, string search = "")
    {
      return "DECLARE @Return_Value int; EXEC @Return_Value = " + Models.ChangeOfNameCorporateAttachmentType.SysDataSP +
      " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
       + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
      + ",@pSearch=" + MyCode.Utils.valNull(search)
      + ",@pRowPrevious=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat)
      ;
    }

    public static string RowNext(int id, string search = "")
    {
      return "DECLARE @Return_Value int; EXEC @Return_Value = " + Models.ChangeOfNameCorporateAttachmentType.SysDataSP +
      " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
       + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
      + ",@pSearch=" + MyCode.Utils.valNull(search)
      + ",@pRowNext=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat)
      ;
    }
    #endregion
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public string ChangeOfNameCorporateAttachmentTypeName { get; set; }
      public int? CreatedBy { get; set; }
      public DateTime? CreatedOn { get; set; }
      public int EntryID { get; set; }
      public bool IsDeleted { get; set; }
      public bool IsRequired { get; set; }
      public long SysRowVersion { get; set; }
      public int? UpdatedBy { get; set; }
      public DateTime? UpdatedOn { get; set; }
  }

  public partial class ChangeOfNameCorporateAttachmentType_Search
  {
    private string SysDataSP = "ERP_ChangeOfNameCorporateAttachmentType_SysData";

    public ChangeOfNameCorporateAttachmentType_Search()
    {
    }

    public string Search()
    {
      return "DECLARE @Return_Value int; EXEC @Return_Value = " + SysDataSP +
      " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
       + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
      + (!EntryID_1.HasValue ? "" : ",@pEntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
      + (!EntryID_2.HasValue ? "" : ",@pEntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
      + (ChangeOfNameCorporateAttachmentTypeName_1 == null ? "" : ",@pChangeOfNameCorporateAttachmentTypeName_1=" + MyCode.Utils.valNull(ChangeOfNameCorporateAttachmentTypeName_1))
      + (!IsRequired_1.HasValue ? "" : ",@pIsRequired_1=" + MyCode.Utils.valNull(IsRequired_1.ToString(), true))
      ;
    }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public string ChangeOfNameCorporateAttachmentTypeName_1 { get; set; }
      /// <summary>
      /// A null value means this criterion is not sent to the procedure.
      /// </summary>
      public int? EntryID_1 { get; set; }
      public int? EntryID_2 { get; set; }
      public bool? IsRequired_1 { get; set; }
  }
}
