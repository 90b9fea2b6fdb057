namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using A;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public  partial class WsHeritageAccountBalance_Search
    { 
        public WsHeritageAccountBalance_Search()
        {
        }

        
        

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        { 
            get;
            set; 
       }
    
        [Display(Name = "WsHeritageAuthorizationTokenFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsHeritageAuthorizationTokenFK_1
        { 
            get;
            set; 
       }
    
        [MaxLength(50)]
        [Display(Name = "BatchId")]
        public string BatchId_1
        { 
            get;
            set; 
       }
    
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1
        { 
            get;
            set; 
       }
    
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "RequestDate")]
        public System.DateTime? RequestDate_1
        { 
            get;
            set; 
       }
    
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ResponseDate")]
        public System.DateTime? ResponseDate_1
        { 
            get;
            set; 
       }
    
        [MaxLength(20)]
        [Display(Name = "Ccy")]
        public string Ccy_1
        { 
            get;
            set; 
       }
    
        [Display(Name = "AccountNumber")]
        [MaxLength(50)]
        public string AccountNumber_1
        { 
            get;
            set; 
       }
    
        [Display(Name = "BankSortcode")]
        [MaxLength(50)]
        public string BankSortcode_1
        { 
            get;
            set; 
       }
    
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "DrAvailBal")]
        public decimal? DrAvailBal_1
        { 
            get;
            set; 
       }
    
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "CrAvailBal")]
        public decimal? CrAvailBal_1
        { 
            get;
            set; 
       }
    
        [Display(Name = "ResponseCode")]
        [MaxLength(50)]
        public string ResponseCode_1
        { 
            get;
            set; 
       }
    
        [MaxLength(250)]
        [Display(Name = "ResponseMsg")]
        public string ResponseMsg_1
        { 
            get;
            set; 
       }
    
        [MaxLength(250)]
        [Display(Name = "ResponseDesc")]
        public string ResponseDesc_1
        { 
            get;
            set; 
       }
    
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "DrBookBal")]
        public decimal? DrBookBal_1
        { 
            get;
            set; 
       }
    
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "CrBookBal")]
        public decimal? CrBookBal_1
        { 
            get;
            set; 
       }
    
    

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage ="End value must be greater than or equal to start value")]
        public int? EntryID_2
        { 
            get;
            set; 
       }
    
        [Display(Name = "WsHeritageAuthorizationTokenFK")]
        [GenericCompare(CompareToPropertyName = "WsHeritageAuthorizationTokenFK_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage ="End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsHeritageAuthorizationTokenFK_2
        { 
            get;
            set; 
       }
    
        [MaxLength(50)]
        [Display(Name = "BatchId")]
        public string BatchId_2
        { 
            get;
            set; 
       }
    
        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage ="End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_2
        { 
            get;
            set; 
       }
    
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "RequestDate")]
        [GenericCompare(CompareToPropertyName = "RequestDate_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage ="End value must be greater than or equal to start value")]
        public System.DateTime? RequestDate_2
        { 
            get;
            set; 
       }
    
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ResponseDate")]
        [GenericCompare(CompareToPropertyName = "ResponseDate_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage ="End value must be greater than or equal to start value")]
        public System.DateTime? ResponseDate_2
        { 
            get;
            set; 
       }
    
        [MaxLength(20)]
        [Display(Name = "Ccy")]
        public string Ccy_2
        { 
            get;
            set; 
       }
    
        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_2
        { 
            get;
            set; 
       }
    
        [Display(Name = "BankSortcode")]
        [MaxLength(50)]
        public string BankSortcode_2
        { 
            get;
            set; 
       }
    
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "DrAvailBal_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage ="End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "DrAvailBal")]
        public decimal? DrAvailBal_2
        { 
            get;
            set; 
       }
    
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "CrAvailBal")]
        [GenericCompare(CompareToPropertyName = "CrAvailBal_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage ="End value must be greater than or equal to start value")]
        public decimal? CrAvailBal_2
        { 
            get;
            set; 
       }
    
        [MaxLength(50)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_2
        { 
            get;
            set; 
       }
    
        [Display(Name = "ResponseMsg")]
        [MaxLength(250)]
        public string ResponseMsg_2
        { 
            get;
            set; 
       }
    
        [Display(Name = "ResponseDesc")]
        [MaxLength(250)]
        public string ResponseDesc_2
        { 
            get;
            set; 
       }
    
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "DrBookBal_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage ="End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "DrBookBal")]
        public decimal? DrBookBal_2
        { 
            get;
            set; 
       }
    
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CrBookBal_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage ="End value must be greater than or equal to start value")]
        [Display(Name = "CrBookBal")]
        public decimal? CrBookBal_2
        { 
            get;
            set; 
       }
    
        string _sysDataSP = OTWB.B(1170127);

        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #if REPEAT // built in WsHeritageAccountBalance_Search.cs
        public string Search()
        {
            return OTWB.B(5722) + this.SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!WsHeritageAuthorizationTokenFK_1.HasValue ? "" : OTWB.B(1170188) + ErpWeb.Services.MyCode.Utils.valNull(WsHeritageAuthorizationTokenFK_1.ToString(), true)) + (!WsHeritageAuthorizationTokenFK_2.HasValue ? "" : OTWB.B(1170265) + ErpWeb.Services.MyCode.Utils.valNull(WsHeritageAuthorizationTokenFK_2.ToString(), true)) + (BatchId_1 == null ? "" : OTWB.B(1019347) + ErpWeb.Services.MyCode.Utils.valNull(BatchId_1, false)) + (!CustomerBankAccountFK_1.HasValue ? "" : OTWB.B(22706) + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) + (!CustomerBankAccountFK_2.HasValue ? "" : OTWB.B(22765) + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) + (!RequestDate_1.HasValue ? "" : OTWB.B(454121) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_1))) + (!RequestDate_2.HasValue ? "" : OTWB.B(454160) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_2))) + (!ResponseDate_1.HasValue ? "" : OTWB.B(1047120) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ResponseDate_1))) + (!ResponseDate_2.HasValue ? "" : OTWB.B(1047161) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ResponseDate_2))) + (Ccy_1 == null ? "" : OTWB.B(1096597) + ErpWeb.Services.MyCode.Utils.valNull(Ccy_1, false)) + (AccountNumber_1 == null ? "" : OTWB.B(274096) + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false)) + (BankSortcode_1 == null ? "" : OTWB.B(1170342) + ErpWeb.Services.MyCode.Utils.valNull(BankSortcode_1, false)) + (!DrAvailBal_1.HasValue ? "" : OTWB.B(1096682) + ErpWeb.Services.MyCode.Utils.valNull(DrAvailBal_1.ToString(), true)) + (!DrAvailBal_2.HasValue ? "" : OTWB.B(1096719) + ErpWeb.Services.MyCode.Utils.valNull(DrAvailBal_2.ToString(), true)) + (!CrAvailBal_1.HasValue ? "" : OTWB.B(1096756) + ErpWeb.Services.MyCode.Utils.valNull(CrAvailBal_1.ToString(), true)) + (!CrAvailBal_2.HasValue ? "" : OTWB.B(1096793) + ErpWeb.Services.MyCode.Utils.valNull(CrAvailBal_2.ToString(), true)) + (ResponseCode_1 == null ? "" : OTWB.B(939936) + ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_1, false)) + (ResponseMsg_1 == null ? "" : OTWB.B(1170383) + ErpWeb.Services.MyCode.Utils.valNull(ResponseMsg_1, false)) + (ResponseDesc_1 == null ? "" : OTWB.B(1170422) + ErpWeb.Services.MyCode.Utils.valNull(ResponseDesc_1, false)) + (!DrBookBal_1.HasValue ? "" : OTWB.B(1170463) + ErpWeb.Services.MyCode.Utils.valNull(DrBookBal_1.ToString(), true)) + (!DrBookBal_2.HasValue ? "" : OTWB.B(1170498) + ErpWeb.Services.MyCode.Utils.valNull(DrBookBal_2.ToString(), true)) + (!CrBookBal_1.HasValue ? "" : OTWB.B(1170533) + ErpWeb.Services.MyCode.Utils.valNull(CrBookBal_1.ToString(), true)) + (!CrBookBal_2.HasValue ? "" : OTWB.B(1170568) + ErpWeb.Services.MyCode.Utils.valNull(CrBookBal_2.ToString(), true));
        }
        #endif
    }
}
