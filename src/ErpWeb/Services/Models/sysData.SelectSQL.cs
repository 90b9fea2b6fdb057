namespace ErpWeb.Services.Models
{
    /// <summary>SQL of the sysData models, read by CaseInvitationAttachment.cs.</summary>
    public static class sysData
    {
        /// <summary>The SQL that selects the rows of the table behind the model.</summary>
        public static string SysDataSelectSQLfn(string tableName, string modelName)
        {
            return "SELECT * FROM " + tableName;
        }
    }
}
