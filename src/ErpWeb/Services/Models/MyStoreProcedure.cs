namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Targets of the CRUD commands of ReversalRequest.
    /// </summary>
    public static class MyStoreProcedure
    {
        /// <summary>The table the ReversalRequest updates and deletes act on.</summary>
        public const string cUpdateReversalRequest = "ReversalRequest";
    }
}
