/*
 * Models one attachment-type row: it holds the row's columns, writes them out as a hand-built
 * JSON-style string, and builds exec strings for the stored procedure named in SysDataSP.
 * ToStringUrlParameters is the only serializer, and ToString, ToStringJson and ToStringUrl each
 * reshape its output by string replacement. The static query builders all start with the session
 * user and session ID read through Utils, and they differ only in their last named parameter.
 * SysDataSP is static, so assigning it changes the procedure for every later call in the process.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using System.Globalization;
using System.ComponentModel.DataAnnotations;                // [Key]
using System.ComponentModel.DataAnnotations.Schema;         // [Table]
using System.Data.SqlClient;                                // SqlParameter
using System.Data;                                          // DataTable
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbTitleDocValidationAppnAttachmentType", Schema = "dbo")]
    public partial class TitleDocValidationAppnAttachmentType
    {
        #region Attributes
        //children
        public virtual async Task<ICollection<TitleDocValidationAppnAttachment>> TitleDocValidationAppnAttachmentAttachmentTypes(string sqlFilter = "") { return (DTO.TitleDocValidationAppnAttachment_X(sqlFilter + " AND [AttachmentType] = " + EntryID.ToString())); }
        #endregion Attributes

        #region Methods
        public string _ModelName { get { return "TitleDocValidationAppnAttachmentType"; } }
        public string _TableName { get { return "tbTitleDocValidationAppnAttachmentType"; } }
        /// <summary>
        /// The trailing space lets a caller append a clause straight onto the text; WITH (NOLOCK)
        /// reads without waiting on row locks.
        /// </summary>
        public string _SelectSQL { get { return @"SELECT * FROM [dbo].[tbTitleDocValidationAppnAttachmentType] WITH (NOLOCK) "; } }

        public override string ToString()
        {
            // Escapes each double quote with a backslash, then strips opening braces and every
            // comma, so fields run together, e.g. {"EntryID":5,...} becomes \"EntryID\":5...
            return ToStringUrlParameters().Replace("\"", "\\\"").Replace("{", "").Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The flag is only passed through, because this class's serializer writes no parent
            // objects; True/False are lowered to JSON literals, commas are kept, and any "System."
            // text is removed from values.
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("{", "").Replace("False", "false").Replace("True", "true").Replace("System.", "");
        }

        /// <summary>
        /// Builds the object by concatenation: unset optional fields are skipped, and every written
        /// field ends with a comma, so the text always ends ",}".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string sParameters = "";
            sParameters += "{";                                                 // json object
            // An EntryID below 1 is left out entirely, so a zero id yields no EntryID key.
            sParameters += EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString() + ",";
            sParameters += string.IsNullOrEmpty(TitleDocValidationAppnAttachmentTypeName) ? "" : "\"TitleDocValidationAppnAttachmentTypeName\":" + "\"" + TitleDocValidationAppnAttachmentTypeName + "\"" + ",";
            // Non-nullable columns are always written; bool.ToString gives "True" or "False".
            sParameters += "\"IsRequired\":" + IsRequired.ToString() + ",";
            sParameters += !CreatedBy.HasValue ? "" : "\"CreatedBy\":" + CreatedBy.ToString() + ",";
            // Dates and numbers are written unquoted, and DateTime.ToString follows the current
            // culture.
            sParameters += !CreatedOn.HasValue ? "" : "\"CreatedOn\":" + CreatedOn.ToString() + ",";
            sParameters += !UpdatedBy.HasValue ? "" : "\"UpdatedBy\":" + UpdatedBy.ToString() + ",";
            sParameters += !UpdatedOn.HasValue ? "" : "\"UpdatedOn\":" + UpdatedOn.ToString() + ",";
            sParameters += "\"IsDeleted\":" + IsDeleted.ToString() + ",";
            sParameters += "\"SysRowVersion\":" + SysRowVersion.ToString() + ",";
            sParameters += "}";                                                 // json object
            return sParameters;
        }

        public string ToStringUrl()                      
        {
            // Strips braces and commas but keeps the quotes unescaped, unlike ToString.
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
        }

        /// <summary>
        /// The private getter means only this class reads the name, though any caller may replace
        /// it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "nspTitleDocValidationAppnAttachmentType_SD";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Paging values use the invariant culture, so the defaults give "@PageNo=1,
            // @PageSize=25"; the search text goes through Utils.valNull first.
            return "exec " + SysDataSP + " " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @RowsSearch=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @RowsSearch=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @RowsSearch=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @RowsSearch=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @RowsSearch=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion Methods
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// The serializer and the child query both read this key.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Written on every serialization, even when zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string TitleDocValidationAppnAttachmentTypeName { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
