using System.Linq;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TelephoneExpenses.Mapped.cs
    [Table("tbTelephoneExpenses", Schema = "dbo")]
    #endif
    public partial class TelephoneExpenses
    {
        #if REPEAT // built in TelephoneExpenses.Mapped.cs
        public string _ModelName{ get { return "TelephoneExpenses"; } }
        public string _TableName { get { return "vTelephoneExpenses"; } }
        public string _SelectSQL { get { return "SELECT * FROM vTelephoneExpenses"; } }
        #endif
        private static string _Description = "";
        #region parents
        #if REPEAT // built in TelephoneExpenses.Mapped.cs
        private GLTrans _GLTransGLTransFK;
        [ForeignKey("GLTransFK")]
        [InverseProperty("TelephoneExpensesGLTransFKs")]
        public virtual GLTrans GLTransGLTransFK
        {
            get
            {
                return _GLTransGLTransFK ?? (_GLTransGLTransFK = DTO.GLTrans("SELECT * FROM tbGLTrans WHERE EntryID="+GLTransFK.ToString()).Result.FirstOrDefault());
            }
        }
        private Currency _CurrencyCurrencyFK;
        [ForeignKey("CurrencyFK")]
        [InverseProperty("TelephoneExpensesCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                return CurrencyFK == null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID="+CurrencyFK.ToString()).Result.FirstOrDefault());
            }
        }
        private Employee _EmployeeEmployeeFK;
        [ForeignKey("EmployeeFK")]
        [InverseProperty("TelephoneExpensesEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                return _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee("SELECT * FROM tbEmployee WHERE EntryID="+EmployeeFK.ToString()).Result.FirstOrDefault());
            }
        }
        private CustomerPhone _CustomerPhoneTelephoneNumber;
        [ForeignKey("TelephoneNumber")]
        [InverseProperty("TelephoneExpensesTelephoneNumbers")]
        public virtual CustomerPhone CustomerPhoneTelephoneNumber
        {
            get
            {
                return _CustomerPhoneTelephoneNumber ?? (_CustomerPhoneTelephoneNumber = DTO.CustomerPhone("SELECT * FROM tbCustomerPhone WHERE EntryID="+TelephoneNumber.ToString()).Result.FirstOrDefault());
            }
        }
        private Customer _CustomerSupplierFK;
        [ForeignKey("SupplierFK")]
        [InverseProperty("TelephoneExpensesSupplierFKs")]
        public virtual Customer CustomerSupplierFK
        {
            get
            {
                return _CustomerSupplierFK ?? (_CustomerSupplierFK = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID="+SupplierFK.ToString()).Result.FirstOrDefault());
            }
        }
        private Job _JobJobFK;
        [ForeignKey("JobFK")]
        [InverseProperty("TelephoneExpensesJobFKs")]
        public virtual Job JobJobFK
        {
            get
            {
                return _JobJobFK ?? (_JobJobFK = DTO.Job("SELECT * FROM tbJob WHERE EntryID="+JobFK.ToString()).Result.FirstOrDefault());
            }
        }
        #endif
        #endregion parents
        #if REPEAT // built in TelephoneExpenses.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @TableName='vTelephoneExpenses',@Search=" + valNull(search) + ", @PageNo=" + pageNo.ToString() + ", @PageSize=" + pageSize.ToString();
        public static string RowFirst(int id, string search = "") => "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @TableName='vTelephoneExpenses',@Search=" + valNull(search) + ", @PageActionFlag='F', @PK=" + id.ToString();
        public static string RowLast(int id, string search = "") => "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @TableName='vTelephoneExpenses',@Search=" + valNull(search) + ", @PageActionFlag='L', @PK=" + id.ToString();
        public static string RowPrevious(int id, string search = "") => "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @TableName='vTelephoneExpenses',@Search=" + valNull(search) + ", @PageActionFlag='P', @PK=" + id.ToString();
        public static string RowNext(int id, string search = "") => "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @TableName='vTelephoneExpenses',@Search=" + valNull(search) + ", @PageActionFlag='N', @PK=" + id.ToString();
        #endif
    }
}
