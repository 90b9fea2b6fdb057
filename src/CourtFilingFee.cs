using System.Globalization;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    //-----------------------------------//
    //---------Entry Code Start--------//
    //-----------------------------------//
    #region MyClasses - 362518
    #if REPEAT // built in CourtFilingFee.Mapped.cs
    [Table("tbCourtFilingFee", Schema = "dbo")]
    #endif
    public partial class CourtFilingFee
    {

        #region Field  &  Properties
        private static string _XID = "362518";

        private int _ID;
        private int _CourtFilingFK = 0;
        private decimal _AmountDue = 0;
        private DateTime _DueDate = DateTime.Parse("9/18/2024 12:07:14 AM", System.Globalization.CultureInfo.InvariantCulture);
        private string _WebGUID = "";
        private bool _IsFullyPaid = true;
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
        #if REPEAT // built in CourtFilingFee.Mapped.cs
        public int CourtFilingFK { get { return _CourtFilingFK; } set { _CourtFilingFK = value; } }
        #endif

        /// 
        /// [Required: True], [DataType: decimal] , [Key: False], [Identity: False]
        ///         
        #if REPEAT // built in CourtFilingFee.Mapped.cs
        public decimal AmountDue { get { return _AmountDue; } set { _AmountDue = ROE(value, "AmountDue"); } }
        #endif

        /// 
        /// [Required: True], [DataType: DateTime] , [Key: False], [Identity: False]
        ///         
        #if REPEAT // built in CourtFilingFee.Mapped.cs
        public DateTime DueDate { get { return _DueDate; } set { _DueDate = value; } }
        #endif

        /// 
        /// [Required: False], [DataType: string] , [Key: False], [Identity: False]
        ///         
        #if REPEAT // built in CourtFilingFee.Mapped.cs
        public string WebGUID { get { return _WebGUID; } set { _WebGUID = null == value ? "" : value; } }
        #endif

        /// 
        /// [Required: False], [DataType: bool] , [Key: False], [Identity: False]
        ///         
        #if REPEAT // built in CourtFilingFee.Mapped.cs
        public bool IsFullyPaid { get { return _IsFullyPaid; } set { _IsFullyPaid = value; } }
        #endif

        /// 
        /// [Required: False], [DataType: int?] , [Key: False], [Identity: False]
        ///         
        #if REPEAT // built in CourtFilingFee.Mapped.cs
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
        [InverseProperty("CourtFilingFeeCourtFilingFKs")]
        [ForeignKey("CourtFilingFK")]
        public virtual CourtFiling CourtFilingCourtFilingFK
        {
            get
            {

                return _CourtFilingCourtFilingFK ?? (_CourtFilingCourtFilingFK = DTO.CourtFiling(_SQLFilter.CourtFilingCourtFilingFK + CourtFilingFK.ToString()).Result.FirstOrDefault());
            }
        }
        private CourtFiling _CourtFilingCourtFilingFK;
        /// Source Table: tbCourtFilingFeePayments
        /// Property: CourtFilingFeeFK
        /// 
        #if REPEAT // built in CourtFilingFee.Mapped.cs
        public virtual async Task<ICollection<CourtFilingFeePayments>> CourtFilingFeePaymentsCourtFilingFeeFKs(string sqlFilter = "") { return await MyCode.DTO.CourtFilingFee_CourtFilingFeePaymentsCourtFilingFeeFKs(this, sqlFilter); }
        #endif
        #endregion


        /// 
        /// Returns a paginated sql string with selects all the columns from tbCourtFilingFee
        /// 
        #if REPEAT // built in CourtFilingFee.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @TableIDAndFlags=362518,@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// 
        /// Returns the first row in a paginated sql string with all the selects from the table tbCourtFilingFee
        /// 
        #if REPEAT // built in CourtFilingFee.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @TableIDAndFlags=362518,@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNo=1,@PageSize=1,@PK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// 
        /// Returns the last row in a paginated sql string with all the selects from the table tbCourtFilingFee
        /// 
        #if REPEAT // built in CourtFilingFee.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @TableIDAndFlags=362518,@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNo=99999999,@PageSize=1,@PK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// 
        /// Returns the previous row in a paginated sql string with all the selects from the table tbCourtFilingFee
        /// 
        #if REPEAT // built in CourtFilingFee.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @TableIDAndFlags=362518,@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNo=-2,@PageSize=1,@PK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// 
        /// Returns the next row in a paginated sql string with all the selects from the table tbCourtFilingFee
        /// 
        #if REPEAT // built in CourtFilingFee.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @TableIDAndFlags=362518,@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNo=-1,@PageSize=1,@PK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

    }//End of class CourtFilingFee

    #endregion

    #region Search Model - 362518
    public partial class CourtFilingFee_Search
    {
        private string _XID = "362518";
        private System.Nullable<int> _EntryID_1;

        private System.Nullable<int> _EntryID_2;
        private System.Nullable<int> _CourtFilingFK_1;

        private System.Nullable<int> _CourtFilingFK_2;
        private System.Nullable<decimal> _AmountDue_1;

        private System.Nullable<decimal> _AmountDue_2;
        private System.Nullable<DateTime> _DueDate_1;

        private System.Nullable<DateTime> _DueDate_2;
        private string _WebGUID_1;

        private string _WebGUID_2;
        private System.Nullable<bool> _IsFullyPaid_1;

        private System.Nullable<bool> _IsFullyPaid_2;




        #region Properties
        /// 
        /// [Required: False] , [DataType: int? ]
        ///         
        #if REPEAT // built in CourtFilingFee_Search.cs
        public System.Nullable<int> EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: int? ]
        ///         
        #if REPEAT // built in CourtFilingFee_Search.cs
        public System.Nullable<int> EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: int? ]
        ///         
        #if REPEAT // built in CourtFilingFee_Search.cs
        public System.Nullable<int> CourtFilingFK_1 { get { return _CourtFilingFK_1; } set { _CourtFilingFK_1 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: int? ]
        ///         
        #if REPEAT // built in CourtFilingFee_Search.cs
        public System.Nullable<int> CourtFilingFK_2 { get { return _CourtFilingFK_2; } set { _CourtFilingFK_2 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: decimal? ]
        ///         
        #if REPEAT // built in CourtFilingFee_Search.cs
        public System.Nullable<decimal> AmountDue_1 { get { return _AmountDue_1; } set { _AmountDue_1 = ROE(value); } }
        #endif

        /// 
        /// [Required: False] , [DataType: decimal? ]
        ///         
        #if REPEAT // built in CourtFilingFee_Search.cs
        public System.Nullable<decimal> AmountDue_2 { get { return _AmountDue_2; } set { _AmountDue_2 = ROE(value); } }
        #endif

        /// 
        /// [Required: False] , [DataType: DateTime? ]
        ///         
        #if REPEAT // built in CourtFilingFee_Search.cs
        public System.Nullable<DateTime> DueDate_1 { get { return _DueDate_1; } set { _DueDate_1 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: DateTime? ]
        ///         
        #if REPEAT // built in CourtFilingFee_Search.cs
        public System.Nullable<DateTime> DueDate_2 { get { return _DueDate_2; } set { _DueDate_2 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: string ]
        ///         
        #if REPEAT // built in CourtFilingFee_Search.cs
        public string WebGUID_1 { get { return _WebGUID_1; } set { _WebGUID_1 = null == value ? "" : value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: string ]
        ///         
        #if REPEAT // built in CourtFilingFee_Search.cs
        public string WebGUID_2 { get { return _WebGUID_2; } set { _WebGUID_2 = null == value ? "" : value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: bool? ]
        ///         
        #if REPEAT // built in CourtFilingFee_Search.cs
        public System.Nullable<bool> IsFullyPaid_1 { get { return _IsFullyPaid_1; } set { _IsFullyPaid_1 = value; } }
        #endif

        /// 
        /// [Required: False] , [DataType: bool? ]
        ///         
        #if REPEAT // built in CourtFilingFee_Search.cs
        public System.Nullable<bool> IsFullyPaid_2 { get { return _IsFullyPaid_2; } set { _IsFullyPaid_2 = value; } }
        #endif

        #endregion

        #region Method
        #if REPEAT // built in CourtFilingFee_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @TableIDAndFlags=362518,@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + ",@CourtFilingFK_1=" + MyCode.Utils.valNull(CourtFilingFK_1.ToString(), true) + ",@CourtFilingFK_2=" + MyCode.Utils.valNull(CourtFilingFK_2.ToString(), true) + ",@AmountDue_1=" + MyCode.Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ",@AmountDue_2=" + MyCode.Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ",@DueDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DueDate_1)) + ",@DueDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DueDate_2)) + ",@WebGUID_1=" + MyCode.Utils.valNull(WebGUID_1, false) + ",@IsFullyPaid_1=" + MyCode.Utils.valNull(IsFullyPaid_1.ToString(), true);
        }
        #endif
        #endregion
    }//End of class CourtFilingFee_Search

    #endregion
}
