using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BankTransactionObject_Search
    {
        private string _sysDataSP = "Data_vwBankTransactionObject";

        public string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }

        /// <summary>
        /// 	Initializes a new instance of the <see cref = "BankTransactionObject_Search" /> class.
        /// </summary>
        public BankTransactionObject_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? 	EntryID_1 { get; set; }
    
        [Display(Name = "BankTransactionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? 	BankTransactionFK_1 { get; set; }
    
        [Display(Name = "ObjectsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? 	ObjectsFK_1 { get; set; }
    
        [Display(Name = "Eid")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? 	Eid_1 { get; set; }
    
        [Display(Name = "PaidAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? 	PaidAmount_1 { get; set; }
    
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? 	EntryID_2 { get; set; }
    
        [Display(Name = "BankTransactionFK")]
        [GenericCompare(CompareToPropertyName = "BankTransactionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? 	BankTransactionFK_2 { get; set; }
    
        [Display(Name = "ObjectsFK")]
        [GenericCompare(CompareToPropertyName = "ObjectsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? 	ObjectsFK_2 { get; set; }
    
        [Display(Name = "Eid")]
        [GenericCompare(CompareToPropertyName = "Eid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? 	Eid_2 { get; set; }
    
        [Display(Name = "PaidAmount")]
        [GenericCompare(CompareToPropertyName = "PaidAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? 	PaidAmount_2 { get; set; }
    
        /// <summary>
        /// 	Searches this instance.
        /// </summary>
        /// <returns> </returns>
        #if REPEAT // built in BankTransactionObject.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" + (!EntryID_1.HasValue ? "" : @" ,@_EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + "" + (!EntryID_2.HasValue ? "" : @" ,@_EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + "" + (!BankTransactionFK_1.HasValue ? "" : @" ,@_BankTransactionFK_1=" + Utils.valNull(BankTransactionFK_1.ToString(), true)) + "" + (!BankTransactionFK_2.HasValue ? "" : @" ,@_BankTransactionFK_2=" + Utils.valNull(BankTransactionFK_2.ToString(), true)) + "" + (!ObjectsFK_1.HasValue ? "" : @" ,@_ObjectsFK_1=" + Utils.valNull(ObjectsFK_1.ToString(), true)) + "" + (!ObjectsFK_2.HasValue ? "" : @" ,@_ObjectsFK_2=" + Utils.valNull(ObjectsFK_2.ToString(), true)) + "" + (!Eid_1.HasValue ? "" : @" ,@_Eid_1=" + Utils.valNull(Eid_1.ToString(), true)) + "" + (!Eid_2.HasValue ? "" : @" ,@_Eid_2=" + Utils.valNull(Eid_2.ToString(), true)) + "" + (!PaidAmount_1.HasValue ? "" : @" ,@_PaidAmount_1=" + Utils.valNull(PaidAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + "" + (!PaidAmount_2.HasValue ? "" : @" ,@_PaidAmount_2=" + Utils.valNull(PaidAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + "";
        }
        #endif
    }
}
