using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class WsJalraviaAccountStmt_Search
    {
        public WsJalraviaAccountStmt_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "WsJalraviaApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsJalraviaApiFK_1 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1 { get; set; }

        [Display(Name = "AccountNumber")]
        [MaxLength(50)]
        public string AccountNumber_1 { get; set; }

        [Display(Name = "StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StartDate_1 { get; set; }

        [Display(Name = "EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? EndDate_1 { get; set; }

        [Display(Name = "RequestDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? RequestDate_1 { get; set; }

        [Display(Name = "ResponseCode")]
        [MaxLength(10)]
        public string ResponseCode_1 { get; set; }

        [Display(Name = "DateConfirmed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateConfirmed_1 { get; set; }

        [Display(Name = "CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_1 { get; set; }

        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IppFundingAccountFK_1 { get; set; }

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "WsJalraviaApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "WsJalraviaApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsJalraviaApiFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_2 { get; set; }

        [Display(Name = "AccountNumber")]
        [MaxLength(50)]
        public string AccountNumber_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StartDate_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? EndDate_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "RequestDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "RequestDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? RequestDate_2 { get; set; }

        [Display(Name = "ResponseCode")]
        [MaxLength(10)]
        public string ResponseCode_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateConfirmed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateConfirmed_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IppFundingAccountFK_2 { get; set; }

        #if REPEAT // built in WsJalraviaAccountStmt_Search.cs
        public string SysDataSP { private get; set; } = "";
        #endif

        #region Search for WsJalraviaAccountStmt
        #if REPEAT // built in WsJalraviaAccountStmt_Search.cs
        public string Search()
        {
            return "Select *, KCNT = Count(*) Over() from [WsJalraviaAccountStmt] where " + SysDataSP + " 1 = 1" +
            ((EntryID_1.HasValue) ? " and EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "" ) +
            ((EntryID_2.HasValue) ? " and EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "" ) +
            ((WsJalraviaApiFK_1.HasValue) ? " and WsJalraviaApiFK >= " + MyCode.Utils.valNull(WsJalraviaApiFK_1.ToString(), true) : "" ) +
            ((WsJalraviaApiFK_2.HasValue) ? " and WsJalraviaApiFK <= " + MyCode.Utils.valNull(WsJalraviaApiFK_2.ToString(), true) : "" ) +
            ((CustomerBankAccountFK_1.HasValue) ? " and CustomerBankAccountFK >= " + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "" ) +
            ((CustomerBankAccountFK_2.HasValue) ? " and CustomerBankAccountFK <= " + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "" ) +
            ((AccountNumber_1 != null) ? " and AccountNumber = " + MyCode.Utils.valNull(AccountNumber_1, false) : "" ) +
            ((StartDate_1.HasValue) ? " and StartDate >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_1)) : "" ) +
            ((StartDate_2.HasValue) ? " and StartDate <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_2)) : "" ) +
            ((EndDate_1.HasValue) ? " and EndDate >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_1)) : "" ) +
            ((EndDate_2.HasValue) ? " and EndDate <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_2)) : "" ) +
            ((RequestDate_1.HasValue) ? " and RequestDate >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_1)) : "" ) +
            ((RequestDate_2.HasValue) ? " and RequestDate <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_2)) : "" ) +
            ((ResponseCode_1 != null) ? " and ResponseCode = " + MyCode.Utils.valNull(ResponseCode_1, false) : "" ) +
            ((DateConfirmed_1.HasValue) ? " and DateConfirmed >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_1)) : "" ) +
            ((DateConfirmed_2.HasValue) ? " and DateConfirmed <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_2)) : "" ) +
            ((CustomerMandateFK_1.HasValue) ? " and CustomerMandateFK >= " + MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true) : "" ) +
            ((CustomerMandateFK_2.HasValue) ? " and CustomerMandateFK <= " + MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true) : "" ) +
            ((IppFundingAccountFK_1.HasValue) ? " and IppFundingAccountFK >= " + MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true) : "" ) +
            ((IppFundingAccountFK_2.HasValue) ? " and IppFundingAccountFK <= " + MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true) : "" );
        }
        #endif
        #endregion
    }
}
