using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using System.Configuration; // System.Configuration.dll
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CauseOfDeath_Search
    {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "CauseOfDeathName")]
        public string CauseOfDeathName_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "CauseOfDeathName")]
        public string CauseOfDeathName_2 { get; set; }

        private string _SysDataSP = "CauseOfDeath";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        
        #if REPEAT // built in CausesOfDeath.cs
        public string Search()
        {
            return "sp_" + SysDataSP + "_Search " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1==null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2==null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (CauseOfDeathName_1 ==null ? "" : ", @CauseOfDeathName_1=" + ErpWeb.Services.MyCode.Utils.valNull(CauseOfDeathName_1, false));
        }
        #endif
    }
}
