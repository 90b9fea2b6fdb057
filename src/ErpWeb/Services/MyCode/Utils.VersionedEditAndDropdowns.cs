using System;
using System.Threading.Tasks;
using System.Data.SqlClient;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// The SQL of a versioned edit (CRUD.CacCapitalAllotment-CacCapitalChange.cs: its update hands the result to V): the row that where finds, at the
        /// revision the caller read, gets sets; then the row is selected. The statement's text and the values list are
        /// hidden strings of the caller that the update's sets already hold, so they take no part in it.
        /// </summary>
        public static string rss(string statement, string sets, string table, string values, string revision, string where)
        {
            return "UPDATE " + table + " SET " + sets + " WHERE " + where + " AND RevisionId = " + valNull(revision, true)
                + Environment.NewLine + "SELECT * FROM " + table + " WHERE " + where;
        }

        /// <summary>whenTrue if the condition holds, else whenFalse (CRUD.RevenueAccount-RulingType.cs: its where clause or " 1=1 ").</summary>
        public static string valIIF(bool condition, string whenTrue, string whenFalse)
        {
            return condition ? whenTrue : whenFalse;
        }

        /// <summary>Runs sql (CRUD.RevenueAccount-RulingType.cs: its insert) and returns its reader, as V does.</summary>
        public static Task<SqlDataReader> K(string sql)
        {
            return V(sql);
        }

        /// <summary>The settings object CRUD.RevenueAccount-RulingType.cs makes before each read of its rulings; no member of it is read.</summary>
        public class Settings
        {
        }

        /// <summary>Throws the error the application reports with this message (BusinessLogic.Customer.cs: its checks' catch).</summary>
        public static void ThrowErrorException(string message)
        {
            throw new Models.AppException(message);
        }
    }
}

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>The rows of the configuration table (Get of CRUD.ProbateAssetsLifeInsurancePolicyDistribution-ProbateAssetsMovableItems.cs).</summary>
        public static async Task<System.Collections.Generic.List<Models.Config>> ListTable()
        {
            return Models.DTO.Config(await V(Models.Config.ALL("", 1, N_Rows)));
        }

        /// <summary>The users a drop-down lists (Get of CRUD.ProbateAssetsLifeInsurancePolicyDistribution-ProbateAssetsMovableItems.cs).</summary>
        public static async Task<System.Collections.Generic.List<Models.UserData>> ListDropdown()
        {
            return Models.DTO.UserData(await V(Models.UserData.ALL("", 1, N_Rows)));
        }
    }
}

namespace ErpWeb.Services.MyCode.C
{
    /// <summary>The constants CRUD.LegalProceeding.cs reads as MM.C.Constants.</summary>
    public static class Constants
    {
        /// <summary>The SQL null, "null": the text an empty key stands for, as valNull writes it.</summary>
        public const string NULL = "null";
    }
}

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// valNull in the form CRUD.LegalProceeding.cs calls for its search text (valNull(txt, true, true)); it hands on to
        /// valNull(value, isNumeric), whose literal the third flag does not change.
        /// </summary>
        public static string valNull(string value, bool isNumeric, bool asCondition)
        {
            return valNull(value, isNumeric);
        }
    }
}
