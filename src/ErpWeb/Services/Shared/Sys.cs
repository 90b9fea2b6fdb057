namespace ErpWeb.Services.MyCode
{
    /// <summary>Names of the database objects of the schema Sys read by the entity classes, and the exception log.</summary>
    public static class Sys
    {
        /// <summary>Start of a stored procedure call.</summary>
        public const string SqlScripObt = "EXEC ";

        /// <summary>The SQL values of a zero number and of a false bit (CRUD.2019.cs).</summary>
        public const string Zero = "0";
        public const string False = "0";

        /// <summary>A page size that takes every row (CRUD.589.cs).</summary>
        public const int MaxRecords = int.MaxValue;

        public const string InsuranceSubscription_Sel = "Sys.InsuranceSubscription_Sel";
        public const string InsuranceRatingItem_Search = "Sys.InsuranceRatingItem_Search";

        /// <summary>The configuration table, the document security procedure and its parameters (CRUD.2194.cs).</summary>
        public const string Config = "Sys.Config";
        public const string DocSecurityGet = "Sys.DocSecurityGet";
        public const string UserEntryID = "@UserEntryID";
        public const string sp_Session_ID = "@sp_Session_ID";
        public const string UserSecurityID = "@UserSecurityID";

        /// <summary>The data procedure (its name as a string) and the data procedures of single entities.</summary>
        public static readonly DataSPNames DataSP = new DataSPNames();

        public sealed class DataSPNames
        {
            public readonly string TaxTransTaxNuban = "sys_DataSP_TaxTransTaxNuban";
            public readonly string TaxTransTaxDetails = "sys_DataSP_TaxTransTaxDetails";

            public override string ToString() { return ErpWeb.Services.MyCode.Consts.SysDataSP; }

            public static implicit operator string(DataSPNames names) { return names == null ? null : names.ToString(); }
        }

        /// <summary>Tables of the schema System (read with nameof).</summary>
        public static class System
        {
            public const string tbReminderPhone_PERI = "tbReminderPhone_PERI";
            public const string tbSchoolManager_PERI = "tbSchoolManager_PERI";
        }

        /// <summary>
        /// Writes an exception report of a module to the log.
        /// </summary>
        public static void Exception_Add(string module, string title, string exceptionReport, int userEntryID)
        {
            Utils.LogError(null, module + ": " + title + " (user " + userEntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture) + ")" + global::System.Environment.NewLine + exceptionReport);
        }
    }
}
