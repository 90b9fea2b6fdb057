using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// PMO TABLE
    /// Affidavit
    /// Used to add / search 
    /// 
    /// Generated on 8/12/2021 10:32:11 AM
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Affidavit_Search
    {

        /// <summary>
        /// EntryID_1
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get;
            set;
        }

        /// <summary>
        /// Declarant_1
        /// </summary>
        [Display(Name = "Declarant"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Declarant_1
        {
            get;
            set;
        }

        /// <summary>
        /// Subject_1
        /// </summary>
        [Display(Name = "Subject"), MaxLength(250)]
        public string Subject_1
        {
            get;
            set;
        }

        /// <summary>
        /// CommissionerForOath_1
        /// </summary>
        [Display(Name = "CommissionerForOath"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CommissionerForOath_1
        {
            get;
            set;
        }

        /// <summary>
        /// DateSworn_1
        /// </summary>
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DateSworn")]
        public DateTime? DateSworn_1
        {
            get;
            set;
        }

        /// <summary>
        /// AffidavitTypeFK_1
        /// </summary>
        [Display(Name = "AffidavitTypeFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AffidavitTypeFK_1
        {
            get;
            set;
        }

        /// <summary>
        /// BillDetailsFK_1
        /// </summary>
        [Display(Name = "BillDetailsFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1
        {
            get;
            set;
        }

        /// <summary>
        /// Notes_1
        /// </summary>
        [Display(Name = "Notes"), MaxLength(500)]
        public string Notes_1
        {
            get;
            set;
        }



        /// <summary>
        /// EntryID_2
        /// </summary>
        [Display(Name = "EntryID"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get;
            set;
        }

        /// <summary>
        /// Declarant_2
        /// </summary>
        [Display(Name = "Declarant"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Declarant_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Declarant_2
        {
            get;
            set;
        }

        /// <summary>
        /// Subject_2
        /// </summary>
        [Display(Name = "Subject"), MaxLength(250)]
        public string Subject_2
        {
            get;
            set;
        }

        /// <summary>
        /// CommissionerForOath_2
        /// </summary>
        [Display(Name = "CommissionerForOath"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CommissionerForOath_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CommissionerForOath_2
        {
            get;
            set;
        }

        /// <summary>
        /// DateSworn_2
        /// </summary>
        [DataType(DataType.Date), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateSworn_1", ErrorMessage = "End value must be greater than or equal to start value"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DateSworn")]
        public DateTime? DateSworn_2
        {
            get;
            set;
        }

        /// <summary>
        /// AffidavitTypeFK_2
        /// </summary>
        [Display(Name = "AffidavitTypeFK"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AffidavitTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AffidavitTypeFK_2
        {
            get;
            set;
        }

        /// <summary>
        /// BillDetailsFK_2
        /// </summary>
        [Display(Name = "BillDetailsFK"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_2
        {
            get;
            set;
        }

        /// <summary>
        /// Notes_2
        /// </summary>
        [Display(Name = "Notes"), MaxLength(500)]
        public string Notes_2
        {
            get;
            set;
        }

        private string _SysDataSP = global::A.OTWB.B(251468);
        /// <summary>
        /// Stored procedure used within search statement
        /// Use the server stored procedure to build the where
        /// Instead of manually adding all fields
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in Affidavit_Search.cs
        public string Search()
        {
            return "[" + (SysDataSP ?? "").Replace("]", "]]") + "]" +
                    " @ResultType = " + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                    ", @entryID = " + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                    (EntryID_1.HasValue ? ", @EntryID_From = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                    (EntryID_2.HasValue ? ", @EntryID_To = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                    (Declarant_1.HasValue ? ", @Declarant_From = " + Utils.valNull(Declarant_1.ToString(), true) : "") +
                    (Declarant_2.HasValue ? ", @Declarant_To = " + Utils.valNull(Declarant_2.ToString(), true) : "") +
                    (Subject_1 != null ? ", @Subject = " + Utils.valNull(Subject_1, false) : "") +
                    (CommissionerForOath_1.HasValue ? ", @CommissionerForOath_From = " + Utils.valNull(CommissionerForOath_1.ToString(), true) : "") +
                    (CommissionerForOath_2.HasValue ? ", @CommissionerForOath_To = " + Utils.valNull(CommissionerForOath_2.ToString(), true) : "") +
                    (DateSworn_1.HasValue ? ", @DateSworn_From = " + Utils.valNull(Utils.ToDateString(DateSworn_1)) : "") +
                    (DateSworn_2.HasValue ? ", @DateSworn_To = " + Utils.valNull(Utils.ToDateString(DateSworn_2)) : "") +
                    (AffidavitTypeFK_1.HasValue ? ", @AffidavitTypeFK_From = " + Utils.valNull(AffidavitTypeFK_1.ToString(), true) : "") +
                    (AffidavitTypeFK_2.HasValue ? ", @AffidavitTypeFK_To = " + Utils.valNull(AffidavitTypeFK_2.ToString(), true) : "") +
                    (BillDetailsFK_1.HasValue ? ", @BillDetailsFK_From = " + Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +
                    (BillDetailsFK_2.HasValue ? ", @BillDetailsFK_To = " + Utils.valNull(BillDetailsFK_2.ToString(), true) : "") +
                    (Notes_1 != null ? ", @Notes = " + Utils.valNull(Notes_1, false) : "");

        }
        #endif
    }
}
