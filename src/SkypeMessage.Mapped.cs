using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbSkypeMessage", Schema = "dbo")]
    public partial class SkypeMessage 
    {
        #region System and table definition

        static string _sysDataSP = "qSkypeMessage_Data";
        public static string SysDataSP
        {
            private get => _sysDataSP;
            set => _sysDataSP = value;
        }
         
        #if REPEAT // built in SkypeMessage.cs
        public static String ALL(string search = "", int pageNo = 1, int pageSize = 25)
           {
            return $@"EXEC {SysDataSP} @Details = 1, @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @Search = {Utils.valNull(search)}, @PageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif


        #if REPEAT // built in SkypeMessage.cs
        public static String RowFirst(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} @Details = 1, @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @Search = {Utils.valNull(search)}, @EntryID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in SkypeMessage.cs
        public static String RowLast(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} @Details = 1, @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @Search = {Utils.valNull(search)}, @Last = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in SkypeMessage.cs
        public static String RowPrevious(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} @Details = 1, @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @Search = {Utils.valNull(search)}, @Previous = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in SkypeMessage.cs
        public static String RowNext(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} @Details = 1, @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @Search = {Utils.valNull(search)}, @Next = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        public string _ModelName => "SkypeMessage";
        public string _TableName => "tbSkypeMessage";
        public string _SelectSQL =>
            "SELECT EntryID, SkypeTopicFK, PostedBy, DatePosted, MessageBody, MessagesID, " +
            "CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef " +
            "FROM dbo.tbSkypeMessage";
        #endregion

        #region String Conversion methods 

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "/").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?","").Replace("&", "/").Replace(@"""", @"\""").Replace(",",", ").Replace("/", "\\/");
        }

        #if REPEAT // built in SkypeMessage.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" 
                  + (EntryID >= 1 ? $"EntryID={EntryID.ToString()}&" : "id=new&")           
                  + (SkypeTopicFK < 1 ? "" : withParents ? "SkypeTopicFK_X=" + SkypeTopicSkypeTopicFK.ToStringUrlParameters(withParents) + "&" : "SkypeTopicFK=" + SkypeTopicFK.ToString() + "&")
                  + (PostedBy < 1 ? "" : withParents ? "PostedBy_X=" + SkypeUserPostedBy.ToStringUrlParameters(withParents) + "&" : "PostedBy=" + PostedBy.ToString() + "&")
                  + "DatePosted=" + DatePosted + "&"
                  + (string.IsNullOrEmpty(MessageBody) ? "MessageBody=&" : "MessageBody=" + MessageBody + "&")
                  + (MessagesID < 1 ? "MessagesID=0&" : "MessagesID=" + MessagesID.ToString() + "&")
                  + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
                  + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
                  + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
                  + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
                  + "IsDeleted=" + IsDeleted + "&"
                  + "SysRowVersion=" + SysRowVersion + "&"
                  + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
                  + "";
  
        }
        #endif

        #if REPEAT // built in SkypeMessage.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }
        #endif
        #endregion

        #region Properties 


        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", 
            ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }


        [Display(Name = "Skype Topic")]
        [ForeignKey("SkypeTopicSkypeTopicFK")]
        [Required]
        [RegularExpression(@"^\d+$", 
            ErrorMessage = "Please enter only numbers")]
        public int SkypeTopicFK { get; set; }


        [Display(Name = "Posted By")]
        [Required]
        [RegularExpression(@"^\d+$", 
            ErrorMessage = "Please enter only numbers")]
        public int PostedBy { get; set; }


        [Display(Name = "Date Posted")]
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString= "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime DatePosted { get; set; }


        [Display(Name = "Message Body")]
        [Required]
        [DataType(DataType.MultilineText)]
        [AllowHtml]
        [MaxLength(4000)]
        public string MessageBody { get; set; }


        [Display(Name = "Messages ID")]
        [Required]
        [RegularExpression(@"^\d+$", 
            ErrorMessage = "Please enter only numbers")]
        public int MessagesID { get; set; }


        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", 
            ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }


        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString= "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? CreatedOn { get; set; }


        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", 
            ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }


        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString= "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? UpdatedOn { get; set; }


        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }


        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }


        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        #endregion


        #region Parent Properties 

        private SkypeTopic _SkypeTopicSkypeTopicFK;
        private SkypeUser _SkypeUserPostedBy;

        [ForeignKey("SkypeTopicFK")]
        [InverseProperty("SkypeMessageSkypeTopicFKs")]
        public virtual SkypeTopic SkypeTopicSkypeTopicFK => SkypeTopicFK >= 1 ? _SkypeTopicSkypeTopicFK ?? (_SkypeTopicSkypeTopicFK = DTO.SkypeTopic_X("SELECT * FROM tbSkypeTopic WHERE EntryID = " + SkypeTopicFK.ToString()).FirstOrDefault()) : null;  


        [ForeignKey("PostedBy")]
        [InverseProperty("SkypeMessagePostedBys")]
        public virtual SkypeUser SkypeUserPostedBy => PostedBy >= 1 ? _SkypeUserPostedBy ?? (_SkypeUserPostedBy = DTO.SkypeUser_X("SELECT * FROM tbSkypeUser WHERE EntryID = " + PostedBy.ToString()).FirstOrDefault()) : null;  


        #endregion
    }



    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SkypeMessage_Search {
        #region Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", 
            ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "SkypeTopicFK")]
        [RegularExpression(@"^\d+$", 
            ErrorMessage = "Please enter only numbers")]
        public int? SkypeTopicFK_1 { get; set; }


        [Display(Name = "PostedBy")]
        [RegularExpression(@"^\d+$", 
            ErrorMessage = "Please enter only numbers")]
        public int? PostedBy_1 { get; set; }


        [Display(Name = "DatePosted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString= "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? DatePosted_1 { get; set; }


        [Display(Name = "MessageBody")]
        [MaxLength(4000)]
        public string MessageBody_1 { get; set; }


        [Display(Name = "MessagesID")]
        [RegularExpression(@"^\d+$", 
            ErrorMessage = "Please enter only numbers")]
        public int? MessagesID_1 { get; set; }




        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", 
            ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "SkypeTopicFK")]
        [RegularExpression(@"^\d+$", 
            ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="SkypeTopicFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SkypeTopicFK_2 { get; set; }


        [Display(Name = "PostedBy")]
        [RegularExpression(@"^\d+$", 
            ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="PostedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PostedBy_2 { get; set; }


        [Display(Name = "DatePosted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString= "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [GenericCompare(CompareToPropertyName="DatePosted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DatePosted_2 { get; set; }


        [Display(Name = "MessageBody")]
        [MaxLength(4000)]
        public string MessageBody_2 { get; set; }


        [Display(Name = "MessagesID")]
        [RegularExpression(@"^\d+$", 
            ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="MessagesID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? MessagesID_2 { get; set; }


        string _sysDataSP = "qSkypeMessage_Data";
        public string SysDataSP
        {
            private get => _sysDataSP;
            set => _sysDataSP = value;
        }
        #endregion

        #region Public Functions

        #if REPEAT // built in SkypeMessage.cs
        public string Search()
        {
            return $"EXEC {SysDataSP} @Details = 1, @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}"
                     + (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
                     + (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
                     + (SkypeTopicFK_1.HasValue ? ", @SkypeTopicFK_1 = " + Utils.valNull(SkypeTopicFK_1.ToString(), true) : "")
                     + (SkypeTopicFK_2.HasValue ? ", @SkypeTopicFK_2 = " + Utils.valNull(SkypeTopicFK_2.ToString(), true) : "")
                     + (PostedBy_1.HasValue ? ", @PostedBy_1 = " + Utils.valNull(PostedBy_1.ToString(), true) : "")
                     + (PostedBy_2.HasValue ? ", @PostedBy_2 = " + Utils.valNull(PostedBy_2.ToString(), true) : "")
                     + (DatePosted_1.HasValue ? ", @DatePosted_1 = " + Utils.valNull(Utils.ToDateString(DatePosted_1)) : "")
                     + (DatePosted_2.HasValue ? ", @DatePosted_2 = " + Utils.valNull(Utils.ToDateString(DatePosted_2)) : "")
                     + (!string.IsNullOrEmpty(MessageBody_1) ? ", @MessageBody_1 = " + Utils.valNull(MessageBody_1) : "")
                     + (!string.IsNullOrEmpty(MessageBody_2) ? ", @MessageBody_2 = " + Utils.valNull(MessageBody_2) : "")
                     + (MessagesID_1.HasValue ? ", @MessagesID_1 = " + Utils.valNull(MessagesID_1.ToString(), true) : "")
                     + (MessagesID_2.HasValue ? ", @MessagesID_2 = " + Utils.valNull(MessagesID_2.ToString(), true) : "");
        }
        #endif

        #endregion
    }
}
