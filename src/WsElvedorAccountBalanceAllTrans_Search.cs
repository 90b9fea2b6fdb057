using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;



namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorAccountBalanceAllTrans_Search
    {
        public WsElvedorAccountBalanceAllTrans_Search()
        {
        }
        //Start:: New Properties

         [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
    public int? EntryID_1{ get; set; }
    
    [Display(Name = "WsElvedorAccountBalanceAllFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? WsElvedorAccountBalanceAllFK_1 { get; set; }
    [Display(Name = "DrLedgerBal")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Currency)]
    public decimal? DrLedgerBal_1 { get; set; }
    
    [Display(Name = "CrLedgerBal")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Currency)]
    public decimal? CrLedgerBal_1 { get; set; }
    
    [Display(Name = "Ccy")]
    [MaxLength(10)]
     public string Ccy_1 { get; set; }
    
    [Display(Name = "AccountNumber")]
    [MaxLength(50)]
     public string AccountNumber_1 { get; set; }
    
    [Display(Name = "BalDate")]
    [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? BalDate_1 { get; set; }
    
    [Display(Name = "DrAvailBal")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Currency)]
    public decimal? DrAvailBal_1 { get; set; }
    
    [Display(Name = "CrAvailBal")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Currency)]
    public decimal? CrAvailBal_1 { get; set; }
    
    [Display(Name = "EntryID")]

     [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
     [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
     public int? EntryID_2 { get; set; }

    [Display(Name = "WsElvedorAccountBalanceAllFK")]
    [GenericCompare(CompareToPropertyName = "WsElvedorAccountBalanceAllFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
     [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
     public int? WsElvedorAccountBalanceAllFK_2 { get; set; }
    
    [Display(Name = "DrLedgerBal")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Currency)]
     [GenericCompare(CompareToPropertyName = "DrLedgerBal_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
     public decimal? DrLedgerBal_2 { get; set; }
    
    [Display(Name = "CrLedgerBal")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Currency)]
     [GenericCompare(CompareToPropertyName = "CrLedgerBal_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
     public decimal? CrLedgerBal_2 { get; set; }
    
    [Display(Name = "Ccy")]
    [MaxLength(10)]
     public string Ccy_2 { get; set; }
    
    [Display(Name = "AccountNumber")]
    [MaxLength(50)]
     public string AccountNumber_2 { get; set; }
    
    [Display(Name = "BalDate")]
    [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [GenericCompare(CompareToPropertyName = "BalDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
     public DateTime? BalDate_2 { get; set; }
    
    [Display(Name = "DrAvailBal")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Currency)]
     [GenericCompare(CompareToPropertyName = "DrAvailBal_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
     public decimal? DrAvailBal_2 { get; set; }
    
    [Display(Name = "CrAvailBal")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Currency)]
     [GenericCompare(CompareToPropertyName = "CrAvailBal_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
     public decimal? CrAvailBal_2 { get; set; }
    
        //End :: New Properties

        #if REPEAT // built in WSElvedorAccountBalanceAllModels.cs
        private string _SysDataSP = "WsElvedorAccountBalanceAllTran_SearchsrcGetData ";/// Used As Search Procedure Only 
        #endif

        #if REPEAT // built in WSElvedorAccountBalanceAllModels.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        #if REPEAT // built in WSElvedorAccountBalanceAllModels.cs
        public string Search()
        {
            return SysDataSP
                + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (WsElvedorAccountBalanceAllFK_1.HasValue ? ",@WsElvedorAccountBalanceAllFK_1=" + Utils.valNull(WsElvedorAccountBalanceAllFK_1.ToString(), true) : "")
                + (WsElvedorAccountBalanceAllFK_2.HasValue ? ",@WsElvedorAccountBalanceAllFK_2=" + Utils.valNull(WsElvedorAccountBalanceAllFK_2.ToString(), true) : "")
                + (DrLedgerBal_1.HasValue ? ",@DrLedgerBal_1=" + Utils.valNull(DrLedgerBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (DrLedgerBal_2.HasValue ? ",@DrLedgerBal_2=" + Utils.valNull(DrLedgerBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (CrLedgerBal_1.HasValue ? ",@CrLedgerBal_1=" + Utils.valNull(CrLedgerBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (CrLedgerBal_2.HasValue ? ",@CrLedgerBal_2=" + Utils.valNull(CrLedgerBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (Ccy_1 != null ? ",@Ccy_1=" + Utils.valNull(Ccy_1) : "")
                + (AccountNumber_1 != null ? ",@AccountNumber_1=" + Utils.valNull(AccountNumber_1) : "")
                + (BalDate_1.HasValue ? ",@BalDate_1=" + Utils.valNull(Utils.ToDateString(BalDate_1)) : "")
                + (BalDate_2.HasValue ? ",@BalDate_2=" + Utils.valNull(Utils.ToDateString(BalDate_2)) : "")
                + (DrAvailBal_1.HasValue ? ",@DrAvailBal_1=" + Utils.valNull(DrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (DrAvailBal_2.HasValue ? ",@DrAvailBal_2=" + Utils.valNull(DrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (CrAvailBal_1.HasValue ? ",@CrAvailBal_1=" + Utils.valNull(CrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (CrAvailBal_2.HasValue ? ",@CrAvailBal_2=" + Utils.valNull(CrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                ;
        }
        #endif
    }
    

}
