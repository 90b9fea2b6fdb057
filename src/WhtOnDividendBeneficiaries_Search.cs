/*
 * Holds range filters over dividend withholding-tax beneficiary rows and turns them into a T-SQL
 * EXEC statement for a paging stored procedure. Each column has a _1 start bound and a _2 end
 * bound, and the _2 bound is validated against its _1 partner. Search writes the procedure name in
 * bracket-quoted form and always passes the session's user and session IDs. It then appends only
 * the filters that have values as named parameters. SysDataSP selects the procedure, and the Bind
 * attribute keeps the default model binder from filling it from request data.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WhtOnDividendBeneficiaries_Search
    {
        public WhtOnDividendBeneficiaries_Search()
        {
        }

        #region Table Columns
        /// <summary>
        /// The _1 properties are the lower ends of each range. A null leaves that side open,
        /// because Search then omits the matching parameter entirely.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "WhtOnDividendFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WhtOnDividendFK_1 { get; set; }
        [Display(Name = "Beneficiary")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Beneficiary_1 { get; set; }
        [Display(Name = "StateOfResidence")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StateOfResidence_1 { get; set; }
        /// <summary>
        /// Amounts are shown and edited with six decimal places, for example 1.5 is rendered as
        /// 1.500000.
        /// </summary>
        [Display(Name = "DividendAmount")]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? DividendAmount_1 { get; set; }
        [Display(Name = "WhtDeducted")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        public decimal? WhtDeducted_1 { get; set; }
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }
        /// <summary>
        /// The _2 properties are upper ends. GenericCompare rejects an end below its start:
        /// EntryID_1 = 5 with EntryID_2 = 3 fails with the shown message, while equal values pass.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "WhtOnDividendFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WhtOnDividendFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WhtOnDividendFK_2 { get; set; }
        [Display(Name = "Beneficiary")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Beneficiary_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Beneficiary_2 { get; set; }
        [Display(Name = "StateOfResidence")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StateOfResidence_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? StateOfResidence_2 { get; set; }
        [Display(Name = "DividendAmount")]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "DividendAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? DividendAmount_2 { get; set; }
        [Display(Name = "WhtDeducted")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "WhtDeducted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? WhtDeducted_2 { get; set; }
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillDetailsFK_2 { get; set; }
        #endregion

        /// <summary>
        /// Default procedure run by Search when SysDataSP is never assigned.
        /// </summary>
        string sysDataSP = "WhtOnDividendBeneficiaries_PagerWithStateOfResidenceName";
        public string SysDataSP
        {
            // The getter is private, so within this class only Search reads the procedure name.
            // Outside code can only replace it.
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }
        public string Search()
        {
            return
                " EXEC " + QuoteProcedureName(SysDataSP)
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1.HasValue ? " , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? " , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (WhtOnDividendFK_1.HasValue ? " , @WhtOnDividendFK_1 = " + Utils.valNull(WhtOnDividendFK_1.ToString(), true) : "")
                + (WhtOnDividendFK_2.HasValue ? " , @WhtOnDividendFK_2 = " + Utils.valNull(WhtOnDividendFK_2.ToString(), true) : "")
                + (Beneficiary_1.HasValue ? " , @Beneficiary_1 = " + Utils.valNull(Beneficiary_1.ToString(), true) : "")
                + (Beneficiary_2.HasValue ? " , @Beneficiary_2 = " + Utils.valNull(Beneficiary_2.ToString(), true) : "")
                + (StateOfResidence_1.HasValue ? " , @StateOfResidence_1 = " + Utils.valNull(StateOfResidence_1.ToString(), true) : "")
                + (StateOfResidence_2.HasValue ? " , @StateOfResidence_2 = " + Utils.valNull(StateOfResidence_2.ToString(), true) : "")
                + (DividendAmount_1.HasValue ? " , @DividendAmount_1 = " + Utils.valNull(DividendAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (DividendAmount_2.HasValue ? " , @DividendAmount_2 = " + Utils.valNull(DividendAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (WhtDeducted_1.HasValue ? " , @WhtDeducted_1 = " + Utils.valNull(WhtDeducted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (WhtDeducted_2.HasValue ? " , @WhtDeducted_2 = " + Utils.valNull(WhtDeducted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (BillDetailsFK_1.HasValue ? " , @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true) : "")
                + (BillDetailsFK_2.HasValue ? " , @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true) : "")
                ;
        }

        /// <summary>
        /// Brackets every dot-separated part of a name. For example, dbo.[My]]Proc] splits into dbo
        /// and [My]]Proc], the second is unwrapped to My]Proc, and the result is [dbo].[My]]Proc].
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                // Trimming lets spacing around dots, as in "dbo . Proc", still yield [dbo].[Proc].
                string part = parts[i].Trim();
                // The length check keeps a lone "[" from counting as already wrapped. It is
                // escaped as ordinary text instead, giving "[[]".
                if (part.Length > 1 && part[0] == '[' && part[part.Length - 1] == ']')
                {
                    // Stripping existing brackets and undoing their doubled ]] avoids
                    // double-wrapping parts that arrive already quoted.
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                }
                // Doubling every ] before wrapping keeps a ] inside the name from closing the
                // bracketed identifier early.
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            // Parts are rejoined in their original order with the same dot separators.
            return string.Join(".", parts);
        }
    }

}
