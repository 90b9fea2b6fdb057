/*
 * Holds one attachment type row and turns it into text. ToStringUrlParameters builds an
 * ampersand-delimited key=value string, and ToString, ToStringJson and ToStringUrl each rewrite it
 * with plain string replacements. The static ALL and Row* builders return exec statements for the
 * stored procedure named in SysDataSP, passing the session's user and session ids plus an @Action
 * naming the operation. The only query run here is the attachment lookup through DTO by this row's
 * EntryID. SysDataSP is static, so it must be assigned before any builder is used.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System.Threading.Tasks;
    using System.Globalization;

    // PlotOwnerShipAttachmentType
    [Table("tbPlotOwnerShipAttachmentType", Schema = "dbo")]
    public partial class PlotOwnerShipAttachmentType
    {
        /// <summary>
        /// Backing store for SysDataSP; because it is static, one assignment applies to every
        /// instance and every caller.
        /// </summary>
        private static string _sysDataSPName = "";

        public string _ModelName { get { return "PlotOwnerShipAttachmentType"; } }
        public string _TableName {  get { return "tbPlotOwnerShipAttachmentType"; } }
        public string _SelectSQL{ get { return "select * from tbPlotOwnerShipAttachmentType"; } }

        /// <summary>
        /// Decodes &amp;amp;, drops the entity marker, then removes every ampersand, so fields run
        /// together without a separator; EntryID 5, name Deed and IsRequired true give text
        /// starting theid=5PlotOwnerShipAttachmentTypeName=DeedIsRequired=True.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&amp;", "&").Replace("&ent=PlotOwnerShipAttachmentType", "").Replace("&", "");
        }

        /// <summary>
        /// Keeps the ampersands and removes only the entity marker; it also turns &lt;|br|&gt; into
        /// a tab, %2c%20 into %2c plus a space, and %7c into a pipe.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&ent=PlotOwnerShipAttachmentType", "").Replace("<|br|>", "\t").Replace("%2c%20", "%2c ").Replace("%7c", "|");
        }

        /// <summary>
        /// Optional fields appear only when set: EntryID from 1 up, text when non-empty, nullables
        /// when they hold a value. Each is wrapped as &amp;key=value&amp;, so neighbours meet at a
        /// doubled ampersand. IsRequired, IsDeleted and SysRowVersion are always written, so a new
        /// unnamed row begins &amp;ent=PlotOwnerShipAttachmentType&amp;IsRequired=False.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {            
            return ""
            + "&ent=PlotOwnerShipAttachmentType"
            + (EntryID < 1 ? "" : "&theid=" + EntryID + "&")
            + (string.IsNullOrEmpty(PlotOwnerShipAttachmentTypeName) ? "" : "&PlotOwnerShipAttachmentTypeName=" + PlotOwnerShipAttachmentTypeName + "&")
            + "&IsRequired=" + IsRequired.ToString()
            + "&"
            + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "&")
            + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "&")
            + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "&")
            + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "&")
            + "&IsDeleted=" + IsDeleted.ToString()
            + "&SysRowVersion=" + SysRowVersion.ToString()
            + "&"
            + "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("&ent=PlotOwnerShipAttachmentType", "").Replace("&", "");
        }

        /// <summary>
        /// Loads attachments whose AttachmentType equals this EntryID. sqlFilter is appended
        /// verbatim, so it must bring its own connector: EntryID 7 with filter " and IsDeleted = 0"
        /// ends the query with = 7 and IsDeleted = 0.
        /// </summary>
        public virtual async Task<ICollection<PlotOwnerShipAttachment>> PlotOwnerShipAttachmentAttachmentTypes(string sqlFilter = "")
        {
             return await DTO.PlotOwnerShipAttachmentAsync(@"select * from [tbPlotOwnerShipAttachment] where [tbPlotOwnerShipAttachment].[AttachmentType] = " + EntryID + sqlFilter);
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ""
            + " exec " + SysDataSP
            + " @UserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + ",@Action = 'PlotOwnerShipAttachmentTypeAll'"
            + ",@Search = " + MyCode.Utils.valNull(search)
            + ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
            + ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return ""
            + " exec " + SysDataSP
            + " @UserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + ",@Action = 'PlotOwnerShipAttachmentTypeFirst'"
            + ",@Search = " + MyCode.Utils.valNull(search)
            + ",@SearchEntryID = " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return ""
            + " exec " + SysDataSP
            + " @UserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + ",@Action = 'PlotOwnerShipAttachmentTypeLast'"
            + ",@Search = " + MyCode.Utils.valNull(search)
            + ",@SearchEntryID = " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return ""
            + " exec " + SysDataSP
            + " @UserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + ",@Action = 'PlotOwnerShipAttachmentTypePrevious'"
            + ",@Search = " + MyCode.Utils.valNull(search)
            + ",@SearchEntryID = " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return ""
            + " exec " + SysDataSP
            + " @UserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + ",@Action = 'PlotOwnerShipAttachmentTypeNext'"
            + ",@Search = " + MyCode.Utils.valNull(search)
            + ",@SearchEntryID = " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Written as theid only when it is 1 or more, and matched against the attachments'
        /// AttachmentType column by the lookup.
        /// </summary>
        public int EntryID { get; set; }
        // Read by BusinessLogic.PlotEncumberanceProcessingAction-PlotOwnerShipAttachmentType.cs; not columns of this table
        public string AttachmentTypeCode { get; set; }
        public string SysRef { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public string PlotOwnerShipAttachmentTypeName { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get { return _sysDataSPName; } set { _sysDataSPName = value; } }
    }
}
