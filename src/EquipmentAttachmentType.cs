/*
 * Maps the dbo.tbEquipmentAttachmentType table to an entity and adds text helpers around it.
 * ToStringUrlParameters writes the main fields as a pipe-delimited string of &Name=value pairs,
 * and ToString, ToStringJson and ToStringUrl each rewrite that string with plain text
 * replacements. The static builders return EXEC command text for the stored procedure named in
 * SysDataSP, and each one first passes the session's user id and session id, with "0" as the
 * fallback given to GetSessionValue. A related-rows method builds a SELECT on
 * tbEquipmentAttachment keyed by EntryID and hands it to DTO.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  [Table("tbEquipmentAttachmentType", Schema = "dbo")]
  public partial class EquipmentAttachmentType {

    public EquipmentAttachmentType() {  }
    /// <summary>
    /// _SelectSQL reads every column under the alias [Extent1].
    /// </summary>
    public string _ModelName { get { return "EquipmentAttachmentType"; } }
    public string _TableName { get { return "tbEquipmentAttachmentType"; } }
    public string _SelectSQL { get { return "SELECT * from dbo.[tbEquipmentAttachmentType] AS [Extent1]"; } }


    public override string ToString()
        {
          // Removes every & so the fields run together, and turns the leading |Models. into
          // ||Models.; a $ in a value becomes %24. With EntryID 5 and name Pump the text starts
          // ||Models.EntryID=5EquipmentAttachmentTypeName=Pump.
          string result = (this.ToStringUrlParameters()
                                               .Replace("$", "%24")                                               
                                               .Replace("Models.", "|Models.")
                                               .Replace("&", "")

          );
          return result;
        }

    public string ToStringJson(bool withParents = true)
        {
          // Applies the same $ and Models. rewrites as ToString, but the & separators stay; a
          // quoted "EntryID" becomes "id" and DateTime( becomes datetime(.
          string result = (this.ToStringUrlParameters(withParents)
                                               .Replace("$", "%24")
                                               .Replace("Models.", "|Models.")
                                               .Replace("\"EntryID\"", "\"id\"").Replace("$id", "$ref")
                                               .Replace("DateTime(", "datetime(")
          );

      return result;
        }

    public string ToStringUrlParameters(bool withParents = false)
        {
          // Each nullable field is written either as &Name=null or as &Name=value&, so
          // neighbouring fields are split by &&, and an EntryID below 1 counts as null. IsDeleted
          // and SysRowVersion have no trailing &, and a closing | ends the record. Code,
          // Description and WindowsApp are not written. For EntryID 5 the text opens
          // |Models.&EntryID=5&&EquipmentAttachmentTypeName=.
          string result =
                   "|Models."
                  + (this.EntryID < 1 ? "&EntryID=null" : "&EntryID=" + this.EntryID.ToString() + "&")
                  + (string.IsNullOrEmpty(this.EquipmentAttachmentTypeName) ? "&EquipmentAttachmentTypeName=null" : "&EquipmentAttachmentTypeName=" + EquipmentAttachmentTypeName + "&")
                  + "&IsRequired=" + this.IsRequired.ToString() + "&"              //can not be null
                  + (this.CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + this.CreatedBy.ToString() + "&")
                  + (this.CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + this.CreatedOn.ToString() + "&")
                  + (this.UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "&")
                  + (this.UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "&")
                  + "&IsDeleted=" + this.IsDeleted.ToString()              //can not be null
                  + "&SysRowVersion=" + this.SysRowVersion.ToString()
                  + "|";

      return result;
        }

    public string ToStringUrl()
        {
          // Strips the |Models. prefix, every | and every &, which leaves the name=value pairs
          // joined end to end, e.g. EntryID=5EquipmentAttachmentTypeName=Pump.
          string result = this.ToStringUrlParameters()
                                               .Replace("|Models.", "")
                                               .Replace("|", "")
                                               .Replace("&", "");

          return result;
        }

    public virtual async Task<ICollection<EquipmentAttachment>> EquipmentAttachmentAttachmentTypes(string sqlFilter = "")
    {	
        // The filter is checked before it is used, even when it is empty; a rejected filter throws
        // instead of querying.
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
       // Joins the filter with AND after the key match. For EntryID 7 and filter IsDeleted=0 the
       // query is SELECT * FROM tbEquipmentAttachment WHERE AttachmentType=7 AND IsDeleted=0.
       return DTO.EquipmentAttachment_X("SELECT * FROM tbEquipmentAttachment WHERE AttachmentType=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
    } 

        
        
    
    /// <summary>
    /// Static, so a value set here changes the procedure called by every later ALL and Row* command
    /// in the process; it can only be read from inside the class.
    /// </summary>
    public static string SysDataSP { private get; set; } = TABLE.ERP_SYS.Name + "." + TABLE.ERP_SYS.SP.ALL_tbEquipmentAttachmentType;

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // @pageNo is quoted and @pageSize is not; both use invariant culture, so pageNo 2 and
      // pageSize 25 give ,@pageNo='2',@pageSize=25.
      return "EXEC " + SysDataSP + " @EntryID_1='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@EntryID_2='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@pageNo='" + pageNo.ToString(CultureInfo.InvariantCulture) + "',@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowFirst(int id, string search = "")
    {
      // Passes the row id as @First, with the search text formatted by valNull.
      return "EXEC " + SysDataSP + " @EntryID_1='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@EntryID_2='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@First=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @EntryID_1='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@EntryID_2='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@Last=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @EntryID_1='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@EntryID_2='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@First=null,@Last=null,@Previous=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @EntryID_1='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@EntryID_2='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@First=null,@Last=null,@Previous=null,@Next=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public string Code { get; set; }
    public int? CreatedBy { get; set; }
    public DateTime? CreatedOn { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// The serializer writes values below 1 as null, and the related-rows query uses this value as
    /// the AttachmentType match.
    /// </summary>
    public int EntryID { get; set; }
    public string EquipmentAttachmentTypeName { get; set; }
    /// <summary>
    /// Not nullable, so the serializer always writes it as True or False.
    /// </summary>
    public bool IsDeleted { get; set; }
    public bool IsRequired { get; set; }
    /// <summary>
    /// Written unquoted at the end of the serialized record.
    /// </summary>
    public long SysRowVersion { get; set; }
    public int? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public string WindowsApp { get; set; }
}
  }
