namespace ErpWeb.Services.MyCode
{
    /// <summary>Pieces of the data procedure calls, read by BilledPreviousYearsArrears.cs.</summary>
    public static class Cons
    {
        /// <summary>The start of a procedure call.</summary>
        public const string DBE = "EXEC ";
    }
}
