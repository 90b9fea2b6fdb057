using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbFuelVoucherUsage", Schema = "dbo")]
    public partial class FuelVoucherUsage
    {
    	  
        #if REPEAT // built in FuelVoucherUsage.designer.cs
        public string _ModelName { get { return "FuelVoucherUsage" ; } }
        public string _TableName { get { return "tbFuelVoucherUsage" ; } }
        public string _SelectSQL { get { return "SELECT [Entry_ID],[FuelSupplierOutlet],[FuelVoucherAllocationFK],[UsageDate],[AmountConsumed],[EncryptedCardPIN],[Created_By],[Created_On],[Updated_By],[Updated_On],[Is_Deleted],[Sys_Row_Version],[Sys_Ref] FROM [dbo].[tbFuelVoucherUsage]"; } }
        #endif
        ///<summary>
        ///This returns the object as string.
        ///</summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "\\\"").Replace("&", "%26").Replace("#", "");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("&", "%26").Replace("?", "").Replace(",", "&quot;").Replace("#", "");
        }
        
        public string ToStringUrlParameters(bool withParents = false)
        {
        	return
        	"?" +
        	(EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "" : "_=1") +
        	(this.FuelSupplierOutlet< 1 ? "&FuelSupplierOutlet=" : "&FuelSupplierOutlet=" + this.FuelSupplierOutlet.ToString() + "") +
        	(FuelVoucherAllocationFK< 1 ? "" : !withParents ? "&FuelVoucherAllocationFK=" + FuelVoucherAllocationFK.ToString() + "" : "&FuelVoucherAllocationFuelVoucherAllocationFK=" + FuelVoucherAllocationFuelVoucherAllocationFK.ToStringUrlParameters(withParents) + "") +
        	"&UsageDate=" + UsageDate.ToString() + "" +
        	(AmountConsumed== 0 ? "&AmountConsumed=" : "&AmountConsumed=" + AmountConsumed.ToString() + "") +
        	(string.IsNullOrEmpty(EncryptedCardPIN) ? "&EncryptedCardPIN=" : "&EncryptedCardPIN=" + EncryptedCardPIN + "") +
        	(!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "") +
        	(!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "") +
        	(!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
        	(!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
        	"&IsDeleted=" + IsDeleted.ToString() + 
        	"&SysRowVersion=" + SysRowVersion.ToString() + "" +
        	(string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "") +
        	"#";
        }
        
        
        public string ToStringUrl()
        {
        	return ToStringUrlParameters(false).Replace("?", "").Replace("#", "").Replace("&", "");
        }
        
        
        #region Additional Fields (not mapped to the database)
    
            private FuelVoucherAllocation m_FuelVoucherAllocationFuelVoucherAllocationFK;
        #endregion
        #region Additional Fields (mapped to the database)
        
            #if REPEAT // built in FuelVoucherUsage.designer.cs
            [ForeignKey("FuelVoucherAllocationFK")]
            [InverseProperty("FuelVoucherUsageFuelVoucherAllocationFKs")]
            public virtual FuelVoucherAllocation FuelVoucherAllocationFuelVoucherAllocationFK
            {
                get
                {
                    return FuelVoucherAllocationFK < 1 ? null :m_FuelVoucherAllocationFuelVoucherAllocationFK != null ? m_FuelVoucherAllocationFuelVoucherAllocationFK: m_FuelVoucherAllocationFuelVoucherAllocationFK =
                    ErpWeb.Services.Models.DTO.FuelVoucherAllocation_X("SELECT * FROM tbFuelVoucherAllocation WHERE EntryID = " + FuelVoucherAllocationFK.ToString()).FirstOrDefault();
                }
            }
            #endif
        #endregion
    
        #region Services (All / Rows / RowsWithAddDefaults / RowFirst / RowLast / RowNext / RowPrevious /RowSelectOneDefaults)
        
    
        public static string ALL(string  search = "", int pageNo = 1, int pageSize = 25)
        {
            return "'" + SysDataSP + "' exec ws_tbFuelVoucherUsage_X " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")  + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +  ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    
        public static string RowFirst(int id, string  search = "")
        {
            return "'" + SysDataSP + "' exec ws_tbFuelVoucherUsage_X " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")  + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +  ", 1, 1, 1, 'Entry_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    
        public static string RowLast(int id, string  search = "")
        {
            return "'" + SysDataSP + "' exec ws_tbFuelVoucherUsage_X " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")  + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +  ", 1, 1, 2, 'Entry_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    
        public static string RowPrevious(int id, string  search = "")
        {
            return "'" + SysDataSP + "' exec ws_tbFuelVoucherUsage_X " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")  + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +  ", 1, 1, 3 , 'Entry_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    
        public static string RowNext(int id, string  search = "")
        {
            return "'" + SysDataSP + "' exec ws_tbFuelVoucherUsage_X " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")  + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +  ", 1, 1, 4, 'Entry_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        #endregion
    }
}
