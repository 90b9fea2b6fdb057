namespace ErpWeb.Services.Models
{
    /// <summary>Names of the request parameters (headers) the models read through CS.Params.</summary>
    public static class HDR
    {
        public const string USERENTRYID = "USERENTRYID";
        public const string USERSESSIONID = "USERSESSIONID";
    }
}
