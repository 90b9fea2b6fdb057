/*
 * Collects range filters on entry ID, insurance company key and noncorporate key for insurance
 * company manager records, and renders them as a stored-procedure call. Each pair has a start and
 * an end property, and annotations require digits and an end that is not below its start. Binding
 * skips SysDataSP, and Search reads it through its private getter to head the Exec text. It then
 * adds the current user and session values from Utils.GetSessionValue, followed by a named clause
 * for each bound that has a value.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class InsuranceCompanyManager_Search
    {

        /// <summary>
        /// Default procedure used when no caller assigns SysDataSP before calling Search.
        /// </summary>
        private string _SysDataSP = "Data_InsuranceCompanyManager_X";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "InsuranceCompanyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InsuranceCompanyFK_1 { get; set; }
        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Each _2 property is the upper bound of the range whose start is the matching _1
        /// property.
        /// </summary>
        [Display(Name = "InsuranceCompanyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InsuranceCompanyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? InsuranceCompanyFK_2 { get; set; }
        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NoncorporateFK_2 { get; set; }

        public string Search()
        {
            // Bounds are independent, so one side of a range can be given alone. For example,
            // InsuranceCompanyFK_1 = 7 with InsuranceCompanyFK_2 unset adds only
            // ",@InsuranceCompanyFK_1 = " and the output of valNull for "7", which leaves the
            // upper end open.
            string sql = @"Exec " + SysDataSP + @" @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",@Sys_User_Session_FK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!EntryID_1.HasValue ? "" : @",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : @",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
            + (!InsuranceCompanyFK_1.HasValue ? "" : @",@InsuranceCompanyFK_1 = " + Utils.valNull(InsuranceCompanyFK_1.ToString(), true))
            + (!InsuranceCompanyFK_2.HasValue ? "" : @",@InsuranceCompanyFK_2 = " + Utils.valNull(InsuranceCompanyFK_2.ToString(), true))
            + (!NoncorporateFK_1.HasValue ? "" : @",@NoncorporateFK_1 = " + Utils.valNull(NoncorporateFK_1.ToString(), true))
            + (!NoncorporateFK_2.HasValue ? "" : @",@NoncorporateFK_2 = " + Utils.valNull(NoncorporateFK_2.ToString(), true));

            // Returns the statement text without running it, so executing it is up to the caller.
            return sql;
        }
    }
}
