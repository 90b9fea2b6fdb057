#region #USING DIRECTIVES

using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

#endregion

namespace ErpWeb.Services.Models
{
    #pragma warning disable 1591

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class LicensedCustomerRating_Search
    {
        #region -- PROPERTIES --

        [Display(Name = @"EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = @"LicensedCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? LicensedCustomerFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = @"LicensedActivityTypeFK")]
        public int? LicensedActivityTypeFK_1 { get; set; }

        [Display(Name = @"RatedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? RatedBy_1 { get; set; }

        [Display(Name = @"Rating")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? Rating_1 { get; set; }

        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = @"EntryID")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "LicensedCustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = @"LicensedCustomerFK")]
        public int? LicensedCustomerFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LicensedActivityTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
        [Display(Name = @"LicensedActivityTypeFK")]
        public int? LicensedActivityTypeFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RatedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
        [Display(Name = @"RatedBy")]
        public int? RatedBy_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Rating_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
        [Display(Name = @"Rating")]
        public int? Rating_2 { get; set; }

        #endregion 

        #region -- SQL INTEGRATION --

        public string SysDataSP { private get; set; } = @"esp_Erp_LicensedCustomerRating_SysData";

        public string Search()
        {
            return "EXEC [" + SysDataSP + "] " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    (!EntryID_1.HasValue ? "" : "'{**EntryID_1={" + Utils.valNull(EntryID_1.ToString(), true)) +  
                    (!EntryID_2.HasValue ? "" : "'{**EntryID_2={" + Utils.valNull(EntryID_2.ToString(), true)) + 
                    (!LicensedCustomerFK_1.HasValue ? "" : "'{**LicensedCustomerFK_1={" + Utils.valNull(LicensedCustomerFK_1.ToString(), true)) + 
                    (!LicensedCustomerFK_2.HasValue ? "" : "'{**LicensedCustomerFK_2={" + Utils.valNull(LicensedCustomerFK_2.ToString(), true)) + 
                    (!LicensedActivityTypeFK_1.HasValue ? "" : "'{**LicensedActivityTypeFK_1={" + Utils.valNull(LicensedActivityTypeFK_1.ToString(), true)) + 
                    (!LicensedActivityTypeFK_2.HasValue ? "" : "'{**LicensedActivityTypeFK_2={" + Utils.valNull(LicensedActivityTypeFK_2.ToString(), true)) + 
                    (!RatedBy_1.HasValue ? "" : "'{**RatedBy_1={" + Utils.valNull(RatedBy_1.ToString(), true)) + 
                    (!RatedBy_2.HasValue ? "" : "'{**RatedBy_2={" + Utils.valNull(RatedBy_2.ToString(), true)) + 
                    (!Rating_1.HasValue ? "" : "'{**Rating_1={" + Utils.valNull(Rating_1.ToString(), true)) + 
                    (!Rating_2.HasValue ? "" : "'{**Rating_2={" + Utils.valNull(Rating_2.ToString(), true));
        }

        #endregion

    } // class 
    
}  // namespace
