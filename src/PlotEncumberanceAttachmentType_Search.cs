using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /* PlotEncumberanceAttachmentType Model - for Search */
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotEncumberanceAttachmentType_Search 
	{
		string _modelName = "PlotEncumberanceAttachmentType";

		#region Model Search

		public string Search()
		{
			return ""+SysDataSP+"Table_Get '" + "tbPlotEncumberanceAttachmentType" + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +"," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
					+ (!EntryID_1.HasValue      ? "" : " AND EntryID >= " + Utils.valNull(EntryID_1.ToString(),true))  
					+ (!EntryID_2.HasValue      ? "" : " AND EntryID <= " + Utils.valNull(EntryID_2.ToString(),true))  
					+ (PlotEncumberanceAttachmentTypeName_1      == null ? "" : " AND PlotEncumberanceAttachmentTypeName LIKE '%' + " + Utils.valNull(PlotEncumberanceAttachmentTypeName_1,false) + " + '%'")
					+ (!IsRequired_1.HasValue      ? "" : " AND IsRequired >= " + Utils.valNull(IsRequired_1.ToString(),true))				;
		}

		#endregion Search
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public bool? IsRequired_1 { get; set; }
		public string PlotEncumberanceAttachmentTypeName_1 { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}
}
