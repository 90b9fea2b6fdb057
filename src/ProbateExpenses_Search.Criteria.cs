using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class ProbateExpenses_Search
    {
        private int? _EntryID = null;
        [Display(Name ="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }
        private int? _ProbateFK = null;
        [Display(Name ="ProbateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateFK_1
        {
            get { return _ProbateFK; }
            set { _ProbateFK = value; }
        }
        private int? _ExpenseTypeFK = null;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name ="ExpenseTypeFK")]
        public int? ExpenseTypeFK_1
        {
            get { return _ExpenseTypeFK; }
            set { _ExpenseTypeFK = value; }
        }
        private decimal? _EstimatedAmount = null;
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name ="EstimatedAmount")]
        [DataType(DataType.Currency)]
        public decimal? EstimatedAmount_1
        {
            get { return _EstimatedAmount; }
            set { _EstimatedAmount = value; }
        }
        private DateTime? _EstimatedDate = null;
        [Display(Name ="EstimatedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EstimatedDate_1
        {
            get { return _EstimatedDate; }
            set { _EstimatedDate = value; }
        }
        private decimal? _ActualAmount = null;
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name ="ActualAmount")]
        public decimal? ActualAmount_1
        {
            get { return _ActualAmount; }
            set { _ActualAmount = value; }
        }
        private DateTime? _ActualDate = null;
        [Display(Name ="ActualDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ActualDate_1
        {
            get { return _ActualDate; }
            set { _ActualDate = value; }
        }
        private string _Notes = null;
        [Display(Name ="Notes")]
        [MaxLength(250)]
        public string Notes_1
        {
            get { return _Notes; }
            set { _Notes = value; }
        }
        private int? _ProbateAttachmentFK = null;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name ="ProbateAttachmentFK")]
        public int? ProbateAttachmentFK_1
        {
            get { return _ProbateAttachmentFK; }
            set { _ProbateAttachmentFK = value; }
        }
        private int? _EntryID2 = null;
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name ="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get { return _EntryID2; }
            set { _EntryID2 = value; }
        }
        private int? _ProbateFK2 = null;
        [Display(Name ="ProbateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProbateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProbateFK_2
        {
            get { return _ProbateFK2; }
            set { _ProbateFK2 = value; }
        }
        private int? _ExpenseTypeFK2 = null;
        [Display(Name ="ExpenseTypeFK")]
        [GenericCompare(CompareToPropertyName = "ExpenseTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpenseTypeFK_2
        {
            get { return _ExpenseTypeFK2; }
            set { _ExpenseTypeFK2 = value; }
        }
        private decimal? _EstimatedAmount2 = null;
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name ="EstimatedAmount")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "EstimatedAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? EstimatedAmount_2
        {
            get { return _EstimatedAmount2; }
            set { _EstimatedAmount2 = value; }
        }
        private DateTime? _EstimatedDate2 = null;
        [Display(Name ="EstimatedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EstimatedDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? EstimatedDate_2
        {
            get { return _EstimatedDate2; }
            set { _EstimatedDate2 = value; }
        }
        private decimal? _ActualAmount2 = null;
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name ="ActualAmount")]
        [GenericCompare(CompareToPropertyName = "ActualAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ActualAmount_2
        {
            get { return _ActualAmount2; }
            set { _ActualAmount2 = value; }
        }
        private DateTime? _ActualDate2 = null;
        [Display(Name ="ActualDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ActualDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ActualDate_2
        {
            get { return _ActualDate2; }
            set { _ActualDate2 = value; }
        }
        private string _Notes2 = null;
        [Display(Name ="Notes")]
        [MaxLength(250)]
        public string Notes_2
        {
            get { return _Notes2; }
            set { _Notes2 = value; }
        }
        private int? _ProbateAttachmentFK2 = null;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProbateAttachmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name ="ProbateAttachmentFK")]
        public int? ProbateAttachmentFK_2
        {
            get { return _ProbateAttachmentFK2; }
            set { _ProbateAttachmentFK2 = value; }
        }
        private string _SysDataSP = "DCF_List_Entities_SystemData_SP";
        #if REPEAT // built in ProbateExpenses_Search.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif
        public string Search()
        {
            return "exec " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                " ,@SessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 != null ? " ,@EntryID_1= " + Utils.valNull(EntryID_1.ToString(), true) : "")
                 + (EntryID_2 != null ? " ,@EntryID_2= " + Utils.valNull(EntryID_2.ToString(), true) : "")

                 + (ProbateFK_1 != null ? " ,@ProbateFK_1= " + Utils.valNull(ProbateFK_1.ToString(), true) : "")

                 + (ProbateFK_2 != null ? " ,@ProbateFK_2= " + Utils.valNull(ProbateFK_2.ToString(), true) : "")

                 + (ExpenseTypeFK_1 != null ? " ,@ExpenseTypeFK_1= " + Utils.valNull(ExpenseTypeFK_1.ToString(), true) : "")

                 + (ExpenseTypeFK_2 != null ? " ,@ExpenseTypeFK_2= " + Utils.valNull(ExpenseTypeFK_2.ToString(), true) : "")

                 + (EstimatedAmount_1 != null ? " ,@EstimatedAmount_1= " + Utils.valNull(EstimatedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")

                 + (EstimatedAmount_2 != null ? " ,@EstimatedAmount_2= " + Utils.valNull(EstimatedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")

                 + (EstimatedDate_1 != null ? " ,@EstimatedDate_1= " + Utils.valNull(Utils.ToDateString(EstimatedDate_1)) : "")

                 + (EstimatedDate_2 != null ? " ,@EstimatedDate_2= " + Utils.valNull(Utils.ToDateString(EstimatedDate_2)) : "")

                 + (ActualAmount_1 != null ? " ,@ActualAmount_1= " + Utils.valNull(ActualAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")

                 + (ActualAmount_2 != null ? " ,@ActualAmount_2= " + Utils.valNull(ActualAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")

                 + (ActualDate_1 != null ? " ,@ActualDate_1= " + Utils.valNull(Utils.ToDateString(ActualDate_1)) : "")

                 + (ActualDate_2 != null ? " ,@ActualDate_2= " + Utils.valNull(Utils.ToDateString(ActualDate_2)) : "")

                 + (Notes_1 != null ? " ,@Notes_1= " + Utils.valNull(Notes_1) : "")

                 + (ProbateAttachmentFK_1 != null ? " ,@ProbateAttachmentFK_1= " + Utils.valNull(ProbateAttachmentFK_1.ToString(), true) : "")

                 + (ProbateAttachmentFK_2 != null ? " ,@ProbateAttachmentFK_2= " + Utils.valNull(ProbateAttachmentFK_2.ToString(), true) : "")


            ;
        }
    }
}
