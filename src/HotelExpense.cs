using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in HotelExpense.Mapped.cs
    [Table("tbHotelExpense", Schema = "dbo")]
    #endif
    public partial class HotelExpense
    {

        #region ModelMetadata

        #if REPEAT // built in HotelExpense.Mapped.cs
        public string _ModelName { get { return "HotelExpense"; } }
        public string _TableName { get { return "tbHotelExpense"; } }
        public string _SelectSQL { get { return "SELECT *, CONVERT(BIT,0) AS _DataSync_IsLocalChanged, CONVERT(BIT,0) AS _DataSync_IsMarkDeleted, CONVERT(BIT,0) AS _DataSync_IsMarkSynced FROM " + _TableName; } }
        #endif

        #endregion


        #region ParentChild_Relationships

        [ForeignKey("GLTransFK")]
        [InverseProperty("HotelExpenseGLTransFKs")]
        public virtual GLTrans GLTransGLTransFK
        {
            get
            {
                if (_GLTransGLTransFK == null)
                {
                    var t = "GLTransEntryID=" + GLTransFK.ToString();
                    _GLTransGLTransFK = DTO.GLTrans(t).Result.FirstOrDefault();
                }

                return _GLTransGLTransFK;
            }
        }
        private  GLTrans _GLTransGLTransFK;

        #if REPEAT // built in HotelExpense.Mapped.cs
        [ForeignKey("CurrencyFK")]
        [InverseProperty("HotelExpenseCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (_CurrencyCurrencyFK == null)
                {
                    var t = "CurrencyEntryID=" + CurrencyFK.ToString();
                    _CurrencyCurrencyFK = DTO.Currency(t).Result.FirstOrDefault();
                }

                return _CurrencyCurrencyFK;
            }
        }
        #endif
        private  Currency _CurrencyCurrencyFK;

        [ForeignKey("EmployeeFK")]
        [InverseProperty("HotelExpenseEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                if (_EmployeeEmployeeFK == null)
                {
                    var t = "EmployeeEntryID=" + EmployeeFK.ToString();
                    _EmployeeEmployeeFK = DTO.Employee(t).Result.FirstOrDefault();
                }

                return _EmployeeEmployeeFK;
            }
        }
        private  Employee _EmployeeEmployeeFK;

        [ForeignKey("SupplierFK")]
        [InverseProperty("HotelExpenseSupplierFKs")]
        public virtual Customer CustomerSupplierFK
        {
            get
            {
                if (_CustomerSupplierFK == null)
                {
                    var t = "CustomerEntryID=" + SupplierFK.ToString();
                    _CustomerSupplierFK = DTO.Customer(t).Result.FirstOrDefault();
                }

                return _CustomerSupplierFK;
            }
        }
        private  Customer _CustomerSupplierFK;

        [ForeignKey("JobFK")]
        [InverseProperty("HotelExpenseJobFKs")]
        public virtual Job JobJobFK
        {
            get
            {
                if (_JobJobFK == null)
                {
                    var t = "JobEntryID=" + JobFK.ToString();
                    _JobJobFK = DTO.Job(t).Result.FirstOrDefault();
                }

                return _JobJobFK;
            }
        }
        private  Job _JobJobFK;

        #endregion


        #region Methods

        public static string ALL(string search="", int pageNo = 1, int pageSize=25)
        {
            var B = "EXEC " + SysDataSP + " @DataAction = 'ALL'"
                   + ",@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") 
                   + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                   + ",@Search = " + MyCode.Utils.valNull(search)
                   + ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                   + ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
            return B;
        }

        public static string RowFirst(int id, string search = "")
        {
            var B = "EXEC " + SysDataSP + " @DataAction = 'FIRST'"
                + ",@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                 + ",@Search = " + MyCode.Utils.valNull(search)
                 + ",@ModelFilter = " + id.ToString(CultureInfo.InvariantCulture);
            return B;
        }

        public static string RowLast(int id, string search = "")
        {
            var B = "EXEC " + SysDataSP + " @DataAction = 'LAST'"
                + ",@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                 + ",@Search = " + MyCode.Utils.valNull(search)
                 + ",@ModelFilter = " + id.ToString(CultureInfo.InvariantCulture);
            return B;
        }

        public static string RowPrevious(int id, string search = "")
        {
            var B = "EXEC " + SysDataSP + " @DataAction = 'PREVIOUS'"
                + ",@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ",@Search = " + MyCode.Utils.valNull(search)
                + ",@ModelFilter= " + id.ToString(CultureInfo.InvariantCulture);
            return B;
        }

        public static string RowNext(int id, string search = "")
        {
            var B = "EXEC " + SysDataSP + " @DataAction = 'NEXT'"
                + ",@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ",@Search = " + MyCode.Utils.valNull(search)
                + ",@ModelFilter = " + id.ToString(CultureInfo.InvariantCulture);
            return B;
        }

        #endregion
    }
}
