using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class QuestionBankOption_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "QuestionBankFK")]
        public int? QuestionBankFK_1 { get; set; }

        [Display(Name = "AnswerOption")]
        [MaxLength(150)]
        public string AnswerOption_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "QuestionBankFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "QuestionBankFK")]
        public int? QuestionBankFK_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "AnswerOption")]
        public string AnswerOption_2 { get; set; }

        private string _dataStore = "QuestionBankOption_Search";
        #if REPEAT // built in CustomModels.cs
        public string SysDataSP { private get { return _dataStore; } set { _dataStore = value; } }
        public string Search()
        {
            string search = "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" + (!EntryID_1.HasValue ? "" : ",@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + "" + (!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + "" + (!QuestionBankFK_1.HasValue ? "" : ",@QuestionBankFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(QuestionBankFK_1.ToString(), true)) + "" + (!QuestionBankFK_2.HasValue ? "" : ",@QuestionBankFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(QuestionBankFK_2.ToString(), true)) + "" + (AnswerOption_1 == null ? "" : ",@AnswerOption_1 = N" + ErpWeb.Services.MyCode.Utils.valNull(AnswerOption_1, false));

            return search;
        }
        #endif

    }

}
