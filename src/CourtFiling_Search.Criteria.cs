using System;
using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourtFiling_Search 
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "FilingRef")]
        [MaxLength(150)]
        public string FilingRef_1 { get; set; }
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }
        [Display(Name = "CourtFilingTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourtFilingTypeFK_1 { get; set; }
        [Display(Name = "LegalProceedingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LegalProceedingFK_1 { get; set; }
        [Display(Name = "FilingDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? FilingDate_1 { get; set; }
        [Display(Name = "CertifiedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CertifiedBy_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName= "EntryID_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
        [Display(Name = "FilingRef")]
        [MaxLength(150)]
        public string FilingRef_2 { get; set; }
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName= "CustomerFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CustomerFK_2 { get; set; }
        [Display(Name = "CourtFilingTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName= "CourtFilingTypeFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CourtFilingTypeFK_2 { get; set; }
        [Display(Name = "LegalProceedingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName= "LegalProceedingFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? LegalProceedingFK_2 { get; set; }
        [Display(Name = "FilingDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName= "FilingDate_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? FilingDate_2 { get; set; }
        [Display(Name = "CertifiedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName= "CertifiedBy_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CertifiedBy_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName= "BillDetailsFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BillDetailsFK_2 { get; set; }

	    private string SP = "sysdata..SPCourtFiling_Search";
	    public string SysDataSP { private get { return SP; } set { SP = value; } }


        #if REPEAT // built in CourtFiling_Search.cs
        public string Search()
        {
            return   SysDataSP 
                    + " @talentID="+ Utils.GetSessionValue(Sessions.UserEntryID) 
                    + ",@clientSessionID="+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                    + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                    + (FilingRef_1 == null ? "" : ",@FilingRef=" + Utils.valNull(FilingRef_1, false))
                    + (CustomerFK_1 == null ? "" : ",@CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(), true))
                    + (CustomerFK_2 == null ? "" : ",@CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(), true))
                    + (CourtFilingTypeFK_1 == null ? "" : ",@CourtFilingTypeFK_1=" + Utils.valNull(CourtFilingTypeFK_1.ToString(), true))
                    + (CourtFilingTypeFK_2 == null ? "" : ",@CourtFilingTypeFK_2=" + Utils.valNull(CourtFilingTypeFK_2.ToString(), true))
                    + (LegalProceedingFK_1 == null ? "" : ",@LegalProceedingFK_1=" + Utils.valNull(LegalProceedingFK_1.ToString(), true))
                    + (LegalProceedingFK_2 == null ? "" : ",@LegalProceedingFK_2=" + Utils.valNull(LegalProceedingFK_2.ToString(), true))
                    + (FilingDate_1 == null ? "" : ",@FilingDate_1=" + Utils.valNull(Utils.ToDateString(FilingDate_1)))
                    + (FilingDate_2 == null ? "" : ",@FilingDate_2=" + Utils.valNull(Utils.ToDateString(FilingDate_2)))
                    + (CertifiedBy_1 == null ? "" : ",@CertifiedBy_1=" + Utils.valNull(CertifiedBy_1.ToString(), true))
                    + (CertifiedBy_2 == null ? "" : ",@CertifiedBy_2=" + Utils.valNull(CertifiedBy_2.ToString(), true))
                    + (Notes_1 == null ? "" : ",@Notes=" + Utils.valNull(Notes_1, false))
                    + (BillDetailsFK_1 == null ? "" : ",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true))
                    + (BillDetailsFK_2 == null ? "" : ",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true))
		    
		           ;

        }
        #endif

    }


}
