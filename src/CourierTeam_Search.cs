using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourierTeam_Search
    {
        #region Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [MaxLength(550)]
        [Display(Name = "TeamName")]
        public string TeamName_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "CorporateFK")]
        public int? CorporateFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [MaxLength(550)]
        [Display(Name = "TeamName")]
        public string TeamName_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "CorporateFK")]
        [GenericCompare(CompareToPropertyName = "CorporateFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CorporateFK_2 { get; set; }

        #endregion

        #if REPEAT // built in CourierTeam.cs
        private string _SysDataSP = "spCourierTeam_DALC";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
    
        #region Generated methods

        public string Search()
        {
            return "EXEC " + SysDataSP + " 'U', '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', 0, '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
					(EntryID_1 == null ? "" : ", and EntryID >=" + Utils.valNull(EntryID_1.ToString(), true)) +
					(EntryID_2 == null ? "" : ", and EntryID <=" + Utils.valNull(EntryID_2.ToString(), true)) +
					(TeamName_1 == null ? "" : ", and TeamName >=" + Utils.valNull(TeamName_1, false)) +
					(TeamName_2 == null ? "" : ", and TeamName <=" + Utils.valNull(TeamName_2, false)) +
					(CorporateFK_1 == null ? "" : ", and CorporateFK >=" + Utils.valNull(CorporateFK_1.ToString(), true)) +
					(CorporateFK_2 == null ? "" : ", and CorporateFK <=" + Utils.valNull(CorporateFK_2.ToString(), true));
        }
        #endregion
    }
}
