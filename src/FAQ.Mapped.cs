using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbFAQ", Schema = "dbo")]
    public partial class FAQ
    {
        

        public FAQ() {  } // constructor


        #region Standard-Properties

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Question")]
        [Required]
        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        public string Question { get; set; }
      
        [DataType(DataType.MultilineText)]
        [MaxLength(4000)]
        [Required] [AllowHtml]
        [Display(Name = "Answer")]
        public string Answer { get; set; }
      
        [Display(Name = "up Vote Count")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? upVoteCount { get; set; }
      
        [Display(Name = "down Vote Count")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? downVoteCount { get; set; }
      
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
      
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
      
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Category")]
        [ForeignKey("CategoryCategoryFK")]
        public int? CategoryFK { get; set; }

      
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

      
        [DataType(DataType.Url)]
        [Display(Name = "Client Url")]
        [MaxLength(150)]
        public string ClientUrl { get; set; }
      

        #endregion

        #if REPEAT // built in FAQ.cs
        public string _ModelName { get { return "FAQ"; } }
        public string _TableName { get { return "vwFAQ"; } }
        public string _SelectSQL { get { return @"SELECT tbFAQ.EntryID, tbFAQ.Question, tbFAQ.Answer, tbFAQ.upVoteCount, tbFAQ.downVoteCount, tbFAQ.CategoryFK, tbFAQ.CreatedBy, tbFAQ.CreatedOn, tbFAQ.UpdatedBy, tbFAQ.UpdatedOn, tbFAQ.IsDeleted, tbFAQ.SysRowVersion, tbFAQ.SysRef, tbFAQ.ClientUrl, tbCategory.CategoryName, vwUsers.UserName FROM tbFAQ LEFT OUTER JOIN tbCategory On tbFAQ.CategoryFK = tbCategory.EntryID LEFT OUTER JOIN vwUsers On tbFAQ.CreatedBy = vwUsers.EntryID"; } }
        #endif


        #if REPEAT // built in FAQ.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(@"&","^").Replace(@"$","|").Replace(@"?", "");
        } // method
        #endif

        #if REPEAT // built in FAQ.cs
        public string ToStringJson(bool withParents=true)
        {
            return this.ToStringUrlParameters(withParents).Replace(@"&", "^").Replace(@"$", "|").Replace(@"\", "").Replace(@"""","").Replace(@"&","");
        } // method
        #endif

        public string ToStringUrlParameters(bool withParents=false)
        {
            string list = "?";
            list += (EntryID>=1)? "EntryID=" + EntryID.ToString() + @"&" : "";
            list += (string.IsNullOrEmpty(Question)) ? "Question=NULL&" : "Question=" + Question + @"&";
            list += (string.IsNullOrEmpty(Answer)) ? "Answer=NULL&" : "Answer=" + Answer + @"&";
            list += (!upVoteCount.HasValue) ? "upVoteCount=NULL&" : "upVoteCount=" + upVoteCount.ToString() + @"&";
            list += (!downVoteCount.HasValue) ? "downVoteCount=NULL&" : "downVoteCount=" + downVoteCount.ToString() + @"&";
            list += (!CreatedBy.HasValue) ? "CreatedBy=NULL&" : "CreatedBy=" + CreatedBy.ToString() + @"&";
            list += (!CreatedOn.HasValue) ? "CreatedOn=NULL&" : "CreatedOn=" + CreatedOn.ToString() + @"&";
            list += (!UpdatedBy.HasValue) ? "UpdatedBy=NULL&" : "UpdatedBy=" + UpdatedBy.ToString() + @"&";
            list += (!UpdatedOn.HasValue) ? "UpdatedOn=NULL&" : "UpdatedOn=" + UpdatedOn.ToString() + @"&";
            list += "IsDeleted=";
            list += IsDeleted.ToString();
            list += @"&";
            list += "SysRowVersion=";
            list += SysRowVersion.ToString();
            list += @"&";
            list += (!CategoryFK.HasValue) ? "" : ((withParents) ? @"CategoryCategoryFK=" +CategoryCategoryFK.ToStringUrlParameters(withParents) + @"&" : "CategoryFK=" + CategoryFK.ToString() + @"&");
            list += (string.IsNullOrEmpty(SysRef)) ? "SysRef=NULL&" : "SysRef=" + SysRef + @"&";
            list += (string.IsNullOrEmpty(ClientUrl)) ? "ClientUrl=NULL" : "ClientUrl=" + ClientUrl + @"&";
            list += @"$";
            return list;
        } // method

        #if REPEAT // built in FAQ.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(@"?", "").Replace(@"$", "").Replace(@"&", "");
        } // method
        #endif


        #region Parents-Properties

        private Category CategoryCategoryFK_;

        #if REPEAT // built in FAQ.cs
        [ForeignKey("CategoryFK")]
        [InverseProperty("FAQCategoryFKs")]
        public virtual Category CategoryCategoryFK
        {
            get { return (!CategoryFK.HasValue) ? null : (CategoryCategoryFK_ ?? (CategoryCategoryFK_ = DTO.Category_X("SELECT * FROM tbCategory WHERE EntryID=" + CategoryFK.ToString()).FirstOrDefault())); }
        }
        #endif

    
        #endregion
        

        #region Mapping-Properties

        private static string SysDataSP_ = "hcs_FAQ";
        public static string SysDataSP { private get { return SysDataSP_; } set { SysDataSP_ = value; } }
        #endregion
        

        #region Static-Methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ".SelectMany @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @pCondition = " + Utils.valNull(search) + ", @pPageNumber = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".SelectItemFirst @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @pCondition = " + Utils.valNull(search) + ", @pEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".SelectItemLast @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @pCondition = " + Utils.valNull(search) + ", @pEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".SelectItemPrevious @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @pCondition = " + Utils.valNull(search) + ", @pEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".SelectItemNext @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @pCondition = " + Utils.valNull(search) + ", @pEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

    } // class
} // namespace
