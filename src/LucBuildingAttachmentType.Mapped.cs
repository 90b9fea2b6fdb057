/*
 * Maps one row of tbLucBuildingAttachmentType and builds text forms of it plus SQL command
 * strings. ToStringUrlParameters is the single source for the text forms: ToString, ToStringJson
 * and ToStringUrl each take its query string and rewrite it with string replacements. Every static
 * command builder starts with "exec", then the shared SysDataSP procedure name, then the current
 * session's user and session IDs and the fixed table name. Child attachment rows are loaded
 * asynchronously and keyed on EntryID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbLucBuildingAttachmentType", Schema="dbo")]
    public partial class LucBuildingAttachmentType
    {
        public LucBuildingAttachmentType() {
        }

        /// <summary>
        /// Database identity value. A new, unsaved object has 0, which ToStringUrlParameters writes
        /// as -1.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        
        [Display(Name = "Luc Building Attachment Type Name")]
        [Required]
        [MaxLength(150)]
        public String LucBuildingAttachmentTypeName { get; set; }
        
        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }
        
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }
        
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        // Columns read by BusinessLogic.LocationType-LucBuildingAttachmentType.cs that no file declared.
        public String SysRef { get; set; }
        /// <summary>
        /// SysRef and TaxpayerFK are not written by ToStringUrlParameters, so none of the string
        /// forms include them.
        /// </summary>
        public Int32? TaxpayerFK { get; set; }
        
        public String _ModelName => "LucBuildingAttachmentType";
        
        public String _TableName => "tbLucBuildingAttachmentType";
        
        /// <summary>
        /// The trailing space lets a caller append arguments directly after the procedure name.
        /// </summary>
        public String _SelectSQL => "exec spLucBuildingAttachmentType_Rows ";
        
        /// <summary>
        /// Example: "?EntryID=5&amp;IsRequired=True" becomes EntryID5", "IsRequiredTrue. The "?" is
        /// removed, each "&amp;" becomes a quote-comma-quote separator, and every "=" is dropped.
        /// </summary>
        public override string ToString()
            => ToStringUrlParameters(false)
                .Replace("?", "")
                .Replace("&", @""", """)
                .Replace("=", "");
        
        /// <summary>
        /// Same rewriting as ToString, except each "=" becomes a quote, colon and space so that
        /// name and value pairs read like JSON members. Encoded spaces and colons are also decoded.
        /// </summary>
        public string ToStringJson(bool withParents = true)
            => ToStringUrlParameters(withParents)
        .Replace("?", "")
        .Replace("&", @""", """)
        .Replace("=", @""": """)
        .Replace("%20", " ")
        .Replace("%3A", @":");

        /// <summary>
        /// Empty names and null audit fields are omitted, while the flags and SysRowVersion are
        /// always written. Example: EntryID 0, name "Roof", IsRequired true, IsDeleted false,
        /// SysRowVersion 3 gives
        /// "?EntryID=-1&amp;LucBuildingAttachmentTypeName=Roof&amp;IsRequired=True&amp;IsDeleted=False&amp;SysRowVersion=3".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
             => "?EntryID=" + (EntryID < 1 ? "-1" : EntryID.ToString()) +
                (String.IsNullOrEmpty(LucBuildingAttachmentTypeName) ? 
                "" : "&LucBuildingAttachmentTypeName=" + LucBuildingAttachmentTypeName + "") + 
                "&IsRequired=" + IsRequired.ToString() + "" + 
                (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") + 
                (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "") + 
                (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") + 
                (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "") + 
                "&IsDeleted=" + IsDeleted.ToString() + 
                "&SysRowVersion=" + SysRowVersion.ToString() + "";

        /// <summary>
        /// Removes "?", "Child=" and every "&amp;", which joins all the pairs into one unbroken
        /// string.
        /// </summary>
        public string ToStringUrl()
            => ToStringUrlParameters(false)
                .Replace("?", "")
                .Replace("Child=", "")
                .Replace("&", "");

        public virtual async Task<ICollection<LucBuildingAttachment>> LucBuildingAttachmentAttachmentTypes(
            string sqlFilter = "")
        {
            // Passes the column name "AttachmentType", this row's EntryID and the caller's
            // sqlFilter unchanged to DataHelper.
            var result = await DataHelper.ObjectListAsync<LucBuildingAttachment>(null,
                 "AttachmentType", EntryID,
                sqlFilter);
            var listLucBuildingAttachment = new List<LucBuildingAttachment>();
            foreach (var rec in result)
                listLucBuildingAttachment.Add(rec);
            // The rows are copied into a list, and an array of them is returned as the
            // ICollection.
            return listLucBuildingAttachment.ToArray<LucBuildingAttachment>();
        }

        /// <summary>
        /// Static and read once from the SysDataSP app setting. Assigning it changes the procedure
        /// named by every builder below, for all instances.
        /// </summary>
        public static String SysDataSP { private get; set; } = ConfigurationManager.AppSettings["SysDataSP"];
        
        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
            => "exec " + SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @TableName = 'tbLucBuildingAttachmentType', @Search=" + Utils.valNull(search) +
            ", @Start_PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
            ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        
        public static String RowFirst(int id, String search = "")
             => "exec " + SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @TableName = 'tbLucBuildingAttachmentType', @Search=" + Utils.valNull(search) +
            ", @EntryID_1=" + id.ToString(CultureInfo.InvariantCulture);
        
        public static String RowLast(int id, String search = "")
            => "exec " + SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @TableName = 'tbLucBuildingAttachmentType', @Search=" + Utils.valNull(search) +
            ", @EntryID_2=" + id.ToString(CultureInfo.InvariantCulture);

        public static String RowPrevious(int id, String search = "")
            => "exec " + SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @TableName = 'tbLucBuildingAttachmentType', @Search=" + Utils.valNull(search) +
            ", @EntryID_100=" + id.ToString(CultureInfo.InvariantCulture);

        public static String RowNext(int id, String search = "")
            => "exec " + SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @TableName = 'tbLucBuildingAttachmentType', @Search=" + Utils.valNull(search) +
            ", @EntryID_101=" + id.ToString(CultureInfo.InvariantCulture);
    }
}
