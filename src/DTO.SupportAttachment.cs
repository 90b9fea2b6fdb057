/*
 * Maps the rows of a caller-supplied SQL query into SupportAttachment objects. The async method
 * awaits Utils.V for a reader and the _X method calls Utils.W and does not await. Both hand the
 * reader to the reader overload, which builds one object per row and disposes the reader. The
 * mapping reads columns by name, so every name used below has to be in the result set, though
 * their order is free.
 */
namespace ErpWeb.Services.Models
{
	public static partial class DTO
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.SupportAttachment>> SupportAttachment(string sql)
        {
            // The nested call finishes reading every row before this using disposes the reader.
            using (System.Data.SqlClient.SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
            {
                return SupportAttachment(rdr);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static System.Collections.Generic.List<ErpWeb.Services.Models.SupportAttachment> SupportAttachment_X(string sql)
        {
			// Synchronous form that returns the reader overload's result unchanged.
			return SupportAttachment(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Reads each row into one SupportAttachment, in reader order, and takes over disposal of
        /// the passed reader.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.SupportAttachment> SupportAttachment(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                // Reached even when the reader is null, because using permits a null resource; the
                // result is then null, not an empty list.
                if (rdr is null) return null;

                System.Collections.Generic.List<ErpWeb.Services.Models.SupportAttachment> s = new System.Collections.Generic.List<ErpWeb.Services.Models.SupportAttachment>();

                while (rdr.Read())
                {
                    // SupportFK and EntryID use the plain integer helper, while FileSize,
                    // AttachmentType and the audit columns use the Null-suffixed ones. Filename,
                    // MimeType, Notes and SysRef go through GetDBString, and a missing column name
                    // throws from the indexer.
                    ErpWeb.Services.Models.SupportAttachment ba = new ErpWeb.Services.Models.SupportAttachment()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.EntryID]),
                        SupportFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.SupportFK]),
                        Filename = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.Filename]),
                        FileSize = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.FileSize]),
                        MimeType = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.MimeType]),
                        Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.Notes]),
                        AttachmentType = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.AttachmentType]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.CreatedBy]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.CreatedOn]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.UpdatedBy]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.UpdatedOn]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[sysColNames.IsDeleted]),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[sysColNames.SysRowVersion]),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.SysRef])
                    };

                    s.Add(ba);
                }
                
                // Two attachment rows for one issue give a list of two; none give an empty list.
                return s;
            }
        }

    }
}
