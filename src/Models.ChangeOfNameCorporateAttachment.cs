using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.SessionState;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  #if REPEAT // built in ChangeOfNameCorporateAttachment.cs
  [Table("tbChangeOfNameCorporateAttachment", Schema = "dbo")]
  #endif
  public partial class ChangeOfNameCorporateAttachment
  {
    #region Parent Fields
    private ChangeOfNameCorporate _ChangeOfNameCorporateChangeOfNameCorporateFK;
    private ChangeOfNameCorporateAttachmentType _ChangeOfNameCorporateAttachmentTypeAttachmentType;
    #endregion
    #if REPEAT // built in ChangeOfNameCorporateAttachment.cs
    private static string SysDataSP = "ERP_ChangeOfNameCorporateAttachment_SysData";
    #endif

    #if REPEAT // built in ChangeOfNameCorporateAttachment.cs
    public string _ModelName { get { return "ChangeOfNameCorporateAttachment"; } }
    public string _TableName { get { return "tbChangeOfNameCorporateAttachment"; } }
    public string _SelectSQL { get { return "SELECT * FROM [tbChangeOfNameCorporateAttachment]"; } }
    #endif
    public override string ToString()
    {
      return this.ToStringUrlParameters()
        .Replace("EntryID=", "id=")
        .Replace("_SysRef=", "sysRef=")
        .Replace("&", "")
        ;
    }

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

    #if REPEAT // built in ChangeOfNameCorporateAttachment.cs
    public string ToStringUrlParameters(bool withParents = false)
    {
      return "&"
                        + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
        + (ChangeOfNameCorporateFK < 1 ? "" : (withParents ? ChangeOfNameCorporateChangeOfNameCorporateFK.ToStringUrlParameters(withParents) + "&" : "ChangeOfNameCorporateFK=" + ChangeOfNameCorporateFK.ToString() + "&"))
        + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
        + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&")
        + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
        + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
        + (!AttachmentType.HasValue ? "" : (withParents ? ChangeOfNameCorporateAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&"))
        + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
        + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
        + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
        + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
        + "_IsDeleted=" + IsDeleted.ToString() + "&"
        + "_SysRowVersion=" + SysRowVersion.ToString() + "&"
        + (string.IsNullOrEmpty(SysRef) ? "" : "_SysRef=" + SysRef + "&") + "&"
                       ;
    }
    #endif

    public string ToStringUrl()
    {
      return this.ToStringUrlParameters()
      .Replace("&", "")
      .Replace("&", "")
      .Replace("&", "")
        ;
    }

    #region Parent Methods

    #if REPEAT // built in ChangeOfNameCorporateAttachment.cs
    [ForeignKey("ChangeOfNameCorporateFK"), InverseProperty("ChangeOfNameCorporateAttachmentChangeOfNameCorporateFKs")]
    public virtual ChangeOfNameCorporate ChangeOfNameCorporateChangeOfNameCorporateFK
    {
      get
      {
        if (ChangeOfNameCorporateFK < 1) { return null; }
        return _ChangeOfNameCorporateChangeOfNameCorporateFK ?? (_ChangeOfNameCorporateChangeOfNameCorporateFK = Services.DTO.ChangeOfNameCorporate_X("SELECT * FROM tbChangeOfNameCorporate WHERE EntryID=" + ChangeOfNameCorporateFK.ToString()).FirstOrDefault());
      }
    }
    #endif

    #if REPEAT // built in ChangeOfNameCorporateAttachment.cs
    [ForeignKey("AttachmentType"), InverseProperty("ChangeOfNameCorporateAttachmentAttachmentTypes")]
    public virtual ChangeOfNameCorporateAttachmentType ChangeOfNameCorporateAttachmentTypeAttachmentType
    {
      get
      {
        if (!AttachmentType.HasValue) { return null; }
        return _ChangeOfNameCorporateAttachmentTypeAttachmentType ?? (_ChangeOfNameCorporateAttachmentTypeAttachmentType = Services.DTO.ChangeOfNameCorporateAttachmentType_X("SELECT * FROM tbChangeOfNameCorporateAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
      }
    }
    #endif
    #endregion

    #region SP Mapper
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "DECLARE @Return_Value int; EXEC @Return_Value = " + Models.ChangeOfNameCorporateAttachment.SysDataSP +
      " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
       + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
      + ",@pSearch=" + MyCode.Utils.valNull(search)
      + ",@pPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture.NumberFormat)
      + ",@pPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture.NumberFormat)
      ;
    }

    public static string RowFirst(int id, string search = "")
    {
      return "DECLARE @Return_Value int; EXEC @Return_Value = " + Models.ChangeOfNameCorporateAttachment.SysDataSP +
      " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
       + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
      + ",@pSearch=" + MyCode.Utils.valNull(search)
      + ",@pRowFirst=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat)
      ;
    }

    public static string RowLast(int id, string search = "")
    {
      return "DECLARE @Return_Value int; EXEC @Return_Value = " + Models.ChangeOfNameCorporateAttachment.SysDataSP +
      " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
       + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
      + ",@pSearch=" + MyCode.Utils.valNull(search)
      + ",@pRowLast=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat)
      ;
    }

    public static string RowPrevious(int id, string search = "")
    {
      return "DECLARE @Return_Value int; EXEC @Return_Value = " + Models.ChangeOfNameCorporateAttachment.SysDataSP +
      " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
       + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
      + ",@pSearch=" + MyCode.Utils.valNull(search)
      + ",@pRowPrevious=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat)
      ;
    }

    public static string RowNext(int id, string search = "")
    {
      return "DECLARE @Return_Value int; EXEC @Return_Value = " + Models.ChangeOfNameCorporateAttachment.SysDataSP +
      " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
       + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
      + ",@pSearch=" + MyCode.Utils.valNull(search)
      + ",@pRowNext=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat)
      ;
    }
    #endregion
  }

  public partial class ChangeOfNameCorporateAttachment_Search
  {
    #if REPEAT // built in ChangeOfNameCorporateAttachment.cs
    private string SysDataSP = "ERP_ChangeOfNameCorporateAttachment_SysData";
    #endif

    public ChangeOfNameCorporateAttachment_Search()
    {
    }

    public string Search()
    {
      return "DECLARE @Return_Value int; EXEC @Return_Value = " + SysDataSP +
      " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
       + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
      + (!EntryID_1.HasValue ? "" : ",@pEntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
      + (!EntryID_2.HasValue ? "" : ",@pEntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
      + (!ChangeOfNameCorporateFK_1.HasValue ? "" : ",@pChangeOfNameCorporateFK_1=" + MyCode.Utils.valNull(ChangeOfNameCorporateFK_1.ToString(), true))
      + (!ChangeOfNameCorporateFK_2.HasValue ? "" : ",@pChangeOfNameCorporateFK_2=" + MyCode.Utils.valNull(ChangeOfNameCorporateFK_2.ToString(), true))
            + (Filename_1 == null ? "" : ",@pFilename_1=" + MyCode.Utils.valNull(Filename_1))
      + (!FileSize_1.HasValue ? "" : ",@pFileSize_1=" + MyCode.Utils.valNull(FileSize_1.ToString(), true))
      + (!FileSize_2.HasValue ? "" : ",@pFileSize_2=" + MyCode.Utils.valNull(FileSize_2.ToString(), true))
            + (MimeType_1 == null ? "" : ",@pMimeType_1=" + MyCode.Utils.valNull(MimeType_1))
            + (Notes_1 == null ? "" : ",@pNotes_1=" + MyCode.Utils.valNull(Notes_1))
      + (!AttachmentType_1.HasValue ? "" : ",@pAttachmentType_1=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
      + (!AttachmentType_2.HasValue ? "" : ",@pAttachmentType_2=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
      ;
    }
  }
}
