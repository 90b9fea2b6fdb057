using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorAccountBalanceTrans_Search
    {

        #if REPEAT // built in WsElvedorAccountBalanceTrans.cs
        private string _SysDataSP = "Sys_WsElvedorAccountBalanceTrans_02";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in WsElvedorAccountBalanceTrans.cs
        private int? _EntryID_1;
        #endif
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

        #if REPEAT // built in WsElvedorAccountBalanceTrans.cs
        private int? _WsElvedorAccountBalanceFK_1;
        #endif
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsElvedorAccountBalanceFK")]
        public int? WsElvedorAccountBalanceFK_1 { get { return _WsElvedorAccountBalanceFK_1; } set { _WsElvedorAccountBalanceFK_1 = value; } }

        #if REPEAT // built in WsElvedorAccountBalanceTrans.cs
        private decimal? _LedgerBal_1;
        #endif
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "LedgerBal")]
        public decimal? LedgerBal_1 { get { return _LedgerBal_1; } set { _LedgerBal_1 = value; } }

        #if REPEAT // built in WsElvedorAccountBalanceTrans.cs
        private decimal? _AvailBal_1;
        #endif
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "AvailBal")]
        public decimal? AvailBal_1 { get { return _AvailBal_1; } set { _AvailBal_1 = value; } }

        #if REPEAT // built in WsElvedorAccountBalanceTrans.cs
        private string _Ccy_1;
        #endif
        [Display(Name = "Ccy")]
        [MaxLength(10)]
        public string Ccy_1 { get { return _Ccy_1; } set { _Ccy_1 = value; } }

        #if REPEAT // built in WsElvedorAccountBalanceTrans.cs
        private string _AccountNumber_1;
        #endif
        [Display(Name = "AccountNumber")]
        [MaxLength(50)]
        public string AccountNumber_1 { get { return _AccountNumber_1; } set { _AccountNumber_1 = value; } }

        #if REPEAT // built in WsElvedorAccountBalanceTrans.cs
        private DateTime? _BalDate_1;
        #endif
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "BalDate")]
        public DateTime? BalDate_1 { get { return _BalDate_1; } set { _BalDate_1 = value; } }

        #if REPEAT // built in WsElvedorAccountBalanceTrans.cs
        private int? _EntryID_2;
        #endif
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

        #if REPEAT // built in WsElvedorAccountBalanceTrans.cs
        private int? _WsElvedorAccountBalanceFK_2;
        #endif
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsElvedorAccountBalanceFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "WsElvedorAccountBalanceFK")]
        public int? WsElvedorAccountBalanceFK_2 { get { return _WsElvedorAccountBalanceFK_2; } set { _WsElvedorAccountBalanceFK_2 = value; } }

        #if REPEAT // built in WsElvedorAccountBalanceTrans.cs
        private decimal? _LedgerBal_2;
        #endif
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LedgerBal_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "LedgerBal")]
        public decimal? LedgerBal_2 { get { return _LedgerBal_2; } set { _LedgerBal_2 = value; } }

        #if REPEAT // built in WsElvedorAccountBalanceTrans.cs
        private decimal? _AvailBal_2;
        #endif
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AvailBal_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AvailBal")]
        public decimal? AvailBal_2 { get { return _AvailBal_2; } set { _AvailBal_2 = value; } }

        #if REPEAT // built in WsElvedorAccountBalanceTrans.cs
        private string _Ccy_2;
        #endif
        [Display(Name = "Ccy")]
        [MaxLength(10)]
        public string Ccy_2 { get { return _Ccy_2; } set { _Ccy_2 = value; } }

        #if REPEAT // built in WsElvedorAccountBalanceTrans.cs
        private string _AccountNumber_2;
        #endif
        [Display(Name = "AccountNumber")]
        [MaxLength(50)]
        public string AccountNumber_2 { get { return _AccountNumber_2; } set { _AccountNumber_2 = value; } }

        #if REPEAT // built in WsElvedorAccountBalanceTrans.cs
        private DateTime? _BalDate_2;
        #endif
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "BalDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BalDate")]
        public DateTime? BalDate_2 { get { return _BalDate_2; } set { _BalDate_2 = value; } }

        public string Search()
        {
            string strSQL;

            strSQL = "exec " + this.SysDataSP;
            strSQL = strSQL + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID);
            strSQL = strSQL + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
            strSQL = strSQL + ((this.EntryID_1 == null) ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(),true));
            strSQL = strSQL + ((this.EntryID_2 == null) ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(),true));
            strSQL = strSQL + ((this.WsElvedorAccountBalanceFK_1 == null) ? "" : ", @WsElvedorAccountBalanceFK_1 = " + Utils.valNull(this.WsElvedorAccountBalanceFK_1.ToString(),true));
            strSQL = strSQL + ((this.WsElvedorAccountBalanceFK_2 == null) ? "" : ", @WsElvedorAccountBalanceFK_2 = " + Utils.valNull(this.WsElvedorAccountBalanceFK_2.ToString(),true));
            strSQL = strSQL + ((this.LedgerBal_1 == null) ? "" : ", @LedgerBal_1 = " + Utils.valNull(this.LedgerBal_1?.ToString(CultureInfo.InvariantCulture) ?? "",true));
            strSQL = strSQL + ((this.LedgerBal_2 == null) ? "" : ", @LedgerBal_2 = " + Utils.valNull(this.LedgerBal_2?.ToString(CultureInfo.InvariantCulture) ?? "",true));
            strSQL = strSQL + ((this.AvailBal_1 == null) ? "" : ", @AvailBal_1 = " + Utils.valNull(this.AvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "",true));
            strSQL = strSQL + ((this.AvailBal_2 == null) ? "" : ", @AvailBal_2 = " + Utils.valNull(this.AvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "",true));
            strSQL = strSQL + ((this.Ccy_1 == null) ? "" : ", @Ccy_1 = " + Utils.valNull(this.Ccy_1,false));
            strSQL = strSQL + ((this.AccountNumber_1 == null) ? "" : ", @AccountNumber_1 = " + Utils.valNull(this.AccountNumber_1,false));
            strSQL = strSQL + ((this.BalDate_1 == null) ? "" : ", @BalDate_1 = " + Utils.valNull(Utils.ToDateString(this.BalDate_1)));
            strSQL = strSQL + ((this.BalDate_2 == null) ? "" : ", @BalDate_2 = " + Utils.valNull(Utils.ToDateString(this.BalDate_2)));

            return strSQL;
        }
    }
}
