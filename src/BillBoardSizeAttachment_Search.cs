using System.Web;

using System.Data.Entity;
using System.Data.SqlClient;

using System.Xml.Serialization;

using System.Data.OleDb;


using ErpWeb.Services.MyCode;



using Newtonsoft.Json;
using System.Dynamic;

namespace ErpWeb.Services.Models
{
    public partial class BillBoardSizeAttachment_Search
    {
        #region Search

        public BillBoardSizeAttachment_Search() 
        { 
        }

        #if REPEAT // built in BillBoardSizeAttachment_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? BillBoardSizeFK_1 { get; set; }
        public int? BillBoardSizeFK_2 { get; set; }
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
        #endif
        private string _sqlFilter = " A.IsDeleted = 0 ";

        #if REPEAT // built in BillBoardSizeAttachment_Search.Criteria.cs
        public string Search()
{
    return 
            @"exec dbo.p00000_Model @ModeIn=N'model', @DataspaceIn=N'" + SysDataSP + @"', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + @", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @"" + 
	(EntryID_1 != null ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + 
	(EntryID_2 != null ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + 
	(BillBoardSizeFK_1 != null ? ", @BillBoardSizeFK_1=" + Utils.valNull(BillBoardSizeFK_1.ToString(), true) : "") + 
	(BillBoardSizeFK_2 != null ? ", @BillBoardSizeFK_2=" + Utils.valNull(BillBoardSizeFK_2.ToString(), true) : "") + 
	(Filename_1 != null ? ", @Filename_1=" + Utils.valNull(Filename_1, false) : "") + 
	(FileSize_1 != null ? ", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true) : "") + 
	(FileSize_2 != null ? ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true) : "") + 
	(MimeType_1 != null ? ", @MimeType_1=" + Utils.valNull(MimeType_1, false) : "") + 
	(Notes_1 != null ? ", @Notes_1=" + Utils.valNull(Notes_1, false) : "") + 
	(AttachmentType_1 != null ? ", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true) : "") + 
	(AttachmentType_2 != null ? ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true) : "") ;
}
        #endif



        #endregion  Search
    }
}
