/*
 * Maps one row of dbo.tbTopupGloTrans onto properties whose attributes drive validation, display
 * formats and JSON conversion, so values sent as strings are parsed into ints, decimals, bools and
 * times. Every foreign key has a navigation property that runs a one-row SELECT through DTO on
 * first read and keeps the result in a private field. ToStringUrlParameters writes all columns as
 * key=value pairs, optionally nesting the related rows, and ToString, ToStringJson and ToStringUrl
 * rework its separators. The static paging methods and the two child-list queries build call
 * strings for the procedure named in SysDataSP, adding the session's user and session ids, so
 * SysDataSP must be set before they run.
 */
namespace ErpWeb.Services.Models
{
	using ErpWeb.Services;
	using ErpWeb.Services.MyCode;
	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Globalization;
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;
	using System.Linq;
	using System.Threading.Tasks;

	/// <summary>
	/// Holds all TopupGloTrans DB table's fields (DB table name: <c>tbTopupGloTrans</c>)
	/// </summary>
	[Table("tbTopupGloTrans", Schema = "dbo")]
	public partial class TopupGloTrans
	{
		/// <summary>Primary key</summary>
		[Required()]
		[JsonConverter(typeof(ErpWeb.Services.MyCode.ParseStringConverterInt32))]
		public int EntryID { get; set; }

		/// <summary>TopupGlo Principal Sender </summary>
		[Required()]
		[Display(Name="Sender"), DisplayFormat(DataFormatString="D",ApplyFormatInEditMode=true)]
		[JsonConverter(typeof(ErpWeb.Services.MyCode.ParseStringConverterInt32))]
		public int SenderFK { get; set; }

		/// <summary>TopupGlo Principal Topup Principal </summary>
		[JsonConverter(typeof(ErpWeb.Services.MyCode.ParseStringConverterNullableInt32))]
		public int? TopupFK { get; set; }

		/// <summary>TopupGlo Product Product for the top-up </summary>
		[JsonConverter(typeof(ErpWeb.Services.MyCode.ParseStringConverterNullableInt32))]
		public int? ProductFK { get; set; }

		/// <summary>Amount</summary>
		[Required()]
		[DisplayFormat(DataFormatString="F2",ApplyFormatInEditMode=true)]
		[JsonConverter(typeof(ErpWeb.Services.MyCode.ParseStringConverterDecimal))]
		public decimal Amount { get; set; }

		/// <summary>currency code for iso currency </summary>
		[JsonConverter(typeof(ErpWeb.Services.MyCode.ParseStringConverterNullableInt32))]
		public int? CurrencyFK { get; set; }

		/// <summary>Transaction date</summary>
		[Required()]
		[Display(Name="Created"), DisplayFormat(DataFormatString="g",ApplyFormatInEditMode=true)]
		[JsonConverter(typeof(MyCode.TimeConverterWithSeconds))]
		public DateTime TransDate { get; set; }

		/// <summary>Client Channel (API, USSD etc) </summary>
		[JsonConverter(typeof(ErpWeb.Services.MyCode.ParseStringConverterNullableInt32))]
		public int? ChannelFK { get; set; }

		/// <summary>Client comment</summary>
		[StringLength(200, ErrorMessage = "'Client Comment' has exceeded its maximum allowed length (200).")]
		[DefaultValue("")]
		public string ClientComment { get; set; }

		/// <summary>TopupGlo Client Client </summary>
		[JsonConverter(typeof(ErpWeb.Services.MyCode.ParseStringConverterNullableInt32))]
		public int? ClientFK { get; set; }

		/// <summary>GLO Principal Id </summary>
		[StringLength(15, ErrorMessage = "'Principal Id' has exceeded its maximum allowed length (15).")]
		[DefaultValue("")]
		public string InitiatorPrincipalId { get; set; }

		/// <summary>GLO Principal Id Password </summary>
		[StringLength(15, ErrorMessage = "'Password' has exceeded its maximum allowed length (15).")]
		[DefaultValue("")]
		public string Password { get; set; }

		/// <summary>Bulk - true = to only prepare top-ups, and upload a file for GLO. </summary>
		[Required()]
		[JsonConverter(typeof(MyCode.ParseStringConverterBool))]
		public bool PrepareOnly { get; set; }

