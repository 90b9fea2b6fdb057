using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class News_Search
    {
        #if REPEAT // built in News.cs
        public News_Search()
        {

        }
        #endif
       
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "Summary")]
        [MaxLength(200)]
        public string Summary_1 { get; set; }

        [Display(Name = "Title")]
        [MaxLength(100)]
        public string Title_1 { get; set; }

        [Display(Name = "Body")]
        [MaxLength(6000)]
        public string Body_1 { get; set; }
        
        [Display(Name = "PublishStartDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PublishStartDate_1 { get; set; }

        [Display(Name = "PublishStopDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PublishStopDate_1 { get; set; }

        [Display(Name = "isBreakingNews")]

        public bool? isBreakingNews_1 { get; set; }

        [Display(Name = "ViewCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ViewCount_1 { get; set; }

        [Display(Name = "upVoteCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? upVoteCount_1 { get; set; }

        [Display(Name = "downVoteCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? downVoteCount_1 { get; set; }

        [Display(Name = "IsCommentAllowed")]

        public bool? IsCommentAllowed_1 { get; set; }

        [Display(Name = "IsBlog")]

        public bool? IsBlog_1 { get; set; }

        [Display(Name = "NewsMenuFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NewsMenuFK_1 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }

        [Display(Name = "SeoTitle")]
        [MaxLength(800)]
        public string SeoTitle_1 { get; set; }

        [Display(Name = "SeoDescription")]
        [MaxLength(2000)]
        public string SeoDescription_1 { get; set; }

        [Display(Name = "SeoKeywords")]
        [MaxLength(2000)]
        public string SeoKeywords_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "Summary")]
        [MaxLength(200)]
        public string Summary_2 { get; set; }

        [Display(Name = "Title")]
        [MaxLength(100)]
        public string Title_2 { get; set; }

        [Display(Name = "Body")]
        [MaxLength(6000)]
        public string Body_2 { get; set; }

        [Display(Name = "PublishStartDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PublishStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? PublishStartDate_2 { get; set; }

        [Display(Name = "PublishStopDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PublishStopDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? PublishStopDate_2 { get; set; }

        [Display(Name = "isBreakingNews")]

        public bool? isBreakingNews_2 { get; set; }

        [Display(Name = "ViewCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ViewCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ViewCount_2 { get; set; }

        [Display(Name = "upVoteCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "upVoteCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? upVoteCount_2 { get; set; }

        [Display(Name = "downVoteCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "downVoteCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? downVoteCount_2 { get; set; }

        [Display(Name = "IsCommentAllowed")]

        public bool? IsCommentAllowed_2 { get; set; }

        [Display(Name = "IsBlog")]

        public bool? IsBlog_2 { get; set; }

        [Display(Name = "NewsMenuFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NewsMenuFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? NewsMenuFK_2 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? NoncorporateFK_2 { get; set; }

        [Display(Name = "SeoTitle")]
        [MaxLength(800)]
        public string SeoTitle_2 { get; set; }

        [Display(Name = "SeoDescription")]
        [MaxLength(2000)]
        public string SeoDescription_2 { get; set; }

        [Display(Name = "SeoKeywords")]
        [MaxLength(2000)]
        public string SeoKeywords_2 { get; set; }

        string _sysDataSP = "USP_S_NewsList";
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #if REPEAT // built in News.cs
        public string Search()
        {
            string str = "Exec " + SysDataSP +
            " @EntryUserFK='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "'" +
            ",@SessionRandomkey='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'" +
			((EntryID_1!= null && EntryID_1.HasValue) ?      ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +            ((EntryID_2!= null && EntryID_2.HasValue) ?      ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
			((Summary_1!= null) ?      ",@Summary_1=" + Utils.valNull(Summary_1, false) : "") +
			((Title_1!= null) ?      ",@Title_1=" + Utils.valNull(Title_1, false) : "") +            ((PublishStartDate_1!= null && PublishStartDate_1.HasValue) ?      ",@PublishStartDate_1=" + Utils.valNull(Utils.ToDateString(PublishStartDate_1)) : "") +            ((PublishStartDate_2!= null && PublishStartDate_2.HasValue) ?      ",@PublishStartDate_2=" + Utils.valNull(Utils.ToDateString(PublishStartDate_2)) : "") +            ((PublishStopDate_1!= null && PublishStopDate_1.HasValue) ?      ",@PublishStopDate_1=" + Utils.valNull(Utils.ToDateString(PublishStopDate_1)) : "") +            ((PublishStopDate_2!= null && PublishStopDate_2.HasValue) ?      ",@PublishStopDate_2=" + Utils.valNull(Utils.ToDateString(PublishStopDate_2)) : "") +            ((isBreakingNews_1!= null && isBreakingNews_1.HasValue) ?      ",@isBreakingNews_1=" + Utils.valNull(isBreakingNews_1.ToString(), true) : "") +            ((ViewCount_1!= null && ViewCount_1.HasValue) ?      ",@ViewCount_1=" + Utils.valNull(ViewCount_1.ToString(), true) : "") +            ((ViewCount_2!= null && ViewCount_2.HasValue) ?      ",@ViewCount_2=" + Utils.valNull(ViewCount_2.ToString(), true) : "") +            ((upVoteCount_1!= null && upVoteCount_1.HasValue) ?      ",@upVoteCount_1=" + Utils.valNull(upVoteCount_1.ToString(), true) : "") +            ((upVoteCount_2!= null && upVoteCount_2.HasValue) ?      ",@upVoteCount_2=" + Utils.valNull(upVoteCount_2.ToString(), true) : "") +            ((downVoteCount_1!= null && downVoteCount_1.HasValue) ?      ",@downVoteCount_1=" + Utils.valNull(downVoteCount_1.ToString(), true) : "") +            ((downVoteCount_2!= null && downVoteCount_2.HasValue) ?      ",@downVoteCount_2=" + Utils.valNull(downVoteCount_2.ToString(), true) : "") +            ((IsCommentAllowed_1!= null && IsCommentAllowed_1.HasValue) ?      ",@IsCommentAllowed_1=" + Utils.valNull(IsCommentAllowed_1.ToString(), true) : "") +            ((IsBlog_1!= null && IsBlog_1.HasValue) ?      ",@IsBlog_1=" + Utils.valNull(IsBlog_1.ToString(), true) : "") +            ((NewsMenuFK_1!= null && NewsMenuFK_1.HasValue) ?      ",@NewsMenuFK_1=" + Utils.valNull(NewsMenuFK_1.ToString(), true) : "") +            ((NewsMenuFK_2!= null && NewsMenuFK_2.HasValue) ?      ",@NewsMenuFK_2=" + Utils.valNull(NewsMenuFK_2.ToString(), true) : "") +            ((NoncorporateFK_1!= null && NoncorporateFK_1.HasValue) ?      ",@NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true) : "") +            ((NoncorporateFK_2!= null && NoncorporateFK_2.HasValue) ?      ",@NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true) : "") +
			((SeoTitle_1!= null) ?      ",@SeoTitle_1=" + Utils.valNull(SeoTitle_1, false) : "");

            return str;
        }
        #endif
    }
}
