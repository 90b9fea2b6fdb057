using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class HealthInsurance_Search
    {
        string SysDataSP = "SysData_HealthInsurance";

        #if REPEAT // built in HealthInsurance_Search.cs
        public HealthInsurance_Search() { }
        #endif

        #if REPEAT // built in HealthInsurance_Search.cs
        public string Search()
        {
            return Properties.Resources.DbCommon_CONNECTIONSTRING + SysDataSP + " @CompanyFk=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @JsonUser=" + Utils.GetSessionValue(Sessions.SessionID)
                    + (!EntryID_1.HasValue ? "" : " and EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))
                    + (!EntryID_2.HasValue ? "" : " and EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
                    + (!BeneficiaryFK_1.HasValue ? "" : " and BeneficiaryFK >= " + Utils.valNull(BeneficiaryFK_1.ToString(), true))
                    + (!BeneficiaryFK_2.HasValue ? "" : " and BeneficiaryFK <= " + Utils.valNull(BeneficiaryFK_2.ToString(), true))
                    + (!PayingCustomerFK_1.HasValue ? "" : " and PayingCustomerFK >= " + Utils.valNull(PayingCustomerFK_1.ToString(), true))
                    + (!PayingCustomerFK_2.HasValue ? "" : " and PayingCustomerFK <= " + Utils.valNull(PayingCustomerFK_2.ToString(), true))
                    + (!InsuranceCompany_1.HasValue ? "" : " and InsuranceCompany >= " + Utils.valNull(InsuranceCompany_1.ToString(), true))
                    + (!InsuranceCompany_2.HasValue ? "" : " and InsuranceCompany <= " + Utils.valNull(InsuranceCompany_2.ToString(), true))
                    + (!HealthInsuranceTypeFK_1.HasValue ? "" : " and HealthInsuranceTypeFK >= " + Utils.valNull(HealthInsuranceTypeFK_1.ToString(), true))
                    + (!HealthInsuranceTypeFK_2.HasValue ? "" : " and HealthInsuranceTypeFK <= " + Utils.valNull(HealthInsuranceTypeFK_2.ToString(), true))
                    + (!CoverageStartDate_1.HasValue ? "" : " and CoverageStartDate >= " + Utils.valNull(Utils.ToDateString(CoverageStartDate_1)))
                    + (!CoverageStartDate_2.HasValue ? "" : " and CoverageStartDate <= " + Utils.valNull(Utils.ToDateString(CoverageStartDate_2)))
                    + (!CoverageExpiryDate_1.HasValue ? "" : " and CoverageExpiryDate >= " + Utils.valNull(Utils.ToDateString(CoverageExpiryDate_1)))
                    + (!CoverageExpiryDate_2.HasValue ? "" : " and CoverageExpiryDate <= " + Utils.valNull(Utils.ToDateString(CoverageExpiryDate_2)))
                    + (InsuranceRef_1 == null ? "" : " and InsuranceRef = " + Utils.valNull(InsuranceRef_1, false))
                    + (!BillDetailsFK_1.HasValue ? "" : " and BillDetailsFK >= " + Utils.valNull(BillDetailsFK_1.ToString(), true))
                    + (!BillDetailsFK_2.HasValue ? "" : " and BillDetailsFK <= " + Utils.valNull(BillDetailsFK_2.ToString(), true))
            ;
        }
        #endif
    }
}
