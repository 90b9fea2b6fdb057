/*
 * Builds a T-SQL exec command for a search stored procedure from the session user ID, the session
 * ID and whichever filter properties are non-null, so SysDataSP and the filters must be set before
 * Search is called.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.Validation;
    using System.Data.SqlClient;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourtFilingAttachmentType_Search
    {
        public CourtFilingAttachmentType_Search() {}
        public string Search()
        {
            // Missing session values become "0"; with EntryID_1=5 and EntryID_2=9, the text
            // ",EntryID=5...9" is appended.
            return "exec " + SysDataSP + " SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"0")+ ",SessionID=" + Utils.GetSessionValue(Sessions.SessionID,"0") + (EntryID_1 != null ? ",EntryID=" + Utils.valNull(EntryID_1.ToString(),true) : "" ) + "" + (EntryID_2 != null ? "..." + Utils.valNull(EntryID_2.ToString(),true) : "" ) + "" + (CourtFilingAttachmentTypeName_1 != null ? ",CourtFilingAttachmentTypeName=" + Utils.valNull(CourtFilingAttachmentTypeName_1) : "" ) + "" + (IsRequired_1 != null ? ",IsRequired=" + Utils.valNull(IsRequired_1.ToString(),true) : "" ) + "";
        }
        public string CourtFilingAttachmentTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Search appends this only after the EntryID_1 text, with no name of its own.
        /// </summary>
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        /// <summary>
        /// The Bind attribute keeps MVC model binding from filling this from the request.
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
