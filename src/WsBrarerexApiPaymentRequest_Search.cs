using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsBrarerexApiPaymentRequest_Search{
    
        #if REPEAT // built in WsBrarerexApiPaymentRequest.cs
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]  
        public int? EntryID_1 { get; set; }
        [Display(Name = "WsBrarerexApiFK")]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]  
        public int? WsBrarerexApiFK_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "BatchId")]
        public string BatchId_1 { get; set; }
        #endif
        
        #if REPEAT // built in WsBrarerexApiPaymentRequest.cs
        [Display(Name = "CustomerId")]
        [MaxLength(50)]
        public string CustomerId_1 { get; set; }
        [Display(Name = "Password")]
        [MaxLength(50)]
        public string Password_1 { get; set; }
        #endif
        
        #if REPEAT // built in WsBrarerexApiPaymentRequest.cs
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="BatchDate")]
        public DateTime? BatchDate_1 { get; set; }
        [Display(Name="TransactionSum")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TransactionSum_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "TransactionMode")]
        public string TransactionMode_1 { get; set; }
        #endif
        
        #if REPEAT // built in WsBrarerexApiPaymentRequest.cs
        [Display(Name = "DebitAccount")]
        [MaxLength(50)]
        public string DebitAccount_1 { get; set; }
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]  
        [Display(Name = "SenderFK")]
        public int? SenderFK_1 { get; set; }
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]  
        [Display(Name = "IcePaymentFK")]
        public int? IcePaymentFK_1 { get; set; }
        #endif
        
        #if REPEAT // built in WsBrarerexApiPaymentRequest.cs
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="DateConfirmed")]
        public DateTime? DateConfirmed_1 { get; set; }
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]  
        public int? CustomerMandateFK_1 { get; set; }
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]  
        [Display(Name = "IppFundingAccountFK")]
        public int? IppFundingAccountFK_1 { get; set; }
        #endif
        
        
        #if REPEAT // built in WsBrarerexApiPaymentRequest.cs
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]  
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "WsBrarerexApiFK")]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]  
        [GenericCompare(CompareToPropertyName = "WsBrarerexApiFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsBrarerexApiFK_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "BatchId")]
        public string BatchId_2 { get; set; }
        #endif
        
        #if REPEAT // built in WsBrarerexApiPaymentRequest.cs
        [MaxLength(50)]
        [Display(Name = "CustomerId")]
        public string CustomerId_2 { get; set; }
        [Display(Name = "Password")]
        [MaxLength(50)]
        public string Password_2 { get; set; }
        #endif
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="BatchDate")]
        [GenericCompare(CompareToPropertyName = "BatchDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? BatchDate_2 { get; set; }
        [Display(Name="TransactionSum")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransactionSum_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TransactionSum_2 { get; set; }
        #if REPEAT // built in WsBrarerexApiPaymentRequest.cs
        [MaxLength(50)]
        [Display(Name = "TransactionMode")]
        public string TransactionMode_2 { get; set; }
        #endif
        
        #if REPEAT // built in WsBrarerexApiPaymentRequest.cs
        [Display(Name = "DebitAccount")]
        [MaxLength(50)]
        public string DebitAccount_2 { get; set; }
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]  
        [Display(Name = "SenderFK")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SenderFK_2 { get; set; }
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]  
        [Display(Name = "IcePaymentFK")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IcePaymentFK_2 { get; set; }
        #endif
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="DateConfirmed")]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateConfirmed_2 { get; set; }
        #if REPEAT // built in WsBrarerexApiPaymentRequest.cs
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]  
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerMandateFK_2 { get; set; }
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]  
        [Display(Name = "IppFundingAccountFK")]
        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IppFundingAccountFK_2 { get; set; }
        #endif
        
        
        private string SysDataSP_Pr = A.OTWB.B(1019210);
        public string SysDataSP{
            private get{ return SysDataSP_Pr; }
            set{ SysDataSP_Pr = value; }
        }
        
        #if REPEAT // built in WsBrarerexApiPaymentRequest.cs
        public string Search()
        {
            return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +A.OTWB.B(16392)+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+(EntryID_1 == null ?"": A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true))+(EntryID_2 == null ?"": A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true))+(WsBrarerexApiFK_1 == null ?"": A.OTWB.B(1019269) + ErpWeb.Services.MyCode.Utils.valNull(WsBrarerexApiFK_1.ToString(),true))+(WsBrarerexApiFK_2 == null ?"": A.OTWB.B(1019308) + ErpWeb.Services.MyCode.Utils.valNull(WsBrarerexApiFK_2.ToString(),true))+(BatchId_1 == null ?"": A.OTWB.B(1019347) + ErpWeb.Services.MyCode.Utils.valNull(BatchId_1,false))+(CustomerId_1 == null ?"": A.OTWB.B(313368) + ErpWeb.Services.MyCode.Utils.valNull(CustomerId_1,false))+(Password_1 == null ?"": A.OTWB.B(190829) + ErpWeb.Services.MyCode.Utils.valNull(Password_1,false))+(BatchDate_1 == null ?"": A.OTWB.B(1019378) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BatchDate_1)))+(BatchDate_2 == null ?"": A.OTWB.B(1019413) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BatchDate_2)))+(TransactionSum_1 == null ?"": A.OTWB.B(1019448) + ErpWeb.Services.MyCode.Utils.valNull(TransactionSum_1.ToString(),true))+(TransactionSum_2 == null ?"": A.OTWB.B(1019493) + ErpWeb.Services.MyCode.Utils.valNull(TransactionSum_2.ToString(),true))+(TransactionMode_1 == null ?"": A.OTWB.B(1019538) + ErpWeb.Services.MyCode.Utils.valNull(TransactionMode_1,false))+(DebitAccount_1 == null ?"": A.OTWB.B(1015617) + ErpWeb.Services.MyCode.Utils.valNull(DebitAccount_1,false))+(SenderFK_1 == null ?"": A.OTWB.B(190321) + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(),true))+(SenderFK_2 == null ?"": A.OTWB.B(190354) + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(),true))+(IcePaymentFK_1 == null ?"": A.OTWB.B(213422) + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(),true))+(IcePaymentFK_2 == null ?"": A.OTWB.B(213463) + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(),true))+(DateConfirmed_1 == null ?"": A.OTWB.B(191217) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1)))+(DateConfirmed_2 == null ?"": A.OTWB.B(191260) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2)))+(CustomerMandateFK_1 == null ?"": A.OTWB.B(224711) + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(),true))+(CustomerMandateFK_2 == null ?"": A.OTWB.B(224762) + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(),true))+(IppFundingAccountFK_1 == null ?"": A.OTWB.B(230384) + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(),true))+(IppFundingAccountFK_2 == null ?"": A.OTWB.B(230439) + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(),true));
        }
        #endif

    }
}
