using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary> Métodos y propiedades de la instancia a FILTRAR </summary>
    public partial class ProbateAttachment_Search
    {

#region PROPERTIES

        #if REPEAT // built in ProbateAttachment_Search.Criteria.cs
        public System.Nullable<int> EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment_Search.Criteria.cs
        public System.Nullable<int> EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment_Search.Criteria.cs
        public System.Nullable<int> ProbateFK_1 { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment_Search.Criteria.cs
        public System.Nullable<int> ProbateFK_2 { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment_Search.Criteria.cs
        public string Filename_1 { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment_Search.Criteria.cs
        public System.Nullable<int> FileSize_1 { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment_Search.Criteria.cs
        public System.Nullable<int> FileSize_2 { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment_Search.Criteria.cs
        public string MimeType_1 { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment_Search.Criteria.cs
        public string Notes_1 { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment_Search.Criteria.cs
        public System.Nullable<int> AttachmentType_1 { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment_Search.Criteria.cs
        public System.Nullable<int> AttachmentType_2 { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment_Search.Criteria.cs
        private string SysDataSP = "";
        #endif

#endregion

#region METHODS

        public string Search()
        {
            string Sql = "exec " + SysDataSP
                         + " @FieldName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                         + "', @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                         + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                         + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                         + (ProbateFK_1 == null ? "" : ", @ProbateFK_1 = " + Utils.valNull(ProbateFK_1.ToString(), true))
                         + (ProbateFK_2 == null ? "" : ", @ProbateFK_2 = " + Utils.valNull(ProbateFK_2.ToString(), true))
                         + (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1))
                         + (FileSize_1 == null ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true))
                         + (FileSize_2 == null ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true))
                         + (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1))
                         + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1))
                         + (AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true))
                         + (AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true));

            return Sql;
        }

#endregion

    }

}
