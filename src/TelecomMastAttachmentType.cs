/*
 * Maps a row of dbo.tbTelecomMastAttachmentType to an MVC model and builds the SQL text used to
 * read it. The static methods build EXEC strings for one configurable stored procedure, and each
 * starts with the current session's user and session IDs. An instance method loads the related
 * attachments by this row's EntryID. All the string helpers are built from one query-string
 * rendering of the properties.
 */
using System;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity Framework maps the class to the dbo table, while _TableName below repeats the name
    /// without the schema, so a rename must change both.
    /// </summary>
    [Table("tbTelecomMastAttachmentType", Schema = "dbo")]
    public class TelecomMastAttachmentType
    {
        public TelecomMastAttachmentType()
        {
            
        }
    
        /// <summary>
        /// This is static and shared by every caller, so setting it changes what ALL and all four
        /// Row* methods execute; only this class can read it back.
        /// </summary>
        public static string SysDataSP {private get; set;} = "cTelecomMastAttachmentTypesGetData";
        public static string ALL(string search="", int pageNo=1, int pageSize=25) {
            return " EXEC " + SysDataSP + " @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }    
        public static string RowFirst(int id, string search="") {
            return " EXEC " + SysDataSP + " @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @actionValue=1 " +", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }  
        public static string RowLast(int id, string search="") {
            return " EXEC " + SysDataSP + " @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @actionValue=-1 " +", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search="") {
            return " EXEC " + SysDataSP + " @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @actionValue=2 " +", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        } 
        public static string RowNext(int id, string search="") {
            return " EXEC " + SysDataSP + " @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @actionValue=-2 " +", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    
        /// <summary>
        /// The database assigns this key. A value below 1, such as the 0 on a new instance, is
        /// written as an empty EntryID by the string helpers.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        public int EntryID { get; set; }
        
        [Display(Name = "Telecom Mast Attachment Type Name")]
        [Required]
        [MaxLength(150)]
        public string TelecomMastAttachmentTypeName { get; set; }
        
        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        /// <summary>
        /// Display and edit fields both use dd-MMM-yyyy, so the time part is not shown.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }
    
    
    
    	public string _ModelName {
    		get {
    			return "TelecomMastAttachmentType";
             }
    	}
        public string _TableName {
    		get {
    			return "tbTelecomMastAttachmentType";
             }
    	}
        public string _SelectSQL {
    		get {
    			return "SELECT * FROM " + _TableName;
             }
    	}
        
        
        public virtual async Task<ICollection<TelecomMastAttachment>> TelecomMastAttachmentAttachmentTypes(string sqlFilter = ""){
                string sql1 = " EXEC " + TelecomMastAttachment.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + " @actionValue='TelecomMastAttachmentAttachmentTypes', @FilterID1=" + EntryID;
                return DTO.TelecomMastAttachment(await Utils.V(sql1));

        }
        
        
        /// <summary>
        /// Example: EntryID 5, name Mast and IsRequired true give "EntryID: 5,
        /// TelecomMastAttachmentTypeName: Mast, IsRequired: True, CreatedBy: , ...". Any "=" or
        /// "&amp;" inside the name is rewritten too.
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters(false).Replace("=", ": ").Replace("&", ", ").Replace("?", "");
        }
        
        /// <summary>
        /// Uses the same text, puts a backslash before single quotes and turns square brackets into
        /// braces; the values are not quoted.
        /// </summary>
        public string ToStringJson(bool withParents=true) {
            return ToStringUrlParameters(withParents).Replace("=", ": ").Replace("&", ", ").Replace("'", "\\'").Replace("[", "{").Replace("]", "}");
        }   
        
        /// <summary>
        /// Every property is always written, in a fixed order. Null or unset values keep their key
        /// with an empty value, and dates use DateTime's default format in the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false) {
            return 
                "?" +
    	        ((EntryID < 1) ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&") + 
             	((string.IsNullOrEmpty(TelecomMastAttachmentTypeName)) ? "TelecomMastAttachmentTypeName=&" : "TelecomMastAttachmentTypeName=" + TelecomMastAttachmentTypeName + "&") + 
                "IsRequired=" + IsRequired.ToString() + "&" +
    	      	((CreatedBy == null) ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") + 
    	      	((CreatedOn == null) ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") + 
    	      	((UpdatedBy == null) ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + 
    	      	((UpdatedOn == null) ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + 
    	      	"IsDeleted=" + IsDeleted.ToString()  +
                "&SysRowVersion=" + SysRowVersion.ToString() +
    			"";
        }
        /// <summary>
        /// Removes "?", every "&amp;" and the "EntryID=" key, so EntryID 5 gives
        /// "5TelecomMastAttachmentTypeName=MastIsRequired=True..." with the fields run together.
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters(false).Replace("?", "").Replace("EntryID=", "").Replace("&", "");
        }    
}}
