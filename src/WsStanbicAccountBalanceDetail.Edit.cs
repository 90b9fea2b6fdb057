using System.Globalization;
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [Table("tbWsStanbicAccountBalanceDetail", Schema = "dbo")]
    public partial class WsStanbicAccountBalanceDetail
    {
        
        public WsStanbicAccountBalanceDetail()
        {
        }

        private static string _SysDataSP = "zspList_WsStanbicAccountBalanceDetail";

        private WsStanbicAccountBalance WsStanbicAccountBalanceFK_WsStanbicAccountBalance;

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Ws Stanbic Account Balance")]
        [Required]
        [ForeignKey("WsStanbicAccountBalanceWsStanbicAccountBalanceFK")]
        public int WsStanbicAccountBalanceFK { get; set; }

        [MaxLength(50)]
        [Required]
        [Display(Name = "Balance Type")]
        public string BalanceType { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        #if REPEAT // built in WsStanbicAccountBalanceDetail.cs
        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        #endif

        #if REPEAT // built in WsStanbicAccountBalanceDetail.cs
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        #endif

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Dr Balance Amount Value")]
        public decimal? DrBalanceAmountValue { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Cr Balance Amount Value")]
        [DataType(DataType.Currency)]
        public decimal? CrBalanceAmountValue { get; set; }

        public string _ModelName
        {
            get { return ""; }
        }

        public string _TableName
        {
            get { return ""; }
        }

        public string _SelectSQL
        {
            get { return ""; }
        }

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        
        /// <summary>
        /// Gets an initialized constant string with the function/stored-procedure that reads
        /// dynamic list of rows and columns for WsStanbicAccountBalanceDetail from the (database/JSON-in-file).
        /// </summary>
        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
            return " "+SysDataSP+$" @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID, "")}'"
                 + $",@SessionID='{Utils.GetSessionValue(Sessions.SessionID, "")}'"
                 + ",@Search = " + Utils.valNull(search)
                 + ",@pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                 + ",@pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                  ;
        }
        
        
        /// <summary>
        /// Gets an initialized constant string with the function/stored-procedure that reads
        /// one row, specified by it's primary key, for WsStanbicAccountBalanceDetail.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return " "+SysDataSP+$" @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID, "")}'"
                 + $",@SessionID='{Utils.GetSessionValue(Sessions.SessionID, "")}'"
                 + ",@Search = " + Utils.valNull(search)
                 + ",@id_scroll = '=' + " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets an initialized constant string with the function/stored-procedure that reads
        /// one row, specified by it's primary key, for WsStanbicAccountBalanceDetail
        /// and skips to the last row.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return " "+SysDataSP+$" @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID, "")}'"
                 + $",@SessionID='{Utils.GetSessionValue(Sessions.SessionID, "")}'"
                 + ",@Search = " + Utils.valNull(search)
                 + ",@id_scroll = '>' + " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets an initialized constant string with the function/stored-procedure that reads
        /// one row, specified by it's primary key, for WsStanbicAccountBalanceDetail
        /// and skips to the previous row.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return " "+SysDataSP+$" @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID, "")}'"
                 + $",@SessionID='{Utils.GetSessionValue(Sessions.SessionID, "")}'"
                 + ",@Search = " + Utils.valNull(search)
                 + ",@id_scroll = '-' + " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets an initialized constant string with the function/stored-procedure that reads
        /// one row, specified by it's primary key, for WsStanbicAccountBalanceDetail
        /// and skips to the next row.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return " "+SysDataSP+$" @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID, "")}'"
                 + $",@SessionID='{Utils.GetSessionValue(Sessions.SessionID, "")}'"
                 + ",@Search = " + Utils.valNull(search)
                 + ",@id_scroll = '+' + " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }        
    }
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsStanbicAccountBalanceDetail_Search
    {
        public WsStanbicAccountBalanceDetail_Search()
        {
        }

        private string _SysDataSP = "zspList_WsStanbicAccountBalanceDetail";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        [Display(Name = "WsStanbicAccountBalanceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsStanbicAccountBalanceFK_1 { get; set; }
        
        [Display(Name = "BalanceType")]
        [MaxLength(50)]
        public string BalanceType_1 { get; set; }
        
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "DrBalanceAmountValue")]
        public decimal? DrBalanceAmountValue_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "CrBalanceAmountValue")]
        public decimal? CrBalanceAmountValue_1 { get; set; }
        
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName = "WsStanbicAccountBalanceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "WsStanbicAccountBalanceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsStanbicAccountBalanceFK_2 { get; set; }
        
        [Display(Name = "BalanceType")]
        [MaxLength(50)]
        public string BalanceType_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName = "DrBalanceAmountValue_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "DrBalanceAmountValue")]
        public decimal? DrBalanceAmountValue_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CrBalanceAmountValue_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "CrBalanceAmountValue")]
        public decimal? CrBalanceAmountValue_2 { get; set; }



        /// <returns>A filtered set of rows.</returns>
        public string Search()
        {
            return " " + SysDataSP + $" @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID, "")}'" + $",@SessionID='{Utils.GetSessionValue(Sessions.SessionID, "")}'"
                 + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                 + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                 + (!WsStanbicAccountBalanceFK_1.HasValue ? "" : ",@WsStanbicAccountBalanceFK_1=" + Utils.valNull(WsStanbicAccountBalanceFK_1.ToString(), true))
                 + (!WsStanbicAccountBalanceFK_2.HasValue ? "" : ",@WsStanbicAccountBalanceFK_2=" + Utils.valNull(WsStanbicAccountBalanceFK_2.ToString(), true))
                 + (BalanceType_1 == null ? "" : ",@BalanceType_1=" + Utils.valNull(BalanceType_1, false) )
                 + (!DrBalanceAmountValue_1.HasValue ? "" : ",@DrBalanceAmountValue_1=" + Utils.valNull(DrBalanceAmountValue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (!DrBalanceAmountValue_2.HasValue ? "" : ",@DrBalanceAmountValue_2=" + Utils.valNull(DrBalanceAmountValue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (!CrBalanceAmountValue_1.HasValue ? "" : ",@CrBalanceAmountValue_1=" + Utils.valNull(CrBalanceAmountValue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (!CrBalanceAmountValue_2.HasValue ? "" : ",@CrBalanceAmountValue_2=" + Utils.valNull(CrBalanceAmountValue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
    }
}
