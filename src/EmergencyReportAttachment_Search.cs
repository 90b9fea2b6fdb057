using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class EmergencyReportAttachment_Search 
    {
        #if REPEAT // built in EmergencyReportAttachment.Mapped.cs
        public string Search()
        {
            return $"EXEC [{SysDataSP?.Replace("]", "]]")}]" +
                $" @UserName={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"

				+ ((EntryID_1 != null) ? $" ,@EntryID_1={MyCode.Utils.valNull(EntryID_1.ToString(), true)}" : "")
				+ ((EntryID_2 != null) ? $" ,@EntryID_2={MyCode.Utils.valNull(EntryID_2.ToString(), true)}" : "")
				+ ((EmergencyReportFK_1 != null) ? $" ,@EmergencyReportFK_1={MyCode.Utils.valNull(EmergencyReportFK_1.ToString(), true)}" : "")
				+ ((EmergencyReportFK_2 != null) ? $" ,@EmergencyReportFK_2={MyCode.Utils.valNull(EmergencyReportFK_2.ToString(), true)}" : "")
				+ ((Filename_1 != null) ? $" ,@Filename_1={MyCode.Utils.valNull(Filename_1, false)}" : "")
				+ ((FileSize_1 != null) ? $" ,@FileSize_1={MyCode.Utils.valNull(FileSize_1.ToString(), true)}" : "")
				+ ((FileSize_2 != null) ? $" ,@FileSize_2={MyCode.Utils.valNull(FileSize_2.ToString(), true)}" : "")
				+ ((MimeType_1 != null) ? $" ,@MimeType_1={MyCode.Utils.valNull(MimeType_1, false)}" : "")
				+ ((Notes_1 != null) ? $" ,@Notes_1={MyCode.Utils.valNull(Notes_1, false)}" : "")
				+ ((AttachmentType_1 != null) ? $" ,@AttachmentType_1={MyCode.Utils.valNull(AttachmentType_1.ToString(), true)}" : "")
				+ ((AttachmentType_2 != null) ? $" ,@AttachmentType_2={MyCode.Utils.valNull(AttachmentType_2.ToString(), true)}" : "")
				;
        }
        #endif
		
		#if REPEAT // built in EmergencyReportAttachment.Mapped.cs
		public int? EntryID_1 { get; set; }
		public int? EmergencyReportFK_1 { get; set; }
		public string Filename_1 { get; set; }
		public int? FileSize_1 { get; set; }
		public string MimeType_1 { get; set; }
		public string Notes_1 { get; set; }
		public int? AttachmentType_1 { get; set; }
 		public int? EntryID_2 { get; set; }
 		public int? EmergencyReportFK_2 { get; set; }
		public string Filename_2 { get; set; }
 		public int? FileSize_2 { get; set; }
		public string MimeType_2 { get; set; }
		public string Notes_2 { get; set; }
 		public int? AttachmentType_2 { get; set; }
		#endif

		#if REPEAT // built in EmergencyReportAttachment.Mapped.cs (with the SysDataSP it backs)
		private string _SysDataSP = $"{MyCode.SystemData.SqlProcPrefix}_Crud_EmergencyReportAttachment_All";
		#endif

		#if REPEAT // built in EmergencyReportAttachment.Mapped.cs
		public string SysDataSP
		{
			get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif

    }
}
