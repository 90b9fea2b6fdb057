using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
		[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
		public partial class PickupDetailsAttachment_Search
	{
		private string sysDataSP = A.OTWB.B(213925);
				#if REPEAT // built in PickupDetailsAttachment_Search.Criteria.cs
				public PickupDetailsAttachment_Search() {
		}
				#endif
				public string SysDataSP
		{
			private get
			{
				return sysDataSP;
			}
			set
			{
				sysDataSP = value;
			}
		}
		#if REPEAT // built in PickupDetailsAttachment_Search.Criteria.cs
		public string Search() {
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + ((EntryID_1 == null) ? "" : (A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))) + ((EntryID_2 == null) ? "" : (A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))) + ((PickupDetailsFK_1 == null) ? "" : (A.OTWB.B(207201) + Utils.valNull(PickupDetailsFK_1.ToString(), true))) + ((PickupDetailsFK_2 == null) ? "" : (A.OTWB.B(207248) + Utils.valNull(PickupDetailsFK_2.ToString(), true))) + ((Filename_1 == null) ? "" : (A.OTWB.B(24225) + Utils.valNull(Filename_1, false))) + ((FileSize_1 == null) ? "" : (A.OTWB.B(24258) + Utils.valNull(FileSize_1.ToString(), true))) + ((FileSize_2 == null) ? "" : (A.OTWB.B(24291) + Utils.valNull(FileSize_2.ToString(), true))) + ((MimeType_1 == null) ? "" : (A.OTWB.B(24324) + Utils.valNull(MimeType_1, false))) + ((Notes_1 == null) ? "" : (A.OTWB.B(17503) + Utils.valNull(Notes_1, false))) + ((AttachmentType_1 == null) ? "" : (A.OTWB.B(24357) + Utils.valNull(AttachmentType_1.ToString(), true))) + ((AttachmentType_2 == null) ? "" : (A.OTWB.B(24402) + Utils.valNull(AttachmentType_2.ToString(), true)));
		}
		#endif
		}
}
