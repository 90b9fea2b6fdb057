using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsCalrariaBulkTransfer_Search
    {
        #region Constructor

        #if REPEAT // built in WsCalrariaBulkTransfer_Search.cs
        public WsCalrariaBulkTransfer_Search() { }
        #endif

        #endregion

        #region Fields

        private int? _EntryID_1;
        private int? _WsCalrariaApiFK_1;
        private string _ScheduleReference_1;
        private string _ScheduleDescription_1;
        private DateTime? _EffectiveDate_1;
        private string _DebitAccountNumber_1;
        private string _Username_1;
        private string _Password_1;
        private int? _SenderFK_1;
        private string _BulkPaymentDebitType_1;
        private string _MatrixId_1;
        private string _ResponseCode_1;
        private string _ResponseMessage_1;
        private bool? _IsSuccessful_1;
        private int? _IcePaymentFK_1;
        private DateTime? _DateConfirmed_1;
        private int? _CustomerMandateFK_1;
        private int? _IppFundingAccountFK_1;

        private int? _EntryID_2;
        private int? _WsCalrariaApiFK_2;
        private string _ScheduleReference_2;
        private string _ScheduleDescription_2;
        private DateTime? _EffectiveDate_2;
        private string _DebitAccountNumber_2;
        private string _Username_2;
        private string _Password_2;
        private int? _SenderFK_2;
        private string _BulkPaymentDebitType_2;
        private string _MatrixId_2;
        private string _ResponseCode_2;
        private string _ResponseMessage_2;
        private bool? _IsSuccessful_2;
        private int? _IcePaymentFK_2;
        private DateTime? _DateConfirmed_2;
        private int? _CustomerMandateFK_2;
        private int? _IppFundingAccountFK_2;
        private string _SysDataSP = "SP_SysData_02_Search";

        #endregion

        #region Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        [Display(Name = "WsCalrariaApiFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsCalrariaApiFK_1
        {
            get { return _WsCalrariaApiFK_1; }
            set { _WsCalrariaApiFK_1 = value; }
        }

        [Display(Name = "ScheduleReference")]
        [MaxLength(50)]
        public string ScheduleReference_1
        {
            get { return _ScheduleReference_1; }
            set { _ScheduleReference_1 = value; }
        }

        [Display(Name = "ScheduleDescription")]
        [MaxLength(150)]
        public string ScheduleDescription_1
        {
            get { return _ScheduleDescription_1; }
            set { _ScheduleDescription_1 = value; }
        }

        [Display(Name = "EffectiveDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EffectiveDate_1
        {
            get { return _EffectiveDate_1; }
            set { _EffectiveDate_1 = value; }
        }

        [Display(Name = "DebitAccountNumber")]
        [MaxLength(20)]
        public string DebitAccountNumber_1
        {
            get { return _DebitAccountNumber_1; }
            set { _DebitAccountNumber_1 = value; }
        }

        [Display(Name = "Username")]
        [MaxLength(50)]
        public string Username_1
        {
            get { return _Username_1; }
            set { _Username_1 = value; }
        }

        [Display(Name = "Password")]
        [MaxLength(50)]
        public string Password_1
        {
            get { return _Password_1; }
            set { _Password_1 = value; }
        }

        [Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SenderFK_1
        {
            get { return _SenderFK_1; }
            set { _SenderFK_1 = value; }
        }

        [Display(Name = "BulkPaymentDebitType")]
        [MaxLength(50)]
        public string BulkPaymentDebitType_1
        {
            get { return _BulkPaymentDebitType_1; }
            set { _BulkPaymentDebitType_1 = value; }
        }

        [Display(Name = "MatrixId")]
        [MaxLength(50)]
        public string MatrixId_1
        {
            get { return _MatrixId_1; }
            set { _MatrixId_1 = value; }
        }

        [Display(Name = "ResponseCode")]
        [MaxLength(10)]
        public string ResponseCode_1
        {
            get { return _ResponseCode_1; }
            set { _ResponseCode_1 = value; }
        }

        [Display(Name = "ResponseMessage")]
        [MaxLength(250)]
        public string ResponseMessage_1
        {
            get { return _ResponseMessage_1; }
            set { _ResponseMessage_1 = value; }
        }

        [Display(Name = "IsSuccessful")]
        public bool? IsSuccessful_1
        {
            get { return _IsSuccessful_1; }
            set { _IsSuccessful_1 = value; }
        }

        [Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentFK_1
        {
            get { return _IcePaymentFK_1; }
            set { _IcePaymentFK_1 = value; }
        }

        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1
        {
            get { return _DateConfirmed_1; }
            set { _DateConfirmed_1 = value; }
        }

        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_1
        {
            get { return _CustomerMandateFK_1; }
            set { _CustomerMandateFK_1 = value; }
        }

        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IppFundingAccountFK_1
        {
            get { return _IppFundingAccountFK_1; }
            set { _IppFundingAccountFK_1 = value; }
        }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        [Display(Name = "WsCalrariaApiFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsCalrariaApiFK_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WsCalrariaApiFK_2
        {
            get { return _WsCalrariaApiFK_2; }
            set { _WsCalrariaApiFK_2 = value; }
        }

        [Display(Name = "ScheduleReference")]
        [MaxLength(50)]
        public string ScheduleReference_2
        {
            get { return _ScheduleReference_2; }
            set { _ScheduleReference_2 = value; }
        }

        [Display(Name = "ScheduleDescription")]
        [MaxLength(150)]
        public string ScheduleDescription_2
        {
            get { return _ScheduleDescription_2; }
            set { _ScheduleDescription_2 = value; }
        }

        [Display(Name = "EffectiveDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EffectiveDate_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? EffectiveDate_2
        {
            get { return _EffectiveDate_2; }
            set { _EffectiveDate_2 = value; }
        }

        [Display(Name = "DebitAccountNumber")]
        [MaxLength(20)]
        public string DebitAccountNumber_2
        {
            get { return _DebitAccountNumber_2; }
            set { _DebitAccountNumber_2 = value; }
        }

        [Display(Name = "Username")]
        [MaxLength(50)]
        public string Username_2
        {
            get { return _Username_2; }
            set { _Username_2 = value; }
        }

        [Display(Name = "Password")]
        [MaxLength(50)]
        public string Password_2
        {
            get { return _Password_2; }
            set { _Password_2 = value; }
        }

        [Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1",
        ErrorMessage = "End value must be greater than or equal to start value", 
        OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        
        public int? SenderFK_2
        {
            get { return _SenderFK_2; }
            set { _SenderFK_2 = value; }
        }

        [Display(Name = "BulkPaymentDebitType")]
        [MaxLength(50)]
        public string BulkPaymentDebitType_2
        {
            get { return _BulkPaymentDebitType_2; }
            set { _BulkPaymentDebitType_2 = value; }
        }

        [Display(Name = "MatrixId")]
        [MaxLength(50)]
        public string MatrixId_2
        {
            get { return _MatrixId_2; }
            set { _MatrixId_2 = value; }
        }

        [Display(Name = "ResponseCode")]
        [MaxLength(10)]
        public string ResponseCode_2
        {
            get { return _ResponseCode_2; }
            set { _ResponseCode_2 = value; }
        }

        [Display(Name = "ResponseMessage")]
        [MaxLength(250)]
        public string ResponseMessage_2
        {
            get { return _ResponseMessage_2; }
            set { _ResponseMessage_2 = value; }
        }

        [Display(Name = "IsSuccessful")]
        public bool? IsSuccessful_2
        {
            get { return _IsSuccessful_2; }
            set { _IsSuccessful_2 = value; }
        }

        [Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        
        public int? IcePaymentFK_2
        {
            get { return _IcePaymentFK_2; }
            set { _IcePaymentFK_2 = value; }
        }

        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateConfirmed_2
        {
            get { return _DateConfirmed_2; }
            set { _DateConfirmed_2 = value; }
        }

        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        
        public int? CustomerMandateFK_2
        {
            get { return _CustomerMandateFK_2; }
            set { _CustomerMandateFK_2 = value; }
        }

        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IppFundingAccountFK_2
        {
            get { return _IppFundingAccountFK_2; }
            set { _IppFundingAccountFK_2 = value; }
        }

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endregion

        #region Methods

        public string Search()
        {
            string result = SysDataSP
                    + " @Action='Search'"
                    + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                    + (EntryID_1.HasValue ? (",@EntryID1=" + Utils.valNull(EntryID_1.ToString(), true)) : "")
                    + (EntryID_2.HasValue ? (",@EntryID2=" + Utils.valNull(EntryID_2.ToString(), true)) : "")
                    + (WsCalrariaApiFK_1.HasValue ? (",@WsCalrariaApiFK1=" + Utils.valNull(WsCalrariaApiFK_1.ToString(), true)) : "")
                    + (WsCalrariaApiFK_2.HasValue ? (",@WsCalrariaApiFK2=" + Utils.valNull(WsCalrariaApiFK_2.ToString(), true)) : "")
                    + (ScheduleReference_1 != null ? (",@ScheduleReference1=" + Utils.valNull(ScheduleReference_1)) : "")
                    + (ScheduleDescription_1 != null ? (",@ScheduleDescription1=" + Utils.valNull(ScheduleDescription_1)) : "")
                    + (EffectiveDate_1.HasValue ? (",@EffectiveDate1=" + Utils.valNull(Utils.ToDateString(EffectiveDate_1))) : "")
                    + (EffectiveDate_2.HasValue ? (",@EffectiveDate2=" + Utils.valNull(Utils.ToDateString(EffectiveDate_2))) : "")
                    + (DebitAccountNumber_1 != null ? (",@DebitAccountNumber1=" + Utils.valNull(DebitAccountNumber_1)) : "")
                    + (Username_1 != null ? (",@Username1=" + Utils.valNull(Username_1)) : "")
                    + (Password_1 != null ? (",@Password1=" + Utils.valNull(Password_1)) : "")
                    + (SenderFK_1.HasValue ? (",@SenderFK1=" + Utils.valNull(SenderFK_1.ToString(), true)) : "")
                    + (SenderFK_2.HasValue ? (",@SenderFK2=" + Utils.valNull(SenderFK_2.ToString(), true)) : "")
                    + (BulkPaymentDebitType_1 != null ? (",@BulkPaymentDebitType1=" + Utils.valNull(BulkPaymentDebitType_1)) : "")
                    + (MatrixId_1 != null ? (",@MatrixId1=" + Utils.valNull(MatrixId_1)) : "")
                    + (ResponseCode_1 != null ? (",@ResponseCode1=" + Utils.valNull(ResponseCode_1)) : "")
                    + (ResponseMessage_1 != null ? (",@ResponseMessage1=" + Utils.valNull(ResponseMessage_1)) : "")
                    + (IsSuccessful_1.HasValue ? (",@IsSuccessful1=" + Utils.valNull(IsSuccessful_1.ToString(), true)) : "")
                    + (IcePaymentFK_1.HasValue ? (",@IcePaymentFK1=" + Utils.valNull(IcePaymentFK_1.ToString(), true)) : "")
                    + (IcePaymentFK_2.HasValue ? (",@IcePaymentFK2=" + Utils.valNull(IcePaymentFK_2.ToString(), true)) : "")
                    + (DateConfirmed_1.HasValue ? (",@DateConfirmed1=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) : "")
                    + (DateConfirmed_2.HasValue ? (",@DateConfirmed2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) : "")
                    + (CustomerMandateFK_1.HasValue ? (",@CustomerMandateFK1=" + Utils.valNull(CustomerMandateFK_1.ToString(), true)) : "")
                    + (CustomerMandateFK_2.HasValue ? (",@CustomerMandateFK2=" + Utils.valNull(CustomerMandateFK_2.ToString(), true)) : "")
                    + (IppFundingAccountFK_1.HasValue ? (",@IppFundingAccountFK1=" + Utils.valNull(IppFundingAccountFK_1.ToString(), true)) : "")
                    + (IppFundingAccountFK_2.HasValue ? (",@IppFundingAccountFK2=" + Utils.valNull(IppFundingAccountFK_2.ToString(), true)) : "");

            return result;
        }

        #endregion
    }
}
