namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Filters of the child-record loads of CommonBusinessLogic's checks.
    /// </summary>
    public static class DBCBL
    {
        /// <summary>The rows a check counts: those not deleted.</summary>
        public const string CompareOp = "IsDeleted = 0";
    }
}
