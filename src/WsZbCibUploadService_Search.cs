using System;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using A;
namespace ErpWeb.Services.Models
{
    public partial class WsZbCibUploadService_Search
    {
        #region Members
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1
        {
            get { return m_EntryID_1; }

            set { m_EntryID_1 = value; }
        }

        [Display(Name = "WsZbApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> WsZbApiFK_1
        {
            get { return m_WsZbApiFK_1; }

            set { m_WsZbApiFK_1 = value; }
        }

        [Display(Name = "CompanyCode")]
        [MaxLength(150)]
        public string CompanyCode_1
        {
            get { return m_CompanyCode_1; }

            set { m_CompanyCode_1 = value; }
        }

        [Display(Name = "UserID")]
        [MaxLength(50)]
        public string UserID_1
        {
            get { return m_UserID_1; }

            set { m_UserID_1 = value; }
        }

        [Display(Name = "Password")]
        [MaxLength(50)]
        public string Password_1
        {
            get { return m_Password_1; }

            set { m_Password_1 = value; }
        }

        [Display(Name = "UseSingleDebitMultipleCredit")]
        public Nullable<bool> UseSingleDebitMultipleCredit_1
        {
            get { return m_UseSingleDebitMultipleCredit_1; }

            set { m_UseSingleDebitMultipleCredit_1 = value; }
        }

        [Display(Name = "TotalFailed")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<short> TotalFailed_1
        {
            get { return m_TotalFailed_1; }

            set { m_TotalFailed_1 = value; }
        }

        [Display(Name = "TotalProcessed")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<short> TotalProcessed_1
        {
            get { return m_TotalProcessed_1; }

            set { m_TotalProcessed_1 = value; }
        }

        [Display(Name = "TotalRecordReceived")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<short> TotalRecordReceived_1
        {
            get { return m_TotalRecordReceived_1; }

            set { m_TotalRecordReceived_1 = value; }
        }

        [Display(Name = "SenderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> SenderFK_1
        {
            get { return m_SenderFK_1; }

            set { m_SenderFK_1 = value; }
        }

        [Display(Name = "IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> IcePaymentFK_1
        {
            get { return m_IcePaymentFK_1; }

            set { m_IcePaymentFK_1 = value; }
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateConfirmed")]
        public Nullable<DateTime> DateConfirmed_1
        {
            get { return m_DateConfirmed_1; }

            set { m_DateConfirmed_1 = value; }
        }

        [Display(Name = "CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CustomerMandateFK_1
        {
            get { return m_CustomerMandateFK_1; }

            set { m_CustomerMandateFK_1 = value; }
        }

        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> IppFundingAccountFK_1
        {
            get { return m_IppFundingAccountFK_1; }

            set { m_IppFundingAccountFK_1 = value; }
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get { return m_EntryID_2; } set { m_EntryID_2 = value; } }

        [Display(Name = "WsZbApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsZbApiFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> WsZbApiFK_2 { get { return m_WsZbApiFK_2; } set { m_WsZbApiFK_2 = value; } }

        [Display(Name = "CompanyCode")]
        [MaxLength(150)]
        public string CompanyCode_2 { get { return m_CompanyCode_2; } set { m_CompanyCode_2 = value; } }

        [Display(Name = "UserID")]
        [MaxLength(50)]
        public string UserID_2 { get { return m_UserID_2; } set { m_UserID_2 = value; } }

        [Display(Name = "Password")]
        [MaxLength(50)]
        public string Password_2 { get { return m_Password_2; } set { m_Password_2 = value; } }

        [Display(Name = "UseSingleDebitMultipleCredit")]
        public Nullable<bool> UseSingleDebitMultipleCredit_2 { get { return m_UseSingleDebitMultipleCredit_2; } set { m_UseSingleDebitMultipleCredit_2 = value; } }

        [Display(Name = "TotalFailed")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TotalFailed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<short> TotalFailed_2 { get { return m_TotalFailed_2; } set { m_TotalFailed_2 = value; } }

        [Display(Name = "TotalProcessed")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TotalProcessed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<short> TotalProcessed_2 { get { return m_TotalProcessed_2; } set { m_TotalProcessed_2 = value; } }

        [Display(Name = "TotalRecordReceived")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TotalRecordReceived_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<short> TotalRecordReceived_2 { get { return m_TotalRecordReceived_2; } set { m_TotalRecordReceived_2 = value; } }

        [Display(Name = "SenderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> SenderFK_2 { get { return m_SenderFK_2; } set { m_SenderFK_2 = value; } }

        [Display(Name = "IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> IcePaymentFK_2 { get { return m_IcePaymentFK_2; } set { m_IcePaymentFK_2 = value; } }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateConfirmed")]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> DateConfirmed_2 { get { return m_DateConfirmed_2; } set { m_DateConfirmed_2 = value; } }

        [Display(Name = "CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> CustomerMandateFK_2 { get { return m_CustomerMandateFK_2; } set { m_CustomerMandateFK_2 = value; } }

        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> IppFundingAccountFK_2 { get { return m_IppFundingAccountFK_2; } set { m_IppFundingAccountFK_2 = value; } }

        #if REPEAT // built in WsZbCibUploadServiceBase.cs
        public string SysDataSP { private get { return m_SysDataSP; } set { m_SysDataSP = value; } }
        #endif

        #endregion

        #region Private Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> m_EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> m_WsZbApiFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CompanyCode_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_UserID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Password_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<bool> m_UseSingleDebitMultipleCredit_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<short> m_TotalFailed_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<short> m_TotalProcessed_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<short> m_TotalRecordReceived_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> m_SenderFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> m_IcePaymentFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> m_DateConfirmed_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> m_CustomerMandateFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> m_IppFundingAccountFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> m_EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> m_WsZbApiFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CompanyCode_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_UserID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Password_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<bool> m_UseSingleDebitMultipleCredit_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<short> m_TotalFailed_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<short> m_TotalProcessed_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<short> m_TotalRecordReceived_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> m_SenderFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> m_IcePaymentFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> m_DateConfirmed_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> m_CustomerMandateFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> m_IppFundingAccountFK_2;

        private string m_SysDataSP = OTWB.B(1144298);

        #endregion

        #region Public Methods

        #if REPEAT // built in WsZbCibUploadServiceBase.cs
        public string Search()
        {
            return OTWB.B(5722) + this.SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (EntryID_1.HasValue ? OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "") + (!(EntryID_2 == null) ? OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) : "") + (!(WsZbApiFK_1 == null) ? OTWB.B(1024227) + Utils.valNull(WsZbApiFK_1.ToString(), true) : "") + (!(WsZbApiFK_2 == null) ? OTWB.B(1024262) + Utils.valNull(WsZbApiFK_2.ToString(), true) : "") + (CompanyCode_1 == null ? "" : OTWB.B(1024330) + Utils.valNull(CompanyCode_1, false)) + (UserID_1 == null ? "" : OTWB.B(1024369) + Utils.valNull(UserID_1, false)) + (Password_1 == null ? "" : OTWB.B(190829) + Utils.valNull(Password_1, false)) + (!(UseSingleDebitMultipleCredit_1 == null) ? OTWB.B(1144351) + Utils.valNull(UseSingleDebitMultipleCredit_1.ToString(), true) : "") + (!(TotalFailed_1 == null) ? OTWB.B(1024528) + Utils.valNull(TotalFailed_1.ToString(), true) : "") + (!(TotalFailed_2 == null) ? OTWB.B(1024567) + Utils.valNull(TotalFailed_2.ToString(), true) : "") + (!(TotalProcessed_1 == null) ? OTWB.B(1024606) + Utils.valNull(TotalProcessed_1.ToString(), true) : "") + (!(TotalProcessed_2 == null) ? OTWB.B(1024651) + Utils.valNull(TotalProcessed_2.ToString(), true) : "") + (!(TotalRecordReceived_1 == null) ? OTWB.B(1024696) + Utils.valNull(TotalRecordReceived_1.ToString(), true) : "") + (!(TotalRecordReceived_2 == null) ? OTWB.B(1024751) + Utils.valNull(TotalRecordReceived_2.ToString(), true) : "") + (!(SenderFK_1 == null) ? OTWB.B(190321) + Utils.valNull(SenderFK_1.ToString(), true) : "") + (!(SenderFK_2 == null) ? OTWB.B(190354) + Utils.valNull(SenderFK_2.ToString(), true) : "") + (!(IcePaymentFK_1 == null) ? OTWB.B(213422) + Utils.valNull(IcePaymentFK_1.ToString(), true) : "") + (!(IcePaymentFK_2 == null) ? OTWB.B(213463) + Utils.valNull(IcePaymentFK_2.ToString(), true) : "") + (!(DateConfirmed_1 == null) ? OTWB.B(191217) + Utils.valNull(Utils.ToDateString(DateConfirmed_1)) : "") + (!(DateConfirmed_2 == null) ? OTWB.B(191260) + Utils.valNull(Utils.ToDateString(DateConfirmed_2)) : "") + (!(CustomerMandateFK_1 == null) ? OTWB.B(224711) + Utils.valNull(CustomerMandateFK_1.ToString(), true) : "") + (!(CustomerMandateFK_2 == null) ? OTWB.B(224762) + Utils.valNull(CustomerMandateFK_2.ToString(), true) : "") + (!(IppFundingAccountFK_1 == null) ? OTWB.B(230384) + Utils.valNull(IppFundingAccountFK_1.ToString(), true) : "") + (!(IppFundingAccountFK_2 == null) ? OTWB.B(230439) + Utils.valNull(IppFundingAccountFK_2.ToString(), true) : "");
        }
        #endif
        #endregion
    }
}
