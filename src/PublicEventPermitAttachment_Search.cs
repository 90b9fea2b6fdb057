/*
 * Composes an exec statement string for a stored procedure that searches permit attachments,
 * following the same pattern as the attachment-type search. Search starts with the procedure name
 * from SysDataSP, then the session user and session ID, then a named argument for each set filter
 * in a fixed order. Numeric values go to Utils.valNull with true and text values with false. The
 * caller runs the returned string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Utils = ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ErpWeb.Services.Models
{
    #region Search
    /// <summary>
    /// Keeps SysDataSP out of MVC model binding, so posted form or query values cannot replace the
    /// procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PublicEventPermitAttachment_Search
    {
        #region Declarations
        public string SysDataSP { private get; set; } = DB.spRPTData + " ";

        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PublicEventPermitFK_1 { get; set; }
        public int? PublicEventPermitFK_2 { get; set; }
        public string Filename_1 { get; set; }
        public string Filename_2 { get; set; }
        public int? FileSize_1 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_1 { get; set; }
        public string MimeType_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endregion

        #region Search
        public string Search()
        {
            string sqlSearch = "";
            sqlSearch += "exec " + SysDataSP;
            // UserFK is appended as the session returns it, while SessionID goes through
            // SingleQuotesExceptNull first.
            sqlSearch += " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID);
            sqlSearch += ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
            // Example: with PublicEventPermitFK_1 = 12 and FileSize_1 = 0 set, both are appended,
            // because the test is for null and not zero. This gives ", @PublicEventPermitFK_1 = "
            // and ", @FileSize_1 = ", each followed by valNull's result.
            sqlSearch += (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true));
            sqlSearch += (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true));
            sqlSearch += (PublicEventPermitFK_1 == null ? "" : ", @PublicEventPermitFK_1 = " + Utils.valNull(PublicEventPermitFK_1.ToString(), true));
            sqlSearch += (PublicEventPermitFK_2 == null ? "" : ", @PublicEventPermitFK_2 = " + Utils.valNull(PublicEventPermitFK_2.ToString(), true));
            sqlSearch += (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1, false));
            sqlSearch += (FileSize_1 == null ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true));
            sqlSearch += (FileSize_2 == null ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true));
            sqlSearch += (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1, false));
            sqlSearch += (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false));
            sqlSearch += (AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true));
            sqlSearch += (AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true));

            return sqlSearch;
        }
        #endregion

        #region Declarations UI
        #endregion
    }
    #endregion
}//Namespace
