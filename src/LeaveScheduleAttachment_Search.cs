/***********************************************************************************
	NAMESPACE:	ErpWeb.Services.Models
	MODEL:		LeaveScheduleAttachment_Search
***********************************************************************************/

namespace ErpWeb.Services.Models
{
	public partial class LeaveScheduleAttachment_Search 
	{
		/*== PRIVATE VARIABLE ================================================================*/
		private string _Search = SYSConst.KeyAll;

		#if REPEAT // built in LeaveScheduleAttachment.Mapped.cs
		public LeaveScheduleAttachment_Search()
		{}
		#endif

		

		/*=== METHOD: Search ========================================================================*/
		#if REPEAT // built in LeaveScheduleAttachment.Mapped.cs
		public string Search() {
			return "EXEC " + SysDataSP + " "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+","+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
						
						(EntryID_1==null				?"" : ",' AND a.EntryID >= "					+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), noQuote:true)) +
						(EntryID_2==null				?"" : ",' AND a.EntryID <= "					+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), noQuote:true)) +
						(LeaveScheduleFK_1==null		?"" : ",' AND a.LeaveScheduleFK >= "			+ ErpWeb.Services.MyCode.Utils.valNull(LeaveScheduleFK_1.ToString(), noQuote:true)) +
						(LeaveScheduleFK_2==null		?"" : ",' AND a.LeaveScheduleFK <= "			+ ErpWeb.Services.MyCode.Utils.valNull(LeaveScheduleFK_2.ToString(), noQuote:true)) +
						(Filename_1==null				?"" : ",' AND a.Filename LIKE "					+ ErpWeb.Services.MyCode.Utils.valNull(Filename_1)) +
						(FileSize_1==null				?"" : ",' AND a.FileSize >= "					+ ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), noQuote:true)) +
						(FileSize_2==null				?"" : ",' AND a.FileSize <= "					+ ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), noQuote:true)) +
						(MimeType_1==null				?"" : ",' AND a.MimeType LIKE "					+ ErpWeb.Services.MyCode.Utils.valNull(MimeType_1)) +
						(Notes_1==null					?"" : ",' AND a.Notes LIKE "					+ ErpWeb.Services.MyCode.Utils.valNull(Notes_1)) +
						(AttachmentType_1==null			?"" : ",' AND a.AttachmentType IN "				+ ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), noQuote:true)) +
						(AttachmentType_2==null			?"" : ",' AND a.AttachmentType NOT IN "			+ ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), noQuote:true))
						;
		}
		#endif
	}
}
