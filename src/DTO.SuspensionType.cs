/*
 * Builds a list of SuspensionType objects from a caller-supplied SQL query, one per row. The async
 * entry awaits Utils.V and the _X entry calls Utils.W without awaiting. Both send the reader to
 * the reader overload, which fills the list and disposes the reader. Columns are looked up by
 * name, so each one read below has to be present in the query's result, PayDeductionPercent and
 * IsNokRequired included.
 */
namespace ErpWeb.Services.Models
{
	public static partial class DTO
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.SuspensionType>> SuspensionType(string sql)
        {
            // The reader is read to its end by the nested call before this block disposes it.
            using (System.Data.SqlClient.SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
            {
                return SuspensionType(rdr);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static System.Collections.Generic.List<ErpWeb.Services.Models.SuspensionType> SuspensionType_X(string sql)
        {
			// Synchronous form; it gives back null, an empty list or a filled list exactly as the
			// reader overload does.
			return SuspensionType(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps each remaining row into one SuspensionType in reader order and disposes the passed
        /// reader.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.SuspensionType> SuspensionType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                // The using allows null, so this check runs; a null reader returns null and an
                // empty result returns an empty list.
                if (rdr is null) return null;

                System.Collections.Generic.List<ErpWeb.Services.Models.SuspensionType> s = new System.Collections.Generic.List<ErpWeb.Services.Models.SuspensionType>();

                while (rdr.Read())
                {
                    // PayDeductionPercent is read with GetDBByteNull, the only byte-typed column
                    // among these mappers, so its stored value must fit that helper's type.
                    // IsNokRequired uses GetDBBool like IsDeleted, and a missing column name
                    // throws.
                    ErpWeb.Services.Models.SuspensionType ba = new ErpWeb.Services.Models.SuspensionType()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.EntryID]),
                        SuspensionTypeName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.SuspensionTypeName]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.CreatedBy]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.CreatedOn]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.UpdatedBy]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.UpdatedOn]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[sysColNames.IsDeleted]),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[sysColNames.SysRowVersion]),
                        PayDeductionPercent = ErpWeb.Services.MyCode.Utils.GetDBByteNull(rdr[sysColNames.PayDeductionPercent]),
                        IsNokRequired = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[sysColNames.IsNokRequired])
                    };

                    s.Add(ba);
                }
                
                // Four suspension types in the result give a list of four, in the order the rows
                // were read.
                return s;
            }
        }

    }
}
