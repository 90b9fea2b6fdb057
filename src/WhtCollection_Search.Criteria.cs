using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using Newtonsoft.Json;
using System.Data.SqlClient;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WhtCollection_Search
    {
        private int? _EntryID_1;
        private int? _CollectedBy_1;
        private int? _CollectedFrom_1;
        private DateTime? _DateCollected_1;
        private int? _TransCount_1;
        private int? _CurrencyFK_1;
        private decimal? _WhtAmount_1;
        private decimal? _PrincipalAmount_1;
        private decimal? _TransactionAmount_1;
        private int? _TransactionSourceFK_1;
        private int? _WhtRemittanceFK_1;
        private string _Notes_1;
        private int? _EntryID_2;
        private int? _CollectedBy_2;
        private int? _CollectedFrom_2;
        private DateTime? _DateCollected_2;
        private int? _TransCount_2;
        private int? _CurrencyFK_2;
        private decimal? _WhtAmount_2;
        private decimal? _PrincipalAmount_2;
        private decimal? _TransactionAmount_2;
        private int? _TransactionSourceFK_2;
        private int? _WhtRemittanceFK_2;
        private string _Notes_2;
        private string _SysDataSP = "SysData_WhtCollection_Search";
        public WhtCollection_Search()
        {
        }

        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }
        [Display(Name = "CollectedBy"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CollectedBy_1 { get => _CollectedBy_1; set => _CollectedBy_1 = value; }
        [Display(Name = "CollectedFrom"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CollectedFrom_1 { get => _CollectedFrom_1; set => _CollectedFrom_1 = value; }

        [Display(Name = "DateCollected"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? DateCollected_1 { get => _DateCollected_1; set => _DateCollected_1 = value; }
        [Display(Name = "TransCount"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TransCount_1 { get => _TransCount_1; set => _TransCount_1 = value; }
        [Display(Name = "CurrencyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get => _CurrencyFK_1; set => _CurrencyFK_1 = value; }
        [Display(Name = "WhtAmount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? WhtAmount_1 { get => _WhtAmount_1; set => _WhtAmount_1 = value; }
        [Display(Name = "PrincipalAmount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? PrincipalAmount_1 { get => _PrincipalAmount_1; set => _PrincipalAmount_1 = value; }
        [Display(Name = "TransactionAmount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TransactionAmount_1 { get => _TransactionAmount_1; set => _TransactionAmount_1 = value; }
        [Display(Name = "TransactionSourceFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TransactionSourceFK_1 { get => _TransactionSourceFK_1; set => _TransactionSourceFK_1 = value; }
        [Display(Name = "WhtRemittanceFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WhtRemittanceFK_1 { get => _WhtRemittanceFK_1; set => _WhtRemittanceFK_1 = value; }
        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_1 { get => _Notes_1; set => _Notes_1 = value; }
        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
        [Display(Name = "CollectedBy"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "CollectedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CollectedBy_2 { get => _CollectedBy_2; set => _CollectedBy_2 = value; }
        [Display(Name = "CollectedFrom"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "CollectedFrom_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CollectedFrom_2 { get => _CollectedFrom_2; set => _CollectedFrom_2 = value; }

        [Display(Name = "DateCollected"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), GenericCompare(CompareToPropertyName = "DateCollected_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateCollected_2 { get => _DateCollected_2; set => _DateCollected_2 = value; }
        [Display(Name = "TransCount"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "TransCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TransCount_2 { get => _TransCount_2; set => _TransCount_2 = value; }
        [Display(Name = "CurrencyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2 { get => _CurrencyFK_2; set => _CurrencyFK_2 = value; }
        [Display(Name = "WhtAmount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "WhtAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? WhtAmount_2 { get => _WhtAmount_2; set => _WhtAmount_2 = value; }
        [Display(Name = "PrincipalAmount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "PrincipalAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? PrincipalAmount_2 { get => _PrincipalAmount_2; set => _PrincipalAmount_2 = value; }
        [Display(Name = "TransactionAmount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "TransactionAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? TransactionAmount_2 { get => _TransactionAmount_2; set => _TransactionAmount_2 = value; }
        [Display(Name = "TransactionSourceFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "TransactionSourceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TransactionSourceFK_2 { get => _TransactionSourceFK_2; set => _TransactionSourceFK_2 = value; }
        [Display(Name = "WhtRemittanceFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "WhtRemittanceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WhtRemittanceFK_2 { get => _WhtRemittanceFK_2; set => _WhtRemittanceFK_2 = value; }
        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_2 { get => _Notes_2; set => _Notes_2 = value; }
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        #if REPEAT // built in WhtCollection_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ((EntryID_1 == null ? "" : "," + MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : "," + MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) + (CollectedBy_1 == null ? "" : "," + MyCode.Utils.valNull(this.CollectedBy_1.ToString(), true)) + (CollectedBy_2 == null ? "" : "," + MyCode.Utils.valNull(this.CollectedBy_2.ToString(), true)) + (CollectedFrom_1 == null ? "" : "," + MyCode.Utils.valNull(this.CollectedFrom_1.ToString(), true)) + (CollectedFrom_2 == null ? "" : "," + MyCode.Utils.valNull(this.CollectedFrom_2.ToString(), true)) + (DateCollected_1 == null ? "" : "," + MyCode.Utils.valNull(this.DateCollected_1.ToDateString())) + (DateCollected_2 == null ? "" : "," + MyCode.Utils.valNull(this.DateCollected_2.ToDateString())) + (TransCount_1 == null ? "" : "," + MyCode.Utils.valNull(this.TransCount_1.ToString(), true)) + (TransCount_2 == null ? "" : "," + MyCode.Utils.valNull(this.TransCount_2.ToString(), true)) + (CurrencyFK_1 == null ? "" : "," + MyCode.Utils.valNull(this.CurrencyFK_1.ToString(), true)) + (CurrencyFK_2 == null ? "" : "," + MyCode.Utils.valNull(this.CurrencyFK_2.ToString(), true)) + (WhtAmount_1 == null ? "" : "," + MyCode.Utils.valNull(this.WhtAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (WhtAmount_2 == null ? "" : "," + MyCode.Utils.valNull(this.WhtAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (PrincipalAmount_1 == null ? "" : "," + MyCode.Utils.valNull(this.PrincipalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (PrincipalAmount_2 == null ? "" : "," + MyCode.Utils.valNull(this.PrincipalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (TransactionAmount_1 == null ? "" : "," + MyCode.Utils.valNull(this.TransactionAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (TransactionAmount_2 == null ? "" : "," + MyCode.Utils.valNull(this.TransactionAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (TransactionSourceFK_1 == null ? "" : "," + MyCode.Utils.valNull(this.TransactionSourceFK_1.ToString(), true)) + (TransactionSourceFK_2 == null ? "" : "," + MyCode.Utils.valNull(this.TransactionSourceFK_2.ToString(), true)) + (WhtRemittanceFK_1 == null ? "" : "," + MyCode.Utils.valNull(this.WhtRemittanceFK_1.ToString(), true)) + (WhtRemittanceFK_2 == null ? "" : "," + MyCode.Utils.valNull(this.WhtRemittanceFK_2.ToString(), true)) + (Notes_1 == null ? "" : "," + MyCode.Utils.valNull(this.Notes_1, false)));
        }
        #endif
    }
}
