using System.Globalization;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class InvoiceItemDeduction_Search
    {
        
		
             

            
 
		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

	              

            
 
		[Display(Name = "InvoiceItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceItemFK_1 { get; set; }

	              

            
 
		[Display(Name = "DeductionBeneficiaryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeductionBeneficiaryFK_1 { get; set; }

	              

            
 
		[Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

	              

            
 
		[Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }

	              

            
 
		[Display(Name = "DeductionID")]
        [MaxLength(50)]
        public string DeductionID_1 { get; set; }

	              

            
 
		[Display(Name = "DeductionBeneficiaryAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeductionBeneficiaryAccountFK_1 { get; set; }

	              

            
 
		[Display(Name = "FixedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? FixedAmount_1 { get; set; }

	              

            
 
		[Display(Name = "ParentPercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? ParentPercent_1 { get; set; }

	              

            
 
		[Display(Name = "ParentInvoiceItem")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentInvoiceItem_1 { get; set; }

	              

            
 
		[Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

	              

            

				
 
		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

				
                 

				
 
		[Display(Name = "InvoiceItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "InvoiceItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? InvoiceItemFK_2 { get; set; }

				
                 

				
 
		[Display(Name = "DeductionBeneficiaryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DeductionBeneficiaryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DeductionBeneficiaryFK_2 { get; set; }

				
                 

				
 
		[Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }

				
                 

				
 
		[Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStopped_2 { get; set; }

				
                 

				
 
		[Display(Name = "DeductionID")]
        [MaxLength(50)]
        public string DeductionID_2 { get; set; }

				
                 

				
 
		[Display(Name = "DeductionBeneficiaryAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DeductionBeneficiaryAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DeductionBeneficiaryAccountFK_2 { get; set; }

				
                 

				
 
		[Display(Name = "FixedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "FixedAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? FixedAmount_2 { get; set; }

				
                 

				
 
		[Display(Name = "ParentPercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ParentPercent_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ParentPercent_2 { get; set; }

				
                 

				
 
		[Display(Name = "ParentInvoiceItem")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ParentInvoiceItem_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentInvoiceItem_2 { get; set; }

				
                 

				
 
		[Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

		


        private string mySysDataSP = "S_InvoiceItemDeduction_Search";
        #if REPEAT // built in InvoiceItemDeduction_Search.cs
        public string SysDataSP { private get { return mySysDataSP; } set { mySysDataSP = value; } }
        #endif

        public string Search()
        {
            string SysData = SysDataSP +
            " @LoginUserSession='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            "', @LoginSessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                         (EntryID_1 == null ? "" : " , @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                 + (EntryID_2 == null ? "" : " , @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                 + (InvoiceItemFK_1 == null ? "" : " , @InvoiceItemFK_1=" + MyCode.Utils.valNull(InvoiceItemFK_1.ToString(), true))
                 + (InvoiceItemFK_2 == null ? "" : " , @InvoiceItemFK_2=" + MyCode.Utils.valNull(InvoiceItemFK_2.ToString(), true))
                 + (DeductionBeneficiaryFK_1 == null ? "" : " , @DeductionBeneficiaryFK_1=" + MyCode.Utils.valNull(DeductionBeneficiaryFK_1.ToString(), true))
                 + (DeductionBeneficiaryFK_2 == null ? "" : " , @DeductionBeneficiaryFK_2=" + MyCode.Utils.valNull(DeductionBeneficiaryFK_2.ToString(), true))
                 + (DateStarted_1 == null ? "" : " , @DateStarted_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_1)))
                 + (DateStarted_2 == null ? "" : " , @DateStarted_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_2)))
                 + (DateStopped_1 == null ? "" : " , @DateStopped_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_1)))
                 + (DateStopped_2 == null ? "" : " , @DateStopped_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_2)))
                 + (DeductionID_1 == null ? "" : " , @DeductionID_1=N" + MyCode.Utils.valNull(DeductionID_1.ToString(), false))
                 + (DeductionBeneficiaryAccountFK_1 == null ? "" : " , @DeductionBeneficiaryAccountFK_1=" + MyCode.Utils.valNull(DeductionBeneficiaryAccountFK_1.ToString(), true))
                 + (DeductionBeneficiaryAccountFK_2 == null ? "" : " , @DeductionBeneficiaryAccountFK_2=" + MyCode.Utils.valNull(DeductionBeneficiaryAccountFK_2.ToString(), true))
                 + (FixedAmount_1 == null ? "" : " , @FixedAmount_1=" + MyCode.Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (FixedAmount_2 == null ? "" : " , @FixedAmount_2=" + MyCode.Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (ParentPercent_1 == null ? "" : " , @ParentPercent_1=" + MyCode.Utils.valNull(ParentPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (ParentPercent_2 == null ? "" : " , @ParentPercent_2=" + MyCode.Utils.valNull(ParentPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (ParentInvoiceItem_1 == null ? "" : " , @ParentInvoiceItem_1=" + MyCode.Utils.valNull(ParentInvoiceItem_1.ToString(), true))
                 + (ParentInvoiceItem_2 == null ? "" : " , @ParentInvoiceItem_2=" + MyCode.Utils.valNull(ParentInvoiceItem_2.ToString(), true))
                 + (Notes_1 == null ? "" : " , @Notes_1=N" + MyCode.Utils.valNull(Notes_1.ToString(), false));
            return SysData;
        }
    }
}
