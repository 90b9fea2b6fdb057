/*
 * Holds optional filter values for equipment attachment types and turns them into one EXEC command
 * for the stored procedure. Search starts with the session's user id and session id, then appends
 * a named parameter for EntryID_1, EntryID_2, EquipmentAttachmentTypeName_1 or IsRequired_1
 * whenever that value is not null.
 */
using System;
using System.Web;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Exclude keeps MVC model binding from filling SysDataSP from request data, so only code can
  /// change the procedure name.
  /// </summary>
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public class EquipmentAttachmentType_Search 
  {

    public string SysDataSP { private get; set; } = TABLE.ERP_SYS.Name + "." + TABLE.ERP_SYS.SP.ALL_tbEquipmentAttachmentType;

    public EquipmentAttachmentType_Search() { }
    public int? EntryID_1 { get; set; }
	public int? EntryID_2 { get; set; } 
	public string EquipmentAttachmentTypeName_1 { get; set; } 
	public string EquipmentAttachmentTypeName_2 { get; set; } 
	public bool? IsRequired_1 { get; set; } 
	public bool? IsRequired_2 { get; set; } 
	

    public String Search()
    {
      // Each appended piece opens with a quote that closes the previous value, and the final "'"
      // closes the last one. With only IsRequired_1 = true set, the text ends @EntryID_2='<session
      // id>',@IsRequired_1=' plus valNull("True", true) plus '. Names pass through ReplaceQuote
      // and the other values through valNull.
      string result = "EXEC "+ SysDataSP + " @EntryID_1='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@EntryID_2='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
        (EntryID_1  == null ? "" : "',@EntryID_1='" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) )+
        (EntryID_2  == null ? "" : "',@EntryID_2='" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) )+
        (EquipmentAttachmentTypeName_1  == null ? "" : "',@EquipmentAttachmentTypeName_1='" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(EquipmentAttachmentTypeName_1) )+
        (IsRequired_1  == null ? "" : "',@IsRequired_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true) )+

        "'";


      return result;

    }
  }
}
