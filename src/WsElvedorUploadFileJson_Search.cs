using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Linq.Expressions;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Web.Mvc.Html;
namespace ErpWeb.Services.Models
{
    public partial class WsElvedorUploadFileJson_Search
    {
        #region Properties

        [Display(Name = "EntryID")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsElvedorApiFK")]

        public Nullable<int> WsElvedorApiFK_1 { get; set; }
        [Display(Name = "CustomerId")]
        [MaxLength(50)]

        public string CustomerId_1 { get; set; }
        [Display(Name = "BatchId")]
        [MaxLength(50)]

        public string BatchId_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Username")]

        public string Username_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Password")]

        public string Password_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Hash")]

        public string Hash_1 { get; set; }
        [Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public Nullable<int> SenderFK_1 { get; set; }
        [MaxLength(10)]
        [Display(Name = "Responsecode")]

        public string Responsecode_1 { get; set; }
        [Display(Name = "Responsedesc")]
        [MaxLength(250)]

        public string Responsedesc_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Token")]

        public string Token_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]

        public Nullable<DateTime> DateConfirmed_1 { get; set; }
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public Nullable<int> CustomerMandateFK_1 { get; set; }
        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public Nullable<int> IppFundingAccountFK_1 { get; set; }
        [Display(Name = "IceCheckFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public Nullable<int> IceCheckFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IcePaymentFK")]

        public Nullable<int> IcePaymentFK_1 { get; set; }

        [GenericCompareAttribute(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public Nullable<int> EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "WsElvedorApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "WsElvedorApiFK")]

        public Nullable<int> WsElvedorApiFK_2 { get; set; }
        [Display(Name = "CustomerId")]
        [MaxLength(50)]

        public string CustomerId_2 { get; set; }
        [Display(Name = "BatchId")]
        [MaxLength(50)]

        public string BatchId_2 { get; set; }
        [Display(Name = "Username")]
        [MaxLength(50)]

        public string Username_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Password")]

        public string Password_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Hash")]

        public string Hash_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SenderFK")]
        [GenericCompareAttribute(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        public Nullable<int> SenderFK_2 { get; set; }
        [Display(Name = "Responsecode")]
        [MaxLength(10)]

        public string Responsecode_2 { get; set; }
        [Display(Name = "Responsedesc")]
        [MaxLength(250)]

        public string Responsedesc_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Token")]

        public string Token_2 { get; set; }
        [Display(Name = "DateConfirmed")]
        [GenericCompareAttribute(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]

        public Nullable<DateTime> DateConfirmed_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerMandateFK")]
        [GenericCompareAttribute(CompareToPropertyName = "CustomerMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        public Nullable<int> CustomerMandateFK_2 { get; set; }
        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "IppFundingAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        public Nullable<int> IppFundingAccountFK_2 { get; set; }
        [Display(Name = "IceCheckFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "IceCheckFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        public Nullable<int> IceCheckFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "IcePaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "IcePaymentFK")]

        public Nullable<int> IcePaymentFK_2 { get; set; }
        string _SysDataSP = "Portal_Search_WsElvedorUploadFile";
        #if REPEAT // built in WsElvedorUploadFileJsonTrans.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif
        #endregion
        #region Methods
        #if REPEAT // built in WsElvedorUploadFileJsonTrans.cs
        public string Search()
        {
            return SysDataSP + " 'EntryID', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, SessionsDefaultValues.Default_UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, SessionsDefaultValues.Default_SessionID) + @"
                " + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + @"
                " + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (WsElvedorApiFK_1 == null ? "" : ", @WsElvedorApiFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_1.ToString(), true)) + @"
                " + (WsElvedorApiFK_2 == null ? "" : ", @WsElvedorApiFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_2.ToString(), true)) + @"
                " + (CustomerId_1 == null ? "" : ", @CustomerId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerId_1, false)) + @"
                " + (BatchId_1 == null ? "" : ", @BatchId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BatchId_1, false)) + @"
                " + (Username_1 == null ? "" : ", @Username_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Username_1, false)) + @"
                " + (Password_1 == null ? "" : ", @Password_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Password_1, false)) + @"
                " + (Hash_1 == null ? "" : ", @Hash_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Hash_1, false)) + @"
                " + (SenderFK_1 == null ? "" : ", @SenderFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true)) + @"
                " + (SenderFK_2 == null ? "" : ", @SenderFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true)) + @"
                " + (Responsecode_1 == null ? "" : ", @Responsecode_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Responsecode_1, false)) + @"
                " + (Responsedesc_1 == null ? "" : ", @Responsedesc_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Responsedesc_1, false)) + @"
                " + (Token_1 == null ? "" : ", @Token_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Token_1, false)) + @"
                " + (DateConfirmed_1 == null ? "" : ", @DateConfirmed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1))) + @"
                " + (DateConfirmed_2 == null ? "" : ", @DateConfirmed_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2))) + @"
                " + (CustomerMandateFK_1 == null ? "" : ", @CustomerMandateFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true)) + @"
                " + (CustomerMandateFK_2 == null ? "" : ", @CustomerMandateFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true)) + @"
                " + (IppFundingAccountFK_1 == null ? "" : ", @IppFundingAccountFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true)) + @"
                " + (IppFundingAccountFK_2 == null ? "" : ", @IppFundingAccountFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true)) + @"
                " + (IceCheckFK_1 == null ? "" : ", @IceCheckFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IceCheckFK_1.ToString(), true)) + @"
                " + (IceCheckFK_2 == null ? "" : ", @IceCheckFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IceCheckFK_2.ToString(), true)) + @"
                " + (IcePaymentFK_1 == null ? "" : ", @IcePaymentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true)) + @"
                " + (IcePaymentFK_2 == null ? "" : ", @IcePaymentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true));
        }
        #endif
        #endregion
    }
}
