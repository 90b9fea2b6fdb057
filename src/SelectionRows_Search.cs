using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class SelectionRows_Search
    {
        
        [Display(Name = "EntryID")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? EntryID_1 { get; set; }
        


        [Display(Name = "ObjectsFK")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? ObjectsFK_1 { get; set; }
        


        [Display(Name = "Eid")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? Eid_1 { get; set; }
        


        [Display(Name = "SelectionPurposeFK")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? SelectionPurposeFK_1 { get; set; }
        


        [Display(Name = "SelectedBy")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? SelectedBy_1 { get; set; }
        

        
        [Display(Name = "DateSelected")]
        [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? DateSelected_1 { get; set; }
        


        [Display(Name = "ConfirmedBy")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? ConfirmedBy_1 { get; set; }
        

        
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? DateConfirmed_1 { get; set; }
        


        [Display(Name = "ProcessedBy")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? ProcessedBy_1 { get; set; }
        

        
        [Display(Name = "DateProcessed")]
        [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? DateProcessed_1 { get; set; }
        


        [Display(Name = "ReplacementFK")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? ReplacementFK_1 { get; set; }
        
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            
        [
        GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")
        ]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            
        [
        GenericCompare(CompareToPropertyName = "ObjectsFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")
        ]
        [Display(Name = "ObjectsFK")]
        public int? ObjectsFK_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            
        [
        GenericCompare(CompareToPropertyName = "Eid_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")
        ]
        [Display(Name = "Eid")]
        public int? Eid_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            
        [
        GenericCompare(CompareToPropertyName = "SelectionPurposeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")
        ]
        [Display(Name = "SelectionPurposeFK")]
        public int? SelectionPurposeFK_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            
        [
        GenericCompare(CompareToPropertyName = "SelectedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")
        ]
        [Display(Name = "SelectedBy")]
        public int? SelectedBy_2 { get; set; }
        
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
            
        [
        GenericCompare(CompareToPropertyName = "DateSelected_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")
        ]
        [Display(Name = "DateSelected")]
        public DateTime? DateSelected_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            
        [
        GenericCompare(CompareToPropertyName = "ConfirmedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")
        ]
        [Display(Name = "ConfirmedBy")]
        public int? ConfirmedBy_2 { get; set; }
        
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
            
        [
        GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")
        ]
        [Display(Name = "DateConfirmed")]
        public DateTime? DateConfirmed_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            
        [
        GenericCompare(CompareToPropertyName = "ProcessedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")
        ]
        [Display(Name = "ProcessedBy")]
        public int? ProcessedBy_2 { get; set; }
        
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
            
        [
        GenericCompare(CompareToPropertyName = "DateProcessed_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")
        ]
        [Display(Name = "DateProcessed")]
        public DateTime? DateProcessed_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            
        [
        GenericCompare(CompareToPropertyName = "ReplacementFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")
        ]
        [Display(Name = "ReplacementFK")]
        public int? ReplacementFK_2 { get; set; }
        
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        #if REPEAT // built in SelectionRows.cs
        public string SysDataSP { private get; set; } = "sp11_Search_SelectionRows";
        #endif

        public string Search()
        {
            return "SELECT * FROM [dbo].[" + (SysDataSP ?? "").Replace("]", "]]") + @"](" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @"," +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + @"
                    "
+ "," + Utils.valNull(EntryID_1?.ToString(), true) 
+ "," + Utils.valNull(EntryID_2?.ToString(), true) 
+ "," + Utils.valNull(ObjectsFK_1?.ToString(), true) 
+ "," + Utils.valNull(ObjectsFK_2?.ToString(), true) 
+ "," + Utils.valNull(Eid_1?.ToString(), true) 
+ "," + Utils.valNull(Eid_2?.ToString(), true) 
+ "," + Utils.valNull(SelectionPurposeFK_1?.ToString(), true) 
+ "," + Utils.valNull(SelectionPurposeFK_2?.ToString(), true) 
+ "," + Utils.valNull(SelectedBy_1?.ToString(), true) 
+ "," + Utils.valNull(SelectedBy_2?.ToString(), true) 
+ "," + Utils.valNull(Utils.ToDateString(DateSelected_1)) 
+ "," + Utils.valNull(Utils.ToDateString(DateSelected_2)) 
+ "," + Utils.valNull(ConfirmedBy_1?.ToString(), true) 
+ "," + Utils.valNull(ConfirmedBy_2?.ToString(), true) 
+ "," + Utils.valNull(Utils.ToDateString(DateConfirmed_1)) 
+ "," + Utils.valNull(Utils.ToDateString(DateConfirmed_2)) 
+ "," + Utils.valNull(ProcessedBy_1?.ToString(), true) 
+ "," + Utils.valNull(ProcessedBy_2?.ToString(), true) 
+ "," + Utils.valNull(Utils.ToDateString(DateProcessed_1)) 
+ "," + Utils.valNull(Utils.ToDateString(DateProcessed_2)) 
+ "," + Utils.valNull(ReplacementFK_1?.ToString(), true) 
+ "," + Utils.valNull(ReplacementFK_2?.ToString(), true) 
+ "," + Utils.valNull(Notes_1, false) + ")";
        }
    }
}
