using System.Globalization;
using ErpWeb.Services.Models;
using System;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Description of GLTrans_Search.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class GLTrans_Search
    {

        
        /// <summary>
        /// EntryID
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get; set;
        }
        /// <summary>
        /// TransRef
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TransRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string TransRef_1
        {
            get; set;
        }
        /// <summary>
        /// TransDate
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1
        {
            get; set;
        }
        /// <summary>
        /// Amount
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1
        {
            get; set;
        }
        /// <summary>
        /// CurrencyFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1
        {
            get; set;
        }
        /// <summary>
        /// TransTypeFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TransTypeFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TransTypeFK_1
        {
            get; set;
        }
        /// <summary>
        /// AccountDebitFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "AccountDebitFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AccountDebitFK_1
        {
            get; set;
        }
        /// <summary>
        /// AccountCreditFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "AccountCreditFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AccountCreditFK_1
        {
            get; set;
        }
        /// <summary>
        /// JobFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "JobFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1
        {
            get; set;
        }
        /// <summary>
        /// Notes
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(200)]
        public string Notes_1
        {
            get; set;
        }
        /// <summary>
        /// Quantity
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Quantity")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Quantity_1
        {
            get; set;
        }
        /// <summary>
        /// UnitsOfMeasureFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "UnitsOfMeasureFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UnitsOfMeasureFK_1
        {
            get; set;
        }
        /// <summary>
        /// IsDebitDetailsPosted
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsDebitDetailsPosted")]
        public bool? IsDebitDetailsPosted_1
        {
            get; set;
        }
        /// <summary>
        /// IsCreditDetailsPosted
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsCreditDetailsPosted")]
        public bool? IsCreditDetailsPosted_1
        {
            get; set;
        }
        /// <summary>
        /// ReversalFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ReversalFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReversalFK_1
        {
            get; set;
        }
        /// <summary>
        /// IsMemo
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsMemo")]
        public bool? IsMemo_1
        {
            get; set;
        }
        /// <summary>
        /// IsRecurring
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsRecurring")]
        public bool? IsRecurring_1
        {
            get; set;
        }
        /// <summary>
        /// EntryID
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get; set;
        }
        /// <summary>
        /// TransRef
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TransRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string TransRef_2
        {
            get; set;
        }
        /// <summary>
        /// TransDate
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransDate_2
        {
            get; set;
        }
        /// <summary>
        /// Amount
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2
        {
            get; set;
        }
        /// <summary>
        /// CurrencyFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2
        {
            get; set;
        }
        /// <summary>
        /// TransTypeFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TransTypeFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TransTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? TransTypeFK_2
        {
            get; set;
        }
        /// <summary>
        /// AccountDebitFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "AccountDebitFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AccountDebitFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AccountDebitFK_2
        {
            get; set;
        }
        /// <summary>
        /// AccountCreditFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "AccountCreditFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AccountCreditFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AccountCreditFK_2
        {
            get; set;
        }
        /// <summary>
        /// JobFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "JobFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? JobFK_2
        {
            get; set;
        }
        /// <summary>
        /// Notes
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(200)]
        public string Notes_2
        {
            get; set;
        }
        /// <summary>
        /// Quantity
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Quantity")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Quantity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? Quantity_2
        {
            get; set;
        }
        /// <summary>
        /// UnitsOfMeasureFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "UnitsOfMeasureFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? UnitsOfMeasureFK_2
        {
            get; set;
        }
        /// <summary>
        /// IsDebitDetailsPosted
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsDebitDetailsPosted")]
        public bool? IsDebitDetailsPosted_2
        {
            get; set;
        }
        /// <summary>
        /// IsCreditDetailsPosted
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsCreditDetailsPosted")]
        public bool? IsCreditDetailsPosted_2
        {
            get; set;
        }
        /// <summary>
        /// ReversalFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ReversalFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReversalFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReversalFK_2
        {
            get; set;
        }
        /// <summary>
        /// IsMemo
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsMemo")]
        public bool? IsMemo_2
        {
            get; set;
        }
        /// <summary>
        /// IsRecurring
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsRecurring")]
        public bool? IsRecurring_2
        {
            get; set;
        }
        
		string _SysData;
        public string SysDataSP
        {
            set { _SysData = value; }
        	private get { return _SysData; }
        }
        
        #if REPEAT // built in GLTrans_Search.cs
        public string Search()
        {
            return Services.General + SysDataSP
                + Services.LoginUser + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + Services.SessionID + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                
                + (EntryID_1.HasValue? Services.EntryID_1 + MyCode.Utils.valNull(EntryID_1.ToString(),true): "")
				+ (EntryID_2.HasValue? Services.EntryID_2 + MyCode.Utils.valNull(EntryID_2.ToString(),true): "")
                + (TransRef_1 !=null? Services.TransRef_1 + MyCode.Utils.valNull(TransRef_1): "")
                + (TransDate_1.HasValue? Services.TransDate_1 + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1)): "")
				+ (TransDate_2.HasValue? Services.TransDate_2 + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2)): "")
                + (Amount_1.HasValue? Services.Amount_1 + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true): "")
				+ (Amount_2.HasValue? Services.Amount_2 + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true): "")
                + (CurrencyFK_1.HasValue? Services.CurrencyFK_1 + MyCode.Utils.valNull(CurrencyFK_1.ToString(),true): "")
				+ (CurrencyFK_2.HasValue? Services.CurrencyFK_2 + MyCode.Utils.valNull(CurrencyFK_2.ToString(),true): "")
                + (TransTypeFK_1.HasValue? Services.TransTypeFK_1 + MyCode.Utils.valNull(TransTypeFK_1.ToString(),true): "")
				+ (TransTypeFK_2.HasValue? Services.TransTypeFK_2 + MyCode.Utils.valNull(TransTypeFK_2.ToString(),true): "")
                + (AccountDebitFK_1.HasValue? Services.AccountDebitFK_1 + MyCode.Utils.valNull(AccountDebitFK_1.ToString(),true): "")
				+ (AccountDebitFK_2.HasValue? Services.AccountDebitFK_2 + MyCode.Utils.valNull(AccountDebitFK_2.ToString(),true): "")
                + (AccountCreditFK_1.HasValue? Services.AccountCreditFK_1 + MyCode.Utils.valNull(AccountCreditFK_1.ToString(),true): "")
				+ (AccountCreditFK_2.HasValue? Services.AccountCreditFK_2 + MyCode.Utils.valNull(AccountCreditFK_2.ToString(),true): "")
                + (JobFK_1.HasValue? Services.JobFK_1 + MyCode.Utils.valNull(JobFK_1.ToString(),true): "")
				+ (JobFK_2.HasValue? Services.JobFK_2 + MyCode.Utils.valNull(JobFK_2.ToString(),true): "")
                + (Notes_1 !=null? Services.Notes_1 + MyCode.Utils.valNull(Notes_1): "")
                + (Quantity_1.HasValue? Services.Quantity_1 + MyCode.Utils.valNull(Quantity_1.ToString(),true): "")
				+ (Quantity_2.HasValue? Services.Quantity_2 + MyCode.Utils.valNull(Quantity_2.ToString(),true): "")
                + (UnitsOfMeasureFK_1.HasValue? Services.UnitsOfMeasureFK_1 + MyCode.Utils.valNull(UnitsOfMeasureFK_1.ToString(),true): "")
				+ (UnitsOfMeasureFK_2.HasValue? Services.UnitsOfMeasureFK_2 + MyCode.Utils.valNull(UnitsOfMeasureFK_2.ToString(),true): "")
                + (IsDebitDetailsPosted_1.HasValue? Services.IsDebitDetailsPosted_1 + MyCode.Utils.valNull(IsDebitDetailsPosted_1.ToString(),true): "")
				+ (IsCreditDetailsPosted_1.HasValue? Services.IsCreditDetailsPosted_1 + MyCode.Utils.valNull(IsCreditDetailsPosted_1.ToString(),true): "")
                + (ReversalFK_1.HasValue? Services.ReversalFK_1 + MyCode.Utils.valNull(ReversalFK_1.ToString(),true): "")
				+ (ReversalFK_2.HasValue? Services.ReversalFK_2 + MyCode.Utils.valNull(ReversalFK_2.ToString(),true): "")
                + (IsMemo_1.HasValue? Services.IsMemo_1 + MyCode.Utils.valNull(IsMemo_1.ToString(),true): "")
                + (IsRecurring_1.HasValue? Services.IsRecurring_1 + MyCode.Utils.valNull(IsRecurring_1.ToString(),true): ""); 
            

        }
        #endif
    }
}
