using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsElvedorAccountStmt_Search
    {
        public WsElvedorAccountStmt_Search()
        {
        }

        #region Properties
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get;
            set;
        }


        [Display(Name = "WsElvedorApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsElvedorApiFK_1
        {
            get;
            set;
        }


        [MaxLength(50)]
        [Display(Name = "BatchId")]
        public string BatchId_1
        {
            get;
            set;
        }


        [MaxLength(50)]
        [Display(Name = "CustomerId")]
        public string CustomerId_1
        {
            get;
            set;
        }


        [MaxLength(50)]
        [Display(Name = "Username")]
        public string Username_1
        {
            get;
            set;
        }


        [MaxLength(50)]
        [Display(Name = "Password")]
        public string Password_1
        {
            get;
            set;
        }


        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_1
        {
            get;
            set;
        }


        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1
        {
            get;
            set;
        }


        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_1
        {
            get;
            set;
        }


        [MaxLength(250)]
        [Display(Name = "Hash")]
        public string Hash_1
        {
            get;
            set;
        }


        [MaxLength(10)]
        [Display(Name = "Responsecode")]
        public string Responsecode_1
        {
            get;
            set;
        }


        [MaxLength(250)]
        [Display(Name = "Responsedesc")]
        public string Responsedesc_1
        {
            get;
            set;
        }


        [Display(Name = "SenderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SenderFK_1
        {
            get;
            set;
        }


        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1
        {
            get;
            set;
        }

        [Display(Name = "CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_1
        {
            get;
            set;
        }


        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IppFundingAccountFK_1
        {
            get;
            set;
        }



        #endregion

        #region Properties_Op
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get;
            set;
        }

        [Display(Name = "WsElvedorApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsElvedorApiFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsElvedorApiFK_2
        {
            get;
            set;
        }

        [Display(Name = "BatchId")]
        [MaxLength(50)]
        public string BatchId_2
        {
            get;
            set;
        }

        [Display(Name = "CustomerId")]
        [MaxLength(50)]
        public string CustomerId_2
        {
            get;
            set;
        }

        [MaxLength(50)]
        [Display(Name = "Username")]
        public string Username_2
        {
            get;
            set;
        }

        [Display(Name = "Password")]
        [MaxLength(50)]
        public string Password_2
        {
            get;
            set;
        }

        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_2
        {
            get;
            set;
        }

        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_2
        {
            get;
            set;
        }

        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_2
        {
            get;
            set;
        }

        [Display(Name = "Hash")]
        [MaxLength(250)]
        public string Hash_2
        {
            get;
            set;
        }

        [MaxLength(10)]
        [Display(Name = "Responsecode")]
        public string Responsecode_2
        {
            get;
            set;
        }

        [Display(Name = "Responsedesc")]
        [MaxLength(250)]
        public string Responsedesc_2
        {
            get;
            set;
        }

        [GenericCompare(CompareToPropertyName = "SenderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SenderFK")]
        public int? SenderFK_2
        {
            get;
            set;
        }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DateConfirmed")]
        public DateTime? DateConfirmed_2
        {
            get;
            set;
        }


        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerMandateFK")]
        public int? CustomerMandateFK_2
        {
            get;
            set;
        }

        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IppFundingAccountFK")]
        public int? IppFundingAccountFK_2
        {
            get;
            set;
        }

        #if REPEAT // built in WsElvedorAccountStmt.cs
        public string SysDataSP { private get; set; }
        #endif

        #endregion
        public string Search()
        {

            string stmt = "Exec " + SysDataSP + " 'Select' ";
                   stmt += ", @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                   + ", @SessionId='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                         + (EntryID_1 == null ? "" : ", @EntryIdFrom=" + Utils.valNull(EntryID_1.ToString(), true))
                         + (EntryID_2 == null ? "" : ", @EntryIdTo=" + Utils.valNull(EntryID_2.ToString(), true))
                         + (WsElvedorApiFK_1 == null ? "" : ", @WsElvedorApiFKFrom=" + Utils.valNull(WsElvedorApiFK_1.ToString(), true))
                         + (WsElvedorApiFK_2 == null ? "" : ", @WsElvedorApiFKTo=" + Utils.valNull(WsElvedorApiFK_2.ToString(), true))
                         + (BatchId_1 == null ? "" : ", @BatchId=" + Utils.valNull(BatchId_1))
                         + (CustomerId_1 == null ? "" : ", @CustomerId=" + Utils.valNull(CustomerId_1))
                         + (Username_1 == null ? "" : ", @Username=" + Utils.valNull(Username_1))
                         + (Password_1 == null ? "" : ", @Password=" + Utils.valNull(Password_1))
                         + (AccountNumber_1 == null ? "" : ", @AccountNumber=" + Utils.valNull(AccountNumber_1))
                         + (StartDate_1 == null ? "" : ", @StartDateFrom=" + Utils.valNull(Utils.ToDateString(StartDate_1)))
                         + (StartDate_2 == null ? "" : ", @StartDateTo=" + Utils.valNull(Utils.ToDateString(StartDate_2)))
                         + (EndDate_1 == null ? "" : ", @EndDateFrom=" + Utils.valNull(Utils.ToDateString(EndDate_1)))
                         + (EndDate_2 == null ? "" : ", @EndDateTo=" + Utils.valNull(Utils.ToDateString(EndDate_2)))
                         + (Hash_1 == null ? "" : ", @Hash=" + Utils.valNull(Hash_1))
                         + (Responsecode_1 == null ? "" : ", @Responsecode=" + Utils.valNull(Responsecode_1))
                         + (Responsedesc_1 == null ? "" : ", @Responsedesc=" + Utils.valNull(Responsedesc_1))
                         + (SenderFK_1 == null ? "" : ", @SenderFKFrom=" + Utils.valNull(SenderFK_1.ToString(), true))
                         + (SenderFK_2 == null ? "" : ", @SenderFKTo=" + Utils.valNull(SenderFK_2.ToString(), true))
                         + (DateConfirmed_1 == null ? "" : ", @DateConfirmedFrom=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1)))
                         + (DateConfirmed_2 == null ? "" : ", @DateConfirmedTo=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2)))
                         + (CustomerMandateFK_1 == null ? "" : ", @CustomerMandateFKFrom=" + Utils.valNull(CustomerMandateFK_1.ToString(), true))
                         + (CustomerMandateFK_2 == null ? "" : ", @CustomerMandateFKTo=" + Utils.valNull(CustomerMandateFK_2.ToString(), true))
                         + (IppFundingAccountFK_1 == null ? "" : ", @IppFundingAccountFKFrom=" + Utils.valNull(IppFundingAccountFK_1.ToString(), true))
                         + (IppFundingAccountFK_2 == null ? "" : ", @IppFundingAccountFKTo=" + Utils.valNull(IppFundingAccountFK_2.ToString(), true))

                         + "";

            return stmt;
        }


    }


}
