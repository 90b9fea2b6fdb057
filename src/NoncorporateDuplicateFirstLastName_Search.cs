/*
 * Builds the text of an exec command for a search stored procedure whose name starts with a
 * settable SysDataSP prefix. The command passes the current session's user entry ID and session
 * ID, followed by two optional entry IDs and a first name and surname. Each of those four is
 * passed through valNull.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Net.Mail;
using System.Xml.Serialization;
using System.Web;
using System.Web.Hosting;
using System.Web.Http;
using System.Web.Http.Description;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NoncorporateDuplicateFirstLastName_Search
    {
        /// <summary>
        /// Default prefix, so the procedure named is
        /// ERP_tbNoncorporateDuplicateFirstLastName_Search unless a caller sets another value.
        /// </summary>
        private string _SysDataSP = "ERP";
        public NoncorporateDuplicateFirstLastName_Search()
        {
        }
        /// <summary>
        /// The getter is private, so callers can set the prefix but not read it back; the Bind
        /// attribute keeps MVC model binding from filling it from request data.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            // Arguments are positional: the two quoted session values come first, then each of the
            // four fields is appended after ", ". The two IDs are passed to valNull with true as
            // the second argument; the names are passed without it.
            return $"exec {SysDataSP}_tbNoncorporateDuplicateFirstLastName_Search '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true)}{", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true)}{", " + ErpWeb.Services.MyCode.Utils.valNull(FirstName_1)}{", " + ErpWeb.Services.MyCode.Utils.valNull(SurName_1)}";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string FirstName_1 { get; set; }
        public string SurName_1 { get; set; }
    }
}
