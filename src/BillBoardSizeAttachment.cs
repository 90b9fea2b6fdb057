using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbBillBoardSizeAttachment", Schema = "dbo")]
	public partial class BillBoardSizeAttachment
    {
		#if REPEAT // built in BillBoardSizeAttachment.Mapped.cs
		private static string _SysDataSP = "RSP_Records";
		#endif

		#if REPEAT // built in BillBoardSizeAttachment.Mapped.cs
		public string _ModelName { get { return "BillBoardSizeAttachment"; } }
		public string _TableName { get { return "tbBillBoardSizeAttachment"; } }
		public string _SelectSQL { get { return "select * from vwBillBoardSizeAttachment"; } }
		#endif

		#if REPEAT // built in BillBoardSizeAttachment.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("[{","{").Replace("}]","}").Replace("\"","");
		}
		#endif

		#if REPEAT // built in BillBoardSizeAttachment.Mapped.cs
		public string ToStringJson(Boolean withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("[{", "{").Replace("}]", "}").Replace("[null]","null").Replace(@"\",@"\\").Replace(@"""",@"\""");
		}
		#endif


		public string ToStringUrlParameters(Boolean withParents = false)
		{
			return "[{"
					+ (EntryID < 1 ? @"""EntryID"":""New""" : @"""EntryID"":""" + EntryID.ToString() + @"""")
					+ (BillBoardSizeFK < 1 ? "" : (withParents ? @",""BillBoardSizeBillBoardSizeFK"":{" + BillBoardSizeBillBoardSizeFK.ToStringUrlParameters(withParents) + "}" : @",""BillBoardSizeBillBoardSizeFK"":""" + BillBoardSizeFK.ToString() + @""""))
					+ (String.IsNullOrEmpty(Filename) ? @",""Filename"":null" : @",""Filename"":""" + Filename + @"""")
					+ (!FileSize.HasValue ? @",""FileSize"":null" : @",""FileSize"":""" + FileSize.ToString() + @"""")
					+ (String.IsNullOrEmpty(MimeType) ? @",""MimeType"":null" : @",""MimeType"":""" + MimeType + @"""")
					+ (String.IsNullOrEmpty(Notes) ? @",""Notes"":null" : @",""Notes"":""" + Notes + @"""")
					+ (!AttachmentType.HasValue ? "" : (withParents ? @",""BillBoardSizeAttachmentTypeAttachmentType"":{" + BillBoardSizeAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}" : @",""BillBoardSizeAttachmentTypeAttachmentType"":""" + AttachmentType.ToString() + @""""))
					+ (!CreatedBy.HasValue ? @",""CreatedBy"":null" : @",""CreatedBy"":""" + CreatedBy.ToString() + @"""")
					+ (!CreatedOn.HasValue ? @",""CreatedOn"":null" : @",""CreatedOn"":""" + CreatedOn.ToString() + @"""")
					+ (!UpdatedBy.HasValue ? @",""UpdatedBy"":null" : @",""UpdatedBy"":""" + UpdatedBy.ToString() + @"""")
					+ (!UpdatedOn.HasValue ? @",""UpdatedOn"":null" : @",""UpdatedOn"":""" + UpdatedOn.ToString() + @"""")
					+ @",""IsDeleted"":""" + IsDeleted.ToString()
					+ @""",""SysRowVersion"":""" + SysRowVersion.ToString()
					+ @""""
					+ (String.IsNullOrEmpty(SysRef) ? @",""SysRef"":null" : @",""SysRef"":""" + SysRef + @"""")
					+ "}]";
		}


		#if REPEAT // built in BillBoardSizeAttachment.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("[{", "").Replace("}]", "").Replace("\"", "");
		}
		#endif

		#if REPEAT // built in BillBoardSizeAttachment.Mapped.cs
		private BillBoardSize _BillBoardSizeBillBoardSizeFK;
		[InverseProperty("BillBoardSizeAttachmentBillBoardSizeFKs"),ForeignKey("BillBoardSizeFK")]
        public virtual BillBoardSize BillBoardSizeBillBoardSizeFK { get { return BillBoardSizeFK >= 1 ? (_BillBoardSizeBillBoardSizeFK == null ? _BillBoardSizeBillBoardSizeFK = DTO.BillBoardSize_X("SELECT * FROM tbBillBoardSize WHERE EntryID=" + BillBoardSizeFK).FirstOrDefault() : _BillBoardSizeBillBoardSizeFK) : null; } }
		#endif


		#if REPEAT // built in BillBoardSizeAttachment.Mapped.cs
		private BillBoardSizeAttachmentType _BillBoardSizeAttachmentTypeAttachmentType;
		[InverseProperty("BillBoardSizeAttachmentAttachmentTypes"),ForeignKey("AttachmentType")]
        public virtual BillBoardSizeAttachmentType BillBoardSizeAttachmentTypeAttachmentType { get { return AttachmentType.HasValue ? (_BillBoardSizeAttachmentTypeAttachmentType == null ? _BillBoardSizeAttachmentTypeAttachmentType = DTO.BillBoardSizeAttachmentType_X("SELECT * FROM tbBillBoardSizeAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault() : _BillBoardSizeAttachmentTypeAttachmentType) : null; } }
		#endif


		public static string ALL(string search = "",
												int pageNo = 1,
												int pageSize = 25)
		{
			return "exec " + _SysDataSP
					+ " '" + "BillBoardSizeAttachment'"
					+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ ",@search=" + Utils.valNull(search)
					+ ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
					+ ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id,
										string search = "")
		{
			return "exec " + _SysDataSP
					+ " '" + "BillBoardSizeAttachment'"
					+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ ",@search=" + Utils.valNull(search)
					+ ",@rowFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id,
										string search = "")
		{
			return "exec " + _SysDataSP
					+ " '" + "BillBoardSizeAttachment'"
					+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ ",@search=" + Utils.valNull(search)
					+ ",@rowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id,
											string search = "")
		{
			return "exec " + _SysDataSP
					+ " '" + "BillBoardSizeAttachment'"
					+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ ",@search=" + Utils.valNull(search)
					+ ",@rowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id,
										string search = "")
		{
			return "exec " + _SysDataSP
					+ " '" + "BillBoardSizeAttachment'"
					+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ ",@search=" + Utils.valNull(search)
					+ ",@rowNext=" + id.ToString(CultureInfo.InvariantCulture);
		}

    }
}
