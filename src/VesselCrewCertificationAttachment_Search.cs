using System.Data.SqlClient;
using System.Diagnostics;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
    public partial class VesselCrewCertificationAttachment_Search
    {

        #if REPEAT // built in VesselCrewCertificationAttachment_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "pgVesselCrewCertificationAttachmentRows";
        #endif

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _VesselCrewCertificationFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _VesselCrewCertificationFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType_2;



        #if REPEAT // built in VesselCrewCertificationAttachment_Search.Criteria.cs
        public VesselCrewCertificationAttachment_Search()
        {
        }
        #endif





        #if REPEAT // built in VesselCrewCertificationAttachment_Search.Criteria.cs
        public string Search()
        {
            return "SELECT * " +
                $"FROM {SysDataSP}(" +
                $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, " +
                $"{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))}) p WHERE 1=1" +
                $"{(!EntryID_1.HasValue ? "" : $" AND p.EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(), true))}" +
                $"{(!EntryID_2.HasValue ? "" : $" AND p.EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(), true))}" +
                $"{(!VesselCrewCertificationFK_1.HasValue ? "" : $" AND p.VesselCrewCertificationFK >= " + MyCode.Utils.valNull(VesselCrewCertificationFK_1.ToString(), true))}" +
                $"{(!VesselCrewCertificationFK_2.HasValue ? "" : $" AND p.VesselCrewCertificationFK <= " + MyCode.Utils.valNull(VesselCrewCertificationFK_2.ToString(), true))}" +
                $"{(Filename_1 == null ? "" : $" AND p.Filename LIKE " + MyCode.Utils.valNull(Filename_1, false))}" +
                $"{(!FileSize_1.HasValue ? "" : $" AND p.FileSize >= " + MyCode.Utils.valNull(FileSize_1.ToString(), true))}" +
                $"{(!FileSize_2.HasValue ? "" : $" AND p.FileSize <= " + MyCode.Utils.valNull(FileSize_2.ToString(), true))}" +
                $"{(MimeType_1 == null ? "" : $" AND p.MimeType LIKE " + MyCode.Utils.valNull(MimeType_1, false))}" +
                $"{(Notes_1 == null ? "" : $" AND p.Notes LIKE " + MyCode.Utils.valNull(Notes_1, false))}" +
                $"{(!AttachmentType_1.HasValue ? "" : $" AND p.AttachmentType >= " + MyCode.Utils.valNull(AttachmentType_1.ToString(), true))}" +
                $"{(!AttachmentType_2.HasValue ? "" : $" AND p.AttachmentType <= " + MyCode.Utils.valNull(AttachmentType_2.ToString(), true))}";
        }
        #endif

    }
}
