using ErpWeb.Services.Models;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class Pensioner_Search
    {

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }

        [Display(Name = "AgencyLastWorkedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AgencyLastWorkedFK_1 { get; set; }

        [Display(Name = "RetirementDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? RetirementDate_1 { get; set; }

        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStopped_1 { get; set; }

        [Display(Name = "PensionGroupFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PensionGroupFK_1 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1 { get; set; }

        [Display(Name = "PencomID")]
        [MaxLength(50)]
        public string PencomID_1 { get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_2 { get; set; }

        [Display(Name = "AgencyLastWorkedFK")]
        [GenericCompare(CompareToPropertyName = "AgencyLastWorkedFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AgencyLastWorkedFK_2 { get; set; }

        [Display(Name = "RetirementDate")]
        [GenericCompare(CompareToPropertyName = "RetirementDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? RetirementDate_2 { get; set; }

        [Display(Name = "DateStopped")]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStopped_2 { get; set; }

        [Display(Name = "PensionGroupFK")]
        [GenericCompare(CompareToPropertyName = "PensionGroupFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PensionGroupFK_2 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_2 { get; set; }

        [Display(Name = "PencomID")]
        [MaxLength(50)]
        public string PencomID_2 { get; set; }
        string sysDataSP = "pensioner_search";
        public string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }

            set
            {
                sysDataSP = value;
            }
        }

        #if REPEAT // built in Pensioner_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + (EntryID_1 == null? "" : Utils.valNull(this.EntryID_1.ToString(), true)) + (EntryID_2 == null? "" : ", " + Utils.valNull(this.EntryID_2.ToString(), true)) + (NoncorporateFK_1 == null? "" : ", " + Utils.valNull(this.NoncorporateFK_1.ToString(), true)) + (NoncorporateFK_2 == null? "" : ", " + Utils.valNull(this.NoncorporateFK_2.ToString(), true)) + (AgencyLastWorkedFK_1 == null? "" : ", " + Utils.valNull(this.AgencyLastWorkedFK_1.ToString(), true)) + (AgencyLastWorkedFK_2 == null? "" : ", " + Utils.valNull(this.AgencyLastWorkedFK_2.ToString(), true)) + (RetirementDate_1 == null? "" : ", " + Utils.valNull(Utils.ToDateString(RetirementDate_1))) + (RetirementDate_2 == null? "" : ", " + Utils.valNull(Utils.ToDateString(RetirementDate_2))) + (DateStopped_1 == null? "" : ", " + Utils.valNull(Utils.ToDateString(DateStopped_1))) + (DateStopped_2 == null? "" : ", " + Utils.valNull(Utils.ToDateString(DateStopped_2))) + (PensionGroupFK_1 == null? "" : ", " + Utils.valNull(this.PensionGroupFK_1.ToString(), true)) + (PensionGroupFK_2 == null? "" : ", " + Utils.valNull(this.PensionGroupFK_2.ToString(), true)) + (CustomerBankAccountFK_1 == null? "" : ", " + Utils.valNull(this.CustomerBankAccountFK_1.ToString(), true)) + (CustomerBankAccountFK_2 == null? "" : ", " + Utils.valNull(this.CustomerBankAccountFK_2.ToString(), true)) + (PencomID_1 == null? "" : ", " + Utils.valNull(this.PencomID_1, false));
        }
        #endif
    }
}
