using System.Linq;
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPayrollService", Schema = "dbo")]
    public class PayrollService {
        #region Constructors 
        public PayrollService() {
        }
        #endregion

        #region Properties 
        public int EntryID { get; set; }
        public int EmployerFK { get; set; }
        public int EmployeeFK { get; set; }
        public int? DeductionBeneficiaryFK { get; set; }
        public DateTime PayrollDate { get; set; }
        public decimal? TotalAmount { get; set; }
        public string PayRef { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? DeductionBeneficiaryAccountFK { get; set; }
        #endregion

        #region Objects 
        static string _SysDataSP = "PayrollService_Select";
        public string _ModelName { get { return "PayrollService"; } }
        public string _TableName { get { return "Payroll_Service"; } }
        public string _SelectSQL { get { return "exec PayrollService_Select"; } }

        public override string ToString() =>
            ToStringUrlParameters(false).Replace(global::A.OTWB.B(10112), "%26").Replace(global::A.OTWB.B(15062), "%3F").Replace(global::A.OTWB.B(6461), "");

        public string ToStringJson(bool withParents = true) =>
            ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), "%26").Replace(global::A.OTWB.B(15062), "%3F").Replace(global::A.OTWB.B(3788), "%5B").Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), "%22");

        public string ToStringUrlParameters(bool withParents = false) {
            return  "?" +
                (EntryID < 1? global::A.OTWB.B(15109) : "Entry_ID=" + EntryID + global::A.OTWB.B(6461)) +
                 (EmployerFK < 1? "" : (withParents? "&Employer_ID=" + CustomerEmployerFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : "&Employer_ID=" + EmployerFK + global::A.OTWB.B(6461))) +
                 (EmployeeFK < 1? "" : (withParents? "&Employee_ID=" + CustomerEmployeeFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : "&Employee_ID=" + EmployeeFK + global::A.OTWB.B(6461))) +
                (DeductionBeneficiaryFK == null? "" : (withParents? "&Benef_ID=" + CustomerDeductionBeneficiaryFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : "&Benef_ID=" + DeductionBeneficiaryFK  + global::A.OTWB.B(6461))) +
                 "&PayDate=" +  PayrollDate + global::A.OTWB.B(6461) +
        (TotalAmount == null? "&Amt=" : "&Amt=" + TotalAmount + global::A.OTWB.B(6461)) +
                 (string.IsNullOrEmpty(PayRef)? "&Payref=" : "&Payref=" + PayRef + global::A.OTWB.B(6461)) +
                 (string.IsNullOrEmpty(Notes)? "&Notes=" : "&Notes=" + Notes + global::A.OTWB.B(6461)) +
                (CreatedBy == null? "&Created_by=" : "&Created_by=" + CreatedBy + global::A.OTWB.B(6461)) +
                (CreatedOn == null? "&Created_on=" : "&Created_on=" + CreatedOn + global::A.OTWB.B(6461)) +
                (UpdatedBy == null? "&Updated_by=" : "&Updated_by=" + UpdatedBy + global::A.OTWB.B(6461)) +
                (UpdatedOn == null? "&Updated_on=" : "&Updated_on=" + UpdatedOn + global::A.OTWB.B(6461)) +
                 "&Deleted=" +  IsDeleted +
                 "&SysRowVersion=" + SysRowVersion + global::A.OTWB.B(6461) +
                 (string.IsNullOrEmpty(SysRef)? "&SysRef=" : "&SysRef=" + SysRef + global::A.OTWB.B(6461)) +
                (DeductionBeneficiaryAccountFK == null? "" : (withParents? "&BAcct_ID=" + CustomerBankAccountDeductionBeneficiaryAccountFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : "&BAcct_ID=" + DeductionBeneficiaryAccountFK  + global::A.OTWB.B(6461))) +
                global::A.OTWB.B(16224);
        }

        public string ToStringUrl() =>
            ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");


        public virtual async System.Threading.Tasks.Task<ICollection<BankTransaction>> BankTransactionPayrollServiceFKs(string sqlFilter = "") {
            return await DTO.BankTransaction(global::A.OTWB.B(15916) + EntryID + sqlFilter);
        }
        
        public virtual async System.Threading.Tasks.Task<ICollection<PayrollServiceItem>> PayrollServiceItemPayrollServiceFKs(string sqlFilter = "") {
            return await DTO.PayrollServiceItem(global::A.OTWB.B(15916) + EntryID + sqlFilter);
        }
        
        public virtual async System.Threading.Tasks.Task<ICollection<PayrollServicePayment>> PayrollServicePaymentPayrollServiceFKs(string sqlFilter = "") {
            return await DTO.PayrollServicePayment(global::A.OTWB.B(15916) + EntryID + sqlFilter);
        }
        
        public virtual async System.Threading.Tasks.Task<ICollection<PayrollServicePaymentInstruction>> PayrollServicePaymentInstructionPayrollServiceFKs(string sqlFilter = "") {
            return await DTO.PayrollServicePaymentInstruction(global::A.OTWB.B(15916) + EntryID + sqlFilter);
        }
        
        
        private  Customer _CustomerEmployerFK;

        [ForeignKey("EmployerFK")]
        [InverseProperty("PayrollServiceEmployerFKs")]
        public virtual Customer CustomerEmployerFK  { 
            get {
                return EmployerFK < 1? null : _CustomerEmployerFK == null ? _CustomerEmployerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + EmployerFK.ToString()).FirstOrDefault() : _CustomerEmployerFK;
            }
        }
        
        
        private  Customer _CustomerEmployeeFK;

        [ForeignKey("EmployeeFK")]
        [InverseProperty("PayrollServiceEmployeeFKs")]
        public virtual Customer CustomerEmployeeFK  { 
            get {
                return EmployeeFK < 1? null : _CustomerEmployeeFK == null ? _CustomerEmployeeFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + EmployeeFK.ToString()).FirstOrDefault() : _CustomerEmployeeFK;
            }
        }
        
        
        private  Customer _CustomerDeductionBeneficiaryFK;

        [ForeignKey("DeductionBeneficiaryFK")]
        [InverseProperty("PayrollServiceDeductionBeneficiaryFKs")]
        public virtual Customer CustomerDeductionBeneficiaryFK  { 
            get {
                return DeductionBeneficiaryFK == null ? null : _CustomerDeductionBeneficiaryFK == null ? _CustomerDeductionBeneficiaryFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + DeductionBeneficiaryFK.ToString()).FirstOrDefault() : _CustomerDeductionBeneficiaryFK;
            }
        }
        
        
        private  CustomerBankAccount _CustomerBankAccountDeductionBeneficiaryAccountFK;

        [ForeignKey("DeductionBeneficiaryAccountFK")]
        [InverseProperty("PayrollServiceDeductionBeneficiaryAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountDeductionBeneficiaryAccountFK  { 
            get {
                return DeductionBeneficiaryAccountFK == null ? null : _CustomerBankAccountDeductionBeneficiaryAccountFK == null ? _CustomerBankAccountDeductionBeneficiaryAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + DeductionBeneficiaryAccountFK.ToString()).FirstOrDefault() : _CustomerBankAccountDeductionBeneficiaryAccountFK;
            }
        }
        #endregion


        #region Search
        public static string SysDataSP {
            set {
				_SysDataSP = value;
            }

            private get {
				return _SysDataSP;
            }
        }
		
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "exec " + SysDataSP +
                " @UserInfo_ID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @Session_ID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                global::A.OTWB.B(16427) + Utils.valNull(search) +
                ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
                ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public static string RowFirst(int id, string search = "") { 
            return "exec " + SysDataSP +
                " @UserInfo_ID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @Session_ID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                global::A.OTWB.B(16427) + Utils.valNull(search) +
                ", @Row_First = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "") { 
            return "exec " + SysDataSP +
                " @UserInfo_ID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @Session_ID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                global::A.OTWB.B(16427) + Utils.valNull(search) +
                ", @Row_Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "") { 
            return "exec " + SysDataSP +
                " @UserInfo_ID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @Session_ID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                global::A.OTWB.B(16427) + Utils.valNull(search) +
                ", @Row_Previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "") { 
            return "exec " + SysDataSP +
                " @UserInfo_ID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @Session_ID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                global::A.OTWB.B(16427) + Utils.valNull(search) +
                ", @Row_Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayrollService_Search {
        public PayrollService_Search()  {
        }

        #if REPEAT // built in PayrollService_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? EmployerFK_1 { get; set; }
        public int? EmployerFK_2 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public int? DeductionBeneficiaryFK_1 { get; set; }
        public int? DeductionBeneficiaryFK_2 { get; set; }
        public DateTime? PayrollDate_1 { get; set; }
        public DateTime? PayrollDate_2 { get; set; }
        public decimal? TotalAmount_1 { get; set; }
        public decimal? TotalAmount_2 { get; set; }
        public string PayRef_1 { get; set; }
        public string PayRef_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public int? DeductionBeneficiaryAccountFK_1 { get; set; }
        public int? DeductionBeneficiaryAccountFK_2 { get; set; }
        #endif

        private string _SysDataSP = "PayrollService_Select";
        public string SysDataSP {
            set {
				_SysDataSP = value;
            }

            private get {
				return _SysDataSP;
            }
        }

       public string Search() {
                return "exec " + SysDataSP +
                    " @UserInfo_ID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @Session_ID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    (EntryID_1 == null? "" : ", @EntryID_1 = " +  Utils.valNull(EntryID_1.ToString(), true)) +
                    (EntryID_2 == null? "" : ", @EntryID_2 = " +  Utils.valNull(EntryID_2.ToString(), true)) +
                    (EmployerFK_1 == null? "" : ", @EmployerFK_1 = " +  Utils.valNull(EmployerFK_1.ToString(), true)) +
                    (EmployerFK_2 == null? "" : ", @EmployerFK_2 = " +  Utils.valNull(EmployerFK_2.ToString(), true)) +
                    (EmployeeFK_1 == null? "" : ", @EmployeeFK_1 = " +  Utils.valNull(EmployeeFK_1.ToString(), true)) +
                    (EmployeeFK_2 == null? "" : ", @EmployeeFK_2 = " +  Utils.valNull(EmployeeFK_2.ToString(), true)) +
                    (DeductionBeneficiaryFK_1 == null? "" : ", @DeductionBeneficiaryFK_1 = " +  Utils.valNull(DeductionBeneficiaryFK_1.ToString(), true)) +
                    (DeductionBeneficiaryFK_2 == null? "" : ", @DeductionBeneficiaryFK_2 = " +  Utils.valNull(DeductionBeneficiaryFK_2.ToString(), true)) +
                    (PayrollDate_1 == null? "" : ", @PayrollDate_1 = " +  Utils.valNull(Utils.ToDateString(PayrollDate_1))) +
                    (PayrollDate_2 == null? "" : ", @PayrollDate_2 = " +  Utils.valNull(Utils.ToDateString(PayrollDate_2))) +
                    (TotalAmount_1 == null? "" : ", @TotalAmount_1 = " +  Utils.valNull(TotalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    (TotalAmount_2 == null? "" : ", @TotalAmount_2 = " +  Utils.valNull(TotalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    (PayRef_1 == null? "" : ", @PayRef_1 = " +  Utils.valNull(PayRef_1)) +
                    (Notes_1 == null? "" : ", @Notes_1 = " +  Utils.valNull(Notes_1)) +
                    (DeductionBeneficiaryAccountFK_1 == null? "" : ", @DeductionBeneficiaryAccountFK_1 = " +  Utils.valNull(DeductionBeneficiaryAccountFK_1.ToString(), true)) +
                    (DeductionBeneficiaryAccountFK_2 == null? "" : ", @DeductionBeneficiaryAccountFK_2 = " +  Utils.valNull(DeductionBeneficiaryAccountFK_2.ToString(), true));
            }
        }

}
