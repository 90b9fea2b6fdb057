namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// The separators of the lists of CRUD.Setup.cs: each value and each "[column] = value" pair is written after
        /// ", " (the lists are cut by 2 characters).
        /// </summary>
        public const string SQLValue = ", ";
        public const string SQLField = ", ";
        /// <summary>
        /// The separator CRUD.BillItemBudget.cs writes before each "column = value" of its set and key lists (the set list is cut by
        /// 2 characters), as ", " in the same lists of the other CRUD files.
        /// </summary>
        public const string br = ", ";
    }
}
