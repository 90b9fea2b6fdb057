namespace ErpWeb.Services.Models
{
    public static partial class CommonBusinessLogic
    {
        /// <summary>The word that marks an address level as unknown, as UnknownAddress tests it (BusinessLogic.NoncorporateIdentificationAttachmentType-NoncorporateLocation.cs).</summary>
        public const string UnknownAddressText = "Unknown";
    }
}
