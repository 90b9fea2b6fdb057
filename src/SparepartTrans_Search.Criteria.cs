using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class SparepartTrans_Search
    {
        #if REPEAT // built in SparepartTrans_Search.cs
        public string SysDataSP { private get; set; } = "ErpWeb.Services.dbo.spTbSparepartTrans";
        #endif
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "SparepartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SparepartFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SparepartPriceFK")]
        public int? SparepartPriceFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Quantity")]
        public int? Quantity_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode =true)]
        [Display(Name = "TransDate")]
        public DateTime? TransDate_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StartingAddressFK")]
        public int? StartingAddressFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DeliveryAddressFK")]
        public int? DeliveryAddressFK_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "BatchOrderId")]
        public string BatchOrderId_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IcePaymentFK")]
        public int? IcePaymentFK_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "PromoCode")]
        public string PromoCode_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SellerFK")]
        public int? SellerFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BuyerFK")]
        public int? BuyerFK_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransactionPrice")]
        public decimal? TransactionPrice_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SparepartFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "SparepartFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SparepartFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SparepartPriceFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "SparepartPriceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SparepartPriceFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Quantity")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "Quantity_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? Quantity_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode =true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TransDate")]
        public DateTime? TransDate_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "StartingAddressFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StartingAddressFK")]
        public int? StartingAddressFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DeliveryAddressFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DeliveryAddressFK")]
        public int? DeliveryAddressFK_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "BatchOrderId")]
        public string BatchOrderId_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "IcePaymentFK")]
        public int? IcePaymentFK_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "PromoCode")]
        public string PromoCode_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "SellerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SellerFK")]
        public int? SellerFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "BuyerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BuyerFK")]
        public int? BuyerFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "TransactionPrice_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TransactionPrice")]
        public decimal? TransactionPrice_2 { get; set; }

        #if REPEAT // built in SparepartTrans_Search.cs
        public string Search()
        {
            return SysDataSP + " " + "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" + "," + "'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                            (EntryID_1 == null ? "" : "," + "@EntryID = " + Utils.valNull(EntryID_1.ToString(), true)) +
                            (EntryID_2 == null ? "" : "," + "@EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                            (SparepartFK_1 == null ? "" : "," + "@SparepartFK = " + Utils.valNull(SparepartFK_1.ToString(), true)) +
                            (SparepartFK_2 == null ? "" : "," + "@SparepartFK2 = " + Utils.valNull(SparepartFK_2.ToString(), true)) +
                            (SparepartPriceFK_1 == null ? "" : "," + "@SparepartPriceFK = " + Utils.valNull(SparepartPriceFK_1.ToString(), true)) +
                            (SparepartPriceFK_2 == null ? "" : "," + "@SparepartPriceFK2 = " + Utils.valNull(SparepartPriceFK_2.ToString(), true)) +
                            (Quantity_1 == null ? "" : "," + "@Quantity = " + Utils.valNull(Quantity_1.ToString(), true)) +
                            (Quantity_2 == null ? "" : "," + "@Quantity2 = " + Utils.valNull(Quantity_2.ToString(), true)) +
							(TransDate_1 == null ? "" : "," + "@TransDate = " + Utils.valNull(Utils.ToDateString(TransDate_1))) +
                            (TransDate_2 == null ? "" : "," + "@TransDate2 = " + Utils.valNull(Utils.ToDateString(TransDate_2))) +
                            (StartingAddressFK_1 == null ? "" : "," + "@StartingAddressFK = " + Utils.valNull(StartingAddressFK_1.ToString(), true)) +
                            (StartingAddressFK_2 == null ? "" : "," + "@StartingAddressFK2 = " + Utils.valNull(StartingAddressFK_2.ToString(), true)) +
                            (DeliveryAddressFK_1 == null ? "" : "," + "@DeliveryAddressFK = " + Utils.valNull(DeliveryAddressFK_1.ToString(), true)) +
                            (DeliveryAddressFK_2 == null ? "" : "," + "@DeliveryAddressFK2 = " + Utils.valNull(DeliveryAddressFK_2.ToString(), true)) +
                            (BatchOrderId_1 == null ? "" : "," + "@BatchOrderId = " + Utils.valNull(BatchOrderId_1, false)) +
                            (IcePaymentFK_1 == null ? "" : "," + "@IcePaymentFK = " + Utils.valNull(IcePaymentFK_1.ToString(), true)) +
                            (IcePaymentFK_2 == null ? "" : "," + "@IcePaymentFK2 = " + Utils.valNull(IcePaymentFK_2.ToString(), true)) +
                            (PromoCode_1 == null ? "" : "," + "@PromoCode = " + Utils.valNull(PromoCode_1, false)) +
                            (SellerFK_1 == null ? "" : "," + "@SellerFK = " + Utils.valNull(SellerFK_1.ToString(), true)) +
                            (SellerFK_2 == null ? "" : "," + "@SellerFK2 = " + Utils.valNull(SellerFK_2.ToString(), true)) +
                            (BuyerFK_1 == null ? "" : "," + "@BuyerFK = " + Utils.valNull(BuyerFK_1.ToString(), true)) +
                            (BuyerFK_2 == null ? "" : "," + "@BuyerFK2 = " + Utils.valNull(BuyerFK_2.ToString(), true)) +
                            (TransactionPrice_1 == null ? "" : "," + "@TransactionPrice = " + Utils.valNull(TransactionPrice_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                            (TransactionPrice_2 == null ? "" : "," + "@TransactionPrice2 = " + Utils.valNull(TransactionPrice_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        #endif
    }
}
