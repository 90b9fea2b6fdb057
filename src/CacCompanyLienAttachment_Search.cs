using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CacCompanyLienAttachment_Search
    {

        #if REPEAT // built in CacCompanyLienAttachment_Search.Criteria.cs
        int? _EntryID_1;
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        #endif

        #if REPEAT // built in CacCompanyLienAttachment_Search.Criteria.cs
        int? _EntryID_2;
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        #endif

        #if REPEAT // built in CacCompanyLienAttachment_Search.Criteria.cs
        int? _CacCompanyLienFK_1;
        public int? CacCompanyLienFK_1 { get { return _CacCompanyLienFK_1; } set { _CacCompanyLienFK_1 = value; } }
        #endif

        #if REPEAT // built in CacCompanyLienAttachment_Search.Criteria.cs
        int? _CacCompanyLienFK_2;
        public int? CacCompanyLienFK_2 { get { return _CacCompanyLienFK_2; } set { _CacCompanyLienFK_2 = value; } }
        #endif

        #if REPEAT // built in CacCompanyLienAttachment_Search.Criteria.cs
        string _Filename_1;
        public string Filename_1 { get { return _Filename_1; } set { _Filename_1 = value; } }
        #endif

        #if REPEAT // built in CacCompanyLienAttachment_Search.Criteria.cs
        int? _FileSize_1;
        public int? FileSize_1 { get { return _FileSize_1; } set { _FileSize_1 = value; } }
        #endif

        #if REPEAT // built in CacCompanyLienAttachment_Search.Criteria.cs
        int? _FileSize_2;
        public int? FileSize_2 { get { return _FileSize_2; } set { _FileSize_2 = value; } }
        #endif

        #if REPEAT // built in CacCompanyLienAttachment_Search.Criteria.cs
        string _MimeType_1;
        public string MimeType_1 { get { return _MimeType_1; } set { _MimeType_1 = value; } }
        #endif

        #if REPEAT // built in CacCompanyLienAttachment_Search.Criteria.cs
        string _Notes_1;
        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
        #endif

        #if REPEAT // built in CacCompanyLienAttachment_Search.Criteria.cs
        int? _AttachmentType_1;
        public int? AttachmentType_1 { get { return _AttachmentType_1; } set { _AttachmentType_1 = value; } }
        #endif

        #if REPEAT // built in CacCompanyLienAttachment_Search.Criteria.cs
        int? _AttachmentType_2;
        public int? AttachmentType_2 { get { return _AttachmentType_2; } set { _AttachmentType_2 = value; } }
        #endif

        /// <summary>
        /// Stored procedure name used by Search.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #if REPEAT // built in CacCompanyLienAttachment_Search.Criteria.cs
        private string _SysDataSP = "Pro_tbCacCompanyLienAttachment";
        #endif

        /// <summary>
        /// Stored procedure call text built from the values of this search model
        /// </summary>
        public string Search()
        {
            string storedProcedure = "EXEC " + SysDataSP + " "
                    + "@DBLogin = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                    + ",@DBPassword = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                    + (EntryID_1.HasValue ? ",@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                    + (EntryID_2.HasValue ? ",@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                    + (CacCompanyLienFK_1.HasValue ? ",@CacCompanyLienFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CacCompanyLienFK_1.ToString(), true) : "")
                    + (CacCompanyLienFK_2.HasValue ? ",@CacCompanyLienFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CacCompanyLienFK_2.ToString(), true) : "")
                    + (Filename_1 != null ? ",@Filename_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false) : "")
                    + (FileSize_1.HasValue ? ",@FileSize_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) : "")
                    + (FileSize_2.HasValue ? ",@FileSize_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) : "")
                    + (MimeType_1 != null ? ",@MimeType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false) : "")
                    + (Notes_1 != null ? ",@Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "")
                    + (AttachmentType_1.HasValue ? ",@AttachmentType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "")
                    + (AttachmentType_2.HasValue ? ",@AttachmentType_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "")
                    + "";


            return storedProcedure;
        }

    }

}
