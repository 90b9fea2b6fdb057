using System.Globalization;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    // NOT crud, used for searching
    public partial class TaxTransDeposit_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; } = null;

        [Display(Name = "TaxTransPayeeNubanFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxTransPayeeNubanFK_1 { get; set; } = null;

        [Display(Name = "BankUniqueTransRef")]
        [MaxLength(50)]
        public string BankUniqueTransRef_1 { get; set; } = null;

        [Display(Name = "AmountReceived")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [DataType(DataType.Currency)]
        public decimal? AmountReceived_1 { get; set; } = null;

        [Display(Name = "DateReceived")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateReceived_1 { get; set; } = null;

        [Display(Name = "PayerNuban")]
        [MaxLength(50)]
        public string PayerNuban_1 { get; set; } = null;

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; } = null;

        [Display(Name = "TaxTransPayeeNubanFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxTransPayeeNubanFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TaxTransPayeeNubanFK_2 { get; set; } = null;

        [Display(Name = "BankUniqueTransRef")]
        [MaxLength(50)]
        public string BankUniqueTransRef_2 { get; set; } = null;

        [Display(Name = "AmountReceived")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [GenericCompare(CompareToPropertyName = "AmountReceived_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        public decimal? AmountReceived_2 { get; set; } = null;

        [Display(Name = "DateReceived")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DateReceived_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateReceived_2 { get; set; } = null;

        [Display(Name = "PayerNuban")]
        [MaxLength(50)]
        public string PayerNuban_2 { get; set; } = null;

        private string _sysDataSP = "TaxTransDeposit.FilterSys";
        #if REPEAT // built in TaxTransDeposit_Search.cs
        public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }
        #endif
        public string Search()
        {
            return
               "{\"proc\":\"" + SysDataSP + "\"" +
               ",\"EntryID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "\"" +
               ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "\"" +
                (EntryID_1 == null ? "" : ",\"EntryID_1\":" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",\"EntryID_2\":" + Utils.valNull(EntryID_2.ToString(), true)) +
                (TaxTransPayeeNubanFK_1 == null ? "" : ",\"TaxTransPayeeNubanFK_1\":" + Utils.valNull(TaxTransPayeeNubanFK_1.ToString(), true)) +
                (TaxTransPayeeNubanFK_2 == null ? "" : ",\"TaxTransPayeeNubanFK_2\":" + Utils.valNull(TaxTransPayeeNubanFK_2.ToString(), true)) +
                (BankUniqueTransRef_1 == null ? "" : ",\"BankUniqueTransRef_1\":" + Utils.valNull(BankUniqueTransRef_1, false)) +
                (AmountReceived_1 == null ? "" : ",\"AmountReceived_1\":" + Utils.valNull(AmountReceived_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (AmountReceived_2 == null ? "" : ",\"AmountReceived_2\":" + Utils.valNull(AmountReceived_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (DateReceived_1 == null ? "" : ",\"DateReceived_1\":" + Utils.valNull(Utils.ToDateString(DateReceived_1))) +
                (DateReceived_2 == null ? "" : ",\"DateReceived_2\":" + Utils.valNull(Utils.ToDateString(DateReceived_2))) +
                (PayerNuban_1 == null ? "" : ",\"PayerNuban_1\":" + Utils.valNull(PayerNuban_1, false)) + "}"
                ;
        }
    } // TaxTransDeposit_Search
}
