using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateRelatives_Search
    {
		#region properties
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ProbateFK")]
		public int? ProbateFK_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "NoncorporateFK")]
		public int? NoncorporateFK_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "RelationTypeFK")]
		public int? RelationTypeFK_1 { get; set; }
		[MaxLength(800)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "ProbateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ProbateFK")]
		public int? ProbateFK_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "NoncorporateFK")]
		public int? NoncorporateFK_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "RelationTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "RelationTypeFK")]
		public int? RelationTypeFK_2 { get; set; }
		[MaxLength(800)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }
		private string _SysDataSP = "admin.uspProbateRelatives_Search";
        public string SysDataSP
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
		#endregion

		#region methods
		#if REPEAT // built in ProbateRelatives_Search.cs
		public string Search()
        {
            string id = $"{(EntryID_1.HasValue ? ", @EntryID_1=" + EntryID_1.ToString().valNull(true) : "")}{(EntryID_2.HasValue ? ", @EntryID_2=" + EntryID_2.ToString().valNull(true) : "")}" +
			$"{(ProbateFK_1.HasValue ? ", @ProbateFK_1=" + ProbateFK_1.ToString().valNull(true) : "")}{(ProbateFK_2.HasValue ? ", @ProbateFK_2=" + ProbateFK_2.ToString().valNull(true) : "")}" +
			$"{(NoncorporateFK_1.HasValue ? ", @NoncorporateFK_1=" + NoncorporateFK_1.ToString().valNull(true) : "")}{(NoncorporateFK_2.HasValue ? ", @NoncorporateFK_2=" + NoncorporateFK_2.ToString().valNull(true) : "")}" +
			$"{(RelationTypeFK_1.HasValue ? ", @RelationTypeFK_1=" + RelationTypeFK_1.ToString().valNull(true) : "")}{(RelationTypeFK_2.HasValue ? ", @RelationTypeFK_2=" + RelationTypeFK_2.ToString().valNull(true) : "")}" +
			$"{(Notes_1 == null ? "" : ", @Notes_1=" + Notes_1.valNull(false))}";

            return "Exec " + this.SysDataSP + " @SessionUserAccountEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + id;
        }
		#endif
        #endregion
    }
}
