using System.Globalization;
using System.Xml.Serialization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsBrarerexAccountStmtTrans_Search 
    {

        #region "Properties"

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="WsBrarerexAccountStmtFK")]
        public int? WsBrarerexAccountStmtFK_1 { get; set; }

        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [System.ComponentModel.DataAnnotations.Display(Name="TransDate")]
        [DataType(DataType.Date)]
        public DateTime? TransDate_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name="ValueDate")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        public DateTime? ValueDate_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [System.ComponentModel.DataAnnotations.Display(Name="Debit")]
        public decimal? Debit_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [System.ComponentModel.DataAnnotations.Display(Name="Credit")]
        public decimal? Credit_1 { get; set; }

        [DataType(DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name="DrBalance")]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        public decimal? DrBalance_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [System.ComponentModel.DataAnnotations.Display(Name="CrBalance")]
        public decimal? CrBalance_1 { get; set; }

        [MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name="Remarks")]
        public string Remarks_1 { get; set; }

        [MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name="Reference")]
        public string Reference_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankSortcode")]
        [MaxLength(50)]
        public string TransPartyBankSortcode_1 { get; set; }

        [MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankAccountNumber")]
        public string TransPartyBankAccountNumber_1 { get; set; }

        [MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Display(Name="TransPartyEmailCsv")]
        public string TransPartyEmailCsv_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name="TransPartyPhoneCsv")]
        [MaxLength(800)]
        public string TransPartyPhoneCsv_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name="BankUniqueID")]
        [MaxLength(100)]
        public string BankUniqueID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankAccountFK")]
        public int? TransPartyBankAccountFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
        public int? EntryID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name="WsBrarerexAccountStmtFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "WsBrarerexAccountStmtFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsBrarerexAccountStmtFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name="TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name="ValueDate")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name="Debit")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Debit_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Debit_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Credit_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name="Credit")]
        public decimal? Credit_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name="DrBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DrBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? DrBalance_2 { get; set; }

        [DataType(DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name="CrBalance")]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CrBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? CrBalance_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name="Remarks")]
        [MaxLength(150)]
        public string Remarks_2 { get; set; }

        [MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name="Reference")]
        public string Reference_2 { get; set; }

        [MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankSortcode")]
        public string TransPartyBankSortcode_2 { get; set; }

        [MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankAccountNumber")]
        public string TransPartyBankAccountNumber_2 { get; set; }

        [MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Display(Name="TransPartyEmailCsv")]
        public string TransPartyEmailCsv_2 { get; set; }

        [MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Display(Name="TransPartyPhoneCsv")]
        public string TransPartyPhoneCsv_2 { get; set; }

        [MaxLength(100)]
        [System.ComponentModel.DataAnnotations.Display(Name="BankUniqueID")]
        public string BankUniqueID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankAccountFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TransPartyBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TransPartyBankAccountFK_2 { get; set; }

        #endregion

        #region "Generics"

        #if REPEAT // built in WsBrarerexAccountStmtTrans_Search.cs
        public string Search()
        {
            return SysDataSP + " "+ Utils.GetSessionValue(Sessions.UserEntryID, "0") + " " + Utils.GetSessionValue(Sessions.SessionID, "0") + " "+ (EntryID_1.HasValue ? " AND EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? " AND EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "") + (WsBrarerexAccountStmtFK_1.HasValue ? " AND WsBrarerexAccountStmtFK >= " + Utils.valNull(WsBrarerexAccountStmtFK_1.ToString(),true) : "") + (WsBrarerexAccountStmtFK_2.HasValue ? " AND WsBrarerexAccountStmtFK <= " + Utils.valNull(WsBrarerexAccountStmtFK_2.ToString(), true) : "") + (TransDate_1.HasValue ? " AND TransDate >= " + Utils.valNull(Utils.ToDateString(TransDate_1)) : "") + (TransDate_2.HasValue ? " AND TransDate <= " + Utils.valNull(Utils.ToDateString(TransDate_2)) : "") + (ValueDate_1.HasValue ? " AND ValueDate >= " + Utils.valNull(Utils.ToDateString(ValueDate_1)) : "") + (ValueDate_2.HasValue ? " AND ValueDate <= " + Utils.valNull(Utils.ToDateString(ValueDate_2)) : "") + (Debit_1.HasValue ? " AND Debit >= " + Utils.valNull(Debit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (Debit_2.HasValue ? " AND Debit <= " + Utils.valNull(Debit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (Credit_1.HasValue ? " AND Credit >= " + Utils.valNull(Credit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (Credit_2.HasValue ? " AND Credit <= " + Utils.valNull(Credit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (DrBalance_1.HasValue ? " AND DrBalance >= " + Utils.valNull(DrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (DrBalance_2.HasValue ? " AND DrBalance <= " + Utils.valNull(DrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (CrBalance_1.HasValue ? " AND CrBalance >= " + Utils.valNull(CrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (CrBalance_2.HasValue ? " AND CrBalance <= " + Utils.valNull(CrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (Remarks_1 != null ? " AND Remarks LIKE " + Utils.valNull(Remarks_1, false) : "") + (Reference_1 != null ? " AND Reference LIKE " + Utils.valNull(Reference_1, false) : "") + (TransPartyBankSortcode_1 != null ? " AND TransPartyBankSortcode LIKE " + Utils.valNull(TransPartyBankSortcode_1, false) : "") + (TransPartyBankAccountNumber_1 != null ? " AND TransPartyBankAccountNumber LIKE " + Utils.valNull(TransPartyBankAccountNumber_1, false) : "") + (TransPartyEmailCsv_1 != null ? " AND TransPartyEmailCsv LIKE " + Utils.valNull(TransPartyEmailCsv_1, false) : "") + (TransPartyPhoneCsv_1 != null ? " AND TransPartyPhoneCsv LIKE " + Utils.valNull(TransPartyPhoneCsv_1, false) : "") + (BankUniqueID_1 != null ? " AND BankUniqueID LIKE " + Utils.valNull(BankUniqueID_1, false) : "") + (TransPartyBankAccountFK_1.HasValue ? " AND TransPartyBankAccountFK >= " + Utils.valNull(TransPartyBankAccountFK_1.ToString(),true) : "") + (TransPartyBankAccountFK_2.HasValue ? " AND TransPartyBankAccountFK <= " + Utils.valNull(TransPartyBankAccountFK_2.ToString(), true) : "");
        }
        #endif

        private string _sysDataSP = "eSysSecuritySelectWithWhere_2_5";
        public string SysDataSP
        {
            set {_sysDataSP = value;}
            private get { return _sysDataSP; }
        }

        #endregion

    }
}
