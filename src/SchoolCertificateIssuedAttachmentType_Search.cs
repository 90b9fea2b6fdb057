/*
 * Builds, without running it, the text of a SQL exec call that searches certificate attachment
 * types through the procedure named in SysDataSP. The Bind attribute stops MVC model binding from
 * setting SysDataSP from the request, so code must assign it before Search is called.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SchoolCertificateIssuedAttachmentType_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public String SchoolCertificateIssuedAttachmentTypeName_1 { get; set; }
        public String SchoolCertificateIssuedAttachmentTypeName_2 { get; set; }
        /// <summary>
        /// ToString on a set value yields "True" or "False", and that text is what valNull
        /// receives.
        /// </summary>
        public bool? IsRequired_1 { get; set; }
        public bool? IsRequired_2 { get; set; }
        private String _OrderBy = "SchoolCertificateIssuedAttachmentTypeByDEC";
        public SchoolCertificateIssuedAttachmentType_Search() { }
        public String Search()
        {
            // A missing session user entry falls back to the text null, so the exec still names
            // @EntryID and @SessionID even without a session value.
            String search = "exec " + SysDataSP
                + " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " +  ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " +  ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (SchoolCertificateIssuedAttachmentTypeName_1 == null ? "" : ", @SchoolCertificateIssuedAttachmentTypeName_1 = " +  ErpWeb.Services.MyCode.Utils.valNull(SchoolCertificateIssuedAttachmentTypeName_1, false))
                + (IsRequired_1 == null ? "" : ", @IsRequired_1 = " +  ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true))
            ;
            return search;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