		/// <summary>GLo Settings fk </summary>
		[JsonConverter(typeof(ErpWeb.Services.MyCode.ParseStringConverterNullableInt32))]
		public int? SettingsFK { get; set; }

		/// <summary>TopupGlo Principal Receiver </summary>
		[Required()]
		[DisplayFormat(DataFormatString="D",ApplyFormatInEditMode=true)]
		[JsonConverter(typeof(ErpWeb.Services.MyCode.ParseStringConverterInt32))]
		public int ReceiverFK { get; set; }

		/// <summary>Count - to keep how many purchases each msisdn has performed. </summary>
		[JsonConverter(typeof(ErpWeb.Services.MyCode.ParseStringConverterNullableInt32))]
		public int? PurchaseCount { get; set; }

		/// <summary>Icepayment Id </summary>
		[Required()]
		[JsonConverter(typeof(ErpWeb.Services.MyCode.ParseStringConverterInt32))]
		public int IcepaymentFK { get; set; }

		/// <summary>User EntryID</summary>
		[JsonConverter(typeof(ErpWeb.Services.MyCode.ParseStringConverterNullableInt32))]
		public int? CreatedBy { get; set; }

		/// <summary>Datetime Created</summary>
		[Display(Name="Created"), DisplayFormat(DataFormatString="g",ApplyFormatInEditMode=true)]
		[JsonConverter(typeof(MyCode.TimeConverterWithSeconds))]
		public DateTime? CreatedOn { get; set; }

		/// <summary>User EntryID</summary>
		[JsonConverter(typeof(ErpWeb.Services.MyCode.ParseStringConverterNullableInt32))]
		public int? UpdatedBy { get; set; }

		/// <summary>Datetime Updated</summary>
		[Display(Name="Updated"), DisplayFormat(DataFormatString="g",ApplyFormatInEditMode=true)]
		[JsonConverter(typeof(MyCode.TimeConverterWithSeconds))]
		public DateTime? UpdatedOn { get; set; }

		/// <summary>True=Deleted. Cannot delete if used in transaction tables or lookup.</summary>
		[Required()]
		[JsonConverter(typeof(MyCode.ParseStringConverterBool))]
		public bool IsDeleted { get; set; }

		/// <summary>System Numeric version - incremented by one at each update. Used to check if the record has been updated by another user.</summary>
		[Required()]
		[DisplayFormat(DataFormatString="D",ApplyFormatInEditMode=true)]
		[JsonConverter(typeof(ErpWeb.Services.MyCode.ParseStringConverterInt64))]
		public long SysRowVersion { get; set; }

		/// <summary>Auto generated key based on CompanyID and Table Entry No.</summary>
		[StringLength(50, ErrorMessage = "'Reference' has exceeded its maximum allowed length (50).")]
		[DefaultValue("")]
		public string SysRef { get; set; }

		/// <summary>Datetime Confirmed</summary>
		[Display(Name="Date Confirmed"), DisplayFormat(DataFormatString="g",ApplyFormatInEditMode=true)]
		[JsonConverter(typeof(MyCode.TimeConverterWithSeconds))]
		public DateTime? DateConfirmed { get; set; }

		/// <summary>
		/// Fixed model name, readable from any instance; its text equals the static _className
		/// further down.
		/// </summary>
		public string _ModelName => "TopupGloTrans";
		/// <summary>
		/// Table name without a schema, while _SelectSQL below qualifies the same table with dbo.
		/// </summary>
		public string _TableName => "tbTopupGloTrans";
		/// <summary>
		/// Selects every column with the table aliased as m; the trailing space lets a caller
		/// append a WHERE or ORDER BY clause that refers to m without adding its own separator.
		/// </summary>
		public string _SelectSQL => "SELECT m.* From dbo.tbTopupGloTrans m ";

