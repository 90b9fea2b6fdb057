/*
 * Maps a row of tbDonationPurpose and supplies text forms of it and SQL command strings that
 * callers run. ToStringUrlParameters builds one bracket-keyed text of the fields, and ToString,
 * ToStringJson and ToStringUrl each rewrite that string by character replacement. The parent
 * record is loaded on the first read through ParentFK and kept in a private field, while child
 * lists are queried on every call. The static methods only compose EXEC text for the procedure
 * named by the static SysDataSP plus All, so setting SysDataSP changes it for every caller.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Represents an entry in table tbDonationPurpose.
    /// </summary>
    [Table("tbDonationPurpose", Schema = "dbo")]
    public partial class DonationPurpose
    {
      
        /// <summary>
        /// Fixed names for this model: _SelectSQL names the single-row procedure, which is separate
        /// from the SysDataSP prefix used by the list methods.
        /// </summary>
        public string _ModelName { get { return "DonationPurpose"; } }
        public string _TableName { get { return "tbDonationPurpose"; } }
        public string _SelectSQL { get { return "spDonationPurposes_SelectSingle"; } }

        // Used for database management purposes.
        public static string SysDataSP { private get; set; } = "spDonationPurposes_";

        /// <summary>
        /// Returns a string containing this instance's properties that can be used as URL parameters.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("\"", "'").Replace("[", "{").Replace("\"", "");
        }

        /// <summary>
        /// Returns a string containing this instance's properties that can be used as URL parameters.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Swaps double quotes for single quotes and square brackets for braces, so [EntryID]:5
            // becomes {EntryID}:5 and "Food" becomes 'Food'. Unlike ToStringUrlParameters, parents
            // are embedded by default.
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("[", "{").Replace("]", "}")
                .Replace("[0-9]\'", "'0").Replace("[a-z]\'", "'a");
        }

        /// <summary>
        /// Returns a string containing this instance's properties that can be used in URL parameters.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Fields are written in a fixed order as [Name]:value pairs. An EntryID below 1 and a
            // null or empty string become null, text and dates are wrapped in double quotes, and
            // numbers and flags are not. With ParentFK set, withParents true embeds the parent's
            // own text, loaded through DonationPurposeParentFK, and false writes only
            // {[EntryID]:n}. A null ParentFK leaves the key out entirely. Example: EntryID 0 and
            // name Food give {[EntryID]:null,[DonationPurposeName]:"Food",...
            string s = "{"
                + (EntryID < 1 ? "[EntryID]:null" : "[EntryID]:" + EntryID.ToString() + "")
                + (string.IsNullOrEmpty(DonationPurposeName) ? ",[DonationPurposeName]:null" : ",[DonationPurposeName]:\"" + DonationPurposeName + "\"")
                + (CreatedBy == null ? ",[CreatedBy]:null" : ",[CreatedBy]:" + CreatedBy.ToString() + "")
                + (CreatedOn == null ? ",[CreatedOn]:null" : ",[CreatedOn]:\"" + CreatedOn.ToString() + "\"")
                + (UpdatedBy == null ? ",[UpdatedBy]:null" : ",[UpdatedBy]:" + UpdatedBy.ToString() + "")
                + (UpdatedOn == null ? ",[UpdatedOn]:null" : ",[UpdatedOn]:\"" + UpdatedOn.ToString() + "\"")
                + ",[IsDeleted]:" + IsDeleted.ToString()
                + ",[SysRowVersion]:" + SysRowVersion.ToString() + ""
                + (ParentFK == null ? "" : withParents ? ",[DonationPurposeParentFK]:" + DonationPurposeParentFK.ToStringUrlParameters(withParents) + "}" : ",[DonationPurposeParentFK]:{[EntryID]:" + ParentFK.ToString() + "}")
                + (string.IsNullOrEmpty(SysRef) ? ",[SysRef]:null" : ",[SysRef]:\"" + SysRef + "\"")
                + "}";
            return s;
        }

        /// <summary>
        /// Returns a string containing this instance's properties that can be used in URL strings.
        /// </summary>
        public string ToStringUrl()
        {
            // Drops every brace and double quote but keeps the square brackets, so
            // {[EntryID]:5,[DonationPurposeName]:"Food"... becomes
            // [EntryID]:5,[DonationPurposeName]:Food... Parents are never embedded, because
            // withParents defaults to false.
            string s = ToStringUrlParameters()
                .Replace("{", "")
                .Replace("}", "")
                .Replace("\"", "");
            return s;
        }

        /// <summary>
        /// Cache for the parent record. It is null both before the first load and when no row was
        /// found.
        /// </summary>
        private DonationPurpose sysDonationPurposeParentFK = null;

        /// <summary>
        /// Retrieves the foreign key instance of DonationPurpose associated with ParentFK.
        /// </summary>
        [InverseProperty("DonationPurposeParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual DonationPurpose DonationPurposeParentFK
        {
            get
            {
                // Returns null without a query when ParentFK is null. Otherwise the first read
                // selects the row whose EntryID equals ParentFK and stores it. A found parent is
                // reused afterwards, even if ParentFK changes later. A missing row leaves the
                // cache null, so the query runs again on the next read.
                return ParentFK == null ? null : sysDonationPurposeParentFK ?? (sysDonationPurposeParentFK = DTO.DonationPurpose_X("SELECT * FROM tbDonationPurpose WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Retrieves the collection of DonationPurpose records foreign key-linked with EntryID.
        /// </summary>
        /// <param name="sqlFilter">SQL string filter</param>
        public async virtual Task<ICollection<DonationPurpose>> DonationPurposeParentFKs(string sqlFilter = "")
        {
            // Queries afresh on every call for records whose ParentFK equals this EntryID,
            // narrowed by sqlFilter. Nothing is cached.
            return await DataHelper.ObjectListAsync<Models.DonationPurpose>(null, "ParentFK", EntryID, sqlFilter);
        }

        /// <summary>
        /// Retrieves the collection of DonationRequest records foreign key-linked with EntryID.
        /// </summary>
        /// <param name="sqlFilter">SQL string filter</param>
        public async virtual Task<ICollection<Models.DonationRequest>> DonationRequestDonationPurposeFKs(string sqlFilter = "")
        {
            // Same lookup against DonationRequest, matching its DonationPurposeFK to this EntryID.
            return await DataHelper.ObjectListAsync<Models.DonationRequest>(null, "DonationPurposeFK", EntryID, sqlFilter);
        }

        /// <summary>
        /// Retrieves all DonationPurposes.
        /// </summary>
        /// <param name="search">Filtering keyword</param>
        /// <param name="pageNo">Current page number</param>
        /// <param name="pageSize">Number of rows per page</param>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Returns command text only, which the caller executes. The user id is inserted
            // unquoted and the session id quoted unless it is null, and both fall back to null
            // when the session has no value. Numbers use the invariant culture, so pageNo 2 and
            // pageSize 25 give @CurrentPage=2, @PageSize=25.
            string sql = "Exec [dbo]." + SysDataSP + "All"
                + " @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @FilterValue=" + MyCode.Utils.valNull(search) + ""
                + ", @CurrentPage=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
            return sql;
        }

        /// <summary>
        /// Returns the EntryID of the first record in all the DonationPurposes.
        /// </summary>
        /// <param name="id">Current EntryID</param>
        /// <param name="search">Filtering keyword</param>
        public static string RowFirst(int id, string search = "")
        {
            // Same procedure and session parameters as ALL, but without paging. The current id
            // goes in @RowStatus, and which row comes back depends on the procedure.
            string sql = "Exec [dbo]." + SysDataSP + "All"
                + " @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @FilterValue=" + MyCode.Utils.valNull(search)
                + ", @RowStatus=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
            return sql;
        }

        /// <summary>
        /// Returns the EntryID of the last record in all the DonationPurposes.
        /// </summary>
        /// <param name="id">Current EntryID</param>
        /// <param name="search">Filtering keyword</param>
        public static string RowLast(int id, string search = "")
        {
            // Passes the current id as @RowEnd to the same procedure.
            string sql = "Exec [dbo]." + SysDataSP + "All"
                + " @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @FilterValue=" + MyCode.Utils.valNull(search)
                + ", @RowEnd=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
            return sql;
        }

        /// <summary>
        /// Returns the EntryID of the record before the provided id in all the DonationPurposes.
        /// </summary>
        /// <param name="id">Current EntryID</param>
        /// <param name="search">Filtering keyword</param>
        public static string RowPrevious(int id, string search = "")
        {
            // Passes the current id as @RowPrevious to the same procedure.
            string sql = "Exec [dbo]." + SysDataSP + "All"
                + " @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @FilterValue=" + MyCode.Utils.valNull(search)
                + ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
            return sql;
        }

        /// <summary>
        /// Returns the EntryID of the record after the provided id in all the DonationPurposes.
        /// </summary>
        /// <param name="id">Current EntryID</param>
        /// <param name="search">Filtering keyword</param>
        public static string RowNext(int id, string search = "")
        {
            // Passes the current id as @RowNext to the same procedure.
            string sql = "Exec [dbo]." + SysDataSP + "All"
                + " @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @FilterValue=" + MyCode.Utils.valNull(search)
                + ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
            return sql;
        }

        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DonationPurposeName { get; set; }
        /// <summary>
        /// Values below 1 are written as null in the text output.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Null means no parent: the parent getter returns null and the text output omits the
        /// parent key.
        /// </summary>
        public int? ParentFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
