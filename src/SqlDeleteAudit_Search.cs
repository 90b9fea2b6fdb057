using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class SqlDeleteAudit_Search
    {

        #if REPEAT // built in SqlDeleteAudit.Search.cs
        public SqlDeleteAudit_Search()
        {
        }
        #endif
        private string _SysDataSP = "[SqlDeleteAuditList]";
        #region Properties
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "ObjectName")]
        [MaxLength(600)]
        public string ObjectName_1 { get; set; }
        [Display(Name = "RequestedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RequestedBy_1 { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "DateRequested")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateRequested_1 { get; set; }
        [Display(Name = "RequestNotes")]
        [MaxLength(800)]
        public string RequestNotes_1 { get; set; }
        [Display(Name = "ReviewedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReviewedBy_1 { get; set; }
        [Display(Name = "ApprovedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApprovedBy_1 { get; set; }
        [Display(Name = "SupportFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SupportFK_1 { get; set; }
        [Display(Name = "DeleteSqlCmd")]
        [MaxLength(4000)]
        public string DeleteSqlCmd_1 { get; set; }
        [Display(Name = "DateCompleted")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? DateCompleted_1 { get; set; }
        [Display(Name = "ExecutionResult")]
        [MaxLength(4000)]
        public string ExecutionResult_1 { get; set; }
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "ObjectName")]
        [MaxLength(600)]
        public string ObjectName_2 { get; set; }
        [Display(Name = "RequestedBy")]
        [GenericCompare(CompareToPropertyName = "RequestedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RequestedBy_2 { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "DateRequested")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DateRequested_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRequested_2 { get; set; }
        [Display(Name = "RequestNotes")]
        [MaxLength(800)]
        public string RequestNotes_2 { get; set; }
        [Display(Name = "ReviewedBy")]
        [GenericCompare(CompareToPropertyName = "ReviewedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReviewedBy_2 { get; set; }
        [Display(Name = "ApprovedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApprovedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ApprovedBy_2 { get; set; }
        [Display(Name = "SupportFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SupportFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SupportFK_2 { get; set; }
        [Display(Name = "DeleteSqlCmd")]
        [MaxLength(4000)]
        public string DeleteSqlCmd_2 { get; set; }
        [Display(Name = "DateCompleted")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCompleted_2 { get; set; }
        [Display(Name = "ExecutionResult")]
        [MaxLength(4000)]
        public string ExecutionResult_2 { get; set; }
        
        #endregion
        #if REPEAT // built in SqlDeleteAudit.Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in SqlDeleteAudit.Search.cs
        public string Search()
        {
            return " EXEC " + SysDataSP
                + "  @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (!EntryID_1.HasValue ? "" : ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ", @EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (ObjectName_1 == null ? "" : ", @ObjectName = " + Utils.valNull(ObjectName_1, false))
                + (!RequestedBy_1.HasValue ? "" : ", @RequestedBy = " + Utils.valNull(RequestedBy_1.ToString(), true))
                + (!RequestedBy_2.HasValue ? "" : ", @RequestedBy2 = " + Utils.valNull(RequestedBy_2.ToString(), true))
                + (!DateRequested_1.HasValue ? "" : ", @DateRequested = " + Utils.valNull(Utils.ToDateString(DateRequested_1)))
                + (!DateRequested_2.HasValue ? "" : ", @DateRequested2 = " + Utils.valNull(Utils.ToDateString(DateRequested_2)))
                + (RequestNotes_1 == null ? "" : ", @RequestNotes = " + Utils.valNull(RequestNotes_1, false))
                + (!ReviewedBy_1.HasValue ? "" : ", @ReviewedBy = " + Utils.valNull(ReviewedBy_1.ToString(), true))
                + (!ReviewedBy_2.HasValue ? "" : ", @ReviewedBy2 = " + Utils.valNull(ReviewedBy_2.ToString(), true))
                + (!ApprovedBy_1.HasValue ? "" : ", @ApprovedBy = " + Utils.valNull(ApprovedBy_1.ToString(), true))
                + (!ApprovedBy_2.HasValue ? "" : ", @ApprovedBy2 = " + Utils.valNull(ApprovedBy_2.ToString(), true))
                + (!SupportFK_1.HasValue ? "" : ", @SupportFK = " + Utils.valNull(SupportFK_1.ToString(), true))
                + (!SupportFK_2.HasValue ? "" : ", @SupportFK2 = " + Utils.valNull(SupportFK_2.ToString(), true))
                + (!DateCompleted_1.HasValue ? "" : ", @DateCompleted = " + Utils.valNull(Utils.ToDateString(DateCompleted_1)))
                + (!DateCompleted_2.HasValue ? "" : ", @DateCompleted2 = " + Utils.valNull(Utils.ToDateString(DateCompleted_2)));
        }
        #endif
    }
}
