/*
 * Describes one attachment type row and builds text from it: query-string and escaped renderings
 * of its fields, a lookup of attachments filtered by its EntryID, and "exec" command strings for
 * paging and row navigation. Every command builder reads the static SysDataSP, so that name must
 * be set before any builder runs. The session user and session IDs are read from the current
 * session at call time.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.Validation;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Security.Cryptography.X509Certificates;
    using System.Threading.Tasks;
    using System.Web;

    [Table("tbCourtFilingAttachmentType", Schema = "dbo")]
    public partial class CourtFilingAttachmentType
    {
        public string _ModelName { get { return "CourtFilingAttachmentType"; }}
        public string _TableName { get { return "tbCourtFilingAttachmentType"; }}
        /// <summary>
        /// Ends with "WHERE " so that callers append a bare condition, as
        /// CourtFilingAttachmentAttachmentTypes does with "AttachmentType=" plus EntryID.
        /// </summary>
        public string _SelectSQL { get{ return "SELECT * FROM [dbo].[viCourtFilingAttachmentType] WITH (NOLOCK) WHERE "; }
        }
        /// <summary>
        /// Escapes each "&amp;" as "&amp;amp;" and then removes every "?" and "=", so
        /// "&amp;EntryID=3" becomes "&amp;amp;EntryID3".
        /// </summary>
        public override string ToString() 
        {
            return ToStringUrlParameters().Replace("&","&amp;").Replace("?","").Replace("=","");
        }
        /// <summary>
        /// The withParents flag is passed through but changes nothing here. After the ToString
        /// escaping, it also replaces "~", "|" and backslash with numeric character references.
        /// </summary>
        public string ToStringJson(bool withParents = true) 
        {
            return ToStringUrlParameters(withParents).Replace("&","&amp;").Replace("?","").Replace("=","")
                .Replace("~", "&#126;")
                .Replace("|", "&#124;")
                .Replace("\\",@"&#92;");
        }
        /// <summary>
        /// Fields holding an empty value are left out: EntryID below 1, a null or empty name, and
        /// null nullable values. IsRequired, IsDeleted and SysRowVersion are always written. For
        /// example, EntryID 3, name "Brief", IsRequired true and everything else unset gives
        /// "?&amp;EntryID=3&amp;CourtFilingAttachmentTypeName=Brief&amp;IsRequired=True&amp;IsDeleted=False&amp;SysRowVersion=0".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) 
        {
            return "?" +
            (EntryID < 1 ? "" : "&EntryID=" + EntryID + "" ) +
            (string.IsNullOrEmpty(CourtFilingAttachmentTypeName) ? "" : "&CourtFilingAttachmentTypeName=" + CourtFilingAttachmentTypeName + "" ) +
            "&IsRequired=" + IsRequired + "" +
            (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "" ) +
            (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "" ) +
            (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "" ) +
            (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "" ) +
            "&IsDeleted=" + IsDeleted +
            "&SysRowVersion=" + SysRowVersion +
            "";
        }
        public string ToStringUrl() 
        {
            return ToStringUrlParameters().Replace("?","");
        }
        public virtual async Task<ICollection<CourtFilingAttachment>> CourtFilingAttachmentAttachmentTypes(string sqlFilter = "")
        {
            ICollection<CourtFilingAttachment> retObj;
                // sqlFilter is appended after a space, so any non-empty filter has to continue the
                // WHERE condition.
                retObj = DTO.CourtFilingAttachment_X(_SelectSQL + "AttachmentType=" + EntryID.ToString()  + " " + sqlFilter);
            return retObj;
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Session IDs fall back to "0" when absent, and only SessionID is quoted. Page number
            // and size use the invariant culture so digit formatting cannot vary with locale.
            return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"0")+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@TableName=tbCourtFilingAttachmentType,@SearchString=" + Utils.valNull(search) + ",@ViewNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"0")+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@TableName=tbCourtFilingAttachmentType,@SearchString=" + Utils.valNull(search) + ",@RowEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            // Differs from RowNext only in stepping backward with @GoNegaRow=-1.
            return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"0")+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@TableName=tbCourtFilingAttachmentType,@SearchString=" + Utils.valNull(search) + ",@GoNegaRow=-1,@GoToRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            // Navigates from the given row ID via @GoNegaRowFromID rather than @GoToRow.
            return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"0")+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@TableName=tbCourtFilingAttachmentType,@SearchString=" + Utils.valNull(search) + ",@GoNegaRow=-1,@GoNegaRowFromID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"0")+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@TableName=tbCourtFilingAttachmentType,@SearchString=" + Utils.valNull(search) + ",@GoPosRow=1,@GoToRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public string CourtFilingAttachmentTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Static, so one procedure name is shared by every instance and by all the static
        /// builders.
        /// </summary>
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
