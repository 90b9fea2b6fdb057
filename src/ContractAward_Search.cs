using System.Globalization;
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Web.Mvc;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ContractAward_Search
    {
        private string sysDataSP = "ContractAward_Search";

        public ContractAward_Search()
        {
        }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"), Display(Name="EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"), Display(Name="ParentFK")]
        public int? ParentFK_1 { get; set; }

        [Display(Name="ContractName"), MaxLength(400)]
        public string ContractName_1 { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), Display(Name="AwardDate")]
        public DateTime? AwardDate_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"), Display(Name="ContractAwardTypeFK")]
        public int? ContractAwardTypeFK_1 { get; set; }

        [DataType(DataType.Currency), Display(Name="TotalContractSum"), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        public decimal? TotalContractSum_1 { get; set; }

        [Display(Name="VatAmount"), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true), DataType(DataType.Currency)]
        public decimal? VatAmount_1 { get; set; }

        [DataType(DataType.Currency), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true), Display(Name="WhtAmount")]
        public decimal? WhtAmount_1 { get; set; }

        [DataType(DataType.Currency), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true), Display(Name="OtherTaxAmount")]
        public decimal? OtherTaxAmount_1 { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), Display(Name="ExpectedStartDate")]
        public DateTime? ExpectedStartDate_1 { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), Display(Name="ExpectedEndDate")]
        public DateTime? ExpectedEndDate_1 { get; set; }

        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), Display(Name="ActualStartDate"), DataType(DataType.Date)]
        public DateTime? ActualStartDate_1 { get; set; }

        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), Display(Name="ActualEndDate"), DataType(DataType.Date)]
        public DateTime? ActualEndDate_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"), Display(Name="AwardedBy")]
        public int? AwardedBy_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"), Display(Name="EntryID"), GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"), Display(Name="ParentFK"), GenericCompare(CompareToPropertyName="ParentFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2 { get; set; }

        [MaxLength(400), Display(Name="ContractName")]
        public string ContractName_2 { get; set; }

        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), GenericCompare(CompareToPropertyName="AwardDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name="AwardDate"), DataType(DataType.Date)]
        public DateTime? AwardDate_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"), Display(Name="ContractAwardTypeFK"), GenericCompare(CompareToPropertyName="ContractAwardTypeFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ContractAwardTypeFK_2 { get; set; }

        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true), Display(Name="TotalContractSum"), DataType(DataType.Currency), GenericCompare(CompareToPropertyName="TotalContractSum_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? TotalContractSum_2 { get; set; }

        [Display(Name="VatAmount"), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true), DataType(DataType.Currency), GenericCompare(CompareToPropertyName="VatAmount_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? VatAmount_2 { get; set; }

        [DataType(DataType.Currency), GenericCompare(CompareToPropertyName="WhtAmount_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name="WhtAmount"), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        public decimal? WhtAmount_2 { get; set; }

        [Display(Name="OtherTaxAmount"), DataType(DataType.Currency), GenericCompare(CompareToPropertyName="OtherTaxAmount_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        public decimal? OtherTaxAmount_2 { get; set; }

        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), DataType(DataType.Date), GenericCompare(CompareToPropertyName="ExpectedStartDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name="ExpectedStartDate")]
        public DateTime? ExpectedStartDate_2 { get; set; }

        [DataType(DataType.Date), Display(Name="ExpectedEndDate"), GenericCompare(CompareToPropertyName="ExpectedEndDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? ExpectedEndDate_2 { get; set; }

        [Display(Name="ActualStartDate"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), GenericCompare(CompareToPropertyName="ActualStartDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), DataType(DataType.Date)]
        public DateTime? ActualStartDate_2 { get; set; }

        [Display(Name="ActualEndDate"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), GenericCompare(CompareToPropertyName="ActualEndDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ActualEndDate_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="AwardedBy_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name="AwardedBy")]
        public int? AwardedBy_2 { get; set; }

        public string SysDataSP
        {
            private get
            {
                return this.sysDataSP;
            }
            set
            {
                this.sysDataSP = value;
            }
        }

        #if REPEAT // built in ContractAward.cs
        public string Search()
        {
            string[] strArray = new string[] { "select * from ", this.SysDataSP, " (", Utils.GetSessionValue(Sessions.UserEntryID, "NULL"), ",", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"NULL")), ") WHERE 1=1", ((!this.EntryID_1.HasValue) ? "" : (" and EntryID >=" + Utils.valNull(this.EntryID_1.ToString(), true))), ((!this.EntryID_2.HasValue) ? "" : (" and EntryID <=" + Utils.valNull(this.EntryID_2.ToString(), true))), ((!this.ParentFK_1.HasValue) ? "" : (" and ParentFK >=" + Utils.valNull(this.ParentFK_1.ToString(), true))), ((!this.ParentFK_2.HasValue) ? "" : (" and ParentFK <=" + Utils.valNull(this.ParentFK_2.ToString(), true))), ((this.ContractName_1 == null) ? "" : (" and ContractName like '%' + " + Utils.valNull(this.ContractName_1, false) + " + '%'")), ((!this.AwardDate_1.HasValue) ? "" : (" and AwardDate >=" + Utils.valNull(Utils.ToDateString(this.AwardDate_1)))), ((!this.AwardDate_2.HasValue) ? "" : (" and AwardDate <=" + Utils.valNull(Utils.ToDateString(this.AwardDate_2)))), ((!this.ContractAwardTypeFK_1.HasValue) ? "" : (" and ContractAwardTypeFK >=" + Utils.valNull(this.ContractAwardTypeFK_1.ToString(), true))), ((!this.ContractAwardTypeFK_2.HasValue) ? "" : (" and ContractAwardTypeFK <=" + Utils.valNull(this.ContractAwardTypeFK_2.ToString(), true))), ((!this.TotalContractSum_1.HasValue) ? "" : (" and TotalContractSum >=" + Utils.valNull(this.TotalContractSum_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))), ((!this.TotalContractSum_2.HasValue) ? "" : (" and TotalContractSum <=" + Utils.valNull(this.TotalContractSum_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))), ((!this.VatAmount_1.HasValue) ? "" : (" and VatAmount >=" + Utils.valNull(this.VatAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))), ((!this.VatAmount_2.HasValue) ? "" : (" and VatAmount <=" + Utils.valNull(this.VatAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))), ((!this.WhtAmount_1.HasValue) ? "" : (" and WhtAmount >=" + Utils.valNull(this.WhtAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))), ((!this.WhtAmount_2.HasValue) ? "" : (" and WhtAmount <=" + Utils.valNull(this.WhtAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))), ((!this.OtherTaxAmount_1.HasValue) ? "" : (" and OtherTaxAmount >=" + Utils.valNull(this.OtherTaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))), ((!this.OtherTaxAmount_2.HasValue) ? "" : (" and OtherTaxAmount <=" + Utils.valNull(this.OtherTaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))), ((!this.ExpectedStartDate_1.HasValue) ? "" : (" and ExpectedStartDate >=" + Utils.valNull(Utils.ToDateString(this.ExpectedStartDate_1)))), ((!this.ExpectedStartDate_2.HasValue) ? "" : (" and ExpectedStartDate <=" + Utils.valNull(Utils.ToDateString(this.ExpectedStartDate_2)))), ((!this.ExpectedEndDate_1.HasValue) ? "" : (" and ExpectedEndDate >=" + Utils.valNull(Utils.ToDateString(this.ExpectedEndDate_1)))), ((!this.ExpectedEndDate_2.HasValue) ? "" : (" and ExpectedEndDate <=" + Utils.valNull(Utils.ToDateString(this.ExpectedEndDate_2)))), ((!this.ActualStartDate_1.HasValue) ? "" : (" and ActualStartDate >=" + Utils.valNull(Utils.ToDateString(this.ActualStartDate_1)))), ((!this.ActualStartDate_2.HasValue) ? "" : (" and ActualStartDate <=" + Utils.valNull(Utils.ToDateString(this.ActualStartDate_2)))), ((!this.ActualEndDate_1.HasValue) ? "" : (" and ActualEndDate >=" + Utils.valNull(Utils.ToDateString(this.ActualEndDate_1)))), ((!this.ActualEndDate_2.HasValue) ? "" : (" and ActualEndDate <=" + Utils.valNull(Utils.ToDateString(this.ActualEndDate_2)))), ((!this.AwardedBy_1.HasValue) ? "" : (" and AwardedBy >=" + Utils.valNull(this.AwardedBy_1.ToString(), true))), ((!this.AwardedBy_2.HasValue) ? "" : (" and AwardedBy <=" + Utils.valNull(this.AwardedBy_2.ToString(), true))) };
            return string.Concat(strArray);
        }
        #endif
    }
}
