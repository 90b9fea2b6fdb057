using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class CourierCustomerLogin_Search
    {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CourierCustomerFK")]
        public int? CourierCustomerFK_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Password")]
        public string Password_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourierCustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CourierCustomerFK")]
        public int? CourierCustomerFK_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Password")]
        public string Password_2 { get; set; }

        private string _SP = "spSys_CourierCustomerLogin_List";
        #if REPEAT // built in CourierCustomerLogin.cs
        public string SysDataSP { set { _SP = value; } private get { return _SP; } }
        #endif

        #if REPEAT // built in CourierCustomerLogin.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
               (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + 
               (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + 
               (CourierCustomerFK_1 == null ? "" : ", @CourierCustomerFK_1 = " + Utils.valNull(CourierCustomerFK_1.ToString(), true)) + 
               (CourierCustomerFK_2 == null ? "" : ", @CourierCustomerFK_2 = " + Utils.valNull(CourierCustomerFK_2.ToString(), true)) + 
               (Password_1 == null ? "" : ", @Password_1 = " + Utils.valNull(Password_1, false));
        }
        #endif

    }
}
