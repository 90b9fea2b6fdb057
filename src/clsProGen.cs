using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class Deaths_Search
    {

        /// <summary>
        /// Not read by the Search method below.
        /// </summary>
        string ModelName = "Deaths";

        public Deaths_Search() {}
        
        /// <summary>
        /// Adds each filter only when it is set, so unset filters send nothing. Each _1/_2 pair is
        /// sent as two separate keys, presumably a lower and upper bound. Dates go through
        /// ToDateString so they are sent as text in a single date format. Values are appended
        /// without URL encoding, so text containing '&amp;' or '=' alters the query string.
        /// </summary>
        #if REPEAT // built in Deaths_Search.cs
        public string Search()
        {
            // The session ID is appended after a bare '&' with no key name, the same as in the
            // other query builders.
            return "?FuncName=" + SysDataSP + "&UserEntryID=" +
          ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&" +
          ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")+
             (EntryID_1 == null ? "" : "&EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : "&EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            (Hospital_1 == null ? "": "&Hospital_1=" + ErpWeb.Services.MyCode.Utils.valNull(Hospital_1.ToString(), true)) +
            (Hospital_2 == null ? "": "&Hospital_2=" + ErpWeb.Services.MyCode.Utils.valNull(Hospital_2.ToString(), true)) +
            (Deceased_1 == null ? "": "&Deceased_1=" + ErpWeb.Services.MyCode.Utils.valNull(Deceased_1.ToString(), true)) +
            (Deceased_2 == null ? "": "&Deceased_2=" + ErpWeb.Services.MyCode.Utils.valNull(Deceased_2.ToString(), true)) +
            (DateOfDeath_1 == null ? "" : "&DateOfDeath_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateOfDeath_1))) +
            (DateOfDeath_2 == null ? "" : "&DateOfDeath_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateOfDeath_2))) +
            (CauseOfDeathFK_1 == null ? "": "&CauseOfDeathFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CauseOfDeathFK_1.ToString(), true)) +
            (CauseOfDeathFK_2 == null ? "": "&CauseOfDeathFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CauseOfDeathFK_2.ToString(), true)) +
            (PrimaryDoctor_1 == null ? "": "&PrimaryDoctor_1=" + ErpWeb.Services.MyCode.Utils.valNull(PrimaryDoctor_1.ToString(), true)) +
            (PrimaryDoctor_2 == null ? "": "&PrimaryDoctor_2=" + ErpWeb.Services.MyCode.Utils.valNull(PrimaryDoctor_2.ToString(), true)) +
            (PlaceOfBurial_1 == null ? "": "&PlaceOfBurial_1=" + ErpWeb.Services.MyCode.Utils.valNull(PlaceOfBurial_1.ToString(), true)) +
            (PlaceOfBurial_2 == null ? "": "&PlaceOfBurial_2=" + ErpWeb.Services.MyCode.Utils.valNull(PlaceOfBurial_2.ToString(), true)) +
            (BillDetailsFK_1 == null ? "": "&BillDetailsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true)) +
            (BillDetailsFK_2 == null ? "": "&BillDetailsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true)) +
            (Applicant_1 == null ? "": "&Applicant_1=" + ErpWeb.Services.MyCode.Utils.valNull(Applicant_1.ToString(), true)) +
              (Applicant_2 == null ? "" : "&Applicant_2=" + ErpWeb.Services.MyCode.Utils.valNull(Applicant_2.ToString(), true));      
        }
        #endif
    }

    public partial class DeathsAttachment_Search
    {

        /// <summary>
        /// Not read by the Search method below.
        /// </summary>
        string ModelName = "DeathsAttachment";

        #if REPEAT // built in DeathsAttachment_Search.cs
        public DeathsAttachment_Search() {}
        #endif
        
        /// <summary>
        /// Filename, MimeType and Notes are sent only as a single _1 value rather than a pair.
        /// Their text is not converted through ToString and is URL encoded, so a '&amp;' in a
        /// file name stays within its parameter.
        /// </summary>
        public string Search()
        {
            return "?FuncName=" + SysDataSP + "&UserEntryID=" +
          ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&" +
          ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")+
             (EntryID_1 == null ? "" : "&EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : "&EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            (DeathsFK_1 == null ? "": "&DeathsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(DeathsFK_1.ToString(), true)) +
            (DeathsFK_2 == null ? "": "&DeathsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(DeathsFK_2.ToString(), true)) +
            (Filename_1 == null ? "" : "&Filename_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(Filename_1))) +
            (FileSize_1 == null ? "": "&FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
            (FileSize_2 == null ? "": "&FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
            (MimeType_1 == null ? "" : "&MimeType_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(MimeType_1))) +
            (Notes_1 == null ? "" : "&Notes_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(Notes_1))) +
            (AttachmentType_1 == null ? "": "&AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
              (AttachmentType_2 == null ? "" : "&AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true));      
        }
    }
}
