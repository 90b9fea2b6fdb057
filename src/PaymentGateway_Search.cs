namespace ErpWeb.Services.Models {
    using System;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;
    using System.Data.Entity;
    using System.Data.SqlClient;
    
    
    public partial class PaymentGateway_Search {
        
        public PaymentGateway_Search() {
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
        public Nullable<int> EntryID_1 {get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name="PaymentGatewayName")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string PaymentGatewayName_1 {get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name="IsAccountBased")]
        public Nullable<bool> IsAccountBased_1 {get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name="IsCardBased")]
        public Nullable<bool> IsCardBased_1 {get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name="IsWallet")]
        public Nullable<bool> IsWallet_1 {get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name="IppFundingAccountFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> IppFundingAccountFK_1 {get; set;}
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2 {get; set;}
        
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name="PaymentGatewayName")]
        public string PaymentGatewayName_2 {get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name="IsAccountBased")]
        public Nullable<bool> IsAccountBased_2 {get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name="IsCardBased")]
        public Nullable<bool> IsCardBased_2 {get; set;}
        
        [System.ComponentModel.DataAnnotations.Display(Name="IsWallet")]
        public Nullable<bool> IsWallet_2 {get; set;}
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="IppFundingAccountFK")]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName="IppFundingAccountFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> IppFundingAccountFK_2 {get; set;}
        
        private string myVar = "ippp";
        #if REPEAT // built in PaymentGateway.cs
        public string SysDataSP { private get { return myVar; } set { myVar = value; } }
        #endif
        
        #if REPEAT // built in PaymentGateway.cs
        public string Search() {
            return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + (this.EntryID_1.HasValue? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "") + (this.EntryID_2.HasValue? ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) : "") + (this.PaymentGatewayName_1!=null? ", @PaymentGatewayName_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.PaymentGatewayName_1, false) : "") + (this.IsAccountBased_1.HasValue? ", @IsAccountBased_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IsAccountBased_1.ToString(), true) : "") + (this.IsCardBased_1.HasValue? ", @IsCardBased_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IsCardBased_1.ToString(), true) : "") + (this.IsWallet_1.HasValue? ", @IsWallet_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IsWallet_1.ToString(), true) : "") + (this.IppFundingAccountFK_1.HasValue? ", @IppFundingAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IppFundingAccountFK_1.ToString(), true) : "") + (this.IppFundingAccountFK_2.HasValue? ", @IppFundingAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.IppFundingAccountFK_2.ToString(), true) : "");
        }
        #endif
    }
}
