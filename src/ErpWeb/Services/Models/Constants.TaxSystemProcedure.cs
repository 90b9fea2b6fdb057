namespace ErpWeb.Services.Models
{
    public static partial class Constants
    {
        /// <summary>The search procedure of TaxTransBillsPayments (TaxTransBillsPayments_Search.Criteria.cs): the hidden string its sibling TaxTransBillsPayments_Search.cs names.</summary>
        public static string StrTaxSystemStoredProcedureName => global::A.OTWB.B(952121);
    }
}
