using System.Linq;
using A;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CashFlowBalance_Search
	{
		private string sysDataSP = OTWB.B(231323);

		public CashFlowBalance_Search() { }

		#if REPEAT // built in CashFlowBalance_Search.cs
		public string SysDataSP
		{
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}
		#endif

		#if REPEAT // built in CashFlowBalance_Search.cs
		public string Search()
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
				+ (EntryID_1.HasValue ? OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
				+ (EntryID_2.HasValue ? OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
				+ (CashFlowFK_1.HasValue ? OTWB.B(223138) + ErpWeb.Services.MyCode.Utils.valNull(CashFlowFK_1.ToString(), true) : "")
				+ (CashFlowFK_2.HasValue ? OTWB.B(223175) + ErpWeb.Services.MyCode.Utils.valNull(CashFlowFK_2.ToString(), true) : "")
				+ (TransactionDate_1.HasValue ? OTWB.B(228093) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransactionDate_1)) : "")
				+ (TransactionDate_2.HasValue ? OTWB.B(228140) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransactionDate_2)) : "")
				+ (PayerBankAccount_1.HasValue ? OTWB.B(228366) + ErpWeb.Services.MyCode.Utils.valNull(PayerBankAccount_1.ToString(), true) : "")
				+ (PayerBankAccount_2.HasValue ? OTWB.B(228415) + ErpWeb.Services.MyCode.Utils.valNull(PayerBankAccount_2.ToString(), true) : "")
				+ (ReceiverBankAccount_1.HasValue ? OTWB.B(228464) + ErpWeb.Services.MyCode.Utils.valNull(ReceiverBankAccount_1.ToString(), true) : "")
				+ (ReceiverBankAccount_2.HasValue ? OTWB.B(228519) + ErpWeb.Services.MyCode.Utils.valNull(ReceiverBankAccount_2.ToString(), true) : "")
				+ (PayerStartBalance_1.HasValue ? OTWB.B(231366) + ErpWeb.Services.MyCode.Utils.valNull(PayerStartBalance_1.ToString(), true) : "")
				+ (PayerStartBalance_2.HasValue ? OTWB.B(231417) + ErpWeb.Services.MyCode.Utils.valNull(PayerStartBalance_2.ToString(), true) : "")
				+ (ReceiverStartBalance_1.HasValue ? OTWB.B(231468) + ErpWeb.Services.MyCode.Utils.valNull(ReceiverStartBalance_1.ToString(), true) : "")
				+ (ReceiverStartBalance_2.HasValue ? OTWB.B(231525) + ErpWeb.Services.MyCode.Utils.valNull(ReceiverStartBalance_2.ToString(), true) : "")
				+ (PayerEndBalance_1.HasValue ? OTWB.B(231582) + ErpWeb.Services.MyCode.Utils.valNull(PayerEndBalance_1.ToString(), true) : "")
				+ (PayerEndBalance_2.HasValue ? OTWB.B(231629) + ErpWeb.Services.MyCode.Utils.valNull(PayerEndBalance_2.ToString(), true) : "")
				+ (ReceiverEndBalanceUnconfirmed_1.HasValue ? OTWB.B(231676) + ErpWeb.Services.MyCode.Utils.valNull(ReceiverEndBalanceUnconfirmed_1.ToString(), true) : "")
				+ (ReceiverEndBalanceUnconfirmed_2.HasValue ? OTWB.B(231751) + ErpWeb.Services.MyCode.Utils.valNull(ReceiverEndBalanceUnconfirmed_2.ToString(), true) : "")
				+ (ReceiverEndBalanceConfirmed_1.HasValue ? OTWB.B(231826) + ErpWeb.Services.MyCode.Utils.valNull(ReceiverEndBalanceConfirmed_1.ToString(), true) : "")
				+ (ReceiverEndBalanceConfirmed_2.HasValue ? OTWB.B(231897) + ErpWeb.Services.MyCode.Utils.valNull(ReceiverEndBalanceConfirmed_2.ToString(), true) : "")
				+ (ParentFK_1.HasValue ? OTWB.B(197817) + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true) : "")
				+ (ParentFK_2.HasValue ? OTWB.B(197850) + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true) : "")
				+ (IppFundingAccountFK_1.HasValue ? OTWB.B(230384) + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true) : "")
				+ (IppFundingAccountFK_2.HasValue ? OTWB.B(230439) + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true) : "")
				+ (ReceiverParentFK_1.HasValue ? OTWB.B(231968) + ErpWeb.Services.MyCode.Utils.valNull(ReceiverParentFK_1.ToString(), true) : "")
				+ (ReceiverParentFK_2.HasValue ? OTWB.B(232017) + ErpWeb.Services.MyCode.Utils.valNull(ReceiverParentFK_2.ToString(), true) : "")
				+ (MaxRows_1.HasValue ? OTWB.B(232066) + ErpWeb.Services.MyCode.Utils.valNull(MaxRows_1.ToString(), true) : "")
				+ (MaxRows_2.HasValue ? OTWB.B(232097) + ErpWeb.Services.MyCode.Utils.valNull(MaxRows_2.ToString(), true) : "");
		}
		#endif
	}

	#if REPEAT // built in CourierAgentAttachment.cs
	[Table("tbCourierAgentAttachment", Schema = "dbo")]
	#endif
	public partial class CourierAgentAttachment 
	{
		private CourierAgent _courierAgent;

		private CourierAgentAttachmentType _attachmentType;

		#if REPEAT // built in CourierAgentAttachment.cs
		private static string _sysDataSP = OTWB.B(232388);
		#endif

		#if REPEAT // built in CourierAgentAttachment.cs
		public string _ModelName { get { return OTWB.B(232128); } }
		#endif
		
		#if REPEAT // built in CourierAgentAttachment.cs
		public string _TableName { get { return OTWB.B(232173); } }
		#endif

		#if REPEAT // built in CourierAgentAttachment.cs
		public string _SelectSQL { get { return OTWB.B(232222); } }
		#endif
		
		#if REPEAT // built in CourierAgentAttachment.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
		}
		#endif
		
		#if REPEAT // built in CourierAgentAttachment.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
		}
		#endif

		public string ToStringUrlParameters(bool withParents = false)
		{
			return
				OTWB.B(8419)
				+ (EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461))
				+ (CourierAgentFK < 1 ? "" : (withParents ? OTWB.B(215726) + CourierAgentCourierAgentFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(215687) + CourierAgentFK.ToString() + OTWB.B(6461)))
				+ ((string.IsNullOrEmpty(Filename)) ? OTWB.B(23574) : OTWB.B(23547) + Filename + OTWB.B(6461))
				+ ((FileSize == null) ? OTWB.B(23630) : OTWB.B(23603) + FileSize.ToString() + OTWB.B(6461))
				+ ((string.IsNullOrEmpty(MimeType)) ? OTWB.B(23686) : OTWB.B(23659) + MimeType + OTWB.B(6461))
				+ ((string.IsNullOrEmpty(Notes)) ? OTWB.B(15845) : OTWB.B(15824) + Notes + OTWB.B(6461))
				+ ((AttachmentType == null) ? "" : (withParents ? OTWB.B(23754) + CourierAgentAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(23715) + AttachmentType.ToString() + OTWB.B(6461)))
				+ ((CreatedBy == null) ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461))
				+ ((CreatedOn == null) ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461))
				+ ((UpdatedBy == null) ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461))
				+ ((UpdatedOn == null) ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461))
				+ OTWB.B(16108)
				+ IsDeleted.ToString() + OTWB.B(16137)
				+ SysRowVersion.ToString()
				+ OTWB.B(6461)
				+ ((string.IsNullOrEmpty(SysRef)) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461))
				+ OTWB.B(16224);
		}
		
		#if REPEAT // built in CourierAgentAttachment.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
		}
		#endif

		[InverseProperty("CourierAgentAttachmentCourierAgentFKs")]
		[ForeignKey("CourierAgentFK")]
		public virtual CourierAgent CourierAgentCourierAgentFK
		{
			get { return (CourierAgentFK < 1) ? null : (_courierAgent ?? (_courierAgent = DTO.CourierAgent_X(OTWB.B(215957) + CourierAgentFK.ToString()).FirstOrDefault())); }
		}

		[ForeignKey("AttachmentType")]
		[InverseProperty("CourierAgentAttachmentAttachmentTypes")]
		public virtual CourierAgentAttachmentType CourierAgentAttachmentTypeAttachmentType
		{
			get { return (AttachmentType == null) ? null : (_attachmentType ?? (_attachmentType = DTO.CourierAgentAttachmentType_X(OTWB.B(232309) + AttachmentType.ToString()).FirstOrDefault())); }
		}
		
		#if REPEAT // built in CourierAgentAttachment.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in CourierAgentAttachment.cs
		public static string RowFirst(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CourierAgentAttachment.cs
		public static string RowLast(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CourierAgentAttachment.cs
		public static string RowPrevious(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in CourierAgentAttachment.cs
		public static string RowNext(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CourierAgentAttachment_Search
	{
		private string sysDataSP = OTWB.B(232388);

		#if REPEAT // built in CourierAgentAttachment_Search.cs
		public CourierAgentAttachment_Search() { }
		#endif

		public string SysDataSP
		{
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}

		public string Search()
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
				+ (EntryID_1.HasValue ? OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
				+ (EntryID_2.HasValue ? OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
				+ (CourierAgentFK_1.HasValue ? OTWB.B(216401) + ErpWeb.Services.MyCode.Utils.valNull(CourierAgentFK_1.ToString(), true) : "")
				+ (CourierAgentFK_2.HasValue ? OTWB.B(216446) + ErpWeb.Services.MyCode.Utils.valNull(CourierAgentFK_2.ToString(), true) : "")
				+ ((Filename_1 == null) ? "" : OTWB.B(24225) + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false))
				+ (FileSize_1.HasValue ? OTWB.B(24258) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) : "")
				+ (FileSize_2.HasValue ? OTWB.B(24291) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) : "")
				+ ((MimeType_1 == null) ? "" : OTWB.B(24324) + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false))
				+ ((Notes_1 == null) ? "" : OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
				+ (AttachmentType_1.HasValue ? OTWB.B(24357) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "")
				+ (AttachmentType_2.HasValue ? OTWB.B(24402) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "");
		}
	}
}
