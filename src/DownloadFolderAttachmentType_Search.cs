/*
 * Holds search filters and builds one text string that Search returns from those filters and the
 * current session. The string is put together in a fixed order: a prefix, the SysDataSP value, the
 * user and session values, and then one fragment for each filter that has a value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    //  ================================================
    //  Create Date : 20.07.2021
    //  Description : Used on Search and Select
    //  ================================================
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DownloadFolderAttachmentType_Search
    {
        /// <summary>
        /// A null filter leaves its fragment out of the string.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public string DocumentDownloadAttachmentTypeName_1 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string DocumentDownloadAttachmentTypeName_2 { get; set; }
        public bool? IsRequired_2 { get; set; }

        /// <summary>
        /// The attribute on the class excludes SysDataSP from MVC model binding, so form input does
        /// not set it.
        /// </summary>
        private string sysDataSP = global::A.OTWB.B(383170);

        public string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : DownloadFolderAttachmentType_Search
        //  ================================================
        public DownloadFolderAttachmentType_Search()
        {
        }

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : Search All
        //  ================================================
        public string Search()
        {
            // Filters with a value add their fragment. For example, with EntryID_1 = 5 and every
            // other filter null, the result is B(5722), then SysDataSP, B(16373), the user value,
            // B(16392), the session value, B(16669) and valNull("5").
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1.HasValue ? global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), isNumeric: true) : "") + (EntryID_2.HasValue ? global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), isNumeric: true) : "") + ((object)DocumentDownloadAttachmentTypeName_1 == null ? "" : global::A.OTWB.B(383239) + Utils.valNull(DocumentDownloadAttachmentTypeName_1)) + (IsRequired_1.HasValue ? global::A.OTWB.B(25044) + Utils.valNull(IsRequired_1.ToString(), isNumeric: true) : "");
        }
    }
}
