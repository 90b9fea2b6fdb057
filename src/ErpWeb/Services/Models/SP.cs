namespace ErpWeb.Services.Models
{
    /// <summary>
    /// SQL pieces of the ExpertiseArea queries: the action that its stored procedure takes first, and the WHERE clauses
    /// (a SELECT up to the key value the caller appends) of the rows it reads.
    /// </summary>
    public static class SP
    {
        /// <summary>Names of the stored procedures, taken with ToString() (CRUD.QuestionBankAnswer-WsTsaRcMdaCollection.cs).</summary>
        public enum SPName
        {
            QuestionBankAnswerINS
        }

        /// <summary>The first argument of the stored procedure: what it does.</summary>
        public static class Clause
        {
            public const string DoAll = "'ALL'";
            public const string GetFirstRow = "'FIRST'";
            public const string GetLastRow = "'LAST'";
            public const string GetPreviousRow = "'PREVIOUS'";
            public const string GetNextRow = "'NEXT'";
            public const string Search = "'SEARCH'";
        }

        public static class WhereClause
        {
            /// <summary>Joins a filter to the clause before it (lower case, as callers compare lower-cased filters with it).</summary>
            public const string AND = " and ";
            public const string ORDER_BY = " ORDER BY ";

            public static class ExpertiseArea
            {
                public const string GetRow = "SELECT * FROM tbExpertiseArea WHERE EntryID = ";
                public const string ParentFK = "SELECT * FROM tbExpertiseArea WHERE ParentFK = ";
            }

            public static class Expertise
            {
                public const string ExpertiseAreaFK = "SELECT * FROM tbExpertise WHERE ExpertiseAreaFK = ";
            }

            public static class VacancyExpertise
            {
                public const string ExpertiseAreaFK = "SELECT * FROM tbVacancyExpertise WHERE ExpertiseAreaFK = ";
            }
        }
    }
}
