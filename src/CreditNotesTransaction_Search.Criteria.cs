using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;    


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CreditNotesTransaction_Search
    {

        #if REPEAT // built in CreditNotesTransaction_Search.cs
        public CreditNotesTransaction_Search()
        { }
        #endif


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> entryID_1;
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> EntryID_1 { get => entryID_1; set => entryID_1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> debit_1;
        [Display(Name = "Debit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> Debit_1 { get => debit_1; set => debit_1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> transDate_1;
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> TransDate_1 { get => transDate_1; set => transDate_1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string transRef_1;
        [Display(Name = "TransRef")]
        [MaxLength(50)]
        public string TransRef_1 { get => transRef_1; set => transRef_1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> jobFK_1;
        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> JobFK_1 { get => jobFK_1; set => jobFK_1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<decimal> amount_1;
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public System.Nullable<decimal> Amount_1 { get => amount_1; set => amount_1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> valueDate_1;
        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> ValueDate_1 { get => valueDate_1; set => valueDate_1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> credit_1;
        [Display(Name = "Credit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> Credit_1 { get => credit_1; set => credit_1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> quantity_1;
        [Display(Name = "Quantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> Quantity_1 { get => quantity_1; set => quantity_1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> unitsOfMeasureFK_1;
        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> UnitsOfMeasureFK_1 { get => unitsOfMeasureFK_1; set => unitsOfMeasureFK_1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> postingChartFK_1;
        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> PostingChartFK_1 { get => postingChartFK_1; set => postingChartFK_1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string notes_1;
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get => notes_1; set => notes_1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> entryID_2;
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<int> EntryID_2 { get => entryID_2; set => entryID_2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> debit_2;
        [Display(Name = "Debit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Debit_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<int> Debit_2 { get => debit_2; set => debit_2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> transDate_2;
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<System.DateTime> TransDate_2 { get => transDate_2; set => transDate_2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string transRef_2;
        [Display(Name = "TransRef")]
        [MaxLength(50)]
        public string TransRef_2 { get => transRef_2; set => transRef_2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> jobFK_2;
        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<int> JobFK_2 { get => jobFK_2; set => jobFK_2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<decimal> amount_2;
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<decimal> Amount_2 { get => amount_2; set => amount_2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> valueDate_2;
        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<System.DateTime> ValueDate_2 { get => valueDate_2; set => valueDate_2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> credit_2;
        [Display(Name = "Credit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Credit_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<int> Credit_2 { get => credit_2; set => credit_2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> quantity_2;
        [Display(Name = "Quantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Quantity_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<int> Quantity_2 { get => quantity_2; set => quantity_2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> unitsOfMeasureFK_2;
        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<int> UnitsOfMeasureFK_2 { get => unitsOfMeasureFK_2; set => unitsOfMeasureFK_2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> postingChartFK_2;
        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<int> PostingChartFK_2 { get => postingChartFK_2; set => postingChartFK_2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string notes_2;
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get => notes_2; set => notes_2 = value; }
        
        private string sysDataSP = "sysData_CreditNotesTransaction_Select";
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

        public string Search()
        {
            return
                "exec " + this.SysDataSP
                + " @UserLoginEntryID = " + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @UserSessionID = " + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + "" + ((!EntryID_1.HasValue) ? "" : ", @EntryID_1 = " + Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + "" + ((!EntryID_2.HasValue) ? "" : ", @EntryID_2 = " + Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + "" + ((!Debit_1.HasValue) ? "" : ", @Debit_1 = " + Services.MyCode.Utils.valNull(Debit_1.ToString(), true))
                + "" + ((!Debit_2.HasValue) ? "" : ", @Debit_2 = " + Services.MyCode.Utils.valNull(Debit_2.ToString(), true))
                + "" + ((!TransDate_1.HasValue) ? "" : ", @TransDate_1 = " + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(TransDate_1)))
                + "" + ((!TransDate_2.HasValue) ? "" : ", @TransDate_2 = " + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(TransDate_2)))
                + "" + ((TransRef_1 == null) ? "" : ", @TransRef_1 = " + Services.MyCode.Utils.valNull(TransRef_1, false))
                + "" + ((!JobFK_1.HasValue) ? "" : ", @JobFK_1 = " + Services.MyCode.Utils.valNull(JobFK_1.ToString(), true))
                + "" + ((!JobFK_2.HasValue) ? "" : ", @JobFK_2 = " + Services.MyCode.Utils.valNull(JobFK_2.ToString(), true))
                + "" + ((!Amount_1.HasValue) ? "" : ", @Amount_1 = " + Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + "" + ((!Amount_2.HasValue) ? "" : ", @Amount_2 = " + Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + "" + ((!ValueDate_1.HasValue) ? "" : ", @ValueDate_1 = " + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(ValueDate_1)))
                + "" + ((!ValueDate_2.HasValue) ? "" : ", @ValueDate_2 = " + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(ValueDate_2)))
                + "" + ((!Credit_1.HasValue) ? "" : ", @Credit_1 = " + Services.MyCode.Utils.valNull(Credit_1.ToString(), true))
                + "" + ((!Credit_2.HasValue) ? "" : ", @Credit_2 = " + Services.MyCode.Utils.valNull(Credit_2.ToString(), true))
                + "" + ((!Quantity_1.HasValue) ? "" : ", @Quantity_1 = " + Services.MyCode.Utils.valNull(Quantity_1.ToString(), true))
                + "" + ((!Quantity_2.HasValue) ? "" : ", @Quantity_2 = " + Services.MyCode.Utils.valNull(Quantity_2.ToString(), true))
                + "" + ((!UnitsOfMeasureFK_1.HasValue) ? "" : ", @UnitsOfMeasureFK_1 = " + Services.MyCode.Utils.valNull(UnitsOfMeasureFK_1.ToString(), true))
                + "" + ((!UnitsOfMeasureFK_2.HasValue) ? "" : ", @UnitsOfMeasureFK_2 = " + Services.MyCode.Utils.valNull(UnitsOfMeasureFK_2.ToString(), true))
                + "" + ((!PostingChartFK_1.HasValue) ? "" : ", @PostingChartFK_1 = " + Services.MyCode.Utils.valNull(PostingChartFK_1.ToString(), true))
                + "" + ((!PostingChartFK_2.HasValue) ? "" : ", @PostingChartFK_2 = " + Services.MyCode.Utils.valNull(PostingChartFK_2.ToString(), true))
                + "" + ((Notes_1 == null) ? "" : ", @Notes_1 = " + Services.MyCode.Utils.valNull(Notes_1, false))
                ;
        }
    }
}
