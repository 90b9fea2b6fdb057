/*
 * Runs plain SQL against tbCpAddition through three static methods that each open their own
 * connection and share no state. One lists the unassigned rows that are not deleted, one writes a
 * ResponsibleBody onto each listed row by EntryID and updates the objects in place, and one
 * hard-deletes every row holding a given ResponsibleBody.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services
{
    /// <summary>
    /// The CpAddition rows of a reported compliance record (BusinessLogic.ComplianceReport-CpDriverToDestination.cs, hooks of ComplianceReported): rows entered by hand
    /// wait with no ResponsibleBody; when a ComplianceReported is created they are loaded onto it (their ResponsibleBody
    /// set to the record's), and when it is deleted the rows with its ResponsibleBody go with it.
    /// </summary>
    public static class CpAdditionController
    {
        public static List<CpAddition> GetCpAdditionByManual(CrudModel crud)
        {
            var list = new List<CpAddition>();
            using (var con = Utils.NewConnection())
            using (var cmd = new SqlCommand("SELECT [EntryID], [ResponsibleBody] FROM [dbo].[tbCpAddition] WHERE [ResponsibleBody] IS NULL AND [IsDeleted] = 0", con))
            {
                con.Open();
                using (var rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // Column 0 must be an int column or GetInt32 throws. The WHERE clause
                        // makes column 1 always NULL, so every item comes back with
                        // ResponsibleBody null. When no rows match, the result is an empty list,
                        // not null.
                        list.Add(new CpAddition { EntryID = rdr.GetInt32(0), ResponsibleBody = rdr.IsDBNull(1) ? null : rdr.GetValue(1).ToString() });
                    }
                }
            }
            return list;
        }

        public static async Task AddToComplianceReportedByLoad(CrudModel crud, List<CpAddition> rows, long responsibleBody)
        {
            using (var con = Utils.NewConnection())
            {
                await con.OpenAsync();
                foreach (var row in rows)
                {
                    // Each row gets its own UPDATE on the one open connection, with no
                    // transaction. An error on the third row therefore leaves the first two
                    // changed, both in the table and in the list, and the rest untouched. Rows are
                    // matched only by EntryID, so a row that already has a ResponsibleBody is
                    // overwritten.
                    using (var cmd = new SqlCommand("UPDATE [dbo].[tbCpAddition] SET [ResponsibleBody] = @ResponsibleBody, [UpdatedBy] = @UpdatedBy, [UpdatedOn] = GETDATE() WHERE [EntryID] = @EntryID", con))
                    {
                        cmd.Parameters.Add(new SqlParameter("@ResponsibleBody", responsibleBody.ToString()));
                        cmd.Parameters.Add(new SqlParameter("@UpdatedBy", crud.GetUserId()));
                        cmd.Parameters.Add(new SqlParameter("@EntryID", row.EntryID));
                        await cmd.ExecuteNonQueryAsync();
                    }
                    // This is set only after the UPDATE returns, so the object matches what was
                    // written. For example, the long 42 becomes "42", the same text that was sent
                    // as the parameter.
                    row.ResponsibleBody = responsibleBody.ToString();
                }
            }
        }

        public static int RemoveFromDB(CrudModel crud, CpAddition filter)
        {
            using (var con = Utils.NewConnection())
            using (var cmd = new SqlCommand("DELETE FROM [dbo].[tbCpAddition] WHERE [ResponsibleBody] = @ResponsibleBody", con))
            {
                // This deletes outright and ignores IsDeleted. A null ResponsibleBody leaves the
                // parameter with no value, which SqlClient rejects when the command runs, so
                // unassigned rows cannot be removed this way.
                cmd.Parameters.Add(new SqlParameter("@ResponsibleBody", filter.ResponsibleBody));
                con.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