		/// <summary>
		/// Uses the flat form, with withParents false, so no related rows are loaded here. Each
		/// &amp; becomes #, each space becomes $, and every % is dropped, so EntryID=5 and Amount
		/// 12.5 start the result as EntryID=5#...Amount=12.5#. Because ToStringUrlParameters
		/// already writes null dates as $, a null CreatedOn and the space inside a TransDate value
		/// both show as $ after the swap.
		/// </summary>
		public override string ToString() => ToStringUrlParameters().Replace("&", "#").Replace(" ", "$").Replace("%", "");
		/// <summary>
		/// Defaults to withParents true, so every foreign key that is set is read through its
		/// navigation property, which may query the database once per linked row and passes
		/// withParents on to that row's own string. The swaps run in this order: &amp; to #, space
		/// to $, % to @, single quote to }, double quote to {, then any text null to ~. For
		/// example, a null CreatedBy is written CreatedBy=$-null-&amp; and comes out as
		/// CreatedBy=$-~-#, and a nested row's closing &amp;&amp; comes out as ##. The null swap
		/// also applies to that text inside ClientComment or SysRef.
		/// </summary>
		public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("&", "#").Replace(" ", "$").Replace("%", "@").Replace("'", "}").Replace("\"", "{").Replace("null", "~");
		/// <summary>
		/// Writes each column as Name=value followed by &amp;, in declaration order, so the text
		/// always ends with &amp;. SenderFK, ReceiverFK and IcepaymentFK are left out entirely
		/// below 1, and nullable keys are left out when null. EntryID below 1 and Amount at exactly
		/// 0 keep their name with an empty value. With withParents, a present key holds the linked
		/// row's own string plus &amp;&amp;, read through the navigation property, so that row has
		/// to exist. Nulls show as $-null- for CreatedBy and as $ for UpdatedBy and the dates, and
		/// a set Password shows as ******. For example, a flat call with EntryID 3, SenderFK 7 and
		/// TopupFK null gives EntryID=3&amp;SenderFK=7&amp; followed by the next key that is set.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) => "" + "EntryID=" + ((EntryID < 1) ? "" : (EntryID.ToString()) ) + "&" 
																								+ ((SenderFK < 1) ? "" : withParents
                                                                                                            ? "SenderFK=" + TopupGloPrincipalSenderFK.ToStringUrlParameters(withParents) + "&&"
                                                                                                            : "SenderFK=" + (SenderFK.ToString()) + "&" ) 
																								+ ((TopupFK == null) ? "" : withParents
                                                                                                            ? "TopupFK=" + TopupGloPrincipalTopupFK.ToStringUrlParameters(withParents) + "&&"
                                                                                                            : "TopupFK=" + ((TopupFK??0).ToString()) + "&" ) 
																								+ ((ProductFK == null) ? "" : withParents
                                                                                                            ? "ProductFK=" + TopupGloProductProductFK.ToStringUrlParameters(withParents) + "&&"
                                                                                                            : "ProductFK=" + ((ProductFK??0).ToString()) + "&" ) 
																								+ "Amount=" + ((Amount == 0) ? "" : (Amount.ToString()) ) + "&" 
																								+ ((CurrencyFK == null) ? "" : withParents
                                                                                                            ? "CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&&"
                                                                                                            : "CurrencyFK=" + ((CurrencyFK??0).ToString()) + "&" ) 
								+ "TransDate=" + TransDate.ToString() + "&" 
																								+ ((ChannelFK == null) ? "" : withParents
                                                                                                            ? "ChannelFK=" + TopupGloChannelChannelFK.ToStringUrlParameters(withParents) + "&&"
                                                                                                            : "ChannelFK=" + ((ChannelFK??0).ToString()) + "&" ) 
								+ "ClientComment=" + ((ClientComment) == null ? "" : ((ClientComment).Length == 0 ? "" : (ClientComment) )) + "&" 
																								+ ((ClientFK == null) ? "" : withParents
                                                                                                            ? "ClientFK=" + TopupGloClientClientFK.ToStringUrlParameters(withParents) + "&&"
                                                                                                            : "ClientFK=" + ((ClientFK??0).ToString()) + "&" ) 
								+ "InitiatorPrincipalId=" + ((InitiatorPrincipalId) == null ? "" : ((InitiatorPrincipalId).Length == 0 ? "" : (InitiatorPrincipalId) )) + "&" 
								+ "Password=" + ((Password) == null ? "" : ((Password).Length == 0 ? "" : "******" )) + "&" 
								+ "PrepareOnly=" + PrepareOnly.ToString() + "&" 
																								+ ((SettingsFK == null) ? "" : withParents
                                                                                                            ? "SettingsFK=" + TopupGloSettingsSettingsFK.ToStringUrlParameters(withParents) + "&&"
                                                                                                            : "SettingsFK=" + ((SettingsFK??0).ToString()) + "&" ) 
																								+ ((ReceiverFK < 1) ? "" : withParents
                                                                                                            ? "ReceiverFK=" + TopupGloPrincipalReceiverFK.ToStringUrlParameters(withParents) + "&&"
                                                                                                            : "ReceiverFK=" + (ReceiverFK.ToString()) + "&" ) 
																								+ "PurchaseCount=" + ((PurchaseCount == null) ? "" : (PurchaseCount.ToString()) ) + "&" 
																								+ ((IcepaymentFK < 1) ? "" : withParents
                                                                                                            ? "IcepaymentFK=" + IcePaymentIcepaymentFK.ToStringUrlParameters(withParents) + "&&"
                                                                                                            : "IcepaymentFK=" + (IcepaymentFK.ToString()) + "&" ) 
																								+ "CreatedBy=" + ((CreatedBy == null) ? "$-null-" : (CreatedBy.ToString()) ) + "&" 
																								+ "CreatedOn=" + ((CreatedOn == null) ? "$" : (CreatedOn.ToString()) ) + "&" 
																								+ "UpdatedBy=" + ((UpdatedBy == null) ? "$" : (UpdatedBy.ToString()) ) + "&" 
																								+ "UpdatedOn=" + ((UpdatedOn == null) ? "$" : (UpdatedOn.ToString()) ) + "&" 
								+ "IsDeleted=" + IsDeleted.ToString() + "&" 
								+ "SysRowVersion=" + SysRowVersion.ToString() + "&" 
																								+ "SysRef=" + ((SysRef) == null ? "" : ((SysRef).Length == 0 ? "" : (SysRef) )) + "&" 
																								+ "DateConfirmed=" + ((DateConfirmed == null) ? "$" : (DateConfirmed.ToString()) ) + "&" 
								+ "";

