/*
 * Maps a trip ticket row of dbo.tbTripTicket to an object and builds text from it: parameter-style
 * strings, parent and child SQL lookups, and EXEC statements for a stored procedure.
 * ToStringUrlParameters is the single serializer; ToString, ToStringJson and ToStringUrl only
 * rewrite its output with Replace calls. Parent records are fetched on first read and kept in
 * private fields. The static builders share one procedure name, SysDataSP, so it must be assigned
 * before any of them is called.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

using ErpWeb.Services.MyCode;
using System.Net.Http;
using System.Net.NetworkInformation;

namespace ErpWeb.Services.Models
{
	[Table("tbTripTicket", Schema = "dbo")]
	public	partial class TripTicket
	{
		/// <summary>
		/// Static backing field, so one procedure name is shared by every instance; it is
		/// interpolated unchanged after EXEC by ALL and the Row methods.
		/// </summary>
		private static string _sysDataSP = "";
		public string _ModelName => "trip-ticket";
		public string _TableName => "tbTripTicket";
		public string _SelectSQL =>
			"SELECT t.* FROM tbTripTicket t";
		public override string ToString()
		{
			// The placeholder becomes "_ModelName" and every separator is dropped, e.g.
			// "model-name?EntryID=5&TripFK=3&" becomes "_ModelName?EntryID=5TripFK=3".
			return ToStringUrlParameters(false).Replace("model-name", "_ModelName").Replace("table-name", "_TableName").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			// The replacements chain, so "model-name" becomes "_ModelName" and then "ModelName".
			// Markers inside nested parent strings are renamed the same way, and the "&"
			// separators are kept.
			return ToStringUrlParameters(withParents).Replace("model-name", "_ModelName").Replace("table-name", "_TableName").Replace("_ModelName", "ModelName")
				.Replace("_TableName", "TableName").Replace("_SelectSQL", "SelectSQL");
		}

		public string ToStringUrlParameters(bool withParents=false) 
		{
			// Each column adds "Name=value&" only when set. Int keys count when they are at least
			// 1, and nullable values count when they are non-null. With withParents, a key is
			// replaced by the parent's own string, built recursively, which reads the lazy
			// property and may query. EntryID, IsDeleted and SysRowVersion are always written,
			// e.g. EntryID 0 gives "EntryID=&".
			return "model-name"
				+ ($"?EntryID={ (EntryID >= 1 ? EntryID.ToString() : "")}&")
				+ (TripFK >= 1 ? withParents ? $"TripTripFK={TripTripFK.ToStringUrlParameters(withParents)}&" : $"TripFK={TripFK.ToString()}&" : "")
				+ (FareTypeFK == null ? "" : withParents ? $"FareTypeFareTypeFK={FareTypeFareTypeFK.ToStringUrlParameters(withParents)}&" : $"FareTypeFK={FareTypeFK.ToString()}&")
				+ (TicketTypeFK == null ? "" : withParents ? $"TicketTypeTicketTypeFK={TicketTypeTicketTypeFK.ToStringUrlParameters(withParents)}&" : $"TicketTypeFK={TicketTypeFK.ToString()}&")
				+ (TicketTenorFK == null ? "" : withParents ? $"TicketTenorTicketTenorFK={TicketTenorTicketTenorFK.ToStringUrlParameters(withParents)}&" : $"TicketTenorFK={TicketTenorFK.ToString()}&")
				+ (AmountPaid == null ? "" : $"AmountPaid={ AmountPaid.ToString()}&")
				+ (TransactionFee == null ? "" : $"TransactionFee={ TransactionFee.ToString()}&")
				+ (string.IsNullOrEmpty(TicketID) ? "" : $"TicketID={ TicketID}&")
				+ (ChatLoginFK >= 1 ? withParents ? $"ChatLoginChatLoginFK={ChatLoginChatLoginFK.ToStringUrlParameters(withParents)}&" : $"ChatLoginFK={ChatLoginFK.ToString()}&" : "")
				+ (CreatedBy == null ? "" : $"CreatedBy={ CreatedBy.ToString()}&")
				+ (CreatedOn == null ? "" : $"CreatedOn={ CreatedOn.ToString()}&")
				+ (UpdatedBy == null ? "" : $"UpdatedBy={ UpdatedBy.ToString()}&")
				+ (UpdatedOn == null ? "" : $"UpdatedOn={ UpdatedOn.ToString()}&")
				+ $"IsDeleted={IsDeleted.ToString()}&"
				+ $"SysRowVersion={SysRowVersion.ToString()}&"
				+ (string.IsNullOrEmpty(SysRef) ? "null" : $"SysRef={ SysRef}&")
				+ "";
		}
		public string ToStringUrl()
		{
			// Strips the placeholder, "?" and "&", leaving name=value pairs run together.
			return ToStringUrlParameters(false).Replace("model-name", "").Replace("?", "").Replace("&", "");
		}

		public int EntryID { get; set; }
		/// <summary>
		/// Not nullable, so a value below 1 is what the code treats as having no trip.
		/// </summary>
		public int TripFK { get; set; }
		public int? FareTypeFK { get; set; }
		public int? TicketTypeFK { get; set; }
		public int? TicketTenorFK { get; set; }
		public decimal? AmountPaid { get; set; }
		public decimal? TransactionFee { get; set; }
		public string TicketID { get; set; }
		public int ChatLoginFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		/// <summary>
		/// Caches for the lazy parent properties. They are filled on the first read that finds a
		/// row and never cleared, so changing a key afterwards still returns the cached parent. A
		/// missing row leaves null, so the next read queries again.
		/// </summary>
		private Trip _tripTripFK;
		private FareType _fareTypeFareTypeFK;
		private TicketType _ticketTypeTicketTypeFK;
		private TicketTenor _ticketTenorTicketTenorFK;
		private ChatLogin _chatLoginChatLoginFK;

		/// <summary>
		/// Not cached: each call runs a new query. sqlFilter is appended directly after the key
		/// condition, so it must begin with its own connector, e.g. " AND t.IsDeleted=0".
		/// </summary>
		public virtual async Task<ICollection<TripPassengers>> TripPassengersTripTicketFKs(string sqlFilter = "")
		{
			return DTO.TripPassengers_X("SELECT * FROM tbTripPassengers t WHERE " +
				$"t.TripTicketFK={EntryID}" +
				sqlFilter);
		}

		[ForeignKey("TripFK")]
		[InverseProperty("TripTicketTripFKs")]
		public virtual Trip TripTripFK
		{
		get {
				// The key is at least 1, so the row with EntryID equal to TripFK is loaded; a
				// missing row gives null.
				return TripFK >= 1 ?
					_tripTripFK ?? (_tripTripFK=DTO.Trip_X("SELECT * FROM tbTrip WHERE EntryID = "+TripFK.ToString()).FirstOrDefault())
					: null; }
		}

		[ForeignKey("FareTypeFK")]
		[InverseProperty("TripTicketFareTypeFKs")]
		public virtual FareType FareTypeFareTypeFK
		{
		get {
				// Any non-null key, including 0, triggers the lookup; only null skips it.
				return FareTypeFK != null ?
					_fareTypeFareTypeFK ?? (_fareTypeFareTypeFK=DTO.FareType_X("SELECT * FROM tbFareType WHERE EntryID = "+FareTypeFK.ToString()).FirstOrDefault())
					: null; }
		}

		[ForeignKey("TicketTypeFK")]
		[InverseProperty("TripTicketTicketTypeFKs")]
		public virtual TicketType TicketTypeTicketTypeFK
		{
		get {
				return TicketTypeFK != null ?
					_ticketTypeTicketTypeFK ?? (_ticketTypeTicketTypeFK=DTO.TicketType_X("SELECT * FROM tbTicketType WHERE EntryID = "+TicketTypeFK.ToString()).FirstOrDefault())
					: null; }
		}

		[ForeignKey("TicketTenorFK")]
		[InverseProperty("TripTicketTicketTenorFKs")]
		public virtual TicketTenor TicketTenorTicketTenorFK
		{
		get {
				return TicketTenorFK != null ?
					_ticketTenorTicketTenorFK ?? (_ticketTenorTicketTenorFK=DTO.TicketTenor_X("SELECT * FROM tbTicketTenor WHERE EntryID = "+TicketTenorFK.ToString()).FirstOrDefault())
					: null; }
		}

		[ForeignKey("ChatLoginFK")]
		[InverseProperty("TripTicketChatLoginFKs")]
		public virtual ChatLogin ChatLoginChatLoginFK
		{
		get {
				return ChatLoginFK >= 1 ?
					_chatLoginChatLoginFK ?? (_chatLoginChatLoginFK=DTO.ChatLogin_X("SELECT * FROM tbChatLogin WHERE EntryID = "+ChatLoginFK.ToString()).FirstOrDefault())
					: null; }
		}


		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"EXEC {SysDataSP} " +
				$"@pUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}," +
				$"@pSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}," +
				$"@pSearch={Utils.valNull(search)}," +
				$"@pPageNo={pageNo.ToString(CultureInfo.InvariantCulture)}," +
				$"@pPageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// The four Row methods send the same user, session and search values. They differ only in
		/// which positioning parameter carries id.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return $"EXEC {SysDataSP} " +
				$"@pUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}," +
				$"@pSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}," +
				$"@pSearch={Utils.valNull(search)}," +
				$"@pSetFirstRow={id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowLast(int id, string search = "")
		{
			return $"EXEC {SysDataSP} " +
				$"@pUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}," +
				$"@pSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}," +
				$"@pSearch={Utils.valNull(search)}," +
				$"@pSetLastRow={id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return $"EXEC {SysDataSP} " +
				$"@pUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}," +
				$"@pSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}," +
				$"@pSearch={Utils.valNull(search)}," +
				$"@pSetPreviousRow={id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowNext(int id, string search = "")
		{
			return $"EXEC {SysDataSP} " +
				$"@pUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}," +
				$"@pSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}," +
				$"@pSearch={Utils.valNull(search)}," +
				$"@pSetNextRow={id.ToString(CultureInfo.InvariantCulture)}";
		}



		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
		/// <summary>
		/// These columns are not written by ToStringUrlParameters, so none of the string forms
		/// include them.
		/// </summary>
		public int? EventTicketID_FK { get; set; }
		public int? SeatID_FK { get; set; }
		public string TripTicketNo { get; set; }
		public decimal SeatHoldAmt { get; set; }
	}
}
