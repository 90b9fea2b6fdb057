using System.Globalization;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class PayItemDeductionBeneficiary_Search
    {
        public PayItemDeductionBeneficiary_Search()
        {
        }
        private string _sysDataSP = "spWsPayItemDeductionBeneficiary_Search";
        #if REPEAT // built in PayItemDeductionBeneficiary_Search.Criteria.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        public string Search()
        {
            return $"Exec {SysDataSP} @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}" +
                $"{(EntryID_1==null?"":", @EntryID_1 = "+Utils.valNull(EntryID_1.ToString(), true))}{(EntryID_2==null?"":", @EntryID_2 = "+Utils.valNull(EntryID_2.ToString(), true))}{(PayItemFK_1==null?"":", @PayItemFK_1 = "+Utils.valNull(PayItemFK_1.ToString(), true))}{(PayItemFK_2==null?"":", @PayItemFK_2 = "+Utils.valNull(PayItemFK_2.ToString(), true))}{(EmployeeFK_1==null?"":", @EmployeeFK_1 = "+Utils.valNull(EmployeeFK_1.ToString(), true))}{(EmployeeFK_2==null?"":", @EmployeeFK_2 = "+Utils.valNull(EmployeeFK_2.ToString(), true))}{(DeductionBeneficiaryFK_1==null?"":", @DeductionBeneficiaryFK_1 = "+Utils.valNull(DeductionBeneficiaryFK_1.ToString(), true))}{(DeductionBeneficiaryFK_2==null?"":", @DeductionBeneficiaryFK_2 = "+Utils.valNull(DeductionBeneficiaryFK_2.ToString(), true))}{(DateStarted_1==null?"":", @DateStarted_1 = "+Utils.valNull(Utils.ToDateString(DateStarted_1)))}{(DateStarted_2==null?"":", @DateStarted_2 = "+Utils.valNull(Utils.ToDateString(DateStarted_2)))}{(DateStopped_1==null?"":", @DateStopped_1 = "+Utils.valNull(Utils.ToDateString(DateStopped_1)))}{(DateStopped_2==null?"":", @DateStopped_2 = "+Utils.valNull(Utils.ToDateString(DateStopped_2)))}{(DeductionID_1==null?"":", @DeductionID_1 = "+Utils.valNull(DeductionID_1, false))}{(DeductionBeneficiaryAccountFK_1==null?"":", @DeductionBeneficiaryAccountFK_1 = "+Utils.valNull(DeductionBeneficiaryAccountFK_1.ToString(), true))}{(DeductionBeneficiaryAccountFK_2==null?"":", @DeductionBeneficiaryAccountFK_2 = "+Utils.valNull(DeductionBeneficiaryAccountFK_2.ToString(), true))}{(FixedAmount_1==null?"":", @FixedAmount_1 = "+Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}{(FixedAmount_2==null?"":", @FixedAmount_2 = "+Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}{(ParentPercent_1==null?"":", @ParentPercent_1 = "+Utils.valNull(ParentPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}{(ParentPercent_2==null?"":", @ParentPercent_2 = "+Utils.valNull(ParentPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}{(ParentPayItemFK_1==null?"":", @ParentPayItemFK_1 = "+Utils.valNull(ParentPayItemFK_1.ToString(), true))}{(ParentPayItemFK_2==null?"":", @ParentPayItemFK_2 = "+Utils.valNull(ParentPayItemFK_2.ToString(), true))}{(Notes_1==null?"":", @Notes_1 = "+Utils.valNull(Notes_1, false))}{(PayGradeFK_1==null?"":", @PayGradeFK_1 = "+Utils.valNull(PayGradeFK_1.ToString(), true))}{(PayGradeFK_2==null?"":", @PayGradeFK_2 = "+Utils.valNull(PayGradeFK_2.ToString(), true))}{(StaffLoanRequestFK_1==null?"":", @StaffLoanRequestFK_1 = "+Utils.valNull(StaffLoanRequestFK_1.ToString(), true))}{(StaffLoanRequestFK_2==null?"":", @StaffLoanRequestFK_2 = "+Utils.valNull(StaffLoanRequestFK_2.ToString(), true))}";
        }
        #endif
    }
} 
