#pragma warning disable 1591
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Threading.Tasks;
    
    // TaxAuditAttachmentType
    /// <summary>
    /// tbTaxAuditAttachmentType
    /// </summary>
    [Table("tbTaxAuditAttachmentType", Schema = "dbo")]
    public partial class TaxAuditAttachmentType
    {
    	
    	#if REPEAT // built in TaxAuditAttachmentType.PropertiesAndQueries.cs
    	public int EntryID { get; set; }
    	public string TaxAuditAttachmentTypeName { get; set; }
    	public bool IsRequired { get; set; }
    	public int? CreatedBy { get; set; }
    	public DateTime? CreatedOn { get; set; }
    	public int? UpdatedBy { get; set; }
    	public DateTime? UpdatedOn { get; set; }
    	public bool IsDeleted { get; set; }
    	#endif
    	public long SysRowVersion { get; set; }
    
    	public TaxAuditAttachmentType() { } // Constructor
    
    	public string _ModelName { get { return "TaxAuditAttachmentType"; } }
    	public string _TableName { get { return "tbTaxAuditAttachmentType"; } }
    	public string _SelectSQL { get { return c.SqlTaxAuditAttachmentTypeSelect; } }
    
    	public override string ToString() => ToStringUrlParameters()
    				.Replace(@"""", @"â€""").Replace(@"ğ”³‹", "?")
    				.Replace("&", "");
    
    	public string ToStringJson(bool withParents = true)
      => ToStringUrlParameters(withParents)
          .Replace(@"""", @"â€""").Replace(@"ğ”³‹", "?")
          .Replace(@"{", @"&#123;").Replace(@"}", @"&#125;")
          .Replace("TaxAuditAttachmentType/?", "");
    
    	public string ToStringUrlParameters(bool withParents = false)
      => "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
    	(string.IsNullOrEmpty(TaxAuditAttachmentTypeName) ? "" : "TaxAuditAttachmentTypeName=" + TaxAuditAttachmentTypeName + "&") +
        	"IsRequired=" + IsRequired + "&" + 
        	(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
            (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
            (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
            (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
        	"IsDeleted=" + IsDeleted + "&" +
        	"SysRowVersion=" + SysRowVersion + "&";
        	
    	public string ToStringUrl() => ToStringUrlParameters()
    		.Replace("?", "").Replace("TaxAuditAttachmentType/?", "").Replace("&", "");
    				
    	public virtual async Task<ICollection<TaxAuditAttachment>> TaxAuditAttachmentAttachmentTypes(string sqlFilter = "")
      => DTO.TaxAuditAttachment_X(@"WHERE(tbTaxAuditAttachment.AttachmentTypeFK=" + EntryID + @")" + sqlFilter);

        #region " _ / Search /_ "
        
        #if REPEAT // built in TaxAuditAttachmentType.PropertiesAndQueries.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) // Search All:
          => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, c.Debugger) + ", " + 
    				 Utils.GetSessionValue(Sessions.SessionID, c.Debugger) + @",
    				" + Utils.valNull(search) + @", 'ALL',
    				" + pageNo.ToString(CultureInfo.InvariantCulture) + @", " + pageSize.ToString(CultureInfo.InvariantCulture);
        #endif
    
    	public static string RowFirst(int id, string search = "") // Search FIRST Record:
          => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, c.Debugger) + ", " + 
    				 Utils.GetSessionValue(Sessions.SessionID, c.Debugger) + @",
    				" + Utils.valNull(search) + @", 'FIRST',
    				1, 1,
    				@from_id = " + id.ToString(CultureInfo.InvariantCulture);

    	public static string RowLast(int id, string search = "") // Search LAST Record:
          => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, c.Debugger) + ", " + 
    				 Utils.GetSessionValue(Sessions.SessionID, c.Debugger) + @",
    				" + Utils.valNull(search) + @", 'LAST',
    				1, 1, 
    				@from_id = " + id.ToString(CultureInfo.InvariantCulture);
    	
    	public static string RowPrevious(int id, string search = "") // Search PREVIOUS Record:
          => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, c.Debugger) + ", " + 
    				 Utils.GetSessionValue(Sessions.SessionID, c.Debugger) + @",
    				" + Utils.valNull(search) + @", 'PREVIOUS',
    				1, 1, 
    				" + id.ToString(CultureInfo.InvariantCulture);
    
    	public static string RowNext(int id, string search = "") // Search NEXT Record: 
          => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, c.Debugger) + ", " + 
    				 Utils.GetSessionValue(Sessions.SessionID, c.Debugger) + @",
    				" + Utils.valNull(search) + @", 'NEXT',
    				1, 1, 
    				" + id.ToString(CultureInfo.InvariantCulture);
        #endregion

        // End of TaxAuditAttachmentType
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    // Here we create the model for the search page: TaxAuditAttachmentType_Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxAuditAttachmentType_Search
    {
    
    	public int? EntryID_1 { get; set; }
    	public int? EntryID_2 { get; set; }
    	public string TaxAuditAttachmentTypeName_1 { get; set; }
    	public bool? IsRequired_1 { get; set; }
    	private string _ModelName { get { return "TaxAuditAttachmentType"; } }
    
    	public TaxAuditAttachmentType_Search() { } // Constructor
    
    	public string Search()
      => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, c.Debugger) + ", " + 
         Utils.GetSessionValue(Sessions.SessionID, c.Debugger) +
          (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
          (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
          (TaxAuditAttachmentTypeName_1 == null ? "" : ", @TaxAuditAttachmentTypeName_1 = " + Utils.valNull(TaxAuditAttachmentTypeName_1, false)) +
          (!IsRequired_1.HasValue ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true));

    	// End of Search
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
#pragma warning restore 1591
