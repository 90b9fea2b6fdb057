using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceProcessing_Search
    {

        #region "Properties"

        private Int32? _EntryID1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Int32? EntryID_1
        {
            get { return _EntryID1; }
            set { _EntryID1 = value; }
        }

        private Int32? _InvoiceFK1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InvoiceFK")]
        public Int32? InvoiceFK_1
        {
            get { return _InvoiceFK1; }
            set { _InvoiceFK1 = value; }
        }

        private Int32? _InvoiceProcessingActionFK1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InvoiceProcessingActionFK")]
        public Int32? InvoiceProcessingActionFK_1
        {
            get { return _InvoiceProcessingActionFK1; }
            set { _InvoiceProcessingActionFK1 = value; }
        }

        private Int32? _ActionBy1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public Int32? ActionBy_1
        {
            get { return _ActionBy1; }
            set { _ActionBy1 = value; }
        }

        private DateTime? _DateStarted1;
        [Display(Name = "DateStarted"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? DateStarted_1
        {
            get { return _DateStarted1; }
            set { _DateStarted1 = value; }
        }

        private DateTime? _DateCompleted1;
        [Display(Name = "DateCompleted"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? DateCompleted_1
        {
            get { return _DateCompleted1; }
            set { _DateCompleted1 = value; }
        }

        private string _Notes1;
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1
        {
            get { return _Notes1; }
            set { _Notes1 = value; }
        }

        private Int32? _EntryID2;
        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_2
        {
            get { return _EntryID2; }
            set { _EntryID2 = value; }
        }

        private Int32? _InvoiceFK2;
        [Display(Name = "InvoiceFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "InvoiceFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? InvoiceFK_2
        {
            get { return _InvoiceFK2; }
            set { _InvoiceFK2 = value; }
        }

        private Int32? _InvoiceProcessingActionFK2;
        [Display(Name = "InvoiceProcessingActionFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "InvoiceProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? InvoiceProcessingActionFK_2
        {
            get { return _InvoiceProcessingActionFK2; }
            set { _InvoiceProcessingActionFK2 = value; }
        }

        private Int32? _ActionBy2;
        [Display(Name = "ActionBy")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? ActionBy_2
        {
            get { return _ActionBy2; }
            set { _ActionBy2 = value; }
        }

        private DateTime? _DateStarted2;
        [Display(Name = "DateStarted"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2
        {
            get { return _DateStarted2; }
            set { _DateStarted2 = value; }
        }

        private DateTime? _DateCompleted2;
        [Display(Name = "DateCompleted"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCompleted_2
        {
            get { return _DateCompleted2; }
            set { _DateCompleted2 = value; }
        }

        private string _Notes2;
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2
        {
            get { return _Notes2; }
            set { _Notes2 = value; }
        }

        private string _SysDataSP = "sp_InvoiceProcessing_Search";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion

        #if REPEAT // built in InvoiceProcessing_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " USER_ENTRY_ID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", SESSION_ID=" + Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1.HasValue ? ", EntryID#1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", EntryID#2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (InvoiceFK_1.HasValue ? ", InvoiceFK#1=" + Utils.valNull(InvoiceFK_1.ToString(), true) : "") + (InvoiceFK_2.HasValue ? ", InvoiceFK#2=" + Utils.valNull(InvoiceFK_2.ToString(), true) : "") + (InvoiceProcessingActionFK_1.HasValue ? ", InvoiceProcessingActionFK#1=" + Utils.valNull(InvoiceProcessingActionFK_1.ToString(), true) : "") + (InvoiceProcessingActionFK_2.HasValue ? ", InvoiceProcessingActionFK#2=" + Utils.valNull(InvoiceProcessingActionFK_2.ToString(), true) : "") + (ActionBy_1.HasValue ? ", ActionBy#1=" + Utils.valNull(ActionBy_1.ToString(), true) : "") + (ActionBy_2.HasValue ? ", ActionBy#2=" + Utils.valNull(ActionBy_2.ToString(), true) : "") + (DateStarted_1.HasValue ? ", DateStarted#1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") + (DateStarted_2.HasValue ? ", DateStarted#2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") + (DateCompleted_1.HasValue ? ", DateCompleted#1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1)) : "") + (DateCompleted_2.HasValue ? ", DateCompleted#2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)) : "") + (Notes_1 != null ? ", Notes#1=" + Utils.valNull(Notes_1, false) : "");
        }
        #endif

    }

}
