using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BankName_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankFK")]
        public Nullable<int> BankFK_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "BranchName")]
        public string BranchName_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "TerminalId")]
        public string TerminalId_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "SwiftCode")]
        public string SwiftCode_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "SortCode")]
        public string SortCode_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "BranchCode")]
        public string BranchCode_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "BIC")]
        public string BIC_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AddressLocationFK")]
        public Nullable<int> AddressLocationFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerFK")]
        public Nullable<int> CustomerFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankFK")]
        [GenericCompare(CompareToPropertyName = "BankFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> BankFK_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "BranchName")]
        public string BranchName_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "TerminalId")]
        public string TerminalId_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "SwiftCode")]
        public string SwiftCode_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "SortCode")]
        public string SortCode_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "BranchCode")]
        public string BranchCode_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "BIC")]
        public string BIC_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AddressLocationFK")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> AddressLocationFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerFK")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> CustomerFK_2 { get; set; }


        private string spBankName_Search = "spBankName_Search";
        public string SysDataSP { private get { return spBankName_Search; } set { spBankName_Search = value; } }


        #if REPEAT // built in BankName.cs
        public string Search()
        {
            return SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
               (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
               (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
              (BankFK_1 == null ? "" : ",@BankFK_1=" + Utils.valNull(BankFK_1.ToString(), true)) +
              (BankFK_2 == null ? "" : ",@BankFK_2=" + Utils.valNull(BankFK_2.ToString(), true)) +
              (BranchName_1 == null ? "" : ",@BranchName_1=" + Utils.valNull(BranchName_1, false)) +
              (TerminalId_1 == null ? "" : ",@TerminalId_1=" + Utils.valNull(TerminalId_1, false)) +
              (SwiftCode_1 == null ? "" : ",@SwiftCode_1=" + Utils.valNull(SwiftCode_1, false)) +
              (SortCode_1 == null ? "" : ",@SortCode_1=" + Utils.valNull(SortCode_1, false)) +
              (BranchCode_1 == null ? "" : ",@BranchCode_1=" + Utils.valNull(BranchCode_1, false)) +
              (BIC_1 == null ? "" : ",@BIC_1=" + Utils.valNull(BIC_1, false)) +
              (AddressLocationFK_1 == null ? "" : ",@AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true)) +
              (AddressLocationFK_2 == null ? "" : ",@AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true)) +
              (CustomerFK_1 == null ? "" : ",@CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(), true)) +
              (CustomerFK_2 == null ? "" : ",@CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(), true));
        }
        #endif


        // Parts of the search command (BankName.cs Search()): the procedure call and each parameter's name.
        private const string EXEC_ = "EXEC ";
        private const string GET_FIRST_ROW_ONLY = " ";
        private const string SESSIONID = ",";
        private const string ADDRESSLOCATIONFK_1 = ",@AddressLocationFK_1=";
        private const string ADDRESSLOCATIONFK_2 = ",@AddressLocationFK_2=";
        private const string BANKFK_1 = ",@BankFK_1=";
        private const string BANKFK_2 = ",@BankFK_2=";
        private const string CUSTOMERFK_1 = ",@CustomerFK_1=";
        private const string CUSTOMERFK_2 = ",@CustomerFK_2=";
        private const string ENTRYID_1 = ",@EntryID_1=";
        private const string ENTRYID_2 = ",@EntryID_2=";
        private const string TERMINALID_1 = ",@TerminalId_1=";
        private const string BRANCHCODE_1 = ",@BranchCode_1=";
        private const string BRANCHNAME_1 = ",@BranchName_1=";
        private const string SORTCODE_1 = ",@SortCode_1=";
        private const string SWIFTCODE_1 = ",@SwiftCode_1=";
        private const string BIC_1_Q = ",@BIC_1=";
    }
}
