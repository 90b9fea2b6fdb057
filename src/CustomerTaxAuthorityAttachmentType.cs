/*
 * Maps one row of the dbo.tbCustomerTaxAuthorityAttachmentType table to a model used in MVC views,
 * and builds the text of commands that other code runs against the database. The instance side
 * validates and displays fields, flattens them into an ampersand-delimited parameter string that
 * ToString, ToStringJson and ToStringUrl post-process, and loads the attachment rows that point at
 * this type through EntryID. The static side only assembles EXEC strings for the procedure named
 * in SysDataSP, adding the current session's user and session IDs read through Utils; nothing here
 * executes them. SysDataSP is static, so a change to it affects every later call in the process.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbCustomerTaxAuthorityAttachmentType", Schema = "dbo")]
    public class CustomerTaxAuthorityAttachmentType
    {
        #region generated properities getter setters 

        
        /// <summary>
        /// Identity column: the database assigns the value on insert, so a new unsaved object keeps
        /// 0, which ToStringUrlParameters treats as absent because it skips values below 1.
        /// </summary>
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID {get; set;} // int
        
        
        [Required]
        [MaxLength(150)]
        [Display(Name = "Customer Tax Authority Attachment Type Name")]
        public string CustomerTaxAuthorityAttachmentTypeName {get; set;} // nvarchar
        
        
        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired {get; set;} // bit
        
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy {get; set;} // int
        
        
        [Display(Name = "Created On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn {get; set;} // datetime
        
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy {get; set;} // int
        
        
        [Display(Name = "Updated On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn {get; set;} // datetime
        
        
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted {get; set;} // bit
        
        
        /// <summary>
        /// Rendered as a hidden input so an edit form carries the stored value back with the post.
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion {get; set;} // timestamp
        
        #endregion

        public string _ModelName { get { return "CustomerTaxAuthorityAttachmentType"; } }

        public string _TableName { get { return "tbCustomerTaxAuthorityAttachmentType"; } }

        /// <summary>
        /// Reads every row with no filter, so rows flagged IsDeleted are included too.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [tbCustomerTaxAuthorityAttachmentType]"; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"&lt;", @"<").Replace(@"&gt;", @">").Replace("&amp;", "");
        }

        /// <summary>
        /// Takes the parameter string and turns the HTML entities for &lt;, &gt;, &amp;, double
        /// quote and apostrophe back into those characters; the result keeps the ampersand-pair
        /// layout.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"&lt;", "<").Replace(@"&gt;", ">").Replace(@"&amp;", "&").Replace(@"&quot;", "\"").Replace(@"&#39;", "'");
        }

        /// <summary>
        /// Emits each field as an "&amp;Name=value&amp;" pair, leaving out EntryID below 1, a null
        /// or empty name and any null nullable field, while IsRequired, IsDeleted and SysRowVersion
        /// always appear; values are appended as their ToString text. Example: EntryID 5, name
        /// Lease, IsRequired true, IsDeleted false, SysRowVersion 0, the rest null gives
        /// "&amp;&amp;EntryID=5&amp;&amp;CustomerTaxAuthorityAttachmentTypeName=Lease&amp;&amp;IsRequired=True&amp;&amp;IsDeleted=False&amp;&amp;SysRowVersion=0&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return   "" + "&" +
                    "" + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "&") + "" +
                    "" + (string.IsNullOrEmpty(CustomerTaxAuthorityAttachmentTypeName) ? "" : "&CustomerTaxAuthorityAttachmentTypeName=" + CustomerTaxAuthorityAttachmentTypeName + "&") + "" +
                    "&IsRequired=" + IsRequired.ToString() + "&" +
                    "" + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&") + "" +
                    "" + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&") + "" +
                    "" + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") + "" +
                    "" + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") + "" +
                    "&IsDeleted=" + IsDeleted.ToString() + "&" +
                    "&SysRowVersion=" + SysRowVersion.ToString() + "&" +
                "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("?", "").Replace("&amp;", "");
        }

        #region generate childs functions

        /// <summary>
        /// The filter is checked by CRUD.IsFilterCondition, and the call throws before any query is
        /// built when that check fails; a non-empty filter is appended after AND to the key match.
        /// Example: EntryID 7 with filter "IsDeleted = 0" yields WHERE
        /// CustomerTaxAuthorityAttachmentTypeID_PK = 7 AND IsDeleted = 0.
        /// </summary>
        public async virtual Task<ICollection<CustomerTaxAuthorityAttachment>> CustomerTaxAuthorityAttachmentAttachmentTypes(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await Utils.GetModelsAsync<CustomerTaxAuthorityAttachment>(0, "SELECT * FROM [tbCustomerTaxAuthorityAttachment] WHERE CustomerTaxAuthorityAttachmentTypeID_PK = " + EntryID + (sqlFilter == "" ? "" : " AND " + sqlFilter));
        }

        #endregion

        #region static functions 
        // Stored procedure for search/list (all data)
        public static string SysDataSP { private get;  set; } = "dbSys_USP";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " API_Cmd=@WelnevoAPI_Cmd "
                +  ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)  
                +  ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))  
                +  ",@ControlFilter=" + Utils.valNull(search) 
                +  ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)  
                +  ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        // Stored procedure for FTR (first | previous | next | last) for row
        public static string RowFirst(int id, string search = "")
        { 
            return "EXEC " + SysDataSP + " API_Cmd=@WelnevoAPI_Cmd "
                +  ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)  
                +  ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))   
                + ",@ControlFilter=" + Utils.valNull(search) 
                + ",@StartEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        { 
            return "EXEC " + SysDataSP + " API_Cmd=@WelnevoAPI_Cmd "
                +  ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)  
                +  ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))   
                + ",@ControlFilter=" + Utils.valNull(search)                 + ",@EndEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        { 
            return "EXEC " + SysDataSP + " API_Cmd=@WelnevoAPI_Cmd "
                +  ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)  
                +  ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))   
                + ",@ControlFilter=" + Utils.valNull(search)                 + ",@PreviousEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        { 
            return "EXEC " + SysDataSP + " API_Cmd=@WelnevoAPI_Cmd "
                +  ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)  
                +  ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))   
                + ",@ControlFilter=" + Utils.valNull(search)                 + ",@NextEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
             
    }
        
}
