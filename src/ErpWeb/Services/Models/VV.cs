namespace ErpWeb.Services.Models
{
    /// <summary>The table of BirthRegistrationFee and the default page size of its lists (CRUD.BirthRegistrationFee.cs).</summary>
    public static class VV
    {
        public const string APP = "[dbo].[tbBirthRegistrationFee]";
        public const int pageLimitListing = 25;
    }
}
