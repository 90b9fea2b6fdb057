using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    /// <summary> 
    /// A POCO entity class mapping to the [tbQuestionBankAttachmentType] table.
    /// 
    /// Returns: QuestionBankAttachmentType
    /// </summary>
    [Table("tbQuestionBankAttachmentType", Schema = "dbo")]
    public partial class QuestionBankAttachmentType
    {
        ///<summary>
        /// (Primary key)
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; }
        ///<summary>
        /// Maximum Length (150)
        /// Name
        /// </summary>
        [MaxLength(150)]
        [Required]
        [Display(Name = "Question Bank Attachment Type Name")]
        public string QuestionBankAttachmentTypeName { get; set; }
        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired { get; set; }
        ///<summary>
        /// Created By
        /// Who created the record.
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        ///<summary>
        /// Created On
        /// The date and time when the record was inserted.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        ///<summary>
        /// Updated By
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        ///<summary>
        /// Updated On
        /// The date and time when the record was updated.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Is Deleted
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        [HiddenInput()]
        ///<summary>
        /// Sys Row Version
        /// </summary>
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        #if REPEAT // built in QuestionBankAttachmentType.cs
        public string _ModelName { get { return ("QuestionBankAttachmentType"); } }
        public string _TableName { get { return ("tbQuestionBankAttachmentType"); } }
        public string _SelectSQL { get { return ("SELECT * FROM [dbo].[vQuestionBankAttachmentType] AS [Extent1]"); } }
        #endif
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "|").Replace("=", ":").Replace("?", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "|").Replace("=", ":").Replace("{", "{'").Replace("|", "','").Replace(":", "':'");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            string _Part = "?";
            _Part += "EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&";
            _Part += "QuestionBankAttachmentTypeName=" + (string.IsNullOrEmpty(QuestionBankAttachmentTypeName) ? "" : $"{QuestionBankAttachmentTypeName}") + "&";
            _Part += "IsRequired=" + IsRequired.ToString() + "&";
            _Part += "CreatedBy=" + (!CreatedBy.HasValue ? "" : $"{CreatedBy}") + "&";
            _Part += "CreatedOn=" + (!CreatedOn.HasValue ? "" : $"{CreatedOn}") + "&";
            _Part += "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : $"{UpdatedBy}") + "&";
            _Part += "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : $"{UpdatedOn}") + "&";
            _Part += "IsDeleted=" + IsDeleted.ToString() + "&";
            _Part += "SysRowVersion=" + SysRowVersion.ToString() + "";
            return _Part;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("EntryID=", "").Replace("&", "");
        }
        /// <summary>
        /// Get child. QuestionBankAttachments, matched by [tbQuestionBankAttachment].[AttachmentType] , [tbQuestionBankAttachmentType].[EntryID]
        ///
        /// Returns: ICollection QuestionBankAttachment
        /// </summary>
        public virtual async Task<ICollection<QuestionBankAttachment>> QuestionBankAttachmentAttachmentTypes(string sqlFilter = "")
        {
            var list = await DTO.QuestionBankAttachment(QuestionBankAttachment.ALL(pageSize: 150));
            list = list.FindAll(child => child.AttachmentType == EntryID);
            return list;
        }
        public static string SysDataSP { set; private get; } = "EXECUTE [sp_SysDataWeb]";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " " + SysDataSP +
            " @UserName='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            "' ,@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
            "'" +
            ",@search=" + MyCode.Utils.valNull(search) + 
            ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" +
            ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return " " + SysDataSP +
            " @UserName='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            "' ,@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
            "'" +
            ",@search=" + MyCode.Utils.valNull(search) + 
            ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return " " + SysDataSP +
            " @UserName='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            "' ,@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
            "'" +
            ",@search=" + MyCode.Utils.valNull(search) + 
            ",@lastid=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return " " + SysDataSP +
            " @UserName='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            "' ,@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
            "'" +
            ",@search=" + MyCode.Utils.valNull(search) + 
            ",@previousId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return " " + SysDataSP +
            " @UserName='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            "' ,@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
            "'" +
            ",@search=" + MyCode.Utils.valNull(search) + 
            ",@nextId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
    }
}
