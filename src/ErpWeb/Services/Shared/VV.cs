namespace ErpWeb.Services.Models
{
    /// <summary>The table of BirthRegistrationFee and the default page size of its lists (CRUD.1494.cs).</summary>
    public static class VV
    {
        public const string APP = "[dbo].[tbBirthRegistrationFee]";
        public const int pageLimitListing = 25;
    }
}
