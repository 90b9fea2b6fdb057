using ErpWeb.Services.MyCode;

using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models {
   /// <summary>
   /// Search filter built from start and end pairs for each column.
   /// </summary>
   [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
   public partial class TaxAuditProcessing_Search {

       /// <summary>
       /// The pattern is checked against the number's text, so a negative id such as -4 fails
       /// because of its minus sign.
       /// </summary>
       #if REPEAT // built in SecSysDataContext.cs
       [Display(Name = "EntryID")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? EntryID_1 { get; set; }
       [Display(Name = "TaxAuditFK")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? TaxAuditFK_1 { get; set; }
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       [Display(Name = "TaxAuditProcessingActionFK")]
       public int? TaxAuditProcessingActionFK_1 { get; set; }
       [Display(Name = "ActionBy")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? ActionBy_1 { get; set; }
       #endif
       /// <summary>
       /// Dates show as two-digit day, short month name and four-digit year, in edit boxes as well
       /// as on display.
       /// </summary>
       #if REPEAT // built in SecSysDataContext.cs
       [DataType(DataType.Date)]
       [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
       [Display(Name = "DateStarted")]
       public DateTime? DateStarted_1 { get; set; }
       [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
       [DataType(DataType.Date)]
       [Display(Name = "DateCompleted")]
       public DateTime? DateCompleted_1 { get; set; }
       #endif
       /// <summary>
       /// Notes are limited to 150 characters at validation.
       /// </summary>
       #if REPEAT // built in SecSysDataContext.cs
       [MaxLength(150)]
       [Display(Name = "Notes")]
       public string Notes_1 { get; set; }
       #endif
       /// <summary>
       /// Each _2 property is the upper end of a range whose lower end is the matching _1 property.
       /// GenericCompare rejects an end below the start, so 5 to 3 fails.
       /// </summary>
       #if REPEAT // built in SecSysDataContext.cs
       [Display(Name = "EntryID")]
       [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? EntryID_2 { get; set; }
       [Display(Name = "TaxAuditFK")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       [GenericCompare(CompareToPropertyName = "TaxAuditFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
       public int? TaxAuditFK_2 { get; set; }
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       [GenericCompare(CompareToPropertyName = "TaxAuditProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
       [Display(Name = "TaxAuditProcessingActionFK")]
       public int? TaxAuditProcessingActionFK_2 { get; set; }
       [Display(Name = "ActionBy")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
       public int? ActionBy_2 { get; set; }
       #endif
       [Display(Name = "DateStarted")]
       [DataType(DataType.Date)]
       [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
       [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
       public DateTime? DateStarted_2 { get; set; }
       [Display(Name = "DateCompleted")]
       [DataType(DataType.Date)]
       [GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
       [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
       public DateTime? DateCompleted_2 { get; set; }
       #if REPEAT // built in SecSysDataContext.cs
       [Display(Name = "Notes")]
       [MaxLength(150)]
       public string Notes_2 { get; set; }
       #endif

        private string _SysDataSP = "usp_TaxAuditProcessingReview";
        public string SysDataSP
        {
            // Callers can replace the procedure name but cannot read it back; only Search uses it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }        
       /// <summary>
       /// Builds one "Name = value;" string for the stored procedure. Keys must match the parameter
       /// names the procedure parses, so renaming a property here also renames its key.
       /// </summary>
       public string Search() {
            // A null filter adds no pair at all, so the procedure sees that key as absent rather
            // than empty. The procedure name, user and session always come first, and a missing
            // session value becomes an empty string after "=".
            return "SysDataSP = " + SysDataSP + ";" +
  "UserID = " + ( ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "") )  + ";" +
  "SessionID = " + ( ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "") )  + ";" +
  (EntryID_1 == null ? "" : "EntryID_1 = " + (ErpWeb.Services.MyCode.Utils.valNull( EntryID_1.ToString(), true ) ) + ";") +
  (EntryID_2 == null ? "" : "EntryID_2 = " + (ErpWeb.Services.MyCode.Utils.valNull( EntryID_2.ToString(), true ) ) + ";") +
  (TaxAuditFK_1 == null ? "" : "TaxAuditFK_1 = " + (ErpWeb.Services.MyCode.Utils.valNull( TaxAuditFK_1.ToString(), true ) ) + ";") +
  (TaxAuditFK_2 == null ? "" : "TaxAuditFK_2 = " + (ErpWeb.Services.MyCode.Utils.valNull( TaxAuditFK_2.ToString(), true ) ) + ";") +
  (TaxAuditProcessingActionFK_1 == null ? "" : "TaxAuditProcessingActionFK_1 = " + (ErpWeb.Services.MyCode.Utils.valNull( TaxAuditProcessingActionFK_1.ToString(), true ) ) + ";") +
  (TaxAuditProcessingActionFK_2 == null ? "" : "TaxAuditProcessingActionFK_2 = " + (ErpWeb.Services.MyCode.Utils.valNull( TaxAuditProcessingActionFK_2.ToString(), true ) ) + ";") +
  (ActionBy_1 == null ? "" : "ActionBy_1 = " + (ErpWeb.Services.MyCode.Utils.valNull( ActionBy_1.ToString(), true ) ) + ";") +
  (ActionBy_2 == null ? "" : "ActionBy_2 = " + (ErpWeb.Services.MyCode.Utils.valNull( ActionBy_2.ToString(), true ) ) + ";") +
  (DateStarted_1 == null ? "" : "DateStarted_1 = " + (ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString( DateStarted_1 ) ) ) + ";") +
  (DateStarted_2 == null ? "" : "DateStarted_2 = " + (ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString( DateStarted_2 ) ) ) + ";") +
  (DateCompleted_1 == null ? "" : "DateCompleted_1 = " + (ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString( DateCompleted_1 ) ) ) + ";") +
  (DateCompleted_2 == null ? "" : "DateCompleted_2 = " + (ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString( DateCompleted_2 ) ) ) + ";") +
  (Notes_1 == null ? "" : "Notes_1 = " + (ErpWeb.Services.MyCode.Utils.valNull( Notes_1, false ) ) + ";");
        }
    }
}
