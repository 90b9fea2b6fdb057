/*
 * Holds range filters for StudentExitMode and turns the ones that are filled in into a
 * named-parameter call of the same reporting procedure that the paged list uses.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding never sets SysDataSP from request data.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class StudentExitMode_Search
    {
        #region Properties
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ExitModeName")]
        [MaxLength(250)]
        public string ExitModeName_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "ExitModeName")]
        [MaxLength(250)]
        public string ExitModeName_2 { get; set; }


        /// <summary>
        /// Per instance here, unlike the static field on StudentExitMode.
        /// </summary>
        string _SysDataSP = Sessions.DefaultSysDataSP;

        public string SysDataSP
		{
			private get { return _SysDataSP; }
			set {_SysDataSP = value; }
		}
		public string Search()
		{
			return "exec " + SysDataSP + " 'RptDataPaged', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" 
			+ (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
			+ (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
			+ (ExitModeName_1 == null ? "" : ", @ExitModeName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ExitModeName_1, false))
			 ;
		}
		#endregion Properties
    }
}
