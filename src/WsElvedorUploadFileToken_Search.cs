using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorUploadFileToken_Search
    {









        public WsElvedorUploadFileToken_Search()
        {



        }
        ///***********EntryID***********
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public Nullable<Int32> EntryID_1 { get; set; }
      
        //***********WsElvedorApiFK***********
        [System.ComponentModel.DataAnnotations.Display(Name = "WsElvedorApiFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> WsElvedorApiFK_1 { get; set; }
      
        //***********BatchId***********
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "BatchId")]
        public string BatchId_1 { get; set; }
      
        //***********Accesscode***********
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Accesscode")]
        public string Accesscode_1 { get; set; }
      
        //***********Username***********
        [System.ComponentModel.DataAnnotations.Display(Name = "Username")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Username_1 { get; set; }
      
        //***********Password***********
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Password")]
        public string Password_1 { get; set; }
      
        //***********Token***********
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Token")]
        public string Token_1 { get; set; }
      
        //***********Hash***********
        [System.ComponentModel.DataAnnotations.Display(Name = "Hash")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Hash_1 { get; set; }
      
        //***********Responsecode***********
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Responsecode")]
        public string Responsecode_1 { get; set; }
      
        //***********Responsedesc***********
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Responsedesc")]
        public string Responsedesc_1 { get; set; }
      
        //***********SenderFK***********
        [System.ComponentModel.DataAnnotations.Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> SenderFK_1 { get; set; }
      
        //***********IcePaymentFK***********
        [System.ComponentModel.DataAnnotations.Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> IcePaymentFK_1 { get; set; }
      
        //***********DateConfirmed***********
        [System.ComponentModel.DataAnnotations.Display(Name = "DateConfirmed")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateConfirmed_1 { get; set; }
      
        //***********CustomerMandateFK***********
        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> CustomerMandateFK_1 { get; set; }
      
        //***********IppFundingAccountFK***********
        [System.ComponentModel.DataAnnotations.Display(Name = "IppFundingAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> IppFundingAccountFK_1 { get; set; }
      





        
        ///***********EntryID***********
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public Nullable<Int32> EntryID_2 { get; set; }
      
        //***********WsElvedorApiFK***********
        [GenericCompare(CompareToPropertyName = "WsElvedorApiFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "WsElvedorApiFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> WsElvedorApiFK_2 { get; set; }
      
        //***********BatchId***********
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "BatchId")]
        public string BatchId_2 { get; set; }
      
        //***********Accesscode***********
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Accesscode")]
        public string Accesscode_2 { get; set; }
      
        //***********Username***********
        [System.ComponentModel.DataAnnotations.Display(Name = "Username")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Username_2 { get; set; }
      
        //***********Password***********
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Password")]
        public string Password_2 { get; set; }
      
        //***********Token***********
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Token")]
        public string Token_2 { get; set; }
      
        //***********Hash***********
        [System.ComponentModel.DataAnnotations.Display(Name = "Hash")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Hash_2 { get; set; }
      
        //***********Responsecode***********
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Responsecode")]
        public string Responsecode_2 { get; set; }
      
        //***********Responsedesc***********
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Responsedesc")]
        public string Responsedesc_2 { get; set; }
      
        //***********SenderFK***********
        [GenericCompare(CompareToPropertyName = "SenderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> SenderFK_2 { get; set; }
      
        //***********IcePaymentFK***********
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> IcePaymentFK_2 { get; set; }
      
        //***********DateConfirmed***********
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateConfirmed")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateConfirmed_2 { get; set; }
      
        //***********CustomerMandateFK***********
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> CustomerMandateFK_2 { get; set; }
      
        //***********IppFundingAccountFK***********
        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "IppFundingAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> IppFundingAccountFK_2 { get; set; }
      


        private string _sysDataSP = "Sp_WsElvedorUploadFileToken";
        /// <summary>
        /// Sp_WsElvedorUploadFileToken
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #if REPEAT // built in WsElvedorUploadFileToken.cs
        public string Search()
        {




            return "exec " + this.SysDataSP + " @xTranCode = 'Search'" + ", @xUserFK = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + ", @xSessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" + (EntryID_1 == null ? "" : ", @xEntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @xEntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (WsElvedorApiFK_1 == null ? "" : ", @xWsElvedorApiFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_1.ToString(), true)) + (WsElvedorApiFK_2 == null ? "" : ", @xWsElvedorApiFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_2.ToString(), true)) + (BatchId_1 == null ? "" : ", @xBatchId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BatchId_1, false)) + (Accesscode_1 == null ? "" : ", @xAccesscode_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Accesscode_1, false)) + (Username_1 == null ? "" : ", @xUsername_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Username_1, false)) + (Password_1 == null ? "" : ", @xPassword_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Password_1, false)) + (Token_1 == null ? "" : ", @xToken_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Token_1, false)) + (Hash_1 == null ? "" : ", @xHash_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Hash_1, false)) + (Responsecode_1 == null ? "" : ", @xResponsecode_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Responsecode_1, false)) + (Responsedesc_1 == null ? "" : ", @xResponsedesc_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Responsedesc_1, false)) + (SenderFK_1 == null ? "" : ", @xSenderFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true)) + (SenderFK_2 == null ? "" : ", @xSenderFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true)) + (IcePaymentFK_1 == null ? "" : ", @xIcePaymentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true)) + (IcePaymentFK_2 == null ? "" : ", @xIcePaymentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true)) + (DateConfirmed_1 == null ? "" : ", @xDateConfirmed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1))) + (DateConfirmed_2 == null ? "" : ", @xDateConfirmed_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2))) + (CustomerMandateFK_1 == null ? "" : ", @xCustomerMandateFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true)) + (CustomerMandateFK_2 == null ? "" : ", @xCustomerMandateFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true)) + (IppFundingAccountFK_1 == null ? "" : ", @xIppFundingAccountFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true)) + (IppFundingAccountFK_2 == null ? "" : ", @xIppFundingAccountFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true))
 ;

        }
        #endif

    }

}
