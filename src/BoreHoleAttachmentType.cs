/*
 * Builds text for the attachment-type lookup table and for its stored procedure
 * getBoreHoleAttachmentType. The model formats itself as key=value text and can load the
 * attachments that reference it. Static builders return CALL statements for paging and for
 * single-row navigation, and the search class builds a filtered CALL. Every CALL begins with the
 * user id and session id read from the session, so a session should be set up before these strings
 * are built.
 */
using System;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Both the mapping attribute and _TableName name tbBoreHoleAttachmentType, so rename them
    /// together.
    /// </summary>
    [Table("tbBoreHoleAttachmentType", Schema = "dbo")]
    public  class BoreHoleAttachmentType
    {
        public int EntryID { get; set; }
        public string BoreHoleAttachmentTypeName { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// ToStringUrlParameters writes this value under the key RowVersion, not SysRowVersion.
        /// </summary>
        public long SysRowVersion { get; set; }
    
        /// <summary>
        /// Private and static, so every CALL builder in this class targets the same procedure.
        /// </summary>
        private static string SysDataSP = "getBoreHoleAttachmentType";
        public string _ModelName { get { return "BoreHoleAttachmentType"; } }
        public string _TableName { get { return "tbBoreHoleAttachmentType"; } }

        /// <summary>
        /// TOP 25 is SQL Server syntax, in line with the dbo schema and the SqlParameter used
        /// below.
        /// </summary>
        public string _SelectSQL { get { return "SELECT TOP 25 * FROM tbBoreHoleAttachmentType"; } }
        
        /// <summary>
        /// Braces become brackets and every ampersand is dropped, so pairs run together, e.g.
        /// "[EntryID=5BoreHoleAttachmentTypeName=Core...]".
        /// </summary>
        public override string ToString() { 
            return this.ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&", "");
        }

        /// <summary>
        /// Convert ToStringUrlParameters to JSON string
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            // Order matters: ", " inside values is collapsed before each "&" becomes ", ". For
            // example, "{EntryID=5&IsRequired=True&}" becomes "[EntryID:5, IsRequired:True, ]",
            // trailing separator included.
            return (this.ToStringUrlParameters(withParents)
                .Replace("{", "[")
                .Replace("}", "]")
                .Replace("=", ":")
                .Replace(", ", ",")
                .Replace("&", ", "));
        }
        
        /// <summary>
        /// EntryID is left out when below 1, as for an unsaved row. Null or empty names print as
        /// the literal null, and every pair, including the last, ends with "&amp;" before the
        /// closing brace.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) { 
            return "{"
                + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")
                + (string.IsNullOrEmpty(BoreHoleAttachmentTypeName) ? "BoreHoleAttachmentTypeName=null&" : "BoreHoleAttachmentTypeName=" + BoreHoleAttachmentTypeName + "&")
                + "IsRequired=" + IsRequired.ToString() + "&" 
                + (CreatedBy == null ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&") 
                + (CreatedOn == null ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&") 
                + (UpdatedBy == null ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") 
                + (UpdatedOn == null ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") 
                + "IsDeleted=" + IsDeleted.ToString() + "&" 
                + "RowVersion=" + SysRowVersion.ToString() + "&" 
                + "}";
        }

        /// <summary>
        /// Like ToString but without brackets, giving bare concatenated pairs.
        /// </summary>
        public string ToStringUrl() {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }

        /// <summary>
        /// Parent <-> Child Navigation Property
        /// </summary>
        public virtual async Task<ICollection<BoreHoleAttachment>> BoreHoleAttachmentAttachmentTypes(string sqlFilter = "") {
            // The key is bound through @EntryID rather than spliced into the text. An optional
            // sqlFilter is wrapped in parentheses after AND, so an OR inside it cannot widen the
            // match beyond this type's rows.
            return DTO.BoreHoleAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBoreHoleAttachment] WHERE AttachmentType = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        /// <summary> Normal boring query to list all rows at below
        ///  "SELECT * 
        ///     FROM tbBoreHoleAttachmentType LIMIT 25"
        /// 
        /// AspSP (result):
        /// CALL getBoreHoleAttachmentType(
        ///     UserEntryID, 
        ///     SessionID, 
        ///     "{SearchPropName}IS::likeOrAll::char::NULL::search, 
        ///     pageNumber, 
        ///     pageSize);
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {

            // Argument order is user id, session id, quoted search, page number, page size, with
            // "0" given as the session fallback. Numbers use the invariant culture so the
            // procedure never sees locale digit grouping.
            return "CALL " + SysDataSP + "("
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ", "
                + "\"" + ErpWeb.Services.MyCode.Utils.valNull(search) + "\", "
                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
                + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
    
        /// <summary> Normal boring query to for update a row at below
        ///  "SELECT * 
        ///     FROM tbBoreHoleAttachmentType LIMIT 25"
        /// 
        /// AspSP (result):
        /// CALL getBoreHoleAttachmentType(
        ///     UserEntryID, 
        ///     SessionID, 
        ///     "{SearchPropName}IS::likeOrAll::char::NULL::search, 
        ///     pageNumber, 
        ///     pageSize);
        /// </summary>
        public static string RowFirst(int id, string search = "") {
            // The four row builders differ only in the fourth argument: 1 here, -1 for RowLast, -2
            // for RowPrevious, 2 for RowNext. A page size of 1 and the current id follow it, so
            // RowNext(40) ends "2, 1, 40)".
            return "CALL " + SysDataSP + "("
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ", "
                + "\"" + ErpWeb.Services.MyCode.Utils.valNull(search) + "\", "
                + "1, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Fourth argument -1; otherwise identical to RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "") {
            return "CALL " + SysDataSP + "("
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ", "
                + "\"" + ErpWeb.Services.MyCode.Utils.valNull(search) + "\", "
                + "-1, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Fourth argument -2; the id gives the procedure the current row to step back from.
        /// </summary>
        public static string RowPrevious(int id, string search = "") {
            return "CALL " + SysDataSP + "("
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ", "
                + "\"" + ErpWeb.Services.MyCode.Utils.valNull(search) + "\", "
                + "-2, " + "1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Fourth argument 2; the id gives the procedure the current row to step forward from.
        /// </summary>
        public static string RowNext(int id, string search = "") {
            return "CALL " + SysDataSP + "("
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ", "
                + "\"" + ErpWeb.Services.MyCode.Utils.valNull(search) + "\", "
                + "2, " + "1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        
    } //End Class BoreHoleAttachmentType

    /// <summary> Normal boring query filter result to seach all rows at below
    ///  "SELECT * 
    ///     FROM tbBoreHoleAttachmentType LIMIT 25"
    /// 
    /// AspSP (search result):
    /// CALL getBoreHoleAttachmentType(
    ///     UserEntryID, 
    ///     SessionID,
    ///     filter values);
    /// </summary>
    public class BoreHoleAttachmentType_Search
    {
        /// <summary>
        /// Filter values are passed by position; the _1 and _2 suffixes pair values for the same
        /// column.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public string BoreHoleAttachmentTypeName_1 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string BoreHoleAttachmentTypeName_2 { get; set; }
        public bool? IsRequired_2 { get; set; }
        
        /// <summary>
        /// An instance field here, unlike the static one on the model, but with the same procedure
        /// name.
        /// </summary>
        private string SysDataSP = "getBoreHoleAttachmentType";
        
        public BoreHoleAttachmentType_Search() {
        }

        /// <summary>
        /// Every included filter is always written, even when unset: ?.ToString() passes null to
        /// valNull instead of dropping the argument. This keeps each value in a fixed slot:
        /// EntryID_1, EntryID_2, name, IsRequired. The flag is true for numeric and boolean values
        /// and false for text. A new filter must match the procedure's parameter order.
        /// </summary>
        public string Search() {
            return "CALL " + SysDataSP + "("
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true)
+ ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true)
+ ", " + ErpWeb.Services.MyCode.Utils.valNull(BoreHoleAttachmentTypeName_1, false)
+ ", " + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1?.ToString(), true)
            + ")";
        }
    }//End Class BoreHoleAttachmentType_Search
} //End Namespace
