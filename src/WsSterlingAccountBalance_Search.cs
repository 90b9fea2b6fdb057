using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models {
    public partial class WsSterlingAccountBalance_Search {

        public WsSterlingAccountBalance_Search() { }

        [Display(Name="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")] 
        public Nullable<Int32> EntryID_1 { get; set; }

        [Display(Name="WsSterlingApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")] 
        public Nullable<Int32> WsSterlingApiFK_1 { get; set; }

        [Display(Name="CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")] 
        public Nullable<Int32> CustomerBankAccountFK_1 { get; set; }

        [Display(Name="AccountNumber")]
        [MaxLength(50)] 
        public string AccountNumber_1 { get; set; }

        [Display(Name="ReferenceID")]
        [MaxLength(10)] 
        public string ReferenceID_1 { get; set; }

        [Display(Name="RequestType")]
        [MaxLength(10)] 
        public string RequestType_1 { get; set; }

        [Display(Name="RequestDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)] 
        public Nullable<DateTime> RequestDate_1 { get; set; }

        [Display(Name="ResponseCode")]
        [MaxLength(10)] 
        public string ResponseCode_1 { get; set; }

        [Display(Name="DrBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)] 
        public Nullable<decimal> DrBalance_1 { get; set; }

        [Display(Name="CrBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)] 
        public Nullable<decimal> CrBalance_1 { get; set; }

        [Display(Name="Currency")]
        [MaxLength(20)] 
        public string Currency_1 { get; set; }

        [Display(Name="DrBookBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)] 
        public Nullable<decimal> DrBookBalance_1 { get; set; }

        [Display(Name="CrBookBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)] 
        public Nullable<decimal> CrBookBalance_1 { get; set; }

        [Display(Name="DrAvailableBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)] 
        public Nullable<decimal> DrAvailableBalance_1 { get; set; }

        [Display(Name="CrAvailableBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)] 
        public Nullable<decimal> CrAvailableBalance_1 { get; set; }

        [Display(Name="ResponseDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)] 
        public Nullable<DateTime> ResponseDate_1 { get; set; }

        [Display(Name="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
        public Nullable<Int32> EntryID_2 { get; set; }

        [Display(Name="WsSterlingApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="WsSterlingApiFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
        public Nullable<Int32> WsSterlingApiFK_2 { get; set; }

        [Display(Name="CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="CustomerBankAccountFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
        public Nullable<Int32> CustomerBankAccountFK_2 { get; set; }

        [Display(Name="AccountNumber")]
        [MaxLength(50)] 
        public string AccountNumber_2 { get; set; }

        [Display(Name="ReferenceID")]
        [MaxLength(10)] 
        public string ReferenceID_2 { get; set; }

        [Display(Name="RequestType")]
        [MaxLength(10)] 
        public string RequestType_2 { get; set; }

        [Display(Name="RequestDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName="RequestDate_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
        public Nullable<DateTime> RequestDate_2 { get; set; }

        [Display(Name="ResponseCode")]
        [MaxLength(10)] 
        public string ResponseCode_2 { get; set; }

        [Display(Name="DrBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName="DrBalance_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
        public Nullable<decimal> DrBalance_2 { get; set; }

        [Display(Name="CrBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName="CrBalance_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
        public Nullable<decimal> CrBalance_2 { get; set; }

        [Display(Name="Currency")]
        [MaxLength(20)] 
        public string Currency_2 { get; set; }

        [Display(Name="DrBookBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="DrBookBalance_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
        public Nullable<decimal> DrBookBalance_2 { get; set; }

        [Display(Name="CrBookBalance")]
        [GenericCompare(CompareToPropertyName="CrBookBalance_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)] 
        public Nullable<decimal> CrBookBalance_2 { get; set; }

        [Display(Name="DrAvailableBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName="DrAvailableBalance_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
        public Nullable<decimal> DrAvailableBalance_2 { get; set; }

        [Display(Name="CrAvailableBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="CrAvailableBalance_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
        public Nullable<decimal> CrAvailableBalance_2 { get; set; }

        [Display(Name="ResponseDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="ResponseDate_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
        public Nullable<DateTime> ResponseDate_2 { get; set; }

        private String _sysDataSP = OTWB.B(1205237);
        #if REPEAT // built in WsSterlingAccountBalance.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        public string Search() {
                        return
                OTWB.B(5722) +
                SysDataSP + OTWB.B(16373) +
                Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) +
                Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +
                (EntryID_1 == null ? "" : OTWB.B(16669) + Utils.valNull((EntryID_1).ToString(), true)) +
                (EntryID_2 == null ? "" : OTWB.B(16700) + Utils.valNull((EntryID_2).ToString(), true)) +
                (WsSterlingApiFK_1 == null ? "" : OTWB.B(1205298) + Utils.valNull((WsSterlingApiFK_1).ToString(), true)) +
                (WsSterlingApiFK_2 == null ? "" : OTWB.B(1205345) + Utils.valNull((WsSterlingApiFK_2).ToString(), true)) +
                (CustomerBankAccountFK_1 == null ? "" : OTWB.B(22706) + Utils.valNull((CustomerBankAccountFK_1).ToString(), true)) +
                (CustomerBankAccountFK_2 == null ? "" : OTWB.B(22765) + Utils.valNull((CustomerBankAccountFK_2).ToString(), true)) +
                (AccountNumber_1 == null ? "" : OTWB.B(274096) + Utils.valNull(AccountNumber_1, false)) +
                (ReferenceID_1 == null ? "" : OTWB.B(1205392) + Utils.valNull(ReferenceID_1, false)) +
                (RequestType_1 == null ? "" : OTWB.B(188370) + Utils.valNull(RequestType_1, false)) +
                (RequestDate_1 == null ? "" : OTWB.B(454121) + Utils.valNull(Utils.ToDateString(RequestDate_1))) +
                (RequestDate_2 == null ? "" : OTWB.B(454160) + Utils.valNull(Utils.ToDateString(RequestDate_2))) +
                (ResponseCode_1 == null ? "" : OTWB.B(939936) + Utils.valNull(ResponseCode_1, false)) +
                (DrBalance_1 == null ? "" : OTWB.B(1100162) + Utils.valNull((DrBalance_1).ToString(), true)) +
                (DrBalance_2 == null ? "" : OTWB.B(1100197) + Utils.valNull((DrBalance_2).ToString(), true)) +
                (CrBalance_1 == null ? "" : OTWB.B(1100232) + Utils.valNull((CrBalance_1).ToString(), true)) +
                (CrBalance_2 == null ? "" : OTWB.B(1100267) + Utils.valNull((CrBalance_2).ToString(), true)) +
                (Currency_1 == null ? "" : OTWB.B(1141998) + Utils.valNull(Currency_1, false)) +
                (DrBookBalance_1 == null ? "" : OTWB.B(1142031) + Utils.valNull((DrBookBalance_1).ToString(), true)) +
                (DrBookBalance_2 == null ? "" : OTWB.B(1142074) + Utils.valNull((DrBookBalance_2).ToString(), true)) +
                (CrBookBalance_1 == null ? "" : OTWB.B(1142117) + Utils.valNull((CrBookBalance_1).ToString(), true)) +
                (CrBookBalance_2 == null ? "" : OTWB.B(1142160) + Utils.valNull((CrBookBalance_2).ToString(), true)) +
                (DrAvailableBalance_1 == null ? "" : OTWB.B(1136619) + Utils.valNull((DrAvailableBalance_1).ToString(), true)) +
                (DrAvailableBalance_2 == null ? "" : OTWB.B(1136672) + Utils.valNull((DrAvailableBalance_2).ToString(), true)) +
                (CrAvailableBalance_1 == null ? "" : OTWB.B(1136809) + Utils.valNull((CrAvailableBalance_1).ToString(), true)) +
                (CrAvailableBalance_2 == null ? "" : OTWB.B(1136862) + Utils.valNull((CrAvailableBalance_2).ToString(), true)) +
                (ResponseDate_1 == null ? "" : OTWB.B(1047120) + Utils.valNull(Utils.ToDateString(ResponseDate_1))) +
                (ResponseDate_2 == null ? "" : OTWB.B(1047161) + Utils.valNull(Utils.ToDateString(ResponseDate_2)));
        }
    }
}
