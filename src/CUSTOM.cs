using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>The project's custom data calls (CRUD.BankReconcilingItems.cs).</summary>
    public static class CUSTOM
    {
        /// <summary>
        /// The audit columns that a new row of this screen gets, as the procedure getSysAuditingData lists them (a row
        /// each: the column, its value sFieldValue, and the count iRowsCount); null when it lists none. The insert of
        /// CRUD.BankReconcilingItems.cs adds them to its columns and values.
        /// </summary>
        public static async Task<DataTable> getSysAuditingData(int screenId, string filter)
        {
            DataTable table = await Utils.GetDTAsync("EXEC getSysAuditingData @ScreenID, @Filter", true,
                new SqlParameter("@ScreenID", screenId),
                new SqlParameter("@Filter", (object)filter ?? System.DBNull.Value));
            return table == null || table.Rows.Count == 0 ? null : table;
        }
    }
}
