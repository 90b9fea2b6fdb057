namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Statement texts that CRUD.EmployeeTerminatedProcessing.cs builds. UpdateTable(table, sets, versionCondition) is the update of table with
    /// its "[column] = value" list that also sets SysRowVersion: versionCondition goes on from the column's name
    /// (" = @pSysRowVersion WHERE EntryID = @NewEntryID" there).
    /// </summary>
    internal static class STD
    {
        internal static string UpdateTable(string table, string sets, string versionCondition)
        {
            return "UPDATE " + table + " SET " + sets + ", [SysRowVersion]" + versionCondition;
        }
    }
}
