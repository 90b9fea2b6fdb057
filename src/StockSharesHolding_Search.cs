using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using static ErpWeb.Services.Models.Common;
using ErpWeb.Services.Models;
using System.Security.Principal;
using System.Security.AccessControl;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class StockSharesHolding_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        [Display(Name = "Buyer")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Buyer_1 { get; set; }
        
        [Display(Name = "Seller")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Seller_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StockSharesFK")]
        public int? StockSharesFK_1 { get; set; }
        
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }
        
        [MaxLength(50)]
        [Display(Name = "TransRef")]
        public string TransRef_1 { get; set; }
        
        [Display(Name = "Quantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Quantity_1 { get; set; }
        
        [Display(Name = "UnitPrice")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? UnitPrice_1 { get; set; }
        
        [Display(Name = "StockBrokerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StockBrokerFK_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExchangeFK")]
        public int? ExchangeFK_1 { get; set; }
        
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TotalAmount")]
        public decimal? TotalAmount_1 { get; set; }
        
        [Display(Name = "TransactionCharges")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TransactionCharges_1 { get; set; }
        
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        
        [Display(Name = "DateExecuted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateExecuted_1 { get; set; }
        
        [MaxLength(50)]
        [Display(Name = "ExchangeRef")]
        public string ExchangeRef_1 { get; set; }
        
        [MaxLength(50)]
        [Display(Name = "StockBrokerRef")]
        public string StockBrokerRef_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BuyerBankAcount")]
        public int? BuyerBankAcount_1 { get; set; }
        
        [Display(Name = "SellerBankAcount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SellerBankAcount_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StockSharesSplitFK")]
        public int? StockSharesSplitFK_1 { get; set; }
        
        [Display(Name = "StockSharesBonusFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StockSharesBonusFK_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StockSharesDividendFK")]
        public int? StockSharesDividendFK_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
        public int? EntryID_2 { get; set; }
        
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Buyer_1")]
        [Display(Name = "Buyer")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Buyer_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Seller")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Seller_1")]
        public int? Seller_2 { get; set; }
        
        [Display(Name = "StockSharesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StockSharesFK_1")]
        public int? StockSharesFK_2 { get; set; }
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TransDate_1")]
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        public DateTime? TransDate_2 { get; set; }
        
        [MaxLength(50)]
        [Display(Name = "TransRef")]
        public string TransRef_2 { get; set; }
        
        [Display(Name = "Quantity")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Quantity_1")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Quantity_2 { get; set; }
        
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "UnitPrice_1")]
        [DataType(DataType.Currency)]
        [Display(Name = "UnitPrice")]
        public decimal? UnitPrice_2 { get; set; }
        
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StockBrokerFK_1")]
        [Display(Name = "StockBrokerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StockBrokerFK_2 { get; set; }
        
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ExchangeFK_1")]
        [Display(Name = "ExchangeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExchangeFK_2 { get; set; }
        
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TotalAmount_1")]
        [Display(Name = "TotalAmount")]
        public decimal? TotalAmount_2 { get; set; }
        
        [DataType(DataType.Currency)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TransactionCharges_1")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransactionCharges")]
        public decimal? TransactionCharges_2 { get; set; }
        
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateExecuted")]
        [DataType(DataType.Date)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateExecuted_1")]
        public DateTime? DateExecuted_2 { get; set; }
        
        [MaxLength(50)]
        [Display(Name = "ExchangeRef")]
        public string ExchangeRef_2 { get; set; }
        
        [MaxLength(50)]
        [Display(Name = "StockBrokerRef")]
        public string StockBrokerRef_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BuyerBankAcount")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BuyerBankAcount_1")]
        public int? BuyerBankAcount_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SellerBankAcount")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "SellerBankAcount_1")]
        public int? SellerBankAcount_2 { get; set; }
        
        [Display(Name = "StockSharesSplitFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StockSharesSplitFK_1")]
        public int? StockSharesSplitFK_2 { get; set; }
        
        [Display(Name = "StockSharesBonusFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StockSharesBonusFK_1")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StockSharesBonusFK_2 { get; set; }
        
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StockSharesDividendFK_1")]
        [Display(Name = "StockSharesDividendFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StockSharesDividendFK_2 { get; set; }
        
        private string _sysDataSP = "website_Get_StockSharesHolding";
        public string SysDataSP
        {
            private get => _sysDataSP;
            set => _sysDataSP = value;
        }

        #if REPEAT // built in StockSharesHolding.Search.cs
        public string Search()
        {
            return SysDataSP + "|" + "task~list" + "&" + "UserEntryID~" + Utils.GetSessionValue(Sessions.UserEntryID) + "&" + "SessionID~" + Utils.GetSessionValue(Sessions.SessionID) + ((EntryID_1 is null) ? "" : '&' + "EntryID_1~" + Utils.valNull(EntryID_1.ToString(), true)) + ((EntryID_2 is null) ? "" : '&' + "EntryID_2~" + Utils.valNull(EntryID_2.ToString(), true)) + ((Buyer_1 is null) ? "" : '&' + "Buyer_1~" + Utils.valNull(Buyer_1.ToString(), true)) + ((Buyer_2 is null) ? "" : '&' + "Buyer_2~" + Utils.valNull(Buyer_2.ToString(), true)) + ((Seller_1 is null) ? "" : '&' + "Seller_1~" + Utils.valNull(Seller_1.ToString(), true)) + ((Seller_2 is null) ? "" : '&' + "Seller_2~" + Utils.valNull(Seller_2.ToString(), true)) + ((StockSharesFK_1 is null) ? "" : '&' + "StockSharesFK_1~" + Utils.valNull(StockSharesFK_1.ToString(), true)) + ((StockSharesFK_2 is null) ? "" : '&' + "StockSharesFK_2~" + Utils.valNull(StockSharesFK_2.ToString(), true)) + ((TransDate_1 is null) ? "" : '&' + "TransDate_1~" + Utils.valNull(Utils.ToDateString(TransDate_1))) + ((TransDate_2 is null) ? "" : '&' + "TransDate_2~" + Utils.valNull(Utils.ToDateString(TransDate_2))) + ((TransRef_1 is null) ? "" : '&' + "TransRef_1~" + Utils.valNull(TransRef_1)) + ((Quantity_1 is null) ? "" : '&' + "Quantity_1~" + Utils.valNull(Quantity_1.ToString(), true)) + ((Quantity_2 is null) ? "" : '&' + "Quantity_2~" + Utils.valNull(Quantity_2.ToString(), true)) + ((UnitPrice_1 is null) ? "" : '&' + "UnitPrice_1~" + Utils.valNull(UnitPrice_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((UnitPrice_2 is null) ? "" : '&' + "UnitPrice_2~" + Utils.valNull(UnitPrice_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((StockBrokerFK_1 is null) ? "" : '&' + "StockBrokerFK_1~" + Utils.valNull(StockBrokerFK_1.ToString(), true)) + ((StockBrokerFK_2 is null) ? "" : '&' + "StockBrokerFK_2~" + Utils.valNull(StockBrokerFK_2.ToString(), true)) + ((ExchangeFK_1 is null) ? "" : '&' + "ExchangeFK_1~" + Utils.valNull(ExchangeFK_1.ToString(), true)) + ((ExchangeFK_2 is null) ? "" : '&' + "ExchangeFK_2~" + Utils.valNull(ExchangeFK_2.ToString(), true)) + ((TotalAmount_1 is null) ? "" : '&' + "TotalAmount_1~" + Utils.valNull(TotalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((TotalAmount_2 is null) ? "" : '&' + "TotalAmount_2~" + Utils.valNull(TotalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((TransactionCharges_1 is null) ? "" : '&' + "TransactionCharges_1~" + Utils.valNull(TransactionCharges_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((TransactionCharges_2 is null) ? "" : '&' + "TransactionCharges_2~" + Utils.valNull(TransactionCharges_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((Notes_1 is null) ? "" : '&' + "Notes_1~" + Utils.valNull(Notes_1)) + ((DateExecuted_1 is null) ? "" : '&' + "DateExecuted_1~" + Utils.valNull(Utils.ToDateString(DateExecuted_1))) + ((DateExecuted_2 is null) ? "" : '&' + "DateExecuted_2~" + Utils.valNull(Utils.ToDateString(DateExecuted_2))) + ((ExchangeRef_1 is null) ? "" : '&' + "ExchangeRef_1~" + Utils.valNull(ExchangeRef_1)) + ((StockBrokerRef_1 is null) ? "" : '&' + "StockBrokerRef_1~" + Utils.valNull(StockBrokerRef_1)) + ((BuyerBankAcount_1 is null) ? "" : '&' + "BuyerBankAcount_1~" + Utils.valNull(BuyerBankAcount_1.ToString(), true)) + ((BuyerBankAcount_2 is null) ? "" : '&' + "BuyerBankAcount_2~" + Utils.valNull(BuyerBankAcount_2.ToString(), true)) + ((SellerBankAcount_1 is null) ? "" : '&' + "SellerBankAcount_1~" + Utils.valNull(SellerBankAcount_1.ToString(), true)) + ((SellerBankAcount_2 is null) ? "" : '&' + "SellerBankAcount_2~" + Utils.valNull(SellerBankAcount_2.ToString(), true)) + ((StockSharesSplitFK_1 is null) ? "" : '&' + "StockSharesSplitFK_1~" + Utils.valNull(StockSharesSplitFK_1.ToString(), true)) + ((StockSharesSplitFK_2 is null) ? "" : '&' + "StockSharesSplitFK_2~" + Utils.valNull(StockSharesSplitFK_2.ToString(), true)) + ((StockSharesBonusFK_1 is null) ? "" : '&' + "StockSharesBonusFK_1~" + Utils.valNull(StockSharesBonusFK_1.ToString(), true)) + ((StockSharesBonusFK_2 is null) ? "" : '&' + "StockSharesBonusFK_2~" + Utils.valNull(StockSharesBonusFK_2.ToString(), true)) + ((StockSharesDividendFK_1 is null) ? "" : '&' + "StockSharesDividendFK_1~" + Utils.valNull(StockSharesDividendFK_1.ToString(), true)) + ((StockSharesDividendFK_2 is null) ? "" : '&' + "StockSharesDividendFK_2~" + Utils.valNull(StockSharesDividendFK_2.ToString(), true));
        }
        #endif
    }
}
