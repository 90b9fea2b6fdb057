using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in NfcPaymentQr.Mapped.cs
	[Table("tbNfcPaymentQr", Schema="dbo")]
	#endif
	public partial class NfcPaymentQr
	{
		//Constructors
		#if REPEAT // built in NfcPaymentQr.Mapped.cs
		public NfcPaymentQr()
		{
		}
		#endif




		#if REPEAT // built in NfcPaymentQr.Mapped.cs
		public string _ModelName { get{ return "NfcPaymentQr"; } }
		#endif

		#if REPEAT // built in NfcPaymentQr.Mapped.cs
		public string _TableName	{ get{ return "tbNfcPaymentQr"; } }
		#endif

		#if REPEAT // built in NfcPaymentQr.Mapped.cs
		public string _SelectSQL{ get{ return "SELECT * FROM [dbo].[vwNfcPaymentQr]"; } }
		#endif

		/// <summary>
		/// Returns the current object's properties in a url like parameter list, for example: Name=Value&Name2=Value2&Name3=Value3&...&NameN=ValueN
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Turns the "{A=1&B=2}" parameter list into quoted, comma-separated pairs. Backslashes
			// are doubled before quotes are escaped; in the reverse order the backslash added for
			// each quote would be doubled again.
			return ToStringUrlParameters().Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("&", "\",\"");
		}



		/// <summary>
		/// Returns the current object's properties in a valid JSON string, for example: { "Name":"Value", "Name2":"Value2", "Name3":"Value3", ..., "NameN":"ValueN" }
		/// </summary>
		/// <param name="withParents">true to include parent information</param>
		/// <returns></returns>
		public string ToStringJson(bool withParents = true)
		{
			// The chain depends on its order. Escaping runs first so the quotes added later stay
			// unescaped, "=" becomes the key/value separator, and the last two replacements drop
			// the quotes around a nested "{...}" parent block. Each "{" opens a quoted key and the
			// "&" separators become pair delimiters, and any "=" inside a value is also turned into a separator.
			return ToStringUrlParameters(withParents).Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("{", "{\"").Replace("=", "\":\"").Replace("&}", "\"}").Replace("&", "\",\"").Replace(":\"{", ":{").Replace("}\",\"", "},\"");
		}





		/// <summary>
		/// Returns the current object's properties in a url like parameter list, for example: {Name=Value&Name2=Value2&Name3=Value3&...&NameN=ValueN}
		/// </summary>
		/// <param name="withParents">true to include parent information</param>
		/// <returns></returns>
		public string ToStringUrlParameters(bool withParents = false) //Current Class: NfcPaymentQr
		{
			// Each field is written as "Name=&" when empty and as "Name=value&" otherwise, so an
			// empty field stays apart from the next name. PayingCardFK below 1 and a null
			// ReceivingCardFK are left out completely.
			return "{" +
				((this.EntryID >= 1) ? ("EntryID=" + this.EntryID.ToString() + "&") : "EntryID=&") +
				(this.Amount == 0 ? "Amount=&" : "Amount=" + this.Amount.ToString() + "&") +
				(this.PayingCardFK < 1 ? "" : withParents ? "PayingCardFK={" + this.NfcCardPayingCardFK.ToStringUrlParameters(withParents) + "}&" : "PayingCardFK=" + this.PayingCardFK.ToString() + "&") +
				"TransDate=" + this.TransDate.ToString() + "&" +
				(string.IsNullOrEmpty(this.EncryptedCardPIN) ? "EncryptedCardPIN=&" : "EncryptedCardPIN=" + this.EncryptedCardPIN + "&") +
				(string.IsNullOrEmpty(this.ReceivingEmail) ? "ReceivingEmail=&" : "ReceivingEmail=" + this.ReceivingEmail + "&") +
				(this.ReceivingPhone == null ? "ReceivingPhone=&" : "ReceivingPhone=" + this.ReceivingPhone.ToString() + "&") +
				(this.ReceivingCardFK == null ? "" : withParents ? "ReceivingCardFK={" + this.NfcCardReceivingCardFK.ToStringUrlParameters(withParents) + "}&" : "ReceivingCardFK=" + this.ReceivingCardFK.ToString() + "&") +
				(this.ExpiryDays < 1 ? "ExpiryDays=&" : "ExpiryDays=" + this.ExpiryDays.ToString() + "&") +
				(string.IsNullOrEmpty(this.QrCode) ? "QrCode=&" : "QrCode=" + this.QrCode + "&") +
				(this.DateReceived == null ? "DateReceived=&" : "DateReceived=" + this.DateReceived.ToString() + "&") +
				(this.Fee == null ? "Fee=&" : "Fee=" + this.Fee.ToString() + "&") +
				(string.IsNullOrEmpty(this.Notes) ? "Notes=&" : "Notes=" + this.Notes + "&") +
				(this.PinCount == null ? "PinCount=&" : "PinCount=" + this.PinCount.ToString() + "&") +
				(this.LastPinAttempt == null ? "LastPinAttempt=&" : "LastPinAttempt=" + this.LastPinAttempt.ToString() + "&") +
				(this.CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
				(this.CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
				(this.UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
				(this.UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
				"IsDeleted=" + this.IsDeleted.ToString() +
				"&SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(this.SysRef) ? "SysRef=&" : "SysRef=" + this.SysRef + "&") +
				"}";
		}



		/// <summary>
		///		Returns the current object's properties in a url like parameter list, for example: Name=Value&Name2=Value2&Name3=Value3&...&NameN=ValueN
		/// </summary>
		/// <returns></returns>
		#if REPEAT // built in NfcPaymentQr.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
		}
		#endif


		//FKs
		#if REPEAT // built in NfcPaymentQr.Mapped.cs
		private NfcCard _NfcCardPayingCardFK;
		#endif
		/// <summary>
		/// This is read lazily. A PayingCardFK below 1 means there is no card, and the first lookup
		/// is kept in the backing field, so a later change to PayingCardFK does not reload it.
		/// </summary>
		[ForeignKey(nameof(PayingCardFK))]
		[InverseProperty(nameof(NfcCard.NfcPaymentQrPayingCardFKs))]
		public virtual NfcCard NfcCardPayingCardFK
		{
			get
			{
				// This check has to come before the query. Taking [0] from an empty result for a
				// key with no row would throw.
				if (PayingCardFK < 1)
					return null;
				if (_NfcCardPayingCardFK == null)
					_NfcCardPayingCardFK = DTO.NfcCard_X("SELECT * FROM [dbo].[vwNfcCard] WHERE EntryID = " + PayingCardFK).FirstOrDefault();
				return _NfcCardPayingCardFK;
			}
		}
		/// <summary>
		/// Here null means no receiving card, unlike the paying side, which treats values below 1
		/// as none.
		/// </summary>
		#if REPEAT // built in NfcPaymentQr.Mapped.cs
		private NfcCard _NfcCardReceivingCardFK;
		#endif
		[ForeignKey(nameof(ReceivingCardFK))]
		[InverseProperty(nameof(NfcCard.NfcPaymentQrReceivingCardFKs))]
		public virtual NfcCard NfcCardReceivingCardFK
		{
			get
			{
				// HasValue is the only check, so a value of 0 or a negative value still runs the
				// query.
				if (!ReceivingCardFK.HasValue)
					return null;
				if (_NfcCardReceivingCardFK == null)
					_NfcCardReceivingCardFK = DTO.NfcCard_X("SELECT * FROM [dbo].[vwNfcCard] WHERE EntryID = " + ReceivingCardFK).FirstOrDefault();
				return _NfcCardReceivingCardFK;
			}
		}

		/// <summary>
		/// This is shared by every NfcPaymentQr because it is static. Setting it changes the
		/// procedure named in all later ALL and Row* strings, including those built for other
		/// requests.
		/// </summary>
		#if REPEAT // built in NfcPaymentQr.Mapped.cs
		static string _SysDataSP = "NfcPaymentQr_SL";
		public static string SysDataSP {
		private	get{ return _SysDataSP; }
			set{ _SysDataSP = value; }
		}
		#endif
		/// <summary>
		/// Builds the request string for one page of results. The page number and size use
		/// invariant culture so the digits never depend on the server locale. The user and session
		/// come from the current session state.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "SysDataSP=" + SysDataSP +
				"&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
				"&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
				"&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				"&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Each Row* method sends the same header and differs only in the single positional key.
		/// Only one of FirstID, LastID, PreviousID or NextID is sent, and the procedure chooses the
		/// row relative to id.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "SysDataSP=" + SysDataSP +
				"&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
				"&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
				"&FirstID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "SysDataSP=" + SysDataSP +
				"&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
				"&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
				"&LastID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "SysDataSP=" + SysDataSP +
				"&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
				"&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
				"&PreviousID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "SysDataSP=" + SysDataSP +
				"&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
				"&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
				"&NextID=" + id.ToString(CultureInfo.InvariantCulture);
		}
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class NfcPaymentQr_Search
	{
		/// <summary>
		/// This is per instance, unlike the static setting on NfcPaymentQr, so changing it affects
		/// only this search.
		/// </summary>
		string _SysDataSP = "NfcPaymentQr_SL";
		public string SysDataSP {
		private	get{ return _SysDataSP; }
			set{ _SysDataSP = value; }
		}
		/// <summary>
		/// Only bounds that have a value are appended, so an empty search sends just the procedure
		/// name, user and session. The _1/_2 pairs carry the lower and upper values of a range.
		/// Text fields have only _1. Dates are passed through Utils.ToDateString, and numbers use
		/// the default ToString, so the result follows the current culture.
		/// </summary>
		#if REPEAT // built in NfcPaymentQr_Search.cs
		public string Search()
		{
			return "SysDataSP=" + SysDataSP +
				"&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
				(this.EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) +
				(this.EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) +
				(this.Amount_1 == null ? "" : "&Amount_1=" + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(this.Amount_2 == null ? "" : "&Amount_2=" + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(this.PayingCardFK_1 == null ? "" : "&PayingCardFK_1=" + Utils.valNull(this.PayingCardFK_1.ToString(), true)) +
				(this.PayingCardFK_2 == null ? "" : "&PayingCardFK_2=" + Utils.valNull(this.PayingCardFK_2.ToString(), true)) +
				(this.TransDate_1 == null ? "" : "&TransDate_1=" + Utils.valNull(Utils.ToDateString(this.TransDate_1))) +
				(this.TransDate_2 == null ? "" : "&TransDate_2=" + Utils.valNull(Utils.ToDateString(this.TransDate_2))) +
				(this.EncryptedCardPIN_1 == null ? "" : "&EncryptedCardPIN_1=" + Utils.valNull(this.EncryptedCardPIN_1, false)) +
				(this.ReceivingEmail_1 == null ? "" : "&ReceivingEmail_1=" + Utils.valNull(this.ReceivingEmail_1, false)) +
				(this.ReceivingPhone_1 == null ? "" : "&ReceivingPhone_1=" + Utils.valNull(this.ReceivingPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(this.ReceivingPhone_2 == null ? "" : "&ReceivingPhone_2=" + Utils.valNull(this.ReceivingPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(this.ReceivingCardFK_1 == null ? "" : "&ReceivingCardFK_1=" + Utils.valNull(this.ReceivingCardFK_1.ToString(), true)) +
				(this.ReceivingCardFK_2 == null ? "" : "&ReceivingCardFK_2=" + Utils.valNull(this.ReceivingCardFK_2.ToString(), true)) +
				(this.ExpiryDays_1 == null ? "" : "&ExpiryDays_1=" + Utils.valNull(this.ExpiryDays_1.ToString(), true)) +
				(this.ExpiryDays_2 == null ? "" : "&ExpiryDays_2=" + Utils.valNull(this.ExpiryDays_2.ToString(), true)) +
				(this.QrCode_1 == null ? "" : "&QrCode_1=" + Utils.valNull(this.QrCode_1, false)) +
				(this.DateReceived_1 == null ? "" : "&DateReceived_1=" + Utils.valNull(Utils.ToDateString(this.DateReceived_1))) +
				(this.DateReceived_2 == null ? "" : "&DateReceived_2=" + Utils.valNull(Utils.ToDateString(this.DateReceived_2))) +
				(this.Fee_1 == null ? "" : "&Fee_1=" + Utils.valNull(this.Fee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(this.Fee_2 == null ? "" : "&Fee_2=" + Utils.valNull(this.Fee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(this.Notes_1 == null ? "" : "&Notes_1=" + Utils.valNull(this.Notes_1, false)) +
				(this.PinCount_1 == null ? "" : "&PinCount_1=" + Utils.valNull(this.PinCount_1.ToString(), true)) +
				(this.PinCount_2 == null ? "" : "&PinCount_2=" + Utils.valNull(this.PinCount_2.ToString(), true)) +
				(this.LastPinAttempt_1 == null ? "" : "&LastPinAttempt_1=" + Utils.valNull(Utils.ToDateString(this.LastPinAttempt_1))) +
				(this.LastPinAttempt_2 == null ? "" : "&LastPinAttempt_2=" + Utils.valNull(Utils.ToDateString(this.LastPinAttempt_2)));
		}
		#endif
	}
}
