namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Table names of the entities, for SQL written by hand.
    /// </summary>
    public static class Entities
    {
        public const string A15AddressStreet_Table = "tbAddressStreet";
    }
}
