namespace ErpWeb.Services.Models
{
    /// <summary>Names of the stored procedures of the searches (TaxFilingProcessingAction_Search.cs).</summary>
    public static class SysParam
    {
        public const string TaxFilingProcessingAction_Control_Search = "TaxFilingProcessingAction_Control_Search";
    }
}
