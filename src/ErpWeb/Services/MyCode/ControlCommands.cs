namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// The row commands the data procedures take after the search text (first, last, or go to the row of an id).
    /// </summary>
    public static class ControlCommands
    {
        public const string First = "'RowFirst'";
        public const string Last = "'RowLast'";
        public const string Goto = "'RowGoto'";
    }
}
