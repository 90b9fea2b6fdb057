namespace ErpWeb.Services.Models
{
    /// <summary>Names of data procedures, read by CsvTaxTrans.cs.</summary>
    public static class Def
    {
        public const string BelrelioSP = "BelrelioSP";
    }
}
