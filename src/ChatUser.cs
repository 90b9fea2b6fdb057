using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in ChatUser.Mapped.cs
	[Table("tbChatUser", Schema="dbo")]
	#endif
	public partial class ChatUser
	{
		#if REPEAT // built in ChatUser.Mapped.cs (as _NoncorporateNoncorporateFK)
		private Noncorporate _NoncorporateFK;
		#endif

		public ChatUser() { }
	
		//—————————————————————————————————————————
		//—————————————————————————————————————————
		private static string _SysDataSP = "ZZ_";
		#if REPEAT // built in ChatUser.Mapped.cs
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif
	
		public string _ModelName {
			get {
				return "ChatUser";
			}
		}
	
		public string _TableName {
			get {
				return "[dbo].[tbChatUser]";
			}
		}
	
		#if REPEAT // built in ChatUser.Mapped.cs
		public string _SelectSQL {
			get {
				return "SELECT * FROM [dbo].[tbChatUser] ";	
			}
		}
		#endif
	
	
		//—————————————————————————————————————————
		//—————————————————————————————————————————
		#if REPEAT // built in ChatUser.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&","@").Replace("=","#").Replace("'","");
		}
		#endif
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&","@").Replace("=","#")
									.Replace("'","").Replace("\"","@Quote@").Replace("\n","@CR@");
		}


		//—————————————————————————————————————————
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "&"
					+ (this.EntryID >= 1 ? "EntryID=" + this.EntryID + "&" : "")
					+ (string.IsNullOrEmpty(this.Username) ? "" : "Username=" + this.Username + "&")
					+ (string.IsNullOrEmpty(this.EmailAddress) ? "" : "EmailAddress=" + this.EmailAddress + "&")
					+ (!NoncorporateFK.HasValue ? "" : (withParents ? "NoncorporateNoncorporateFK=!{" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "}!&" : "NoncorporateFK=" + NoncorporateFK + "&"))

					+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
					+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
					+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
					+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
					+ "IsDeleted=" + this.IsDeleted.ToString() + "&"
					+ "SysRowVersion=" + this.SysRowVersion + "&"
					+ (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&")
					+ (string.IsNullOrEmpty(this.Gender) ? "" : "Gender=" + this.Gender + "&")
					+ (!Birthdate.HasValue ? "" : "Birthdate=" + Birthdate + "&")

					+ "&";
		}
	
	
		//—————————————————————————————————————————
		#if REPEAT // built in ChatUser.Mapped.cs
		public string ToStringUrl()
		{
			return  ToStringUrlParameters()
					.Replace("&","").Replace("&","").Replace("&","");
		}
		#endif
	
	
		//—————————————————————————————————————————
		//—————————————————————————————————————————
	
	
		//—————————————————————————————————————————
		//—————————————————————————————————————————
		//—————————————————————————————————————————
		//—————————————————————————————————————————
		#if REPEAT // built in ChatUser.Mapped.cs
		public virtual async Task<ICollection<GarvaliaContact>> GarvaliaContactContactFKs(string sqlFilter = "")
		{
			return await DTO.GarvaliaContact_X("[dbo].[ufnGarvaliaContact__SearchFilter](" + SysUser.Current.EntryID + ", '', 'EntryID=" + this.EntryID + SqlLiteralText(sqlFilter) + "')");
		}
		public virtual async Task<ICollection<Chat>> ChatRecipientFKs(string sqlFilter = "")
		{
			return await DTO.Chat_X("[dbo].[ufnChat__SearchFilter](" + SysUser.Current.EntryID + ", '', 'EntryID=" + this.EntryID + SqlLiteralText(sqlFilter) + "')");
		}
		public virtual async Task<ICollection<ChatBlockedList>> ChatBlockedListSenderFKs(string sqlFilter = "")
		{
			return await DTO.ChatBlockedList_X("[dbo].[ufnChatBlockedList__SearchFilter](" + SysUser.Current.EntryID + ", '', 'EntryID=" + this.EntryID + SqlLiteralText(sqlFilter) + "')");
		}
		public virtual async Task<ICollection<ChatBlockedList>> ChatBlockedListBlockedBys(string sqlFilter = "")
		{
			return await DTO.ChatBlockedList_X("[dbo].[ufnChatBlockedList__SearchFilter](" + SysUser.Current.EntryID + ", '', 'EntryID=" + this.EntryID + SqlLiteralText(sqlFilter) + "')");
		}
		public virtual async Task<ICollection<ChatLogin>> ChatLoginChatUserFKs(string sqlFilter = "")
		{
			return await DTO.ChatLogin_X("[dbo].[ufnChatLogin__SearchFilter](" + SysUser.Current.EntryID + ", '', 'EntryID=" + this.EntryID + SqlLiteralText(sqlFilter) + "')");
		}
		public virtual async Task<ICollection<ChatNotes>> ChatNotesNotedBys(string sqlFilter = "")
		{
			return await DTO.ChatNotes_X("[dbo].[ufnChatNotes__SearchFilter](" + SysUser.Current.EntryID + ", '', 'EntryID=" + this.EntryID + SqlLiteralText(sqlFilter) + "')");
		}
		public virtual async Task<ICollection<ChatParticipant>> ChatParticipantChatUserFKs(string sqlFilter = "")
		{
			return await DTO.ChatParticipant_X("[dbo].[ufnChatParticipant__SearchFilter](" + SysUser.Current.EntryID + ", '', 'EntryID=" + this.EntryID + SqlLiteralText(sqlFilter) + "')");
		}
		public virtual async Task<ICollection<ChatUserAttachment>> ChatUserAttachmentChatUserFKs(string sqlFilter = "")
		{
			return await DTO.ChatUserAttachment_X("[dbo].[ufnChatUserAttachment__SearchFilter](" + SysUser.Current.EntryID + ", '', 'EntryID=" + this.EntryID + SqlLiteralText(sqlFilter) + "')");
		}
		public virtual async Task<ICollection<DrivingLicense>> DrivingLicenseChatUserFKs(string sqlFilter = "")
		{
			return await DTO.DrivingLicense_X("[dbo].[ufnDrivingLicense__SearchFilter](" + SysUser.Current.EntryID + ", '', 'EntryID=" + this.EntryID + SqlLiteralText(sqlFilter) + "')");
		}
		public virtual async Task<ICollection<SentChat>> SentChatSenderFKs(string sqlFilter = "")
		{
			return await DTO.SentChat_X("[dbo].[ufnSentChat__SearchFilter](" + SysUser.Current.EntryID + ", '', 'EntryID=" + this.EntryID + SqlLiteralText(sqlFilter) + "')");
		}
		public virtual async Task<ICollection<Shop>> ShopShopOwners(string sqlFilter = "")
		{
			return await DTO.Shop_X("[dbo].[ufnShop__SearchFilter](" + SysUser.Current.EntryID + ", '', 'EntryID=" + this.EntryID + SqlLiteralText(sqlFilter) + "')");
		}
		public virtual async Task<ICollection<ShopAttendant>> ShopAttendantAttendants(string sqlFilter = "")
		{
			return await DTO.ShopAttendant_X("[dbo].[ufnShopAttendant__SearchFilter](" + SysUser.Current.EntryID + ", '', 'EntryID=" + this.EntryID + SqlLiteralText(sqlFilter) + "')");
		}
		public virtual async Task<ICollection<ShopLocation>> ShopLocationShopManagers(string sqlFilter = "")
		{
			return await DTO.ShopLocation_X("[dbo].[ufnShopLocation__SearchFilter](" + SysUser.Current.EntryID + ", '', 'EntryID=" + this.EntryID + SqlLiteralText(sqlFilter) + "')");
		}
		public virtual async Task<ICollection<SparepartTrans>> SparepartTransBuyerFKs(string sqlFilter = "")
		{
			return await DTO.SparepartTrans_X("[dbo].[ufnSparepartTrans__SearchFilter](" + SysUser.Current.EntryID + ", '', 'EntryID=" + this.EntryID + SqlLiteralText(sqlFilter) + "')");
		}
		public virtual async Task<ICollection<SparepartTransRating>> SparepartTransRatingRatedBys(string sqlFilter = "")
		{
			return await DTO.SparepartTransRating_X("[dbo].[ufnSparepartTransRating__SearchFilter](" + SysUser.Current.EntryID + ", '', 'EntryID=" + this.EntryID + SqlLiteralText(sqlFilter) + "')");
		}
		#endif

		private static string SqlLiteralText(string value)
		{
			return (value ?? "").Replace("'", "''");
		}


		//———————————————————
		#if REPEAT // built in ChatUser.Mapped.cs
		[InverseProperty("ChatUserNoncorporateFKs")]
		[ForeignKey("NoncorporateFK")]
		public virtual Noncorporate NoncorporateNoncorporateFK {
			get {
				return NoncorporateFK.HasValue ? _NoncorporateFK ?? (_NoncorporateFK = DTO.Noncorporate_X("ZZ_Noncorporate_Row @EntryID=" + NoncorporateFK).FirstOrDefault()) : null;
			}
		}
		#endif


		//—————————————————————————————————————————
		//—————————————————————————————————————————
		// ALL
		//—————————————————————————————————————————
		public static string ALL(string search = ""
								, int pageNo = 1
								, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + "ChatUser_ALL "
					+ "@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
					+ ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
					+ ", @Search = " + MyCode.Utils.valNull(search) 
					+ ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
					+ ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}


		public static string RowFirst(int id
								, string search = "")
		{
			return "EXEC " + SysDataSP + "ChatUser_ALL "
					+ "@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
					+ ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
					+ ", @Search = " + MyCode.Utils.valNull(search) 
					+ ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

						
		//—————————————————————————————————————————
		//—————————————————————————————————————————
		// RowLast
		//—————————————————————————————————————————
		public static string RowLast(int id
								, string search = "")
		{
			return "EXEC " + SysDataSP + "ChatUser_ALL "
					+ "@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
					+ ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
					+ ", @Search = " + MyCode.Utils.valNull(search) 
					+ ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}


		//—————————————————————————————————————————
		//—————————————————————————————————————————
		// RowPrevious
		//—————————————————————————————————————————
		public static string RowPrevious(int id
								, string search = "")
		{
			return "EXEC " + SysDataSP + "ChatUser_ALL "
					+ "@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
					+ ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
					+ ", @Search = " + MyCode.Utils.valNull(search) 
					+ ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}


		//—————————————————————————————————————————
		//—————————————————————————————————————————
		// RowNext
		//—————————————————————————————————————————
		public static string RowNext(int id
								, string search = "")
		{
			return "EXEC " + SysDataSP + "ChatUser_ALL "
					+ "@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
					+ ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
					+ ", @Search = " + MyCode.Utils.valNull(search) 
					+ ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
