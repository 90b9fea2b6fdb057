using System.Globalization;
#nullable disable
using System;
using System.Data.OleDb;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class WsEcoGetStatementTrans_Search
    {

      [Display(Name="EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; } 
    [Display(Name="WsEcoGetStatementFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? WsEcoGetStatementFK_1 { get; set; } 
    [Display(Name="TransAmount")]
    [DisplayFormat(DataFormatString="{0:0.00}",ApplyFormatInEditMode=true)]

    [DataType(DataType.Currency)]

    public decimal? TransAmount_1 { get; set; } 
    [Display(Name="Narration")]
    [MaxLength(150)]
    public string Narration_1 { get; set; } 
    [Display(Name="TransType")]
    [MaxLength(50)]
    public string TransType_1 { get; set; } 
    [Display(Name="TransactionDate")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]

    [DataType(DataType.Date)]

    public DateTime? TransactionDate_1 { get; set; } 
    [Display(Name="ValueDate")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]

    [DataType(DataType.Date)]

    public DateTime? ValueDate_1 { get; set; } 
    [Display(Name="Balance")]
    [DisplayFormat(DataFormatString="{0:0.00}",ApplyFormatInEditMode=true)]

    [DataType(DataType.Currency)]

    public decimal? Balance_1 { get; set; } 
    [Display(Name="TransactionReference")]
    [MaxLength(50)]
    public string TransactionReference_1 { get; set; } 
    [Display(Name="TransPartyBankSortcode")]
    [MaxLength(50)]
    public string TransPartyBankSortcode_1 { get; set; } 
    [Display(Name="TransPartyBankAccountNumber")]
    [MaxLength(50)]
    public string TransPartyBankAccountNumber_1 { get; set; } 
    [Display(Name="TransPartyEmailCsv")]
    [MaxLength(800)]
    public string TransPartyEmailCsv_1 { get; set; } 
    [Display(Name="TransPartyPhoneCsv")]
    [MaxLength(800)]
    public string TransPartyPhoneCsv_1 { get; set; } 
    [Display(Name="BankUniqueID")]
    [MaxLength(100)]
    public string BankUniqueID_1 { get; set; } 
    [Display(Name="TransPartyBankAccountFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? TransPartyBankAccountFK_1 { get; set; } 
    [Display(Name="EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
   [GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    public int? EntryID_2 { get; set; } 
    [Display(Name="WsEcoGetStatementFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
   [GenericCompare(CompareToPropertyName="WsEcoGetStatementFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    public int? WsEcoGetStatementFK_2 { get; set; } 
    [Display(Name="TransAmount")]
    [DisplayFormat(DataFormatString="{0:0.00}",ApplyFormatInEditMode=true)]

    [GenericCompare(CompareToPropertyName="TransAmount_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    [DataType(DataType.Currency)]

    public decimal? TransAmount_2 { get; set; } 
    [Display(Name="Narration")]
    [MaxLength(150)]
    public string Narration_2 { get; set; } 
    [Display(Name="TransType")]
    [MaxLength(50)]
    public string TransType_2 { get; set; } 
    [Display(Name="TransactionDate")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
   [GenericCompare(CompareToPropertyName="TransactionDate_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    [DataType(DataType.Date)]

    public DateTime? TransactionDate_2 { get; set; } 
    [Display(Name="ValueDate")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]

    [GenericCompare(CompareToPropertyName="ValueDate_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    [DataType(DataType.Date)]

    public DateTime? ValueDate_2 { get; set; } 
    [Display(Name="Balance")]
    [DisplayFormat(DataFormatString="{0:0.00}",ApplyFormatInEditMode=true)]

    [GenericCompare(CompareToPropertyName="Balance_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    [DataType(DataType.Currency)]

    public decimal? Balance_2 { get; set; } 
    [Display(Name="TransactionReference")]
    [MaxLength(50)]
    public string TransactionReference_2 { get; set; } 
    [Display(Name="TransPartyBankSortcode")]
    [MaxLength(50)]
    public string TransPartyBankSortcode_2 { get; set; } 
    [Display(Name="TransPartyBankAccountNumber")]
    [MaxLength(50)]
    public string TransPartyBankAccountNumber_2 { get; set; } 
    [Display(Name="TransPartyEmailCsv")]
    [MaxLength(800)]
    public string TransPartyEmailCsv_2 { get; set; } 
    [Display(Name="TransPartyPhoneCsv")]
    [MaxLength(800)]
    public string TransPartyPhoneCsv_2 { get; set; } 
    [Display(Name="BankUniqueID")]
    [MaxLength(100)]
    public string BankUniqueID_2 { get; set; } 
    [Display(Name="TransPartyBankAccountFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
   [GenericCompare(CompareToPropertyName="TransPartyBankAccountFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    public int? TransPartyBankAccountFK_2 { get; set; } 



  private string _SysDataSP = "qry_WsEcoGetStatementTrans";
  #if REPEAT // built in WsEcoGetStatementTrans.cs
  public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
  #endif



  



       #if REPEAT // built in WsEcoGetStatementTrans.cs
       public string Search()
       {
           string SQLWhereStr = $"{SysDataSP} " +
                $"UserEntryIDB = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0")}" +
                $" AND CompanyEntryIDB = {MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")}" +  (EntryID_1 == null ? "" : " AND [EntryID] >= " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +  (EntryID_2 == null ? "" : " AND [EntryID] <= " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +  (WsEcoGetStatementFK_1 == null ? "" : " AND [WsEcoGetStatementFK] >= " + MyCode.Utils.valNull(WsEcoGetStatementFK_1.ToString(), true)) +  (WsEcoGetStatementFK_2 == null ? "" : " AND [WsEcoGetStatementFK] <= " + MyCode.Utils.valNull(WsEcoGetStatementFK_2.ToString(), true)) +  (TransAmount_1 == null ? "" : " AND [TransAmount] >= " + MyCode.Utils.valNull(TransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +  (TransAmount_2 == null ? "" : " AND [TransAmount] <= " + MyCode.Utils.valNull(TransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +  (Narration_1 == null ? "" : " AND [Narration] LIKE " + MyCode.Utils.valNull(Narration_1.ToString(), false)) +  (TransType_1 == null ? "" : " AND [TransType] LIKE " + MyCode.Utils.valNull(TransType_1.ToString(), false)) +  (TransactionDate_1 == null ? "" : " AND [TransactionDate] >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransactionDate_1) )) +  (TransactionDate_2 == null ? "" : " AND [TransactionDate] <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransactionDate_2) )) +  (ValueDate_1 == null ? "" : " AND [ValueDate] >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_1) )) +  (ValueDate_2 == null ? "" : " AND [ValueDate] <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_2) )) +  (Balance_1 == null ? "" : " AND [Balance] >= " + MyCode.Utils.valNull(Balance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +  (Balance_2 == null ? "" : " AND [Balance] <= " + MyCode.Utils.valNull(Balance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +  (TransactionReference_1 == null ? "" : " AND [TransactionReference] LIKE " + MyCode.Utils.valNull(TransactionReference_1.ToString(), false)) +  (TransPartyBankSortcode_1 == null ? "" : " AND [TransPartyBankSortcode] LIKE " + MyCode.Utils.valNull(TransPartyBankSortcode_1.ToString(), false)) +  (TransPartyBankAccountNumber_1 == null ? "" : " AND [TransPartyBankAccountNumber] LIKE " + MyCode.Utils.valNull(TransPartyBankAccountNumber_1.ToString(), false)) +  (TransPartyEmailCsv_1 == null ? "" : " AND [TransPartyEmailCsv] LIKE " + MyCode.Utils.valNull(TransPartyEmailCsv_1.ToString(), false)) +  (TransPartyPhoneCsv_1 == null ? "" : " AND [TransPartyPhoneCsv] LIKE " + MyCode.Utils.valNull(TransPartyPhoneCsv_1.ToString(), false)) +  (BankUniqueID_1 == null ? "" : " AND [BankUniqueID] LIKE " + MyCode.Utils.valNull(BankUniqueID_1.ToString(), false)) +  (TransPartyBankAccountFK_1 == null ? "" : " AND [TransPartyBankAccountFK] >= " + MyCode.Utils.valNull(TransPartyBankAccountFK_1.ToString(), true)) +  (TransPartyBankAccountFK_2 == null ? "" : " AND [TransPartyBankAccountFK] <= " + MyCode.Utils.valNull(TransPartyBankAccountFK_2.ToString(), true)) 
            ;
           return SQLWhereStr;
       }
       #endif

    }

}
