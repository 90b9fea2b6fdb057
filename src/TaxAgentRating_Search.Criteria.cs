using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxAgentRating_Search
    {
        public TaxAgentRating_Search() { }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "TaxAuditTeamAgentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxAuditTeamAgentFK_1 { get; set; }

        [Display(Name = "RatedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RatedBy_1 { get; set; }

        [Display(Name = "CriteriaFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CriteriaFK_1 { get; set; }

        [Display(Name = "Score")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Score_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "TaxAuditTeamAgentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxAuditTeamAgentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TaxAuditTeamAgentFK_2 { get; set; }

        [Display(Name = "RatedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RatedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? RatedBy_2 { get; set; }

        [Display(Name = "CriteriaFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CriteriaFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CriteriaFK_2 { get; set; }

        [Display(Name = "Score")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Score_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? Score_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }

        public string SysDataSP { private get; set; } = "spGet_TaxAgentRating";
        #if REPEAT // built in TaxAgentRating_Search.cs
        public string Search()
        {
            var SQL = $"exec {SysDataSP} @UserEntryID = '{Utils.GetSessionValue(Sessions.UserEntryID, "1")}', @SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "1")}'" +
                            (EntryID_1 == null ? "" : $",@EntryID_1 ={Utils.valNull(EntryID_1.ToString(), true)}") +
                             (EntryID_2 == null ? "" : $",@EntryID_2 ={Utils.valNull(EntryID_2.ToString(), true)}") +
                              (TaxAuditTeamAgentFK_1 == null ? "" : $",@TaxAuditTeamAgentFK_1 ={Utils.valNull(TaxAuditTeamAgentFK_1.ToString(), true)}") +
                               (TaxAuditTeamAgentFK_2 == null ? "" : $",@TaxAuditTeamAgentFK_2 ={Utils.valNull(TaxAuditTeamAgentFK_2.ToString(), true)}") +
                                (RatedBy_1 == null ? "" : $",@RatedBy_1 ={Utils.valNull(RatedBy_1.ToString(), true)}") +
                                 (RatedBy_2 == null ? "" : $",@RatedBy_2 ={Utils.valNull(RatedBy_2.ToString(), true)}") +
                                  (CriteriaFK_1 == null ? "" : $",@CriteriaFK_1 ={Utils.valNull(CriteriaFK_1.ToString(), true)}") +
                                   (CriteriaFK_2 == null ? "" : $",@CriteriaFK_2 ={Utils.valNull(CriteriaFK_2.ToString(), true)}") +
                                    (Score_1 == null ? "" : $",@Score_1 ={Utils.valNull(Score_1.ToString(), true)}") +
                                     (Score_2 == null ? "" : $",@Score_2 ={Utils.valNull(Score_2.ToString(), true)}") +
                                      (Notes_1 == null ? "" : $",@Notes ={Utils.valNull(Notes_1, false)}");
            return SQL;
        }
        #endif
    }
}
