
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PlotOwnerShipChangeAttachment_Search
	{
		private string _sysDataSP = global::A.OTWB.B(1059110);

		public string SysDataSP
		{
			private get
			{
				return _sysDataSP;
			}
			set
			{
				_sysDataSP = value;
			}
		}

		#if REPEAT // built in PlotOwnerShipChange_Attachment.cs
		public string Search()
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + ((!EntryID_1.HasValue) ? "" : (global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))) + ((!EntryID_2.HasValue) ? "" : (global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))) + ((!PlotOwnerShipChangeFK_1.HasValue) ? "" : (global::A.OTWB.B(1059181) + ErpWeb.Services.MyCode.Utils.valNull(PlotOwnerShipChangeFK_1.ToString(), true))) + ((!PlotOwnerShipChangeFK_2.HasValue) ? "" : (global::A.OTWB.B(1059240) + ErpWeb.Services.MyCode.Utils.valNull(PlotOwnerShipChangeFK_2.ToString(), true))) + ((Filename_1 == null) ? "" : (global::A.OTWB.B(24225) + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, blank: false))) + ((!FileSize_1.HasValue) ? "" : (global::A.OTWB.B(24258) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))) + ((!FileSize_2.HasValue) ? "" : (global::A.OTWB.B(24291) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))) + ((MimeType_1 == null) ? "" : (global::A.OTWB.B(24324) + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, blank: false))) + ((Notes_1 == null) ? "" : (global::A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, blank: false))) + ((!AttachmentType_1.HasValue) ? "" : (global::A.OTWB.B(24357) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))) + ((!AttachmentType_2.HasValue) ? "" : (global::A.OTWB.B(24402) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true)));
		}
		#endif
	}
}
