using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class LoanReconciliation_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "IceCheckFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IceCheckFK_1 { get; set; }

        [Display(Name = "IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentFK_1 { get; set; }

        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? Amount_1 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1 { get; set; }

        [Display(Name = "ObjectsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ObjectsFK_1 { get; set; }

        [Display(Name = "Eid")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Eid_1 { get; set; }
        
        [Display(Name = "ClientName")]
        [MaxLength(50)]
        public string ClientName_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "IceCheckFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IceCheckFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IceCheckFK_2 { get; set; }

        [Display(Name = "IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IcePaymentFK_2 { get; set; }

        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerBankAccountFK_2 { get; set; }

        [Display(Name = "ObjectsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ObjectsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ObjectsFK_2 { get; set; }

        [Display(Name = "Eid")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Eid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Eid_2 { get; set; }
        
        
        [Display(Name = "ClientName")]
        [MaxLength(50)]
        public string ClientName_2 { get; set; }

        #if REPEAT // built in LoanReconciliation_Search.cs
        public string SysDataSP { private get; set; } = "LoanReconciliation_Search";
        #endif

        #if REPEAT // built in LoanReconciliation_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : "" + ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (IceCheckFK_1 == null ? "" : ", @IceCheckFK_1 = " + Utils.valNull(IceCheckFK_1.ToString(), true)) + (IceCheckFK_2 == null ? "" : "" + ", @IceCheckFK_2 = " + Utils.valNull(IceCheckFK_2.ToString(), true))
                + (IcePaymentFK_1 == null ? "" : ", @IcePaymentFK_1 = " + Utils.valNull(IcePaymentFK_1.ToString(), true)) + (IcePaymentFK_2 == null ? "" : "" + ", @IcePaymentFK_2 = " + Utils.valNull(IcePaymentFK_2.ToString(), true))
                + (Amount_1 == null ? "" : ", @Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Amount_2 == null ? "" : "" + ", @Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK_1 = " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) + (CustomerBankAccountFK_2 == null ? "" : "" + ", @CustomerBankAccountFK_2 = " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true))
                + (ObjectsFK_1 == null ? "" : ", @ObjectsFK_1 = " + Utils.valNull(ObjectsFK_1.ToString(), true)) + (ObjectsFK_2 == null ? "" : "" + ", @ObjectsFK_2 = " + Utils.valNull(ObjectsFK_2.ToString(), true))
                + (Eid_1 == null ? "" : ", @Eid_1 = " + Utils.valNull(Eid_1.ToString(), true)) + (Eid_2 == null ? "" : "" + ", @Eid_2 = " + Utils.valNull(Eid_2.ToString(), true))
                + (ClientName_1 == null ? "" : ", @ClientName_1 = " + Utils.valNull(ClientName_1))
                ;
        }
        #endif

    }

}
