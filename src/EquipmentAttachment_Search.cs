using System;
using System.Web;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;


using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  public partial class EquipmentAttachment_Search 
  {

    #if REPEAT // built in EquipmentAttachmentModels.cs
    public string SysDataSP { private get; set; } = TABLE.ERP_SYS.Name + "." + TABLE.ERP_SYS.SP.ALL_tbEquipmentAttachment;
    #endif

    public EquipmentAttachment_Search() { }
    #if REPEAT // built in EquipmentAttachmentModels.cs
    public int? EntryID_1 { get; set; }
	public int? EntryID_2 { get; set; } 
	public int? EquipmentFK_1 { get; set; } 
	public int? EquipmentFK_2 { get; set; } 
	public string Filename_1 { get; set; } 
	public string Filename_2 { get; set; } 
	public int? FileSize_1 { get; set; } 
	public int? FileSize_2 { get; set; } 
	public string MimeType_1 { get; set; } 
	public string MimeType_2 { get; set; } 
	public string Notes_1 { get; set; } 
	public string Notes_2 { get; set; } 
	public int? AttachmentType_1 { get; set; } 
	public int? AttachmentType_2 { get; set; } 
    #endif
	

    public String Search()
    {
      string result = "EXEC "+ SysDataSP + " @EntryID_1='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@EntryID_2='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
        (EntryID_1  == null ? "" : "',@EntryID_1='" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) )+
        (EntryID_2  == null ? "" : "',@EntryID_2='" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) )+
        (EquipmentFK_1  == null ? "" : "',@EquipmentFK_1='" + ErpWeb.Services.MyCode.Utils.valNull(EquipmentFK_1.ToString(), true) )+
        (EquipmentFK_2  == null ? "" : "',@EquipmentFK_2='" + ErpWeb.Services.MyCode.Utils.valNull(EquipmentFK_2.ToString(), true) )+
        (Filename_1  == null ? "" : "',@Filename_1='" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(Filename_1) )+
        (FileSize_1  == null ? "" : "',@FileSize_1='" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) )+
        (FileSize_2  == null ? "" : "',@FileSize_2='" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) )+
        (MimeType_1  == null ? "" : "',@MimeType_1='" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(MimeType_1) )+
        (Notes_1  == null ? "" : "',@Notes_1='" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(Notes_1) )+
        (AttachmentType_1  == null ? "" : "',@AttachmentType_1='" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) )+
        (AttachmentType_2  == null ? "" : "',@AttachmentType_2='" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) )+

        "'";


      return result;

    }
  }
}
