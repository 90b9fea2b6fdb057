using System;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Updates the rows of table that where finds with sets and returns them: I in the three-argument form that
        /// CRUD.PlotOwnerShipAttachment.cs calls (table, sets, where); hands on to K.
        /// </summary>
        public static Task<SqlDataReader> I(string table, string sets, string where)
        {
            return K(table, sets, where);
        }

        /// <summary>
        /// Runs sql (an insert that selects the new row's identity, as DB.InsertSQLWithIdentityReturn makes it) and
        /// returns that identity: M in the one-argument form of CRUD.PlotOwnerShipChangeAttachmentType.cs.
        /// </summary>
        public static async Task<int> M(string sql)
        {
            using (SqlConnection connection = NewConnection())
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    command.CommandTimeout = 0;
                    object identity = await command.ExecuteScalarAsync();
                    return identity == null || identity == DBNull.Value ? 0 : Convert.ToInt32(identity, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }
    }

    /// <summary>
    /// Nullable numbers and dates formatted as their values are (CRUD.PlotOwnerShipAttachment.cs: existing.CreatedOn.ToString(format,
    /// culture); CRUDPlotOwnershipChangeFrom.cs: row.CreatedBy.ToString(culture)); no value gives "", as Nullable's
    /// ToString does.
    /// </summary>
    public static class NullableFormatExtensions
    {
        public static string ToString(this DateTime? value, string format, IFormatProvider provider)
        {
            return value.HasValue ? value.Value.ToString(format, provider) : "";
        }

        public static string ToString(this DateTime? value, IFormatProvider provider)
        {
            return value.HasValue ? value.Value.ToString(provider) : "";
        }

        public static string ToString(this int? value, IFormatProvider provider)
        {
            return value.HasValue ? value.Value.ToString(provider) : "";
        }
    }
}
