namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Table and key column names of the model classes, for the SQL their relations build.
    /// </summary>
    public static partial class DataAccess
    {
        public static class Correspondence
        {
            public const string SqlKeyField = "EntryID";
            public const string SqlSelectFrom = "tbCorrespondence";
            public const string SqlKeyFieldCorrespondenceMode = "CorrespondenceModeFK";
        }

        public static class Customer
        {
            public const string SqlKeyField = "EntryID";
        }
    }
}
