using System.Globalization;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Web;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtFirsPmtIn_Search
    {
        public string SysDataSP { private get; set; } = "dbo.WsRmtFirsPmtIn_Search";

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "WsRmtFirsPmtHdrFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtFirsPmtHdrFK_1 { get; set; }

        [Display(Name = "WsRmtFirsPmtHdrFK")]
        [GenericCompare(CompareToPropertyName = "WsRmtFirsPmtHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtFirsPmtHdrFK_2 { get; set; }


        [Display(Name = "MerchantId")]
        [MaxLength(500)]
        public String MerchantId_1 { get; set; }

        [Display(Name = "MerchantId")]
        [MaxLength(500)]
        public String MerchantId_2 { get; set; }


        [Display(Name = "ServiceTypeId")]
        [MaxLength(50)]
        public String ServiceTypeId_1 { get; set; }

        [Display(Name = "ServiceTypeId")]
        [MaxLength(50)]
        public String ServiceTypeId_2 { get; set; }


        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }

        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2 { get; set; }


        [Display(Name = "OrderId")]
        [MaxLength(50)]
        public String OrderId_1 { get; set; }

        [Display(Name = "OrderId")]
        [MaxLength(50)]
        public String OrderId_2 { get; set; }


        [Display(Name = "PayerName")]
        [MaxLength(250)]
        public String PayerName_1 { get; set; }

        [Display(Name = "PayerName")]
        [MaxLength(250)]
        public String PayerName_2 { get; set; }


        [Display(Name = "PayerEmail")]
        [MaxLength(150)]
        public String PayerEmail_1 { get; set; }

        [Display(Name = "PayerEmail")]
        [MaxLength(150)]
        public String PayerEmail_2 { get; set; }


        [Display(Name = "PayerPhone")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? PayerPhone_1 { get; set; }

        [Display(Name = "PayerPhone")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PayerPhone_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? PayerPhone_2 { get; set; }


        [Display(Name = "Description")]
        [MaxLength(500)]
        public String Description_1 { get; set; }

        [Display(Name = "Description")]
        [MaxLength(500)]
        public String Description_2 { get; set; }


        [Display(Name = "Tin")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? Tin_1 { get; set; }

        [Display(Name = "Tin")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Tin_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Tin_2 { get; set; }


        [Display(Name = "TaxPeriod")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TaxPeriod_1 { get; set; }

        [Display(Name = "TaxPeriod")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TaxPeriod_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TaxPeriod_2 { get; set; }


        [Display(Name = "ContractDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ContractDate_1 { get; set; }

        [Display(Name = "ContractDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ContractDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ContractDate_2 { get; set; }


        [Display(Name = "StatusCode")]
        [MaxLength(50)]
        public String StatusCode_1 { get; set; }

        [Display(Name = "StatusCode")]
        [MaxLength(50)]
        public String StatusCode_2 { get; set; }


        [Display(Name = "RRR")]
        [MaxLength(50)]
        public String RRR_1 { get; set; }

        [Display(Name = "RRR")]
        [MaxLength(50)]
        public String RRR_2 { get; set; }


        [Display(Name = "status")]
        [MaxLength(500)]
        public String status_1 { get; set; }

        [Display(Name = "status")]
        [MaxLength(500)]
        public String status_2 { get; set; }


        [Display(Name = "PaymentRef")]
        [MaxLength(250)]
        public String PaymentRef_1 { get; set; }

        [Display(Name = "PaymentRef")]
        [MaxLength(250)]
        public String PaymentRef_2 { get; set; }


        [Display(Name = "NotificationRef")]
        [MaxLength(250)]
        public String NotificationRef_1 { get; set; }

        [Display(Name = "NotificationRef")]
        [MaxLength(250)]
        public String NotificationRef_2 { get; set; }


        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_2 { get; set; }

        #if REPEAT // built in WsRmtFirsPmtIn_Search.cs
        public String Search( )
        {

            return " exec " + SysDataSP + " 	@CompEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' " + (EntryID_1 == null ? "" : ", @EntryID = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (WsRmtFirsPmtHdrFK_1 == null ? "" : ", @WsRmtFirsPmtHdrFK = " + ErpWeb.Services.MyCode.Utils.valNull(WsRmtFirsPmtHdrFK_1.ToString(), true)) + (WsRmtFirsPmtHdrFK_2 == null ? "" : ", @WsRmtFirsPmtHdrFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(WsRmtFirsPmtHdrFK_2.ToString(), true)) + (MerchantId_1 == null ? "" : ", @MerchantId = " + ErpWeb.Services.MyCode.Utils.valNull(MerchantId_1, false)) + (ServiceTypeId_1 == null ? "" : ", @ServiceTypeId = " + ErpWeb.Services.MyCode.Utils.valNull(ServiceTypeId_1, false)) + (Amount_1 == null ? "" : ", @Amount = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Amount_2 == null ? "" : ", @Amount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (OrderId_1 == null ? "" : ", @OrderId = " + ErpWeb.Services.MyCode.Utils.valNull(OrderId_1, false)) + (PayerName_1 == null ? "" : ", @PayerName = " + ErpWeb.Services.MyCode.Utils.valNull(PayerName_1, false)) + (PayerEmail_1 == null ? "" : ", @PayerEmail = " + ErpWeb.Services.MyCode.Utils.valNull(PayerEmail_1, false)) + (PayerPhone_1 == null ? "" : ", @PayerPhone = " + ErpWeb.Services.MyCode.Utils.valNull(PayerPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (PayerPhone_2 == null ? "" : ", @PayerPhone_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PayerPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Description_1 == null ? "" : ", @Description = " + ErpWeb.Services.MyCode.Utils.valNull(Description_1, false)) + (Tin_1 == null ? "" : ", @Tin = " + ErpWeb.Services.MyCode.Utils.valNull(Tin_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Tin_2 == null ? "" : ", @Tin_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Tin_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (TaxPeriod_1 == null ? "" : ", @TaxPeriod = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TaxPeriod_1))) + (TaxPeriod_2 == null ? "" : ", @TaxPeriod_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TaxPeriod_2))) + (ContractDate_1 == null ? "" : ", @ContractDate = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ContractDate_1))) + (ContractDate_2 == null ? "" : ", @ContractDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ContractDate_2))) + (StatusCode_1 == null ? "" : ", @StatusCode = " + ErpWeb.Services.MyCode.Utils.valNull(StatusCode_1, false)) + (RRR_1 == null ? "" : ", @RRR = " + ErpWeb.Services.MyCode.Utils.valNull(RRR_1, false)) + (status_1 == null ? "" : ", @status = " + ErpWeb.Services.MyCode.Utils.valNull(status_1, false)) + (PaymentRef_1 == null ? "" : ", @PaymentRef = " + ErpWeb.Services.MyCode.Utils.valNull(PaymentRef_1, false)) + (NotificationRef_1 == null ? "" : ", @NotificationRef = " + ErpWeb.Services.MyCode.Utils.valNull(NotificationRef_1, false)) + (CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) + (CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true));
        }
        #endif

    }
}
