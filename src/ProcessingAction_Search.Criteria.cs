using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class ProcessingAction_Search
    {
        public ProcessingAction_Search()
        {

        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "ProcessingActionName")]
        public string ProcessingActionName_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "ProcessingActionName")]
        [MaxLength(150)]
        public string ProcessingActionName_2 { get; set; }

        #if REPEAT // built in ProcessingAction_Search.cs
        private string _SysDataSP = "Ω" + Constants.DataSpName;
        #endif
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } } 

        public string Search()
        {
            string Str_Result;
            Str_Result = "EXEC " + SysDataSP + "pERPWEB_SYS_SP_To_ProcessingAction_Search @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"));

                Str_Result = Str_Result + ((EntryID_1 == null) ? "" :",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true));
                Str_Result = Str_Result + ((EntryID_2 == null) ? "" :",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true));
                Str_Result = Str_Result + ((ProcessingActionName_1 == null) ? "":",@ProcessingActionName_1 = " + Utils.valNull(ProcessingActionName_1,false));

            return Str_Result;
        }
        
    }
}
