namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// Texts that values read back from the database are compared with (CRUD.ApplicationItem.cs, CRUD.MembershipNoncorporate.cs).
    /// </summary>
    public static class Expressions
    {
        /// <summary>A bit column's false, as DataTable cell.ToString() gives it.</summary>
        public const string IsFalse = "False";
    }
}
