using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in PlotOwnerShipChange_Attachment.cs
	[Table("tbPlotOwnerShipChangeAttachment", Schema = "dbo")]
	#endif
	public partial class PlotOwnerShipChangeAttachment
	{
		private PlotOwnershipChange _plotOwnershipChange;

		private PlotOwnerShipChangeAttachmentType _attachmentType;

		private static string _sysDataSP = global::A.OTWB.B(1059110);

		public string _ModelName
		{
			get
			{
				return global::A.OTWB.B(1058571);
			}
		}

		public string _TableName
		{
			get
			{
				return global::A.OTWB.B(1058630);
			}
		}

		public string _SelectSQL
		{
			get
			{
				return global::A.OTWB.B(1058693);
			}
		}

		[InverseProperty("PlotOwnerShipChangeAttachmentPlotOwnerShipChangeFKs")]
		[ForeignKey("PlotOwnerShipChangeFK")]
		public virtual PlotOwnershipChange PlotOwnershipChangePlotOwnerShipChangeFK
		{
			get
			{
				return (PlotOwnerShipChangeFK >= 1) ? (_plotOwnershipChange ?? (_plotOwnershipChange = DTO.PlotOwnershipChange_X(global::A.OTWB.B(1058900) + PlotOwnerShipChangeFK.ToString()).FirstOrDefault())) : null;
			}
		}

		[ForeignKey("AttachmentType")]
		[InverseProperty("PlotOwnerShipChangeAttachmentAttachmentTypes")]
		public virtual PlotOwnerShipChangeAttachmentType PlotOwnerShipChangeAttachmentTypeAttachmentType
		{
			get
			{
				return AttachmentType.HasValue ? (_attachmentType ?? (_attachmentType = DTO.PlotOwnerShipChangeAttachmentType_X(global::A.OTWB.B(1059017) + AttachmentType.ToString()).FirstOrDefault())) : null;
			}
		}

		public static string SysDataSP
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

		public override string ToString()
		{
			return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
		}

		#if REPEAT // built in PlotOwnerShipChange_Attachment.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return global::A.OTWB.B(8419) + ((EntryID >= 1) ? (global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461)) : global::A.OTWB.B(15109)) + ((PlotOwnerShipChangeFK >= 1) ? (withParents ? (global::A.OTWB.B(1058847) + PlotOwnershipChangePlotOwnerShipChangeFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(1058794) + PlotOwnerShipChangeFK.ToString() + global::A.OTWB.B(6461))) : "") + (string.IsNullOrEmpty(Filename) ? global::A.OTWB.B(23574) : (global::A.OTWB.B(23547) + Filename + global::A.OTWB.B(6461))) + (FileSize.HasValue ? (global::A.OTWB.B(23603) + FileSize.ToString() + global::A.OTWB.B(6461)) : global::A.OTWB.B(23630)) + (string.IsNullOrEmpty(MimeType) ? global::A.OTWB.B(23686) : (global::A.OTWB.B(23659) + MimeType + global::A.OTWB.B(6461))) + (string.IsNullOrEmpty(Notes) ? global::A.OTWB.B(15845) : (global::A.OTWB.B(15824) + Notes + global::A.OTWB.B(6461))) + ((!AttachmentType.HasValue) ? "" : (withParents ? (global::A.OTWB.B(23754) + PlotOwnerShipChangeAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(23715) + AttachmentType.ToString() + global::A.OTWB.B(6461)))) + (CreatedBy.HasValue ? (global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461)) : global::A.OTWB.B(15897)) + (CreatedOn.HasValue ? (global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461)) : global::A.OTWB.B(15957)) + (UpdatedBy.HasValue ? (global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461)) : global::A.OTWB.B(16017)) + (UpdatedOn.HasValue ? (global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461)) : global::A.OTWB.B(16077)) + global::A.OTWB.B(16108) + IsDeleted.ToString() + global::A.OTWB.B(16137) + SysRowVersion.ToString() + global::A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? global::A.OTWB.B(16199) : (global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461))) + global::A.OTWB.B(16224);
		}
		#endif

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "")
				.Replace(global::A.OTWB.B(6461), "");
		}

		#if REPEAT // built in PlotOwnerShipChange_Attachment.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in PlotOwnerShipChange_Attachment.cs
		public static string RowFirst(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in PlotOwnerShipChange_Attachment.cs
		public static string RowLast(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in PlotOwnerShipChange_Attachment.cs
		public static string RowPrevious(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in PlotOwnerShipChange_Attachment.cs
		public static string RowNext(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
	}
}
