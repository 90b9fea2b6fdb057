using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacRegisteredAddress_Search
    {
        // --- Control Search Criteria - Range ---
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CacCompanyFK")]
        public int? CacCompanyFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CacCompanyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CacCompanyFK")]
        public int? CacCompanyFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RegisteredAddressFK")]
        public int? RegisteredAddressFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RegisteredAddressFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "RegisteredAddressFK")]
        public int? RegisteredAddressFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DirectorFK")]
        public int? DirectorFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DirectorFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DirectorFK")]
        public int? DirectorFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FiledBy")]
        public int? FiledBy_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FiledBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "FiledBy")]
        public int? FiledBy_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        private string _sysDataSP = "sp_CacRegisteredAddress";
        public string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }

            set
            {
                _sysDataSP = value;
            }
        }

        #if REPEAT // built in CacRegisteredAddress_Search.cs
        public string Search()
        {
            return "[Data Source = " + SysDataSP + "" + ", @UserID = \'" + Utils.GetSessionValue(Sessions.UserEntryID) + "" + "\', @SessionID = \'" + Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + "" + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + "" + (CacCompanyFK_1 == null ? "" : ", @CacCompanyFK_1 = " + Utils.valNull(CacCompanyFK_1.ToString(), true)) + "" + (CacCompanyFK_2 == null ? "" : ", @CacCompanyFK_2 = " + Utils.valNull(CacCompanyFK_2.ToString(), true)) + "" + (RegisteredAddressFK_1 == null ? "" : ", @RegisteredAddressFK_1 = " + Utils.valNull(RegisteredAddressFK_1.ToString(), true)) + "" + (RegisteredAddressFK_2 == null ? "" : ", @RegisteredAddressFK_2 = " + Utils.valNull(RegisteredAddressFK_2.ToString(), true)) + "" + (DirectorFK_1 == null ? "" : ", @DirectorFK_1 = " + Utils.valNull(DirectorFK_1.ToString(), true)) + "" + (DirectorFK_2 == null ? "" : ", @DirectorFK_2 = " + Utils.valNull(DirectorFK_2.ToString(), true)) + "" + (FiledBy_1 == null ? "" : ", @FiledBy_1 = " + Utils.valNull(FiledBy_1.ToString(), true)) + "" + (FiledBy_2 == null ? "" : ", @FiledBy_2 = " + Utils.valNull(FiledBy_2.ToString(), true)) + "" + (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true)) + "" + (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true)) + "" + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false));
        }
        #endif
    }
}
