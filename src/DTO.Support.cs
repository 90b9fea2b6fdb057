/*
 * Reads Support records from a caller-supplied SQL query into a list, one object per returned row.
 * The async entry awaits Utils.V and the _X entry uses Utils.W without awaiting. Both forward the
 * reader to the reader overload, which performs the mapping and disposes the reader. Every column
 * read below is looked up by name through sysColNames, so the query must include all of them,
 * AddressLocationFK, ClientFK and BillDetailsFK among them.
 */
namespace ErpWeb.Services.Models
{
	public static partial class DTO
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.Support>> Support(string sql)
        {
            // The reader overload reads to the end before returning, so this using disposes an
            // already consumed reader.
            using (System.Data.SqlClient.SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
            {
                return Support(rdr);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static System.Collections.Generic.List<ErpWeb.Services.Models.Support> Support_X(string sql)
        {
			// Synchronous variant; its result carries the same null and empty-list meaning as the
			// reader overload.
			return Support(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Converts each remaining row into one Support object in the order received and disposes
        /// the passed reader when done.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.Support> Support(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                // Only a null reader gives null; a query matching no records gives an empty list.
                if (rdr is null) return null;

                System.Collections.Generic.List<ErpWeb.Services.Models.Support> s = new System.Collections.Generic.List<ErpWeb.Services.Models.Support>();

                while (rdr.Read())
                {
                    // ReportedBy, IssueCategoryFK and EntryID use the plain integer helper, while
                    // ParentFK, PriorityFK, ChatGroupFK, ProjectFK, the resolve, review and
                    // confirm columns and the trailing location, client and bill keys use the
                    // Null-suffixed helpers. Initializer assignments run in the order written, and
                    // a missing column name throws at its own line, so the object is never added.
                    ErpWeb.Services.Models.Support ba = new ErpWeb.Services.Models.Support()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.EntryID]),
                        ReportedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.ReportedBy]),
                        CustomerAffectedFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.CustomerAffectedFK]),
                        IssueCategoryFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.IssueCategoryFK]),
                        IssueSummary = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.IssueSummary]),
                        IssueDetails = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.IssueDetails]),
                        ParentFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.ParentFK]),
                        PriorityFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.PriorityFK]),
                        ChatGroupFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.ChatGroupFK]),
                        DateResolved = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.DateResolved]),
                        ReviewedByFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.ReviewedByFK]),
                        DateReviewed = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.DateReviewed]),
                        ConfirmedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.ConfirmedBy]),
                        DateConfirmed = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.DateConfirmed]),
                        ProjectFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.ProjectFK]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.CreatedBy]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.CreatedOn]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.UpdatedBy]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.UpdatedOn]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[sysColNames.IsDeleted]),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[sysColNames.SysRowVersion]),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.SysRef]),
                        AddressLocationFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.AddressLocationFK]),
                        ClientFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.ClientFK]),
                        BillDetailsFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.BillDetailsFK])
                    };

                    // Only fully mapped objects are added, so a row that throws part way leaves no
                    // half-filled entry in the list.
                    s.Add(ba);
                }
                
                // A query returning ten support issues gives a list of ten, in the order the
                // reader produced them.
                return s;
            }
        }

    }
}
