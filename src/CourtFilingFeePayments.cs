using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    //-----------------------------------//
    //---------Entry Code Start--------//
    //-----------------------------------//
    #region MyClasses - 362705
    #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
    [Table("tbCourtFilingFeePayments", Schema = "dbo")]
    #endif
    public partial class CourtFilingFeePayments
    {

        #region Field  &  Properties
        private static string _XID = "362705";

        private int _ID;
        private int _CourtFilingFeeFK = 0;
        private DateTime _TransDate;
        private System.Nullable<DateTime> _ValueDate = null;
        private int _BankAccountFK = 0;
        private decimal _Amount = 0;
        private string _PaymentRef = "";
        private string _ReceiptRef = "";
        private System.Nullable<int> _CurrencyFK;
        private System.Nullable<int> _PaidBy;
        private System.Nullable<int> _CreatedBy;
        private System.Nullable<DateTime> _CreatedDate = null;
        private System.Nullable<int> _LastUpdBy;
        private System.Nullable<DateTime> _LastUpdDate = null;
        private bool _IsLocked;
        private long _RowCnt;
        private string _SysUser;




        /// 
        /// [Required: False], [DataType: int] , [Key: False], [Identity: False]
        ///         
        public int ID { get { return _ID; } set { _ID = value; } }

        /// 
        /// [Required: True], [DataType: int] , [Key: False], [Identity: False]
        ///         
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        public int CourtFilingFeeFK { get { return _CourtFilingFeeFK; } set { _CourtFilingFeeFK = value; } }
        #endif

        /// 
        /// [Required: True], [DataType: DateTime] , [Key: False], [Identity: False]
        ///         
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        public DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }
        #endif

        /// 
        /// [Required: False], [DataType: DateTime?] , [Key: False], [Identity: False]
        ///         
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        public System.Nullable<DateTime> ValueDate { get { return _ValueDate; } set { _ValueDate = value; } }
        #endif

        /// 
        /// [Required: True], [DataType: int] , [Key: False], [Identity: False]
        ///         
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        public int BankAccountFK { get { return _BankAccountFK; } set { _BankAccountFK = value; } }
        #endif

        /// 
        /// [Required: False], [DataType: decimal] , [Key: False], [Identity: False]
        ///         
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        public decimal Amount { get { return _Amount; } set { _Amount = ROE(value, "Amount"); } }
        #endif

        /// 
        /// [Required: False], [DataType: string] , [Key: False], [Identity: False]
        ///         
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        public string PaymentRef { get { return _PaymentRef; } set { _PaymentRef = null == value ? "" : value; } }
        #endif

        /// 
        /// [Required: False], [DataType: string] , [Key: False], [Identity: False]
        ///         
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        public string ReceiptRef { get { return _ReceiptRef; } set { _ReceiptRef = null == value ? "" : value; } }
        #endif

        /// 
        /// [Required: False], [DataType: int?] , [Key: False], [Identity: False]
        ///         
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        public System.Nullable<int> CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
        #endif

        /// 
        /// [Required: False], [DataType: int?] , [Key: False], [Identity: False]
        ///         
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        public System.Nullable<int> PaidBy { get { return _PaidBy; } set { _PaidBy = value; } }
        #endif

        /// 
        /// [Required: False], [DataType: int?] , [Key: False], [Identity: False]
        ///         
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        public System.Nullable<int> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        #endif

        /// 
        /// [Required: False], [DataType: DateTime?] , [Key: False], [Identity: False]
        ///         
        public System.Nullable<DateTime> CreatedDate { get { return _CreatedDate; } set { _CreatedDate = value; } }

        /// 
        /// [Required: False], [DataType: int?] , [Key: False], [Identity: False]
        ///         
        public System.Nullable<int> LastUpdBy { get { return _LastUpdBy; } set { _LastUpdBy = value; } }

        /// 
        /// [Required: False], [DataType: DateTime?] , [Key: False], [Identity: False]
        ///         
        public System.Nullable<DateTime> LastUpdDate { get { return _LastUpdDate; } set { _LastUpdDate = value; } }

        /// 
        /// [Required: False], [DataType: bool] , [Key: False], [Identity: False]
        ///         
        public bool IsLocked { get { return _IsLocked; } set { _IsLocked = value; } }

        /// 
        /// [Required: False], [DataType: long] , [Key: False], [Identity: False]
        ///         
        public long RowCnt { get { return _RowCnt; } set { _RowCnt = value; } }

        /// 
        /// [Required: False], [DataType: string] , [Key: False], [Identity: False]
        ///         
        public string SysUser { get { return _SysUser; } set { _SysUser = null == value ? "" : value; } }


        #endregion
        #region Navigation Properties
        [InverseProperty("CourtFilingFeePaymentsCourtFilingFeeFKs")]
        [ForeignKey("CourtFilingFeeFK")]
        public virtual CourtFilingFee CourtFilingFeeCourtFilingFeeFK
        {
            get
            {

                return _CourtFilingFeeCourtFilingFeeFK ?? (_CourtFilingFeeCourtFilingFeeFK = DTO.CourtFilingFee(_SQLFilter.CourtFilingFeeCourtFilingFeeFK + CourtFilingFeeFK.ToString()).Result.FirstOrDefault());
            }
        }
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        private CourtFilingFee _CourtFilingFeeCourtFilingFeeFK;
        #endif
        [ForeignKey("BankAccountFK")]
        [InverseProperty("CourtFilingFeePaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {

                return _BankAccountBankAccountFK ?? (_BankAccountBankAccountFK = DTO.BankAccount(_SQLFilter.BankAccountBankAccountFK + BankAccountFK.ToString()).Result.FirstOrDefault());
            }
        }
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        private BankAccount _BankAccountBankAccountFK;
        #endif
        [InverseProperty("CourtFilingFeePaymentsCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {

                if (CurrencyFK == null) return null;
                return _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency(_SQLFilter.CurrencyCurrencyFK + CurrencyFK.ToString()).Result.FirstOrDefault());
            }
        }
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        private Currency _CurrencyCurrencyFK;
        #endif
        [InverseProperty("CourtFilingFeePaymentsPaidBys")]
        [ForeignKey("PaidBy")]
        public virtual Customer CustomerPaidBy
        {
            get
            {

                if (PaidBy == null) return null;
                return _CustomerPaidBy ?? (_CustomerPaidBy = DTO.Customer(_SQLFilter.CustomerPaidBy + PaidBy.ToString()).Result.FirstOrDefault());
            }
        }
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        private Customer _CustomerPaidBy;
        #endif
        #endregion


        /// 
        /// Returns a paginated sql string with selects all the columns from tbCourtFilingFeePayments
        /// 
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @TableIDAndFlags=362705,@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// 
        /// Returns the first row in a paginated sql string with all the selects from the table tbCourtFilingFeePayments
        /// 
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @TableIDAndFlags=362705,@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNo=1,@PageSize=1,@PK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// 
        /// Returns the last row in a paginated sql string with all the selects from the table tbCourtFilingFeePayments
        /// 
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @TableIDAndFlags=362705,@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNo=99999999,@PageSize=1,@PK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// 
        /// Returns the previous row in a paginated sql string with all the selects from the table tbCourtFilingFeePayments
        /// 
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @TableIDAndFlags=362705,@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNo=-2,@PageSize=1,@PK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// 
        /// Returns the next row in a paginated sql string with all the selects from the table tbCourtFilingFeePayments
        /// 
        #if REPEAT // built in CourtFilingFeePayments.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @TableIDAndFlags=362705,@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNo=-1,@PageSize=1,@PK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

    }//End of class CourtFilingFeePayments

    #endregion

    #region Search Model - 362705
    public partial class CourtFilingFeePayments_Search
    {
        private string _XID = "362705";
        private System.Nullable<int> _EntryID_1;

        private System.Nullable<int> _EntryID_2;
        private System.Nullable<int> _CourtFilingFeeFK_1;

        private System.Nullable<int> _CourtFilingFeeFK_2;
        private System.Nullable<DateTime> _TransDate_1;

        private System.Nullable<DateTime> _TransDate_2;
        private System.Nullable<DateTime> _ValueDate_1;

        private System.Nullable<DateTime> _ValueDate_2;
        private System.Nullable<int> _BankAccountFK_1;

        private System.Nullable<int> _BankAccountFK_2;
        private System.Nullable<decimal> _Amount_1;

        private System.Nullable<decimal> _Amount_2;
        private string _PaymentRef_1;

        private string _PaymentRef_2;
        private string _ReceiptRef_1;

        private string _ReceiptRef_2;
        private System.Nullable<int> _CurrencyFK_1;

        private System.Nullable<int> _CurrencyFK_2;
        private System.Nullable<int> _PaidBy_1;

        private System.Nullable<int> _PaidBy_2;




        #region Properties
        /// 
        /// [Required: False] , [DataType: int? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<int> EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: int? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<int> EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: int? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<int> CourtFilingFeeFK_1 { get { return _CourtFilingFeeFK_1; } set { _CourtFilingFeeFK_1 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: int? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<int> CourtFilingFeeFK_2 { get { return _CourtFilingFeeFK_2; } set { _CourtFilingFeeFK_2 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: DateTime? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<DateTime> TransDate_1 { get { return _TransDate_1; } set { _TransDate_1 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: DateTime? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<DateTime> TransDate_2 { get { return _TransDate_2; } set { _TransDate_2 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: DateTime? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<DateTime> ValueDate_1 { get { return _ValueDate_1; } set { _ValueDate_1 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: DateTime? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<DateTime> ValueDate_2 { get { return _ValueDate_2; } set { _ValueDate_2 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: int? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<int> BankAccountFK_1 { get { return _BankAccountFK_1; } set { _BankAccountFK_1 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: int? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<int> BankAccountFK_2 { get { return _BankAccountFK_2; } set { _BankAccountFK_2 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: decimal? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<decimal> Amount_1 { get { return _Amount_1; } set { _Amount_1 = ROE(value); } }
        #endif

        /// 
        /// [Required: False] , [DataType: decimal? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<decimal> Amount_2 { get { return _Amount_2; } set { _Amount_2 = ROE(value); } }
        #endif

        /// 
        /// [Required: False] , [DataType: string ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public string PaymentRef_1 { get { return _PaymentRef_1; } set { _PaymentRef_1 = null == value ? "" : value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: string ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public string PaymentRef_2 { get { return _PaymentRef_2; } set { _PaymentRef_2 = null == value ? "" : value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: string ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public string ReceiptRef_1 { get { return _ReceiptRef_1; } set { _ReceiptRef_1 = null == value ? "" : value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: string ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public string ReceiptRef_2 { get { return _ReceiptRef_2; } set { _ReceiptRef_2 = null == value ? "" : value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: int? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<int> CurrencyFK_1 { get { return _CurrencyFK_1; } set { _CurrencyFK_1 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: int? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<int> CurrencyFK_2 { get { return _CurrencyFK_2; } set { _CurrencyFK_2 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: int? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<int> PaidBy_1 { get { return _PaidBy_1; } set { _PaidBy_1 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: int? ]
        ///         
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public System.Nullable<int> PaidBy_2 { get { return _PaidBy_2; } set { _PaidBy_2 = value; } }
        #endif

        #endregion

        #region Method
        #if REPEAT // built in CourtFilingFeePayments_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @TableIDAndFlags=362705,@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + ",@CourtFilingFeeFK_1=" + MyCode.Utils.valNull(CourtFilingFeeFK_1.ToString(), true) + ",@CourtFilingFeeFK_2=" + MyCode.Utils.valNull(CourtFilingFeeFK_2.ToString(), true) + ",@TransDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1)) + ",@TransDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2)) + ",@ValueDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_1)) + ",@ValueDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_2)) + ",@BankAccountFK_1=" + MyCode.Utils.valNull(BankAccountFK_1.ToString(), true) + ",@BankAccountFK_2=" + MyCode.Utils.valNull(BankAccountFK_2.ToString(), true) + ",@Amount_1=" + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ",@Amount_2=" + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ",@PaymentRef_1=" + MyCode.Utils.valNull(PaymentRef_1, false) + ",@ReceiptRef_1=" + MyCode.Utils.valNull(ReceiptRef_1, false) + ",@CurrencyFK_1=" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) + ",@CurrencyFK_2=" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) + ",@PaidBy_1=" + MyCode.Utils.valNull(PaidBy_1.ToString(), true) + ",@PaidBy_2=" + MyCode.Utils.valNull(PaidBy_2.ToString(), true);
        }
        #endif
        #endregion
    }//End of class CourtFilingFeePayments_Search

    #endregion
}