		/// <summary>
		/// URL friendly ToString method - use model.ToStringUrlParameters() method to get its string representation
		/// </summary>        
		public string ToStringUrl() => ToStringUrlParameters().Replace("&", "").Replace("%", "");

		/// <summary>The @Filter value that selects the rows linked to this instance by their TopupGloTransFK.</summary>
		private string TopupGloTransFKFilter => Utils.SingleQuotes("TopupGloTransFK=" + EntryID.ToString());

		/// <summary>Query to get list of &lt;TopupGloResponse&gt; Associated with current instance</summary>
		/// <param name="sqlFilter">SQL Where clause that could specify list filtering conditions.
		///   You can also add "ORDER BY" clause to have rows in specific order</param>
		public virtual async Task<ICollection<TopUpGloResponse>> TopUpGloResponseTopupGloTransFKs(string sqlFilter = "")
		{ return await DTO.TopUpGloResponse($"{SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} ,@Filter={TopupGloTransFKFilter} {sqlFilter}"); }

		/// <summary>Query to get list of &lt;TopupGloTransDetails&gt; Associated with current instance</summary>
		/// <param name="sqlFilter">SQL Where clause that could specify list filtering conditions.
		///   You can also add "ORDER BY" clause to have rows in specific order</param>
		public virtual async Task<ICollection<TopUpGloTransDetails>> TopUpGloTransDetailsTopUpGloTransFKs(string sqlFilter = "")
		{ return await DTO.TopUpGloTransDetails($"{SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} ,@Filter={TopupGloTransFKFilter} {sqlFilter}"); }

		/// <summary>
		/// Cache for the sender row. The property below returns null without a query when SenderFK
		/// is below 1. Otherwise the first read runs a SELECT by EntryID and stores the row here,
		/// and later reads reuse it even if SenderFK has changed since. When no row matches,
		/// FirstOrDefault leaves this field null, so each later read queries again.
		/// </summary>
		private TopupGloPrincipal _topupGloPrincipalSenderFK;

		/// <summary>SenderFK Row</summary>
		[ForeignKey(nameof(SenderFK))]
		[InverseProperty(nameof(TopupGloPrincipal.TopupGloTransSenderFKs))]
		public virtual TopupGloPrincipal TopupGloPrincipalSenderFK => (SenderFK < 1) ? null : _topupGloPrincipalSenderFK ?? (_topupGloPrincipalSenderFK = DTO.TopupGloPrincipal_X("" + "SELECT * FROM tbTopupGloPrincipal WHERE EntryID=" + SenderFK.ToString()).FirstOrDefault());

