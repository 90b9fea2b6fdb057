// MyCode members that CRUD.StockSharesHolding-StockSharesPricingHistory.cs (the Stock shares holdings) names and no file held.
// The texts of DefaultRowID, Database.StockDB, UI.SingleEnter, UI.CloseUI_Elements and MyHelper.StockSharesHoldingSelect
// are shown by no file: they are declared like the hidden strings of the program (each throws when read).
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Config
    {
        /// <summary>The row id a delete takes where the record gives none (hidden string).</summary>
        public static string DefaultRowID { get { throw global::A.OTWB.Hidden(); } }
    }

    /// <summary>The databases the program's statements run on, by name.</summary>
    public static class Database
    {
        public static string StockDB { get { throw global::A.OTWB.Hidden(); } }
    }

    /// <summary>Texts of the program's user interface that its SQL texts are cleaned of.</summary>
    public static class UI
    {
        public static string SingleEnter { get { throw global::A.OTWB.Hidden(); } }
        public static string CloseUI_Elements { get { throw global::A.OTWB.Hidden(); } }
    }

    public static partial class Utils
    {
        /// <summary>Runs sql on the named database of the DefaultConnection server; gives the number of rows it touched.</summary>
        public static async Task<int> ExecSQLAsync(string database, string sql)
        {
            using (SqlConnection connection = NewConnection())
            {
                await connection.OpenAsync();
                connection.ChangeDatabase(database);
                using (SqlCommand command = new SqlCommand(sql, connection))
                    return await command.ExecuteNonQueryAsync();
            }
        }
    }
}

namespace ErpWeb.Services.Models
{
    /// <summary>The SQL texts of the Stock records (CRUD.StockSharesHolding-StockSharesPricingHistory.cs).</summary>
    public static class MyHelper
    {
        public static string StockSharesHoldingSelect { get { throw global::A.OTWB.Hidden(); } }
    }
}
