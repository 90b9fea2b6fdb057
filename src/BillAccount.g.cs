using System.Linq;
using System;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
	// tbBillAccount
	[Table("tbBillAccount", Schema="dbo")]
	public class BillAccount 
	{
		public BillAccount()
		{
		}

		public string _ModelName => "BillAccount";
		public string _TableName => "dbo.tbBillAccount";
		public string _SelectSQL => "SELECT * FROM tbBillAccount";
		// Id
		[Required]
		public int EntryID { get; set; }
		// Client
		public int ChatUserFK { get; set; }
		[ForeignKey("ChatUserFK"), InverseProperty("BillAccountChatUserFKs")]
		public virtual ChatUser ChatUserChatUserFK
		{
			get
			{
				if (ChatUserFK<1)
					return null;
				else
					return _ChatUserChatUserFK ?? (_ChatUserChatUserFK = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID = " + ChatUserFK+"").FirstOrDefault());
			}
		}

		// Service
		public int BillServiceFK { get; set; }
		[ForeignKey("BillServiceFK"), InverseProperty("BillAccountBillServiceFKs")]
		public virtual BillService BillServiceBillServiceFK
		{
			get
			{
				if (BillServiceFK<1)
					return null;
				else
					return _BillServiceBillServiceFK ?? (_BillServiceBillServiceFK = DTO.BillService_X("SELECT * FROM tbBillService WHERE EntryID = " + BillServiceFK+"").FirstOrDefault());
			}
		}

		public string AccountNumber { get; set; }
		public DateTime DateStarted { get; set; }
		public DateTime? DateStopped { get; set; }
		public string FriendlyName { get; set; }
		// Delivery Address
		public int? CourierAddressFK { get; set; }
		[ForeignKey("CourierAddressFK"), InverseProperty("BillAccountCourierAddressFKs")]
		public virtual CourierAddress CourierAddressCourierAddressFK
		{
			get
			{
				if (CourierAddressFK == null)
					return null;
				else
					return _CourierAddressCourierAddressFK ?? (_CourierAddressCourierAddressFK = DTO.CourierAddress_X("SELECT * FROM tbCourierAddress WHERE EntryID = " + CourierAddressFK+"").FirstOrDefault());
			}
		}

		// Created By
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		// Updated By
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Is Deleted
		[Required]
		public bool IsDeleted { get; set; }
		// Row Version
		[Required]
		public long SysRowVersion { get; set; }
		// Entry Reference
		public string SysRef { get; set; }
		public static string SysDataSP { private get; set; } = MyCode.Consts.SysDataSP;

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("^", "'").Replace("〈","{").Replace("＄","");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("^", "'").Replace("〈","{").Replace("〉","}").Replace("“","[").Replace("”","]");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			string str;
			str = "＄";

			str = str+(EntryID < 1 ? "&entryid=＄" : "&entryid="+EntryID.ToString()+"＄");

			str = str+(ChatUserFK < 1 ? "" : withParents ? "&chat-user="+ChatUserChatUserFK.ToStringUrlParameters(withParents)+"＄＄" : "&chat-user="+ChatUserFK.ToString()+"＄");

			str = str+(BillServiceFK < 1 ? "" : withParents ? "&bill-service="+BillServiceBillServiceFK.ToStringUrlParameters(withParents)+"＄＄" : "&bill-service="+BillServiceFK.ToString()+"＄");
			str = str+(string.IsNullOrEmpty(AccountNumber) ? "&account-number=＄" : "&account-number="+AccountNumber+"＄");
			str = str+"&date-started="+(DateStarted)+"＄";
			str = str+(!DateStopped.HasValue ? "&date-stopped=＄" : "&date-stopped="+DateStopped.ToString()+"＄");
			str = str+(string.IsNullOrEmpty(FriendlyName) ? "&friendly-name=＄" : "&friendly-name="+FriendlyName+"＄");

			str = str+(!CourierAddressFK.HasValue ? "" : withParents ? "&courier-address="+CourierAddressCourierAddressFK.ToStringUrlParameters(withParents)+"＄＄" : "&courier-address="+CourierAddressFK.ToString()+"＄");
			str = str+(!CreatedBy.HasValue ? "&created-by=＄" : "&created-by="+CreatedBy.ToString()+"＄");
			str = str+(!CreatedOn.HasValue ? "&created-on=＄" : "&created-on="+CreatedOn.ToString()+"＄");
			str = str+(!UpdatedBy.HasValue ? "&updated-by=＄" : "&updated-by="+UpdatedBy.ToString()+"＄");
			str = str+(!UpdatedOn.HasValue ? "&updated-on=＄" : "&updated-on="+UpdatedOn.ToString()+"＄");

			str = str+"&is-deleted="+IsDeleted.ToString()+"＄";
			str = str+"&row-version="+(SysRowVersion.ToString())+"＄";
			str = str+(string.IsNullOrEmpty(SysRef) ? "&sys-ref=＄" : "&sys-ref="+SysRef+"＄");
			str = str+"";
			return str;
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("＄","").Replace("＄","").Replace("＄","");
		}

		public virtual async Task<ICollection<BillTracker>> BillTrackerBillAccountFKs(string sqlFilter = "")
		{
			return DTO.BillTracker_X("SELECT * FROM tbBillTracker WHERE BillAccountFK = " + EntryID + sqlFilter + "");
		}

		public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC "+SysDataSP+" 99, "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", "+pageNo.ToString(CultureInfo.InvariantCulture)+", "+pageSize.ToString(CultureInfo.InvariantCulture)+"";
		}

		public static string RowFirst(int id, string search="")
		{
			return "EXEC "+SysDataSP+" 97, "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", "+
					id.ToString(CultureInfo.InvariantCulture)+"";
		}

		public static string RowLast(int id, string search="")
		{
			return "EXEC "+SysDataSP+" 94, "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", "+
					id.ToString(CultureInfo.InvariantCulture)+"";
		}

		public static string RowPrevious(int id, string search="")
		{
			return "EXEC "+SysDataSP+" 91, "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", "+
					id.ToString(CultureInfo.InvariantCulture)+"";
		}

		public static string RowNext(int id, string search="")
		{
			return "EXEC "+SysDataSP+" 98, "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", "+
					id.ToString(CultureInfo.InvariantCulture)+"";
		}

		private ChatUser _ChatUserChatUserFK = null;

		private BillService _BillServiceBillServiceFK = null;

		private CourierAddress _CourierAddressCourierAddressFK = null;
	}
}
