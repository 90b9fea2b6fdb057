/*
 * Turns the filter properties of an attachment search into one SQL SELECT over the row source
 * named in SysDataSP, called with the session's user entry id and session id. A null filter adds
 * nothing. Each filter that is set adds a column=value condition, in the fixed order of the lines
 * below.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    public partial class EmployeeCvAttachment_Search
    {
        public string Search()
        {
            string _filterStr;
            _filterStr = "Select *" +
                " from " + SysDataSP + "(" + (MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) + "," +
            (MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))) + ") Where 1=1";
            _filterStr += (EntryID_1 == null ? "" : " And EntryID=" + MyCode.Utils.valNull(EntryID_1.ToString(), true));
            // The _2 filters are joined with Or while the rest use And, and SQL evaluates And
            // before Or. With EntryID_1 3, EntryID_2 4 and EmployeeCvFK_1 7, the condition reads
            // 1=1 And EntryID=3 Or EntryID=4 And EmployeeCvFK=7, so moving a line changes which
            // terms group together.
            _filterStr += (EntryID_2 == null ? "" : " Or EntryID=" + MyCode.Utils.valNull(EntryID_2.ToString(), true));
            _filterStr += (EmployeeCvFK_1 == null ? "" : " And EmployeeCvFK=" + MyCode.Utils.valNull(EmployeeCvFK_1.ToString(), true));
            _filterStr += (EmployeeCvFK_2 == null ? "" : " Or EmployeeCvFK=" + MyCode.Utils.valNull(EmployeeCvFK_2.ToString(), true));

            _filterStr += (Filename_1 == null ? "" : " And Filename=" + MyCode.Utils.valNull(Filename_1, false));
            _filterStr += (FileSize_1 == null ? "" : " And FileSize=" + MyCode.Utils.valNull(FileSize_1.ToString(), true));
            _filterStr += (FileSize_2 == null ? "" : " Or FileSize=" + MyCode.Utils.valNull(FileSize_2.ToString(), true));
            _filterStr += (MimeType_1 == null ? "" : " And MimeType=" + MyCode.Utils.valNull(MimeType_1, false));
            _filterStr += (Notes_1 == null ? "" : " And Notes=" + MyCode.Utils.valNull(Notes_1, false));
            _filterStr += (AttachmentType_1 == null ? "" : " And AttachmentType=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true));
            _filterStr += (AttachmentType_2 == null ? "" : " Or AttachmentType=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true));

            return _filterStr;
        }
    }


}
