/*
 * Maps bore-hole usage rows and usage-type rows from a SqlDataReader into lists. Each type has a
 * reader mapper and wrappers that obtain the reader, either awaited through Utils.V or blocking
 * through Utils.W in the _X methods. The mappers find columns through Constants._EntryID and
 * entries of ColumnNames.Names, and convert each value with a Utils.GetDB helper.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

    public static partial class DTO
    {

        /// <summary>
        /// unawaited
        /// </summary>
        public static List<BoreHoleUsage> BoreHoleUsage_X(string sql)
        { return DTO.BoreHoleUsage(Utils.W(sql)); }

				 public static List<BoreHoleUsage> BoreHoleUsage(SqlDataReader rdr)
        {
            // The using block disposes the reader when the list is returned or when a conversion
            // throws, so callers cannot read it afterwards. C# accepts a null resource here and
            // skips the disposal.
            using (rdr)
            {
                // A null reader gives null, not an empty list, so callers must tell the two
                // results apart.
                if (rdr == null) { return null; }
                List<BoreHoleUsage> s = new List<BoreHoleUsage>();

                // Read returns false after the last row, so a result with no rows gives an empty
                // list, not null.
                while (rdr.Read())
                {
                    // Indices 448 to 453 are shared with the type mapper below, so both queries
                    // must use the same column names at those positions. The nullable fields use
                    // the helpers that take no second argument.
                    BoreHoleUsage ba = new BoreHoleUsage
                    {
                        EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
                        BoreHoleFK = Utils.GetDBInt32(rdr[ColumnNames.Names[445]], 0),
                        BoreHoleUsageTypeFK = Utils.GetDBInt32(rdr[ColumnNames.Names[446]], 0),
                        Notes = Utils.GetDBString(rdr[ColumnNames.Names[447]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[ColumnNames.Names[448]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[449]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[ColumnNames.Names[450]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[451]]),
                        IsDeleted = Utils.GetDBBool(rdr[ColumnNames.Names[452]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[ColumnNames.Names[453]], 0),
                        SysRef = Utils.GetDBString(rdr[ColumnNames.Names[454]], "")
                    };
                    // Rows keep the order the query returns them in, and duplicate rows become
                    // duplicate entries.
                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Awaits Utils.V and feeds the reader to the mapper below. Nothing is caught, so failures
        /// surface through the returned task.
        /// </summary>
        public static async Task<List<BoreHoleUsageType>> BoreHoleUsageType(string sql)
        { return DTO.BoreHoleUsageType(await Utils.V(sql)); }

        /// <summary>
        /// unawaited
        /// </summary>
        public static List<BoreHoleUsageType> BoreHoleUsageType_X(string sql)
        { return DTO.BoreHoleUsageType(Utils.W(sql)); }

				 public static List<BoreHoleUsageType> BoreHoleUsageType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // As above, a null reader returns null, and the using block disposes a non-null
                // reader on every exit.
                if (rdr == null) { return null; }
                List<BoreHoleUsageType> s = new List<BoreHoleUsageType>();

                while (rdr.Read())
                {
                    // This mapper reads index 455 but not 445 to 447 or 454. Its result set
                    // therefore needs only the name column, the entry id and the shared audit
                    // columns.
                    BoreHoleUsageType ba = new BoreHoleUsageType
                    {
                        EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
                        BoreHoleUsageTypeName = Utils.GetDBString(rdr[ColumnNames.Names[455]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[ColumnNames.Names[448]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[449]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[ColumnNames.Names[450]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[451]]),
                        IsDeleted = Utils.GetDBBool(rdr[ColumnNames.Names[452]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[ColumnNames.Names[453]], 0)
                    };
                    s.Add(ba);
                }
                return s;
            }
        }

    }
}
