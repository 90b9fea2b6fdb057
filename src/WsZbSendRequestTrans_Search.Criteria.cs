using System.Globalization;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.Models.Common;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsZbSendRequestTrans_Search
    {
        private string sysDataSP = "WsZbSendRequestTrans_ERP_Search";

        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [Display(Name = ("EntryID"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [Display(Name = ("WsZbSendRequestUserFK"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> WsZbSendRequestUserFK_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [Display(Name = ("Amount"))]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> Amount_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [MaxLength(150)]
        [Display(Name = ("BeneficiaryAccount"))]
        public String BeneficiaryAccount_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [MaxLength(500)]
        [Display(Name = ("BeneficiaryAddress"))]
        public String BeneficiaryAddress_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [Display(Name = ("BeneficiaryBankCode"))]
        [MaxLength(50)]
        public String BeneficiaryBankCode_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [MaxLength(50)]
        [Display(Name = ("BeneficiaryBankSortCode"))]
        public String BeneficiaryBankSortCode_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [MaxLength(150)]
        [Display(Name = ("BeneficiaryCategory"))]
        public String BeneficiaryCategory_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [Display(Name = ("BeneficiaryCode"))]
        [MaxLength(50)]
        public String BeneficiaryCode_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [Display(Name = ("BeneficiaryEmail"))]
        [MaxLength(50)]
        public String BeneficiaryEmail_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [MaxLength(250)]
        [Display(Name = ("BeneficiaryName"))]
        public String BeneficiaryName_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [Display(Name = ("BeneficiaryPhone"))]
        [MaxLength(20)]
        public String BeneficiaryPhone_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [MaxLength(50)]
        [Display(Name = ("DebitAccount"))]
        public String DebitAccount_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [Display(Name = ("DebitAccountName"))]
        [MaxLength(250)]
        public String DebitAccountName_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [MaxLength(20)]
        [Display(Name = ("DebitCurrency"))]
        public String DebitCurrency_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [MaxLength(50)]
        [Display(Name = ("TransactionRef"))]
        public String TransactionRef_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [Display(Name = ("Payment_Due_date"))]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<DateTime> Payment_Due_date_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [Display(Name = ("PaymentType"))]
        [MaxLength(50)]
        public String PaymentType_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [Display(Name = ("ContractNo"))]
        [MaxLength(100)]
        public String ContractNo_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [MaxLength(250)]
        [Display(Name = ("ResponseDescription"))]
        public String ResponseDescription_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [MaxLength(10)]
        [Display(Name = ("ResponseCode"))]
        public String ResponseCode_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [MaxLength(50)]
        [Display(Name = ("ResponseTransactionRef"))]
        public String ResponseTransactionRef_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [Display(Name = ("BeneficiaryFK"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> BeneficiaryFK_1 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("EntryID"))]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<Int32> EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [Display(Name = ("WsZbSendRequestUserFK"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "WsZbSendRequestUserFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<Int32> WsZbSendRequestUserFK_2 { get; set; }
        #endif

        [DataType(DataType.Currency)]
        [Display(Name = ("Amount"))]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> Amount_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = ("BeneficiaryAccount"))]
        public String BeneficiaryAccount_2 { get; set; }

        [MaxLength(500)]
        [Display(Name = ("BeneficiaryAddress"))]
        public String BeneficiaryAddress_2 { get; set; }

        [Display(Name = ("BeneficiaryBankCode"))]
        [MaxLength(50)]
        public String BeneficiaryBankCode_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = ("BeneficiaryBankSortCode"))]
        public String BeneficiaryBankSortCode_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = ("BeneficiaryCategory"))]
        public String BeneficiaryCategory_2 { get; set; }

        [Display(Name = ("BeneficiaryCode"))]
        [MaxLength(50)]
        public String BeneficiaryCode_2 { get; set; }

        [Display(Name = ("BeneficiaryEmail"))]
        [MaxLength(50)]
        public String BeneficiaryEmail_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = ("BeneficiaryName"))]
        public String BeneficiaryName_2 { get; set; }

        [Display(Name = ("BeneficiaryPhone"))]
        [MaxLength(20)]
        public String BeneficiaryPhone_2 { get; set; }

        [Display(Name = ("DebitAccount"))]
        [MaxLength(50)]
        public String DebitAccount_2 { get; set; }

        [Display(Name = ("DebitAccountName"))]
        [MaxLength(250)]
        public String DebitAccountName_2 { get; set; }

        [Display(Name = ("DebitCurrency"))]
        [MaxLength(20)]
        public String DebitCurrency_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = ("TransactionRef"))]
        public String TransactionRef_2 { get; set; }

        [Display(Name = ("Payment_Due_date"))]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Payment_Due_date_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<DateTime> Payment_Due_date_2 { get; set; }

        [Display(Name = ("PaymentType"))]
        [MaxLength(50)]
        public String PaymentType_2 { get; set; }

        [MaxLength(100)]
        [Display(Name = ("ContractNo"))]
        public String ContractNo_2 { get; set; }

        [Display(Name = ("ResponseDescription"))]
        [MaxLength(250)]
        public String ResponseDescription_2 { get; set; }

        [MaxLength(10)]
        [Display(Name = ("ResponseCode"))]
        public String ResponseCode_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = ("ResponseTransactionRef"))]
        public String ResponseTransactionRef_2 { get; set; }

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        [Display(Name = ("BeneficiaryFK"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BeneficiaryFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<Int32> BeneficiaryFK_2 { get; set; }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans_Search.cs
        public string Search()
        {
            return "SP_EXEC_PREFIX" + SysDataSP
            + "USER_ENTRY_PARAM" + Utils.GetSessionValue(Sessions.UserEntryID, "SESSION_DEFAULT")
            + "SESSION_ID_PARAM" + Utils.GetSessionValue(Sessions.SessionID, "SESSION_DEFAULT")
            + (EntryID_1 == null ? "" : ",EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : ",EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + (WsZbSendRequestUserFK_1 == null ? "" : ",WsZbSendRequestUserFK_1=" + Utils.valNull(WsZbSendRequestUserFK_1.ToString(), true))
            + (WsZbSendRequestUserFK_2 == null ? "" : ",WsZbSendRequestUserFK_2=" + Utils.valNull(WsZbSendRequestUserFK_2.ToString(), true))
            + (Amount_1 == null ? "" : ",Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (Amount_2 == null ? "" : ",Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (BeneficiaryAccount_1 == null ? "" : ",BeneficiaryAccount_1=" + Utils.valNull(BeneficiaryAccount_1, false))
            + (BeneficiaryAddress_1 == null ? "" : ",BeneficiaryAddress_1=" + Utils.valNull(BeneficiaryAddress_1, false))
            + (BeneficiaryBankCode_1 == null ? "" : ",BeneficiaryBankCode_1=" + Utils.valNull(BeneficiaryBankCode_1, false))
            + (BeneficiaryBankSortCode_1 == null ? "" : ",BeneficiaryBankSortCode_1=" + Utils.valNull(BeneficiaryBankSortCode_1, false))
            + (BeneficiaryCategory_1 == null ? "" : ",BeneficiaryCategory_1=" + Utils.valNull(BeneficiaryCategory_1, false))
            + (BeneficiaryCode_1 == null ? "" : ",BeneficiaryCode_1=" + Utils.valNull(BeneficiaryCode_1, false))
            + (BeneficiaryEmail_1 == null ? "" : ",BeneficiaryEmail_1=" + Utils.valNull(BeneficiaryEmail_1, false))
            + (BeneficiaryName_1 == null ? "" : ",BeneficiaryName_1=" + Utils.valNull(BeneficiaryName_1, false))
            + (BeneficiaryPhone_1 == null ? "" : ",BeneficiaryPhone_1=" + Utils.valNull(BeneficiaryPhone_1, false))
            + (DebitAccount_1 == null ? "" : ",DebitAccount_1=" + Utils.valNull(DebitAccount_1, false))
            + (DebitAccountName_1 == null ? "" : ",DebitAccountName_1=" + Utils.valNull(DebitAccountName_1, false))
            + (DebitCurrency_1 == null ? "" : ",DebitCurrency_1=" + Utils.valNull(DebitCurrency_1, false))
            + (TransactionRef_1 == null ? "" : ",TransactionRef_1=" + Utils.valNull(TransactionRef_1, false))
            + (Payment_Due_date_1 == null ? "" : ",Payment_Due_date_1=" + Utils.valNull(Utils.ToDateString(Payment_Due_date_1)))
            + (Payment_Due_date_2 == null ? "" : ",Payment_Due_date_2=" + Utils.valNull(Utils.ToDateString(Payment_Due_date_2)))
            + (PaymentType_1 == null ? "" : ",PaymentType_1=" + Utils.valNull(PaymentType_1, false))
            + (ContractNo_1 == null ? "" : ",ContractNo_1=" + Utils.valNull(ContractNo_1, false))
            + (ResponseDescription_1 == null ? "" : ",ResponseDescription_1=" + Utils.valNull(ResponseDescription_1, false))
            + (ResponseCode_1 == null ? "" : ",ResponseCode_1=" + Utils.valNull(ResponseCode_1, false))
            + (ResponseTransactionRef_1 == null ? "" : ",ResponseTransactionRef_1=" + Utils.valNull(ResponseTransactionRef_1, false))
            + (BeneficiaryFK_1 == null ? "" : ",BeneficiaryFK_1=" + Utils.valNull(BeneficiaryFK_1.ToString(), true))
            + (BeneficiaryFK_2 == null ? "" : ",BeneficiaryFK_2=" + Utils.valNull(BeneficiaryFK_2.ToString(), true))
            ;
        }
        #endif
    }
}