		/// <summary>
		/// Cache for the TopupFK row, filled in the same way as the sender row. Here the guard is
		/// only HasValue, so a key of 0 still runs a query. The nullable's ToString gives just the
		/// number, for example WHERE EntryID=12.
		/// </summary>
		private TopupGloPrincipal _topupGloPrincipalTopupFK;

		/// <summary>TopupFK Row</summary>
		[ForeignKey(nameof(TopupFK))]
		[InverseProperty(nameof(TopupGloPrincipal.TopupGloTransTopupFKs))]
		public virtual TopupGloPrincipal TopupGloPrincipalTopupFK => (!TopupFK.HasValue) ? null : _topupGloPrincipalTopupFK ?? (_topupGloPrincipalTopupFK = DTO.TopupGloPrincipal_X("" + "SELECT * FROM tbTopupGloPrincipal WHERE EntryID=" + TopupFK.ToString()).FirstOrDefault());

		/// <summary>
		/// Cache for the product row from tbTopupGloProduct. It is loaded on the first read when
		/// ProductFK has a value and kept for the life of the instance, so code that changes
		/// ProductFK after reading the navigation property still sees the old product.
		/// </summary>
		private TopupGloProduct _topupGloProductProductFK;

		/// <summary>ProductFK Row</summary>
		[ForeignKey(nameof(ProductFK))]
		[InverseProperty(nameof(TopupGloProduct.TopupGloTransProductFKs))]
		public virtual TopupGloProduct TopupGloProductProductFK => (!ProductFK.HasValue) ? null : _topupGloProductProductFK ?? (_topupGloProductProductFK = DTO.TopupGloProduct_X("" + "SELECT * FROM tbTopupGloProduct WHERE EntryID=" + ProductFK.ToString()).FirstOrDefault());

		/// <summary>
		/// Cache for the currency row from tbCurrency, read through DTO.Currency_X. ToStringJson,
		/// and ToStringUrlParameters with withParents, reach it whenever CurrencyFK is set, which
		/// is how those calls come to hit the database.
		/// </summary>
		private Currency _currencyCurrencyFK;

