/*
 * Holds optional start and end filter values for insurance plan benefit entries and turns them
 * into the text of a stored procedure call. Model binding fills the range properties, their
 * attributes check that each value is digits only and that each end is not below its start, and
 * Search then joins the set values into one Exec statement. The user and session parameters always
 * come first, taken from session state. Search only builds the string; running it is left to the
 * caller.
 */
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Keeping SysDataSP out of binding means posted form fields cannot choose the procedure name;
    /// only code that uses its setter can.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class InsurancePlanBenefits_Search
    {
        /// <summary>
        /// Each _1 property is the lower bound of a range filter, and null leaves that bound out of
        /// the call entirely.
        /// </summary>
        [Display(Name = "EntryID")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        [Display(Name = "InsuranceCompanyFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InsuranceCompanyFK_1 { get; set; }
        
        [Display(Name = "InsurancePlanFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InsurancePlanFK_1 { get; set; }
        
        [Display(Name = "InsuranceBenefitsFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InsuranceBenefitsFK_1 { get; set; }
        
        [Display(Name = "BenefitLocation")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BenefitLocation_1 { get; set; }

        /// <summary>
        /// Each _2 property is an upper bound tied by name to its _1 partner, so EntryID_1 = 5 with
        /// EntryID_2 = 3 is set up to fail with the end-value message.
        /// </summary>
        [Display(Name = "EntryID")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        
        [Display(Name = "InsuranceCompanyFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][GenericCompare(CompareToPropertyName = "InsuranceCompanyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? InsuranceCompanyFK_2 { get; set; }
        
        [Display(Name = "InsurancePlanFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][GenericCompare(CompareToPropertyName = "InsurancePlanFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? InsurancePlanFK_2 { get; set; }
        
        [Display(Name = "InsuranceBenefitsFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][GenericCompare(CompareToPropertyName = "InsuranceBenefitsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? InsuranceBenefitsFK_2 { get; set; }
        
        [Display(Name = "BenefitLocation")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][GenericCompare(CompareToPropertyName = "BenefitLocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BenefitLocation_2 { get; set; }
        

        /// <summary>
        /// Default procedure that Search calls unless the setter replaces it.
        /// </summary>
        private string _SysDataSP = "Tmp_InsurancePlanBenefits_Search";

        /// <summary>
        /// The getter is private, so outside code can set the procedure name but not read it back.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            //> Any >, >= , <, <= etc will have to be validated in CONTROLLER > use IsValid() before setting ViewData() and rebinding the SearchModel (filter) ***
            return "Exec " + SysDataSP + " "
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") //UserEntryID may be CustomerEntryID
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) //to get more userInfo
                + (EntryID_1 == null ? "" : ", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryIDEnd=" + Utils.valNull(EntryID_2.ToString(), true))
                + (InsuranceCompanyFK_1 == null ? "" : ", @InsuranceCompanyFK=" + Utils.valNull(InsuranceCompanyFK_1.ToString(), true))
                + (InsuranceCompanyFK_2 == null ? "" : ", @InsuranceCompanyFKEnd=" + Utils.valNull(InsuranceCompanyFK_2.ToString(), true))
                + (InsurancePlanFK_1 == null ? "" : ", @InsurancePlanFK=" + Utils.valNull(InsurancePlanFK_1.ToString(), true))
                + (InsurancePlanFK_2 == null ? "" : ", @InsurancePlanFKEnd=" + Utils.valNull(InsurancePlanFK_2.ToString(), true))
                + (InsuranceBenefitsFK_1 == null ? "" : ", @InsuranceBenefitsFK=" + Utils.valNull(InsuranceBenefitsFK_1.ToString(), true))
                + (InsuranceBenefitsFK_2 == null ? "" : ", @InsuranceBenefitsFKEnd=" + Utils.valNull(InsuranceBenefitsFK_2.ToString(), true))
                + (BenefitLocation_1 == null ? "" : ", @BenefitLocation=" + Utils.valNull(BenefitLocation_1.ToString(), true))
                + (BenefitLocation_2 == null ? "" : ", @BenefitLocationEnd=" + Utils.valNull(BenefitLocation_2.ToString(), true));
        }
    }
}
