using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    //
    // Table-Valued Search Models
    //

    public partial class EmployeeNetpay_Search
    {
        #if REPEAT // built in EmployeeNetpay_Search.Criteria.cs
        public string SysDataSP { set; private get; } = "dbo.EmployeeNetpay_Search";
        #endif
     


        #if REPEAT // built in EmployeeNetpay_Search.Criteria.cs
        public string Search()
        {
            var sql = 
                  "SELECT * FROM " + SysDataSP + "(" 
                    + Utils.GetSessionValue(Sessions.UserEntryID) + ", " 
                    + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" 
                    + (EntryID_1.HasValue ? ", " + Utils.valNull(EntryID_1.ToString(), numeric: true) + "" : "")
                    + (EntryID_2.HasValue ? ", " + Utils.valNull(EntryID_2.ToString(), numeric: true) + "" : "")
                    + (EmployeeFK_1.HasValue ? ", " + Utils.valNull(EmployeeFK_1.ToString(), numeric: true) + "" : "")
                    + (EmployeeFK_2.HasValue ? ", " + Utils.valNull(EmployeeFK_2.ToString(), numeric: true) + "" : "")
                    + (PayRollProcessFK_1.HasValue ? ", " + Utils.valNull(PayRollProcessFK_1.ToString(), numeric: true) + "" : "")
                    + (PayRollProcessFK_2.HasValue ? ", " + Utils.valNull(PayRollProcessFK_2.ToString(), numeric: true) + "" : "")
                    + (GrossPay_1.HasValue ? ", " + Utils.valNull(GrossPay_1.ToString(), numeric: true) + "" : "")
                    + (GrossPay_2.HasValue ? ", " + Utils.valNull(GrossPay_2.ToString(), numeric: true) + "" : "")
                    + (GrossDeductions_1.HasValue ? ", " + Utils.valNull(GrossDeductions_1.ToString(), numeric: true) + "" : "")
                    + (GrossDeductions_2.HasValue ? ", " + Utils.valNull(GrossDeductions_2.ToString(), numeric: true) + "" : "")
                    + (EmailSent_1.HasValue ? ", " + Utils.valNull(Utils.ToDateString(EmailSent_1)) + "" : "")
                    + (EmailSent_2.HasValue ? ", " + Utils.valNull(Utils.ToDateString(EmailSent_2)) + "" : "")
                    + (IsArrears_1.HasValue ? ", " + Utils.valNull(IsArrears_1.ToString(), numeric: true) + "" : "")
                    + (ArrearsPayRollProcessFK_1.HasValue ? ", " + Utils.valNull(ArrearsPayRollProcessFK_1.ToString(), numeric: true) + "" : "")
                    + (ArrearsPayRollProcessFK_2.HasValue ? ", " + Utils.valNull(ArrearsPayRollProcessFK_2.ToString(), numeric: true) + "" : "")
                    + (PayGradeFK_1.HasValue ? ", " + Utils.valNull(PayGradeFK_1.ToString(), numeric: true) + "" : "")
                    + (PayGradeFK_2.HasValue ? ", " + Utils.valNull(PayGradeFK_2.ToString(), numeric: true) + "" : "")
                    + (MainDeploymentFK_1.HasValue ? ", " + Utils.valNull(MainDeploymentFK_1.ToString(), numeric: true) + "" : "")
                    + (MainDeploymentFK_2.HasValue ? ", " + Utils.valNull(MainDeploymentFK_2.ToString(), numeric: true) + "" : "")
                    + (MaxWithdrawalAllowed_1.HasValue ? ", " + Utils.valNull(MaxWithdrawalAllowed_1.ToString(), numeric: true) + "" : "")
                    + (MaxWithdrawalAllowed_2.HasValue ? ", " + Utils.valNull(MaxWithdrawalAllowed_2.ToString(), numeric: true) + "" : "")
                    + (PayeeBankAccountFK_1.HasValue ? ", " + Utils.valNull(PayeeBankAccountFK_1.ToString(), numeric: true) + "" : "")
                    + (PayeeBankAccountFK_2.HasValue ? ", " + Utils.valNull(PayeeBankAccountFK_2.ToString(), numeric: true) + "" : "")
                    + (PaySlipUrl_1 != null ? ", " + Utils.valNull(PaySlipUrl_1, textBox: false) + "" : "")
                    + (JobFK_1.HasValue ? ", " + Utils.valNull(JobFK_1.ToString(), numeric: true) + "" : "")
                    + (JobFK_2.HasValue ? ", " + Utils.valNull(JobFK_2.ToString(), numeric: true) + "" : "") + ")";
            return sql;
        }
        #endif

    }

}
