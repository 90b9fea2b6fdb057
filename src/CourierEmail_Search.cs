using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class CourierEmail_Search
    {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "EmailAddress")]
        public string EmailAddress_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerFK")]
        public int? CustomerFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "EmailAddress")]
        public string EmailAddress_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CustomerFK")]
        public int? CustomerFK_2 { get; set; }

        private string _SP = "spSys_CourierEmail_List";
        #if REPEAT // built in CourierEmail.cs
        public string SysDataSP { set { _SP = value; } private get { return _SP; } }
        #endif

        #if REPEAT // built in CourierEmail.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
               (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + 
               (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + 
               (EmailAddress_1 == null ? "" : ", @EmailAddress_1 = " + Utils.valNull(EmailAddress_1, false)) + 
               (CustomerFK_1 == null ? "" : ", @CustomerFK_1 = " + Utils.valNull(CustomerFK_1.ToString(), true)) + 
               (CustomerFK_2 == null ? "" : ", @CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(), true));
        }
        #endif

    }
}
