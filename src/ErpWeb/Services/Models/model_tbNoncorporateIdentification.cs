namespace ErpWeb.Services.Models
{
    /// <summary>The model name of tbNoncorporateIdentification, read by NoncorporateIdentificationBASE.cs.</summary>
    public static class model_tbNoncorporateIdentification
    {
        public const string ModelName = "NoncorporateIdentification";
    }
}
