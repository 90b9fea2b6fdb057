using ErpWeb.Services.MyCode;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class FAQ_Search
    {

        #region Standard-Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
      
        [MaxLength(800)]
        [Display(Name = "Question")]
        public string Question_1 { get; set; }
      
        [Display(Name = "Answer")]
        [MaxLength(4000)]
        public string Answer_1 { get; set; }
      
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "upVoteCount")]
        public int? upVoteCount_1 { get; set; }
      
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "downVoteCount")]
        public int? downVoteCount_1 { get; set; }
      
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CategoryFK")]
        public int? CategoryFK_1 { get; set; }
      
        [MaxLength(150)]
        [Display(Name = "ClientUrl")]
        public string ClientUrl_1 { get; set; }
      
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
      
        [MaxLength(800)]
        [Display(Name = "Question")]
        public string Question_2 { get; set; }
      
        [MaxLength(4000)]
        [Display(Name = "Answer")]
        public string Answer_2 { get; set; }
      
        [GenericCompare(CompareToPropertyName="upVoteCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "upVoteCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? upVoteCount_2 { get; set; }
      
        [Display(Name = "downVoteCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="downVoteCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? downVoteCount_2 { get; set; }
      
        [GenericCompare(CompareToPropertyName="CategoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CategoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CategoryFK_2 { get; set; }
      
        [MaxLength(150)]
        [Display(Name = "ClientUrl")]
        public string ClientUrl_2 { get; set; }
      
        #endregion
        

        #region Mapping-Properties

        private string SysDataSP_ = "hcs_FAQ";
        public string SysDataSP { private get { return SysDataSP_; } set { SysDataSP_ = value; } }
        #endregion
        

        #region Instance-Methods

        
        #if REPEAT // built in FAQ.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + ".SelectListFilteredByChanges @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!EntryID_1.HasValue ? "" : ", @pEntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @pEntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + ((Question_1==null) ? "" : ", @pQuestion_1 = " + Utils.valNull(Question_1)) + (!upVoteCount_1.HasValue ? "" : ", @pupVoteCount_1 = " + Utils.valNull(upVoteCount_1.ToString(), true)) + (!upVoteCount_2.HasValue ? "" : ", @pupVoteCount_2 = " + Utils.valNull(upVoteCount_2.ToString(), true)) + (!downVoteCount_1.HasValue ? "" : ", @pdownVoteCount_1 = " + Utils.valNull(downVoteCount_1.ToString(), true)) + (!downVoteCount_2.HasValue ? "" : ", @pdownVoteCount_2 = " + Utils.valNull(downVoteCount_2.ToString(), true)) + (!CategoryFK_1.HasValue ? "" : ", @pCategoryFK_1 = " + Utils.valNull(CategoryFK_1.ToString(), true)) + (!CategoryFK_2.HasValue ? "" : ", @pCategoryFK_2 = " + Utils.valNull(CategoryFK_2.ToString(), true)) + ((ClientUrl_1==null) ? "" : ", @pClientUrl_1 = " + Utils.valNull(ClientUrl_1));
        }
        #endif
        #endregion
        

    } // class
} // namespace
