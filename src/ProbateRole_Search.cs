using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class ProbateRole_Search
    {
		#region properties
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[MaxLength(150)]
		[Display(Name = "ProbateRoleName")]
		public string ProbateRoleName_1 { get; set; }
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		[Display(Name = "ProbateRoleName")]
		[MaxLength(150)]
		public string ProbateRoleName_2 { get; set; }
		private string _SysDataSP = "admin.uspProbateRole_Search";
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
		#if REPEAT // built in ProbateRole.cs
		public string Search()
        {
            string id = $"{(EntryID_1.HasValue ? ", @EntryID_1=" + EntryID_1.ToString().valNull(true) : "")}{(EntryID_2.HasValue ? ", @EntryID_2=" + EntryID_2.ToString().valNull(true) : "")}" +
			$"{(ProbateRoleName_1 == null ? "" : ", @ProbateRoleName_1=" + ProbateRoleName_1.valNull(false))}";

            return "Exec " + this.SysDataSP + " @SessionUserAccountEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + id;
        }
		#endif
        #endregion
    }
}
