/*
 * Turns a caller-supplied SQL query's rows into SupportAttachmentType objects. The async method
 * awaits Utils.V, and the _X method uses Utils.W without awaiting. Both pass the reader to the
 * reader overload, which maps one object per row and disposes the reader. The mapped columns are
 * read by name and include IsRequired, but not SysRef, so the query must return the former and
 * need not return the latter.
 */
namespace ErpWeb.Services.Models
{
	public static partial class DTO
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.SupportAttachmentType>> SupportAttachmentType(string sql)
        {
            // Mapping completes inside the nested call, so this using disposes a reader that has
            // been read to its end.
            using (System.Data.SqlClient.SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
            {
                return SupportAttachmentType(rdr);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static System.Collections.Generic.List<ErpWeb.Services.Models.SupportAttachmentType> SupportAttachmentType_X(string sql)
        {
			// Blocking counterpart with the same null and empty-list outcomes.
			return SupportAttachmentType(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Creates one SupportAttachmentType per remaining row in reader order and disposes the
        /// reader it receives.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.SupportAttachmentType> SupportAttachmentType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader gives null; zero rows give an empty list.
                if (rdr is null) return null;

                System.Collections.Generic.List<ErpWeb.Services.Models.SupportAttachmentType> s = new System.Collections.Generic.List<ErpWeb.Services.Models.SupportAttachmentType>();

                while (rdr.Read())
                {
                    // IsRequired and IsDeleted both go through GetDBBool, and only the audit
                    // columns use the Null-suffixed helpers. A name missing from the result set
                    // throws from the indexer.
                    ErpWeb.Services.Models.SupportAttachmentType ba = new ErpWeb.Services.Models.SupportAttachmentType()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.EntryID]),
                        SupportAttachmentTypeName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.SupportAttachmentTypeName]),
                        IsRequired = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[sysColNames.IsRequired]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.CreatedBy]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.CreatedOn]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.UpdatedBy]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.UpdatedOn]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[sysColNames.IsDeleted]),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[sysColNames.SysRowVersion])
                    };

                    s.Add(ba);
                }
                
                // The count matches the rows read, so three attachment types give three entries.
                return s;
            }
        }

    }
}
