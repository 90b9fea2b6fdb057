#region

using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

#endregion

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacCompanyLien_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CacCompanyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CacCompanyFK_1 { get; set; }

        [Display(Name = "CacCompanyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CacCompanyFK_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? CacCompanyFK_2 { get; set; }

        [Display(Name = "LienTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LienTypeFK_1 { get; set; }

        [Display(Name = "LienTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LienTypeFK_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? LienTypeFK_2 { get; set; }

        [Display(Name = "LienStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? LienStartDate_1 { get; set; }

        [Display(Name = "LienStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LienStartDate_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? LienStartDate_2 { get; set; }

        [Display(Name = "LienEndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? LienEndDate_1 { get; set; }

        [Display(Name = "LienEndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LienEndDate_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? LienEndDate_2 { get; set; }

        [Display(Name = "ShareholdersApprovalFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ShareholdersApprovalFK_1 { get; set; }

        [Display(Name = "ShareholdersApprovalFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ShareholdersApprovalFK_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ShareholdersApprovalFK_2 { get; set; }

        [Display(Name = "BodApproval")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BodApproval_1 { get; set; }

        [Display(Name = "BodApproval")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BodApproval_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BodApproval_2 { get; set; }

        [Display(Name = "FilingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? FilingDate_1 { get; set; }

        [Display(Name = "FilingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "FilingDate_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? FilingDate_2 { get; set; }

        [Display(Name = "FiledBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FiledBy_1 { get; set; }

        [Display(Name = "FiledBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FiledBy_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? FiledBy_2 { get; set; }

        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1 { get; set; }

        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateConfirmed_2 { get; set; }

        [Display(Name = "ConfirmedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ConfirmedBy_1 { get; set; }

        [Display(Name = "ConfirmedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ConfirmedBy_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ConfirmedBy_2 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillDetailsFK_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public string Notes_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public string Notes_2 { get; set; }

        [Display(Name = "TotalIssuingExpensesAndCommission")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TotalIssuingExpensesAndCommission_1 { get; set; }

        [Display(Name = "TotalIssuingExpensesAndCommission")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TotalIssuingExpensesAndCommission_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? TotalIssuingExpensesAndCommission_2 { get; set; }

        #if REPEAT // built in CacCompanyLien_Search.cs
        public string SysDataSP { private get; set; } = "SysData";
        #endif

        public string Search()
        {
            String vSQL =
                SysDataSP + " @SP = 'CacCompanyLien_Search',"
                          + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "int")
                          + ",@SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "int");
            vSQL += (EntryID_1 == null ? "" : ",@EntryID_1 = " + EntryID_1.ToString().valNull(true));
            vSQL += (EntryID_2 == null ? "" : ",@EntryID_2 = " + EntryID_2.ToString().valNull(true));
            vSQL += (CacCompanyFK_1 == null ? "" : ",@CacCompanyFK_1 = " + CacCompanyFK_1.ToString().valNull(true));
            vSQL += (CacCompanyFK_2 == null ? "" : ",@CacCompanyFK_2 = " + CacCompanyFK_2.ToString().valNull(true));
            vSQL += (LienTypeFK_1 == null ? "" : ",@LienTypeFK_1 = " + LienTypeFK_1.ToString().valNull(true));
            vSQL += (LienTypeFK_2 == null ? "" : ",@LienTypeFK_2 = " + LienTypeFK_2.ToString().valNull(true));
            vSQL += (LienStartDate_1 == null
                ? ""
                : ",@LienStartDate_1 = " + Utils.ToDateString(LienStartDate_1).valNull());
            vSQL += (LienStartDate_2 == null
                ? ""
                : ",@LienStartDate_2 = " + Utils.ToDateString(LienStartDate_2).valNull());
            vSQL += (LienEndDate_1 == null
                ? ""
                : ",@LienEndDate_1 = " + Utils.ToDateString(LienEndDate_1).valNull());
            vSQL += (LienEndDate_2 == null
                ? ""
                : ",@LienEndDate_2 = " + Utils.ToDateString(LienEndDate_2).valNull());
            vSQL += (ShareholdersApprovalFK_1 == null
                ? ""
                : ",@ShareholdersApprovalFK_1 = " + ShareholdersApprovalFK_1.ToString().valNull(true));
            vSQL += (ShareholdersApprovalFK_2 == null
                ? ""
                : ",@ShareholdersApprovalFK_2 = " + ShareholdersApprovalFK_2.ToString().valNull(true));
            vSQL += (BodApproval_1 == null ? "" : ",@BodApproval_1 = " + BodApproval_1.ToString().valNull(true));
            vSQL += (BodApproval_2 == null ? "" : ",@BodApproval_2 = " + BodApproval_2.ToString().valNull(true));
            vSQL += (FilingDate_1 == null ? "" : ",@FilingDate_1 = " + Utils.ToDateString(FilingDate_1).valNull());
            vSQL += (FilingDate_2 == null ? "" : ",@FilingDate_2 = " + Utils.ToDateString(FilingDate_2).valNull());
            vSQL += (FiledBy_1 == null ? "" : ",@FiledBy_1 = " + FiledBy_1.ToString().valNull(true));
            vSQL += (FiledBy_2 == null ? "" : ",@FiledBy_2 = " + FiledBy_2.ToString().valNull(true));
            vSQL += (DateConfirmed_1 == null
                ? ""
                : ",@DateConfirmed_1 = " + Utils.ToDateString(DateConfirmed_1).valNull());
            vSQL += (DateConfirmed_2 == null
                ? ""
                : ",@DateConfirmed_2 = " + Utils.ToDateString(DateConfirmed_2).valNull());
            vSQL += (ConfirmedBy_1 == null ? "" : ",@ConfirmedBy_1 = " + ConfirmedBy_1.ToString().valNull(true));
            vSQL += (ConfirmedBy_2 == null ? "" : ",@ConfirmedBy_2 = " + ConfirmedBy_2.ToString().valNull(true));
            vSQL += (BillDetailsFK_1 == null
                ? ""
                : ",@BillDetailsFK_1 = " + BillDetailsFK_1.ToString().valNull(true));
            vSQL += (BillDetailsFK_2 == null
                ? ""
                : ",@BillDetailsFK_2 = " + BillDetailsFK_2.ToString().valNull(true));
            vSQL += (string.IsNullOrEmpty(Notes_1) ? "" : ",@Notes_1 = " + Notes_1.valNull());
            vSQL += (string.IsNullOrEmpty(Notes_2) ? "" : ",@Notes_2 = " + Notes_2.valNull());
            vSQL += (TotalIssuingExpensesAndCommission_1 == null ? "" : ",@TotalIssuingExpensesAndCommission_1 = " +
                                                                        TotalIssuingExpensesAndCommission_1.ToString()
                                                                            .valNull(true));
            vSQL += (TotalIssuingExpensesAndCommission_2 == null ? "" : ",@TotalIssuingExpensesAndCommission_2 = " +
                                                                        TotalIssuingExpensesAndCommission_2.ToString()
                                                                            .valNull(true));
            return vSQL;
        }
    }
}