		/// <summary>CurrencyFK Row</summary>
		[ForeignKey(nameof(CurrencyFK))]
		[InverseProperty(nameof(Currency.TopupGloTransCurrencyFKs))]
		public virtual Currency CurrencyCurrencyFK => (!CurrencyFK.HasValue) ? null : _currencyCurrencyFK ?? (_currencyCurrencyFK = DTO.Currency_X("" + "SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault());

		/// <summary>
		/// Cache for the channel row. A null ChannelFK returns null with no query, and the flat
		/// parameter string then leaves the ChannelFK key out instead of writing it empty.
		/// </summary>
		private TopupGloChannel _topupGloChannelChannelFK;

		/// <summary>ChannelFK Row</summary>
		[ForeignKey(nameof(ChannelFK))]
		[InverseProperty(nameof(TopupGloChannel.TopupGloTransChannelFKs))]
		public virtual TopupGloChannel TopupGloChannelChannelFK => (!ChannelFK.HasValue) ? null : _topupGloChannelChannelFK ?? (_topupGloChannelChannelFK = DTO.TopupGloChannel_X("" + "SELECT * FROM tbTopupGloChannel WHERE EntryID=" + ChannelFK.ToString()).FirstOrDefault());

		/// <summary>
		/// Cache for the client row. Like the other nullable keys it is guarded only by HasValue,
		/// so any stored number, zero or negative included, is sent as the EntryID to match.
		/// </summary>
		private TopupGloClient _topupGloClientClientFK;

		/// <summary>ClientFK Row</summary>
		[ForeignKey(nameof(ClientFK))]
		[InverseProperty(nameof(TopupGloClient.TopupGloTransClientFKs))]
		public virtual TopupGloClient TopupGloClientClientFK => (!ClientFK.HasValue) ? null : _topupGloClientClientFK ?? (_topupGloClientClientFK = DTO.TopupGloClient_X("" + "SELECT * FROM tbTopupGloClient WHERE EntryID=" + ClientFK.ToString()).FirstOrDefault());

		/// <summary>
		/// Cache for the settings row from tbTopupGloSettings, loaded once per instance on the
		/// first read. Setting SettingsFK to null makes the property return null, but setting it to
		/// any value again returns the row cached earlier rather than running a new query.
		/// </summary>
		private TopupGloSettings _topupGloSettingsSettingsFK;

		/// <summary>SettingsFK Row</summary>
		[ForeignKey(nameof(SettingsFK))]
		[InverseProperty(nameof(TopupGloSettings.TopupGloTransSettingsFKs))]
		public virtual TopupGloSettings TopupGloSettingsSettingsFK => (!SettingsFK.HasValue) ? null : _topupGloSettingsSettingsFK ?? (_topupGloSettingsSettingsFK = DTO.TopupGloSettings_X("" + "SELECT * FROM tbTopupGloSettings WHERE EntryID=" + SettingsFK.ToString()).FirstOrDefault());

		/// <summary>
		/// Cache for the receiver row. It reads the same tbTopupGloPrincipal table as the sender
		/// but keeps its own field, so when SenderFK and ReceiverFK hold the same id, the row is
		/// queried separately for each.
		/// </summary>
		private TopupGloPrincipal _topupGloPrincipalReceiverFK;

		/// <summary>ReceiverFK Row</summary>
		[ForeignKey(nameof(ReceiverFK))]
		[InverseProperty(nameof(TopupGloPrincipal.TopupGloTransReceiverFKs))]
		public virtual TopupGloPrincipal TopupGloPrincipalReceiverFK => (ReceiverFK < 1) ? null : _topupGloPrincipalReceiverFK ?? (_topupGloPrincipalReceiverFK = DTO.TopupGloPrincipal_X("" + "SELECT * FROM tbTopupGloPrincipal WHERE EntryID=" + ReceiverFK.ToString()).FirstOrDefault());

		/// <summary>
		/// Cache for the IcePayment row. IcepaymentFK is a required int, so, as for the sender and
		/// receiver, the guard is a below-1 test rather than a null check, and the default 0 on a
		/// new object yields null without a query.
		/// </summary>
		private IcePayment _icePaymentIcepaymentFK;

		/// <summary>IcepaymentFK Row</summary>
		[ForeignKey(nameof(IcepaymentFK))]
		[InverseProperty(nameof(IcePayment.TopupGloTransIcepaymentFKs))]
		public virtual IcePayment IcePaymentIcepaymentFK => (IcepaymentFK < 1) ? null : _icePaymentIcepaymentFK ?? (_icePaymentIcepaymentFK = DTO.IcePayment_X("" + "SELECT * FROM tbIcePayment WHERE EntryID=" + IcepaymentFK.ToString()).FirstOrDefault());


		/// <summary>
		/// Static copy of the model name, with the same text as _ModelName; unlike that property,
		/// it is a private field shared by every instance.
		/// </summary>
		private static string _className = "TopupGloTrans";

		/// <summary>Retrieves initial batch of row from this table</summary>
		/// <param name="search">search text for those columns which is of type string</param>
		/// <param name="pageNo">Page No</param>
		/// <param name="pageSize">Page Size</param>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"{SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} ,@sqlWhere={Utils.valNull(search)}, @PageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

		/// <summary>Retrieves the first row in this table. 1st page.</summary>
		/// <param name="id">'Current' page's id number</param>
		/// <param name="search">search text for those columns which is of type string</param>
		public static string RowFirst(int id, string search = "") => $"{SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} ,@sqlWhere={Utils.valNull(search)} , @RowsPre=0, @rowsPageID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

		/// <summary>Retrieves the last row in this table. 'Last' page.</summary>
		/// <param name="id">'Current' page's id number</param>
		/// <param name="search">search text for those columns which is of type string</param>
		public static string RowLast(int id, string search = "") => $"{SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} ,@sqlWhere={Utils.valNull(search)} , @RowsNext=0, @rowsPageID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

		/// <summary>Retrieves the previous row in this table. Previous page.</summary>
		/// <param name="id">'Current' page's id number</param>
		/// <param name="search">search text for those columns which is of type string</param>
		public static string RowPrevious(int id, string search = "") => $"{SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} ,@sqlWhere={Utils.valNull(search)} , @RowsPre=1, @rowsPageID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

		/// <summary>Retrieves the next row in this table. 'Next' page.</summary>
		/// <param name="id">'Current' page's id number</param>
		/// <param name="search">search text for those columns which is of type string</param>
		public static string RowNext(int id, string search = "") => $"{SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} ,@sqlWhere={Utils.valNull(search)} , @RowsNext=1, @rowsPageID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
