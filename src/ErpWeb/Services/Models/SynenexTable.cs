namespace ErpWeb.Services.Models
{
    /// <summary>Names of the tables of the Synenex module (CRUD.WsSynenexUserNameReset-VerificationRole.cs).</summary>
    public static class SynenexTable
    {
        public const string VerificationRole = "tbVerificationRole";
    }
}
