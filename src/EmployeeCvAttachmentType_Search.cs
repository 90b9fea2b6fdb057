/*
 * Builds a SQL SELECT string over the source named by SysDataSP, called with the session user
 * entry ID and quoted session ID (each defaulting to "0"), then adds one condition per non-null
 * filter property.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeCvAttachmentType_Search
    {
        public string Search()
        {
            string _filterStr;
            // "Where 1=1" lets every later filter be appended the same way, starting with " And".
            _filterStr = "Select *" +
                " from " + SysDataSP + "(" + (MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) + "," +
            (MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))) + ") Where 1=1";
            _filterStr += (EntryID_1 == null ? "" : " And EntryID=" + MyCode.Utils.valNull(EntryID_1.ToString(), true));
            _filterStr += (EntryID_2 == null ? "" : " And EntryID=" + MyCode.Utils.valNull(EntryID_2.ToString(), true));

            _filterStr += (EmployeeCvAttachmentTypeName_1 == null ? "" : " And EmployeeCvAttachmentTypeName=" + MyCode.Utils.valNull(EmployeeCvAttachmentTypeName_1, false));
            _filterStr += (IsRequired_1 == null ? "" : " And IsRequired=" + MyCode.Utils.valNull(IsRequired_1.ToString(), true));

            return _filterStr;
        }
        public string EmployeeCvAttachmentTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        /// <summary>
        /// The Bind attribute excludes this from MVC model binding, so code must set it before
        /// Search runs.
        /// </summary>
        public string SysDataSP { get; set; }
    }


}
