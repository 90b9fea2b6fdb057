namespace ErpWeb.Services.Models
{
    /// <summary>The columns of the table of ExpectedDuration, named by their text (CRUD.ExpectedDuration.cs).</summary>
    internal static class ExpectedDurationColumn
    {
        internal const string EntryID = "EntryID";
        internal const string ExpectedDurationName = "ExpectedDurationName";
        internal const string ExpectedMinutes = "ExpectedMinutes";
        internal const string ExpectedHours = "ExpectedHours";
        internal const string ExpectedDays = "ExpectedDays";
        internal const string ExpectedWeeks = "ExpectedWeeks";
        internal const string ExpectedMonths = "ExpectedMonths";
        internal const string UpdatedBy = "UpdatedBy";
        internal const string UpdatedOn = "UpdatedOn";
        internal const string IsDeleted = "IsDeleted";
    }

    /// <summary>The table of ExpectedDuration and its search query (CRUD.ExpectedDuration.cs).</summary>
    internal static class ExpectedDurationTable
    {
        /// <summary>The table (as ExpectedDuration._TableName).</summary>
        internal static string TABLE => new ExpectedDuration()._TableName;

        /// <summary>
        /// The search of the durations, followed by the search text. A hidden string of the program: declared only so
        /// that its callers compile; it is not in this repository, so it throws when read.
        /// </summary>
        internal static string SEARCH_QUERY { get { throw global::A.OTWB.Hidden(); } }
    }

    /// <summary>SQL markers and messages of CRUD.ExpectedDuration.cs.</summary>
    internal static class MyConstants
    {
        /// <summary>SQL markers named by their text.</summary>
        internal static class SQLConstants
        {
            internal const string AND = " AND ";
            internal const string COMMA = ", ";
            internal const string EQUALS = " = ";
            internal const string ZERO = "0";
            internal const string COUNT_ZERO = "0";
            internal const string SELECT_ALL_FROM = "SELECT * FROM ";
            internal const string WHERE_FIRST_CONDITION = " WHERE ";
        }

        /// <summary>
        /// The messages of the checks. Hidden strings of the program: declared only so that their callers compile; they
        /// are not in this repository, so each throws when read.
        /// </summary>
        internal static class Validation
        {
            internal static string DETAILS_MODIFY { get { throw global::A.OTWB.Hidden(); } }
            internal static string INVALID_ID { get { throw global::A.OTWB.Hidden(); } }
            internal static string INVALID_ROW_VERSION { get { throw global::A.OTWB.Hidden(); } }
            internal static string SEARCH_STRING_LENGTH_MSG { get { throw global::A.OTWB.Hidden(); } }
        }
    }
}
