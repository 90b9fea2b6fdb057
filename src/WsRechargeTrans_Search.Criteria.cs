using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.Web;
    using static Common;
    using ErpWeb.Services.MyCode;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRechargeTrans_Search
    {
    
        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name="EntryID")]
        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name="WsRechargeRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        public Nullable<int> WsRechargeRequestFK_1 { get; set; }

        [Display(Name="CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        public Nullable<int> CustomerFK_1 { get; set; }

        [DisplayFormat(DataFormatString="{0:0.}", ApplyFormatInEditMode=true)]
        [Display(Name="MobileNumber")]
        [DataType(DataType.Currency)]
        public Nullable<decimal> MobileNumber_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name="DataPlanFK")]
        public Nullable<int> DataPlanFK_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [Display(Name="Amount")]
        public Nullable<decimal> Amount_1 { get; set; }

        [MaxLength(50)]
        [Display(Name="TransRef")]
        public string TransRef_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name="TransactionDate")]
        public Nullable<System.DateTime> TransactionDate_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name="IcePaymentFK")]
        public Nullable<int> IcePaymentFK_1 { get; set; }

        [MaxLength(50)]
        [Display(Name="OrderId")]
        public string OrderId_1 { get; set; }

        [MaxLength(150)]
        [Display(Name="Status")]
        public string Status_1 { get; set; }

        [MaxLength(10)]
        [Display(Name="StatusCode")]
        public string StatusCode_1 { get; set; }

        [MaxLength(150)]
        [Display(Name="Remarks")]
        public string Remarks_1 { get; set; }

        [MaxLength(150)]
        [Display(Name="OrderType")]
        public string OrderType_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name="OrderReceived")]
        public Nullable<System.DateTime> OrderReceived_1 { get; set; }

        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name="OrderCompleted")]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> OrderCompleted_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name="EntryID")]
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName="WsRechargeRequestFK_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="WsRechargeRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        public Nullable<int> WsRechargeRequestFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName="CustomerFK_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        public Nullable<int> CustomerFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName="MobileNumber_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="MobileNumber")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.}", ApplyFormatInEditMode=true)]
        public Nullable<decimal> MobileNumber_2 { get; set; }

        [GenericCompare(CompareToPropertyName="DataPlanFK_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="DataPlanFK")]
        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        public Nullable<int> DataPlanFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName="Amount_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        public Nullable<decimal> Amount_2 { get; set; }

        [MaxLength(50)]
        [Display(Name="TransRef")]
        public string TransRef_2 { get; set; }

        [Display(Name="TransactionDate")]
        [GenericCompare(CompareToPropertyName="TransactionDate_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> TransactionDate_2 { get; set; }

        [GenericCompare(CompareToPropertyName="IcePaymentFK_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        public Nullable<int> IcePaymentFK_2 { get; set; }

        [MaxLength(50)]
        [Display(Name="OrderId")]
        public string OrderId_2 { get; set; }

        [MaxLength(150)]
        [Display(Name="Status")]
        public string Status_2 { get; set; }

        [Display(Name="StatusCode")]
        [MaxLength(10)]
        public string StatusCode_2 { get; set; }

        [MaxLength(150)]
        [Display(Name="Remarks")]
        public string Remarks_2 { get; set; }

        [MaxLength(150)]
        [Display(Name="OrderType")]
        public string OrderType_2 { get; set; }

        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [GenericCompare(CompareToPropertyName="OrderReceived_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [Display(Name="OrderReceived")]
        public Nullable<System.DateTime> OrderReceived_2 { get; set; }

        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name="OrderCompleted")]
        [GenericCompare(CompareToPropertyName="OrderCompleted_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> OrderCompleted_2 { get; set; }

        private string _SysDataSP = "SysDataSP_WsRechargeTrans_Search";
        public string SysDataSP { 
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
    
        #if REPEAT // built in WsRechargeTrans_Search.cs
        public string Search ()
        {
            return @"Exec " + this.SysDataSP +
                   @" @WebLogInFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @", @LoginSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + 
                   (this.EntryID_1.HasValue ? @", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "") +
                   (this.EntryID_2.HasValue ? @", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "") +
                   (this.WsRechargeRequestFK_1.HasValue ? @", @WsRechargeRequestFK_1=" + Utils.valNull(this.WsRechargeRequestFK_1.ToString(), true) : "") +
                   (this.WsRechargeRequestFK_2.HasValue ? @", @WsRechargeRequestFK_2=" + Utils.valNull(this.WsRechargeRequestFK_2.ToString(), true) : "") +
                   (this.CustomerFK_1.HasValue ? @", @CustomerFK_1=" + Utils.valNull(this.CustomerFK_1.ToString(), true) : "") +
                   (this.CustomerFK_2.HasValue ? @", @CustomerFK_2=" + Utils.valNull(this.CustomerFK_2.ToString(), true) : "") +
                   (this.MobileNumber_1.HasValue ? @", @MobileNumber_1=" + Utils.valNull(this.MobileNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                   (this.MobileNumber_2.HasValue ? @", @MobileNumber_2=" + Utils.valNull(this.MobileNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                   (this.DataPlanFK_1.HasValue ? @", @DataPlanFK_1=" + Utils.valNull(this.DataPlanFK_1.ToString(), true) : "") +
                   (this.DataPlanFK_2.HasValue ? @", @DataPlanFK_2=" + Utils.valNull(this.DataPlanFK_2.ToString(), true) : "") +
                   (this.Amount_1.HasValue ? @", @Amount_1=" + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                   (this.Amount_2.HasValue ? @", @Amount_2=" + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                   (this.TransRef_1 != null ? @", @TransRef_1=" + Utils.valNull(this.TransRef_1, false) : "") +
                   (this.TransactionDate_1.HasValue ? @", @TransactionDate_1=" + Utils.valNull(Utils.ToDateString(this.TransactionDate_1)) : "") +
                   (this.TransactionDate_2.HasValue ? @", @TransactionDate_2=" + Utils.valNull(Utils.ToDateString(this.TransactionDate_2)) : "") +
                   (this.IcePaymentFK_1.HasValue ? @", @IcePaymentFK_1=" + Utils.valNull(this.IcePaymentFK_1.ToString(), true) : "") +
                   (this.IcePaymentFK_2.HasValue ? @", @IcePaymentFK_2=" + Utils.valNull(this.IcePaymentFK_2.ToString(), true) : "") +
                   (this.OrderId_1 != null ? @", @OrderId_1=" + Utils.valNull(this.OrderId_1, false) : "") +
                   (this.Status_1 != null ? @", @Status_1=" + Utils.valNull(this.Status_1, false) : "") +
                   (this.StatusCode_1 != null ? @", @StatusCode_1=" + Utils.valNull(this.StatusCode_1, false) : "") +
                   (this.Remarks_1 != null ? @", @Remarks_1=" + Utils.valNull(this.Remarks_1, false) : "") +
                   (this.OrderType_1 != null ? @", @OrderType_1=" + Utils.valNull(this.OrderType_1, false) : "") +
                   (this.OrderReceived_1.HasValue ? @", @OrderReceived_1=" + Utils.valNull(Utils.ToDateString(this.OrderReceived_1)) : "") +
                   (this.OrderReceived_2.HasValue ? @", @OrderReceived_2=" + Utils.valNull(Utils.ToDateString(this.OrderReceived_2)) : "") +
                   (this.OrderCompleted_1.HasValue ? @", @OrderCompleted_1=" + Utils.valNull(Utils.ToDateString(this.OrderCompleted_1)) : "") +
                   (this.OrderCompleted_2.HasValue ? @", @OrderCompleted_2=" + Utils.valNull(Utils.ToDateString(this.OrderCompleted_2)) : "");
        }
        #endif
    }
}
