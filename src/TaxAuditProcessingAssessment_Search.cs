using System.Globalization;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxAuditProcessingAssessment_Search
    {
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public System.Nullable<int> EntryID_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "TaxAuditProcessingFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> TaxAuditProcessingFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "IncomeSourceFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> IncomeSourceFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "TaxableItemFK")]
        public System.Nullable<int> TaxableItemFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyFK")]
        public System.Nullable<int> CurrencyFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "TaxableAmount")]
        public System.Nullable<decimal> TaxableAmount_1  { get; set; }
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "TaxPayableAmount")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public System.Nullable<decimal> TaxPayableAmount_1  { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "PayableDueDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> PayableDueDate_1  { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(2000)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
        public System.Nullable<int> BillDetailsFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "TaxAuditProcessingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "TaxAuditProcessingFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> TaxAuditProcessingFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IncomeSourceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "IncomeSourceFK")]
        public System.Nullable<int> IncomeSourceFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "TaxableItemFK")]
        [GenericCompare(CompareToPropertyName = "TaxableItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> TaxableItemFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyFK")]
        public System.Nullable<int> CurrencyFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "TaxableAmount")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "TaxableAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public System.Nullable<decimal> TaxableAmount_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "TaxPayableAmount")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "TaxPayableAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public System.Nullable<decimal> TaxPayableAmount_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "PayableDueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "PayableDueDate")]
        public System.Nullable<System.DateTime> PayableDueDate_2 { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(2000)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
        public System.Nullable<int> BillDetailsFK_2 { get; set; }

        private string sysDataSP = "[Search_TaxAuditProcessingAssessment]";
        public string SysDataSP
        {
            private get { return this.sysDataSP; }
            set { this.sysDataSP = value; }
        }

        private static string QuoteProcedureName(string name)
        {
            var parts = new System.Collections.Generic.List<string>();
            var part = new System.Text.StringBuilder();
            int i = 0;
            while (i < name.Length)
            {
                char c = name[i];
                if (c == '[')
                {
                    i++;
                    while (i < name.Length)
                    {
                        if (name[i] == ']')
                        {
                            if (i + 1 < name.Length && name[i + 1] == ']') { part.Append(']'); i += 2; continue; }
                            i++;
                            break;
                        }
                        part.Append(name[i++]);
                    }
                }
                else if (c == '.') { parts.Add(part.ToString()); part.Clear(); i++; }
                else { if (!char.IsWhiteSpace(c)) part.Append(c); i++; }
            }
            parts.Add(part.ToString());
            var quoted = new System.Collections.Generic.List<string>();
            foreach (string p in parts)
                quoted.Add(p.Length == 0 ? "" : "[" + p.Replace("]", "]]") + "]");
            return string.Join(".", quoted);
        }

        #if REPEAT // built in TaxAuditProcessingAssessment.cs
        public string Search()
        {
            return "EXEC " + QuoteProcedureName(SysDataSP ?? "") + " @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @PageID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ((this.EntryID_1.HasValue) ? ", @EntryID=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "")
				    + ((this.EntryID_2.HasValue) ? ", @EntryID2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true) : "")
				    + ((this.TaxAuditProcessingFK_1.HasValue) ? ", @TaxAuditProcessingFK=" + MyCode.Utils.valNull(this.TaxAuditProcessingFK_1.ToString(), true) : "")
				    + ((this.TaxAuditProcessingFK_2.HasValue) ? ", @TaxAuditProcessingFK2=" + MyCode.Utils.valNull(this.TaxAuditProcessingFK_2.ToString(), true) : "")
				    + ((this.IncomeSourceFK_1.HasValue) ? ", @IncomeSourceFK=" + MyCode.Utils.valNull(this.IncomeSourceFK_1.ToString(), true) : "")
				    + ((this.IncomeSourceFK_2.HasValue) ? ", @IncomeSourceFK2=" + MyCode.Utils.valNull(this.IncomeSourceFK_2.ToString(), true) : "")
				    + ((this.TaxableItemFK_1.HasValue) ? ", @TaxableItemFK=" + MyCode.Utils.valNull(this.TaxableItemFK_1.ToString(), true) : "")
				    + ((this.TaxableItemFK_2.HasValue) ? ", @TaxableItemFK2=" + MyCode.Utils.valNull(this.TaxableItemFK_2.ToString(), true) : "")
				    + ((this.CurrencyFK_1.HasValue) ? ", @CurrencyFK=" + MyCode.Utils.valNull(this.CurrencyFK_1.ToString(), true) : "")
				    + ((this.CurrencyFK_2.HasValue) ? ", @CurrencyFK2=" + MyCode.Utils.valNull(this.CurrencyFK_2.ToString(), true) : "")
				    + ((this.TaxableAmount_1.HasValue) ? ", @TaxableAmount=" + MyCode.Utils.valNull(this.TaxableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				    + ((this.TaxableAmount_2.HasValue) ? ", @TaxableAmount2=" + MyCode.Utils.valNull(this.TaxableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				    + ((this.TaxPayableAmount_1.HasValue) ? ", @TaxPayableAmount=" + MyCode.Utils.valNull(this.TaxPayableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				    + ((this.TaxPayableAmount_2.HasValue) ? ", @TaxPayableAmount2=" + MyCode.Utils.valNull(this.TaxPayableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				    + ((this.PayableDueDate_1.HasValue) ? ", @PayableDueDate=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.PayableDueDate_1)) : "")
				    + ((this.PayableDueDate_2.HasValue) ? ", @PayableDueDate2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.PayableDueDate_2)) : "")
				    + ((this.BillDetailsFK_1.HasValue) ? ", @BillDetailsFK=" + MyCode.Utils.valNull(this.BillDetailsFK_1.ToString(), true) : "")
				    + ((this.BillDetailsFK_2.HasValue) ? ", @BillDetailsFK2=" + MyCode.Utils.valNull(this.BillDetailsFK_2.ToString(), true) : "")
				;
        }
        #endif
    }
}
