using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /* PlotEncumberanceAttachment Model - for Search */
    public partial class PlotEncumberanceAttachment_Search 
	{
		string _modelName = "PlotEncumberanceAttachment";

		#region Model Search

		#if REPEAT // built in PlotEncumberanceAttachment.Mapped.cs
		public string Search()
		{
			return ""+SysDataSP+"Table_Get '" + "tbPlotEncumberanceAttachment" + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +"," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
					+ (!EntryID_1.HasValue      ? "" : " AND EntryID >= " + Utils.valNull(EntryID_1.ToString(),true))  
					+ (!EntryID_2.HasValue      ? "" : " AND EntryID <= " + Utils.valNull(EntryID_2.ToString(),true))  
					+ (!PlotEncumberanceFK_1.HasValue      ? "" : " AND PlotEncumberanceFK >= " + Utils.valNull(PlotEncumberanceFK_1.ToString(),true))  
					+ (!PlotEncumberanceFK_2.HasValue      ? "" : " AND PlotEncumberanceFK <= " + Utils.valNull(PlotEncumberanceFK_2.ToString(),true))  
					+ (Filename_1      == null             ? "" : " AND Filename LIKE '%' + " + Utils.valNull(Filename_1,false) + " + '%'")
					+ (!FileSize_1.HasValue      ? "" : " AND FileSize >= " + Utils.valNull(FileSize_1.ToString(),true))  
					+ (!FileSize_2.HasValue      ? "" : " AND FileSize <= " + Utils.valNull(FileSize_2.ToString(),true))  
					+ (MimeType_1      == null           ? "" : " AND MimeType LIKE '%' + " + Utils.valNull(MimeType_1,false) + " + '%'")
					+ (Notes_1      == null              ? "" : " AND Notes LIKE '%' + " + Utils.valNull(Notes_1,false) + " + '%'")
					+ (!AttachmentType_1.HasValue      ? "" : " AND AttachmentType >= " + Utils.valNull(AttachmentType_1.ToString(),true))  
					+ (!AttachmentType_2.HasValue      ? "" : " AND AttachmentType <= " + Utils.valNull(AttachmentType_2.ToString(),true))				;
		}
		#endif

		#endregion Search
	}
}
