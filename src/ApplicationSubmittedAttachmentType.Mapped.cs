using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>
	/// ApplicationSubmittedAttachmentType model
	/// </summary>
    [Table("tbApplicationSubmittedAttachmentType", Schema = "dbo")]
    public partial class ApplicationSubmittedAttachmentType 
    {
        public ApplicationSubmittedAttachmentType()
        {
            IsDeleted = false;
        }

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }

        [Required]
        [MaxLength(150)]
        [Display(Name = "Application Submitted Attachment Type Name")]
        public string ApplicationSubmittedAttachmentTypeName { get; set; }

        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }


        #if REPEAT // built in ApplicationSubmittedAttachmentType.cs
        public string _ModelName { get { return "ApplicationSubmittedAttachmentType"; } }
        public string _TableName { get { return "tbApplicationSubmittedAttachmentType"; } }
        public string _SelectSQL { get { return "[api].[tbApplicationSubmittedAttachmentType]"; } }
        #endif

        public override string ToString()
        {
            try
            {
                var value = ToStringUrlParameters(false)
                    .Replace("?", "{").Replace("&", ",")
                    .Replace("=", ":") + "}";

                return value;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public string ToStringJson(bool withParents = true)
        {
            try
            {
                var value = ToStringUrlParameters(withParents)
                    .Replace("?", "{").Replace("&", ",")
                    .Replace("=", ":") + "}";

                return value;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            var value = ("?xyz=1" +
                ((EntryID >= 1) ? ("&EntryID=" + this.EntryID) : "") +
                (string.IsNullOrEmpty(this.ApplicationSubmittedAttachmentTypeName) ? "" : "&ApplicationSubmittedAttachmentTypeName=" + this.ApplicationSubmittedAttachmentTypeName + "") +
                "&IsRequired=" + this.IsRequired +
                (!this.CreatedBy.HasValue ? "" : "&CreatedBy=" + this.CreatedBy) +
                (!this.CreatedOn.HasValue ? "" : "&CreatedOn=" + this.CreatedOn) +
                (!this.UpdatedBy.HasValue ? "" : "&UpdatedBy=" + this.UpdatedBy) +
                (!this.UpdatedOn.HasValue ? "" : "&UpdatedOn=" + this.UpdatedOn) +
                "&IsDeleted=" + this.IsDeleted +
                "&SysRowVersion=" + this.SysRowVersion +
                "");

            return value;
        }


        public string ToStringUrl()
        {
            try
            {
                var value = ToStringUrlParameters(false)
                                .Replace("?", "")
                                .Replace("EntryID=", "")
                                .Replace("&", "");

                return value;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the child records from the ApplicationSubmittedAttachment list
        /// </summary>
        public virtual async Task<ICollection<ApplicationSubmittedAttachment>> ApplicationSubmittedAttachmentAttachmentTypes(string sqlFilter = "")
        {
            try
            {
                var parameters = new List<SqlParameter>();
                var sql = ApplicationSubmittedAttachment.SelectSql + " Where t0.SysRowVersion + '|ApplicationSubmittedAttachment|Attachment Types' is not null and t0.IsDeleted=0 and t0.AttachmentType=@" + this.EntryID + " " + sqlFilter + "";
                parameters.Add(new SqlParameter("@" + this.EntryID + "", this.EntryID));
                var list = DTO.ApplicationSubmittedAttachment(await Utils.V(sql, parameters.ToArray()));
                return list;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        private static string _SysDataSP = "tbApplicationSubmittedAttachmentType";
        public static string SysDataSP { private get {return _SysDataSP;} set { _SysDataSP = value;} }
        #if REPEAT // built in ApplicationSubmittedAttachmentType.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "Exec " + SysDataSP + " @UserEntryId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "Exec " + SysDataSP + " @UserEntryId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@Step=" + "First" + ",@Filter1=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "Exec " + SysDataSP + " @UserEntryId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@Step=" + "Last" + ",@Filter1=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "Exec " + SysDataSP + " @UserEntryId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@Step=" + "Previous" + ",@Filter1=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "Exec " + SysDataSP + " @UserEntryId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@Step=" + "Next" + ",@Filter1=" + id.ToString(CultureInfo.InvariantCulture); }
        #endif
    }
}
