namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;
    using System.Globalization;
    using ErpWeb.Services;


    [Table("tbNewsComment", Schema = "dbo")]
    public partial class NewsComment
    {
        // Column names read by DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs.
        public const string eEntryID = "EntryID";
        public const string eUserDataFK = "UserDataFK";
        public const string eNewsFK = "NewsFK";
        public const string eTitle = "Title";
        public const string eBody = "Body";
        public const string eupVoteCount = "upVoteCount";
        public const string edownVoteCount = "downVoteCount";
        public const string eCreatedBy = "CreatedBy";
        public const string eCreatedOn = "CreatedOn";
        public const string eUpdatedBy = "UpdatedBy";
        public const string eUpdatedOn = "UpdatedOn";
        public const string eIsDeleted = "IsDeleted";
        public const string eSysRowVersion = "SysRowVersion";
        public const string eSysRef = "SysRef";

        public NewsComment()
        {
        }

        public static String SysDataSP // "usp_NewsComments_SysData"
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        private static String _SysDataSP = "usp_NewsComments_SysData";

        [Display(Name = "Id")]
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Display(Name = "User Data")]
        [ForeignKey("UserDataUserDataFK")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int UserDataFK { get; set; }

        [Display(Name = "Title")]
        [MaxLength(100)]
        public string Title { get; set; }

        [Display(Name = "Body")]
        [Required]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string Body { get; set; }

        [Display(Name = "up Vote Count")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? upVoteCount { get; set; }

        [Display(Name = "down Vote Count")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? downVoteCount { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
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

        [Display(Name = "News")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int NewsFK { get; set; }


        public String _ModelName
        {
            get { return "NewsComment"; }
        }

        public String _TableName
        {
            get { return "tbNewsComment"; }
        }

        public String _SelectSQL //"SELECT tbNewsComment.* FROM tbNewsComment"
        {
            get { return "SELECT tbNewsComment.* FROM tbNewsComment"; }
        }



        public override string ToString()
        {
            return this.ToStringUrlParameters(withParents: false).Replace("?", "").Replace("&", ", ").Replace("NULL", "").Replace("_", ":");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("_", "\":\"").Replace("&", "\",\"").Replace("NULL", "\"null\"").Replace("True", "\"true\"").Replace("False", "\"false\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?"
                + (this.EntryID < 1 ? "" : "EntryID_" + this.EntryID + "&")
                + (this.UserDataFK < 1 ? "" : (withParents?"UserDataUserDataFK_"+UserDataUserDataFK.ToStringUrlParameters(withParents)+"&":"UserDataFK_" + this.UserDataFK + "&"))
                + (this.NewsFK < 1 ? "" : (withParents ? "NewsNewsFK_" + NewsNewsFK.ToStringUrlParameters(withParents) + "&" : "NewsFK_" + this.NewsFK + "&"))
                + (string.IsNullOrEmpty(this.Title) ? "Title_NULL&" : "Title_" + this.Title + "&")
                + (string.IsNullOrEmpty(this.Body) ? "Body_NULL&" : "Body_" + this.Body + "&")
                + (this.upVoteCount == null ? "upVoteCount_NULL&" : "upVoteCount_" + this.upVoteCount + "&")
                + (this.downVoteCount == null ? "downVoteCount_NULL&" : "downVoteCount_" + this.downVoteCount + "&")
                + (this.CreatedBy == null ? "CreatedBy_NULL&" : "CreatedBy_" + this.CreatedBy + "&")
                + (this.CreatedOn == null ? "CreatedOn_NULL&" : "CreatedOn_" + this.CreatedOn + "&")
                + (this.UpdatedBy == null ? "UpdatedBy_NULL&" : "UpdatedBy_" + this.UpdatedBy + "&")
                + (this.UpdatedOn == null ? "UpdatedOn_NULL&" : "UpdatedOn_" + this.UpdatedOn + "&")
                + "IsDeleted_" + this.IsDeleted + "&"
                + "SysRowVersion_" + this.SysRowVersion
                + (string.IsNullOrEmpty(this.SysRef) ? "&SysRef_NULL" : "&SysRef_" + this.SysRef + "");
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(withParents: false).Replace("?", "").Replace("&", "");
        }



        #if REPEAT // built in NewsComment.cs
        [InverseProperty("NewsCommentUserDataFKs")]
        [ForeignKey("UserDataFK")]
        public virtual UserData UserDataUserDataFK
        {
            get { return UserDataFK >= 1 ? (_UserDataUserDataFK != null ? _UserDataUserDataFK : _UserDataUserDataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + this.UserDataFK + "").FirstOrDefault()) : null; }
        }
        #endif
        private UserData _UserDataUserDataFK;

        #if REPEAT // built in NewsComment.cs
        [InverseProperty("NewsCommentNewsFKs")]
        [ForeignKey("NewsFK")]
        public virtual News NewsNewsFK
        {
            get { return NewsFK >= 1 ? (_NewsNewsFK != null ? _NewsNewsFK : _NewsNewsFK = DTO.News_X("SELECT * FROM tbNews WHERE EntryID=" + this.NewsFK + "").FirstOrDefault()) : null; }
        }
        #endif
        private News _NewsNewsFK;



        #region QueryBuilder

        //searchable on demand
        static public string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserId=" + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionId=" + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Services.MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }

        //searchable on demand
        static public string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserId=" + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionId=" + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Services.MyCode.Utils.valNull(search) + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        //searchable on demand
        static public string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserId=" + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionId=" + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Services.MyCode.Utils.valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        //searchable on demand
        static public string RowPrevious(int id, string search = "") //id=CurrentId
        {
            return "EXEC " + SysDataSP + " @UserId=" + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionId=" + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Services.MyCode.Utils.valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        //searchable on demand
        static public string RowNext(int id, string search = "") //id=CurrentId
        {
            return "EXEC " + SysDataSP + " @UserId=" + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionId=" + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Services.MyCode.Utils.valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        #endregion
    }




    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NewsComment_Search
    {
        public NewsComment_Search()
        {
        }

        public String SysDataSP // "usp_NewsComments_SysData"
        {
            private get { return instanceSysDataSP; }
            set { instanceSysDataSP = value; }
        }
        string instanceSysDataSP = "usp_NewsComments_SysData";

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "UserDataFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserDataFK_1 { get; set; }

        [Display(Name = "UserDataFK")]
        [GenericCompare(CompareToPropertyName = "UserDataFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserDataFK_2 { get; set; }

        [Display(Name = "NewsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NewsFK_1 { get; set; }

        [Display(Name = "NewsFK")]
        [GenericCompare(CompareToPropertyName = "NewsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NewsFK_2 { get; set; }

        [Display(Name = "Title")]
        [MaxLength(100)]
        public string Title_1 { get; set; }

        [Display(Name = "Title")]
        [MaxLength(100)]
        public string Title_2 { get; set; }

        [Display(Name = "Body")]
        [MaxLength(500)]
        public string Body_1 { get; set; }

        [Display(Name = "Body")]
        [MaxLength(500)]
        public string Body_2 { get; set; }

        [Display(Name = "upVoteCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? upVoteCount_1 { get; set; }

        [Display(Name = "upVoteCount")]
        [GenericCompare(CompareToPropertyName = "upVoteCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? upVoteCount_2 { get; set; }

        [Display(Name = "downVoteCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? downVoteCount_1 { get; set; }

        [Display(Name = "downVoteCount")]
        [GenericCompare(CompareToPropertyName = "downVoteCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? downVoteCount_2 { get; set; }

        public string Search()
        {
            return ""
                + "EXEC " + SysDataSP + " "
                + "@UserId=" + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + "@SessionId=" + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (UserDataFK_1 == null ? "" : ", @UserDataFK_1=" + Services.MyCode.Utils.valNull(UserDataFK_1.ToString(), true))
                + (UserDataFK_2 == null ? "" : ", @UserDataFK_2=" + Services.MyCode.Utils.valNull(UserDataFK_2.ToString(), true))
                + (NewsFK_1 == null ? "" : ", @NewsFK_1=" + Services.MyCode.Utils.valNull(NewsFK_1.ToString(), true))
                + (NewsFK_2 == null ? "" : ", @NewsFK_2=" + Services.MyCode.Utils.valNull(NewsFK_2.ToString(), true))
                + (Title_1 == null ? "" : ", @Title_1=" + Services.MyCode.Utils.valNull(Title_1, false))
                + (Body_1 == null ? "" : ", @Body_1=" + Services.MyCode.Utils.valNull(Body_1, false))
                + (upVoteCount_1 == null ? "" : ", @upVoteCount_1=" + Services.MyCode.Utils.valNull(upVoteCount_1.ToString(), true))
                + (upVoteCount_2 == null ? "" : ", @upVoteCount_2=" + Services.MyCode.Utils.valNull(upVoteCount_2.ToString(), true))
                + (downVoteCount_1 == null ? "" : ", @downVoteCount_1=" + Services.MyCode.Utils.valNull(downVoteCount_1.ToString(), true))
                + (downVoteCount_2 == null ? "" : ", @downVoteCount_2=" + Services.MyCode.Utils.valNull(downVoteCount_2.ToString(), true))
                + "";
        }
    }
}
