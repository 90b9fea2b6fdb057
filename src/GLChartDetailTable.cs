/*
 * Holds nine table-name strings in one static array shared across the whole application.
 */
using System.Web;

namespace ErpWeb.Services.Models
{
    public static class GLChartDetailTable
    {
        public static string[] DetTables = { "glChartAsset", "glChartLiability", "glChartEquity", "glChartIncome", "glChartDirectExpense", "glChartIndirectExpense", "glChartCash", "glChartBank", "glChartCreditCard"  };
    }
}
