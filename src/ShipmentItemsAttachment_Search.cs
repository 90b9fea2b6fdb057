using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Web.UI;
using Newtonsoft.Json;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
	public partial class ShipmentItemsAttachment_Search
	{

		#if REPEAT // built in ShipmentItemsAttachment.Mapped.cs
		public int? EntryID_1 { get; set; }
		public int? ShipmentItemsFK_1 { get; set; }
		public string Filename_1 { get; set; }
		public int? FileSize_1 { get; set; }
		public string MimeType_1 { get; set; }
		public string Notes_1 { get; set; }
		public int? AttachmentType_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? ShipmentItemsFK_2 { get; set; }
		public string Filename_2 { get; set; }
		public int? FileSize_2 { get; set; }
		public string MimeType_2 { get; set; }
		public string Notes_2 { get; set; }
		public int? AttachmentType_2 { get; set; }
		#endif
		private string util = "ShipmentItemsAttachment";

		public ShipmentItemsAttachment_Search()
		{
		}

		public string Search()
		{
			var sb = new StringBuilder(
				" exec spShipmentItemsAttachment_Search"
				+ " " + SysDataSP
				+ "," + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
				+ "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
				+ (EntryID_1 == null ? "" : "," + "@_EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))

				+ (EntryID_2 == null ? "" : "," + "@_EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))

				+ (ShipmentItemsFK_1 == null ? "" : "," + "@_ShipmentItemsFK_1=" + Utils.valNull(ShipmentItemsFK_1.ToString(), true))

				+ (ShipmentItemsFK_2 == null ? "" : "," + "@_ShipmentItemsFK_2=" + Utils.valNull(ShipmentItemsFK_2.ToString(), true))

				+ (Filename_1 == null ? "" : "," + "@_Filename_1=" + Utils.valNull(Filename_1, false))

				+ (FileSize_1 == null ? "" : "," + "@_FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true))

				+ (FileSize_2 == null ? "" : "," + "@_FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true))

				+ (MimeType_1 == null ? "" : "," + "@_MimeType_1=" + Utils.valNull(MimeType_1, false))

				+ (Notes_1 == null ? "" : "," + "@_Notes_1=" + Utils.valNull(Notes_1, false))

				+ (AttachmentType_1 == null ? "" : "," + "@_AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true))

				+ (AttachmentType_2 == null ? "" : "," + "@_AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true))
			);

			return sb.ToString();
		}


	}
}
