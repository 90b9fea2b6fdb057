using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class ProbateAssetsBankAccounts_Search
    {

        #region Members
        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "ProbateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ProbateFK_1 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CustomerBankAccountFK_1 { get; set; }

        [Display(Name = "BankBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> BankBalance_1 { get; set; }

        [Display(Name = "BalanceDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> BalanceDate_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        [Display(Name = "ProbateAttachmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ProbateAttachmentFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "ProbateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProbateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> ProbateFK_2 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> CustomerBankAccountFK_2 { get; set; }

        [Display(Name = "BankBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "BankBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> BankBalance_2 { get; set; }

        [Display(Name = "BalanceDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "BalanceDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.DateTime> BalanceDate_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        [Display(Name = "ProbateAttachmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProbateAttachmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> ProbateAttachmentFK_2 { get; set; }

        #if REPEAT // built in ProbateAssetsBankAccounts.cs
        string _SysDataSP = "dbo.SysData";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #endregion Members

        #region Methods

        public string Search()
        {
            string search =
                "exec " + SysDataSP + " 0, '" +
                Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'";

            search += EntryID_1.HasValue ? " and self.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "";
            search += EntryID_2.HasValue ? " and self.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "";

            search += ProbateFK_1.HasValue ? " and self.ProbateFK >= " + Utils.valNull(ProbateFK_1.ToString(), true) : "";
            search += ProbateFK_2.HasValue ? " and self.ProbateFK <= " + Utils.valNull(ProbateFK_2.ToString(), true) : "";

            search += CustomerBankAccountFK_1.HasValue ? " and self.CustomerBankAccountFK >= " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "";
            search += CustomerBankAccountFK_2.HasValue ? " and self.CustomerBankAccountFK <= " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "";

            search += BankBalance_1.HasValue ? " and self.BankBalance >= " + Utils.valNull(BankBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
            search += BankBalance_2.HasValue ? " and self.BankBalance <= " + Utils.valNull(BankBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";

            search += BalanceDate_1.HasValue ? " and self.BalanceDate >= " + Utils.valNull(Utils.ToDateString(BalanceDate_1)) : "";
            search += BalanceDate_2.HasValue ? " and self.BalanceDate <= " + Utils.valNull(Utils.ToDateString(BalanceDate_2)) : "";

            search += null != Notes_1 ? " and self.Notes like " + Utils.valNull(Notes_1, false) : "";

            search += ProbateAttachmentFK_1.HasValue ? " and self.ProbateAttachmentFK >= " + Utils.valNull(ProbateAttachmentFK_1.ToString(), true) : "";
            search += ProbateAttachmentFK_2.HasValue ? " and self.ProbateAttachmentFK <= " + Utils.valNull(ProbateAttachmentFK_2.ToString(), true) : "";

            return search;
        }
        #endregion Methods
    }
}
