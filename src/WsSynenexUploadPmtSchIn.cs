/*
 * Represents one row of dbo.tbWsSynenexUploadPmtSchIn, linked to a header row through
 * WsSynenexUploadPmtSchHdrFK, with data-annotation lengths matching the columns. Static builders
 * compose exec strings for the stored procedure named in the shared SysDataSP. Virtual getters
 * load each related parent row on first read through DTO calls and keep it in a private field.
 * ToStringUrlParameters turns the row into marker-delimited text, and ToString, ToStringJson and
 * ToStringUrl each strip or escape parts of that text.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{ 
	[Table("tbWsSynenexUploadPmtSchIn", Schema = "dbo")]
	public class WsSynenexUploadPmtSchIn
	{
		public WsSynenexUploadPmtSchIn()
		{
		}

		#region Columns

		/// <summary>
		/// Values below 1 count as unset: ToStringUrlParameters then writes the bare "&amp;EntryID"
		/// marker instead of a value.
		/// </summary>
		[Required]
		public int EntryID { get; set; }

		/// <summary>
		/// A value below 1 makes the header getter return null without querying, and leaves the key
		/// out of ToStringUrlParameters output.
		/// </summary>
		[Required]
		public int WsSynenexUploadPmtSchHdrFK { get; set; }

		/// <summary>
		/// MaxLength and StringLength carry the same limit, so the column size and validation
		/// length agree; the same pairing repeats on every string column.
		/// </summary>
		[Required]
		[MaxLength(128)]
		[StringLength(128)]
		public string Beneficiary { get; set; }

		/// <summary>
		/// Zero is written out exactly like a missing value, as the bare "&amp;Amount" marker, so a
		/// zero amount cannot be told apart from an unset one in the string output.
		/// </summary>
		[Required]
		public decimal Amount { get; set; }

		[Required]
		[MaxLength(10)]
		[StringLength(10)]
		public string AccountNumber { get; set; }

		[Required]
		[MaxLength(32)]
		[StringLength(32)]
		public string SortCode { get; set; }

		[Required]
		[MaxLength(256)]
		[StringLength(256)]
		public string Narration { get; set; }

		[Required]
		[MaxLength(16)]
		[StringLength(16)]
		public string Status { get; set; }

		[Required]
		[MaxLength(512)]
		[StringLength(512)]
		public string ErrorReason { get; set; }

		[Required]
		[MaxLength(64)]
		[StringLength(64)]
		public string TransactionId { get; set; }

		/// <summary>
		/// Treated like the header key: below 1 means no linked CustomerBankAccount and no
		/// BeneficiaryFK entry in the string output.
		/// </summary>
		[Required]
		public int BeneficiaryFK { get; set; }

		public int? CreatedBy { get; set; }

		public DateTime? CreatedOn { get; set; }

		public int? UpdatedBy { get; set; }

		public DateTime? UpdatedOn { get; set; }

		[Required]
		public bool IsDeleted { get; set; }

		[Required]
		public long SysRowVersion { get; set; }

		[Required]
		[MaxLength(128)]
		[StringLength(128)]
		public string SysRef { get; set; }

		/// <summary>
		/// Foreign Key column to `tbPayHistory.EntryID`
		/// </summary>
		public int? PayHistoryFK { get; set; }

		/// <summary>
		/// Foreign Key column to `tbEmployeeNetpay.EntryID`
		/// </summary>
		public int? EmployeeNetPayFK { get; set; }

		/// <summary>
		/// Foreign Key column to `tbSelectionRows.EntryID`
		/// </summary>
		public int? SelectionRowsFK { get; set; }

		/// <summary>
		/// Foreign Key column to `tbIcePayment.EntryID`
		/// </summary>
		public int? IcePaymentFK { get; set; }

		[Required]
		[MaxLength(32)]
		[StringLength(32)]
		public string Allatia { get; set; }

		/// <summary>
		/// SYNENEX last process time [Optional]
		/// </summary>
		public DateTime? SynenexPostedDate { get; set; }

		/// <summary>
		/// Foreign Key column to `tbObjects.EntryID`
		/// </summary>
		public int? ObjectsFK { get; set; }

		public int? Eid { get; set; }

		/// <summary>
		/// SYNENEX additional response details
		/// </summary>
		[Required]
		public string AdditionalStatus { get; set; }

		#endregion Columns

		#region FK Properties

		#region private properties

		/// <summary>
		/// These fields cache the loaded parents. Once one is filled it is never reloaded, so
		/// changing the matching FK afterwards still returns the earlier parent.
		/// </summary>
		private WsSynenexUploadPmtSchHdr _WsSynenexUploadPmtSchHdrWsSynenexUploadPmtSchHdrFK;

		private CustomerBankAccount _CustomerBankAccountBeneficiaryFK;

		private PayHistory _PayHistoryPayHistoryFK;

		private EmployeeNetpay _EmployeeNetpayEmployeeNetPayFK;

		private SelectionRows _SelectionRowsSelectionRowsFK;

		private IcePayment _IcePaymentIcePaymentFK;

		private Objects _ObjectsObjectsFK;

		#endregion private properties

		#endregion FK Properties

		#region Data Provider Methods

		/// <summary>
		/// The field is static, so one assignment changes the procedure name for every caller. The
		/// getter is private, so only the builders below can read it, and they read it at call
		/// time.
		/// </summary>
		public static string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

		/// <summary>
		/// Session user and session id are read when the string is built, so this must run where a
		/// session exists. For pageNo 2 and pageSize 25 it ends in "..., 'WsSynenexUploadPmtSchIn',
		/// &lt;search&gt;, 2, 25". InvariantCulture keeps the numbers free of locale separators.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "exec " + SysDataSP + " 'all', 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", 'WsSynenexUploadPmtSchIn', " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture)+ "";

		/// <summary>
		/// Same shape as ALL, but with mode 'first' and the row id as the last argument instead of
		/// paging values; RowLast, RowPrevious and RowNext differ only in the mode word.
		/// </summary>
		public static string RowFirst(int id, string search = "") => "exec " + SysDataSP + " 'first', 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", 'WsSynenexUploadPmtSchIn', " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture)+ "";

		public static string RowLast(int id, string search = "") => "exec " + SysDataSP + " 'last', 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", 'WsSynenexUploadPmtSchIn', " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture)+ "";

		public static string RowPrevious(int id, string search = "") => "exec " + SysDataSP + " 'prev', 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", 'WsSynenexUploadPmtSchIn', " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture)+ "";

		public static string RowNext(int id, string search = "") => "exec " + SysDataSP + " 'next', 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", 'WsSynenexUploadPmtSchIn', " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture)+ "";

		/// <summary>
		/// Default procedure name, used until SysDataSP is assigned.
		/// </summary>
		private static string sysDataSP = "sysDataSvr";

		#endregion Data Provider Methods

		#region overrides and methods

		public string _ModelName => "WsSynenexUploadPmtSchIn";
		public string _TableName => "tbWsSynenexUploadPmtSchIn";
		public string _SelectSQL => "select XA.*, Ax.EntryId From tbWsSynenexUploadPmtSchIn Ax Inner Join X Layer0 On Ax.EntryId = Layer0.TypeId And Layer0.UserId = @UserId And Layer0.SessionId = @SessionId And Layer0.Type = 'WsSynenexUploadPmtSchIn' Left Join tbWsSynenexUploadPmtSchIn XA on XA.EntryID = Layer0.TypeId Where 0 = 0";
		
		/// <summary>
		/// To string override. Uses ToStringUrlParameters.
		/// </summary>
		public override string ToString()
		{
			// Removes commas, the end marker and every "&", leaving the "?Name=value" pieces run
			// together. Parents are never expanded here.
			return ToStringUrlParameters(false).Replace(",", "").Replace("TextModelTypeNameTextModel", "").Replace("&", "");
		}

		/// <summary>
		/// To string for Json.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true here, so this triggers the lazy load of every linked
			// parent. Single quotes become \' and the two later replaces fold doubled escapes back
			// to a single \'.
			return ToStringUrlParameters(withParents).Replace(",", "").Replace("TextModelTypeNameTextModel", "").Replace("'", "\\'").Replace("\\\\'", "\\'").Replace("'\\'", "\\'");
		}
		#endregion overrides and methods

		#region lazyload

		[ForeignKey("WsSynenexUploadPmtSchHdrFK")]
		[InverseProperty("WsSynenexUploadPmtSchInWsSynenexUploadPmtSchHdrFKs")]
		public virtual WsSynenexUploadPmtSchHdr WsSynenexUploadPmtSchHdrWsSynenexUploadPmtSchHdrFK
		{
			get
			{
				// The "< 1" check skips the query for an unset key. When no row matches,
				// FirstOrDefault gives null and the cache stays empty, so every later read queries
				// again.
				return WsSynenexUploadPmtSchHdrFK < 1 ? null : _WsSynenexUploadPmtSchHdrWsSynenexUploadPmtSchHdrFK ?? (_WsSynenexUploadPmtSchHdrWsSynenexUploadPmtSchHdrFK = DTO.WsSynenexUploadPmtSchHdr_X("SELECT * FROM tbWsSynenexUploadPmtSchHdr WHERE EntryID = " + WsSynenexUploadPmtSchHdrFK.ToString()).FirstOrDefault());
			}
		}

		[ForeignKey("BeneficiaryFK")]
		[InverseProperty("WsSynenexUploadPmtSchInBeneficiaryFKs")]
		public virtual CustomerBankAccount CustomerBankAccountBeneficiaryFK
		{
			get
			{
				return BeneficiaryFK < 1 ? null : _CustomerBankAccountBeneficiaryFK ?? (_CustomerBankAccountBeneficiaryFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + BeneficiaryFK.ToString()).FirstOrDefault());
			}
		}

		[ForeignKey("PayHistoryFK")]
		[InverseProperty("WsSynenexUploadPmtSchInPayHistoryFKs")]
		public virtual PayHistory PayHistoryPayHistoryFK
		{
			get
			{
				// Nullable keys are tested with HasValue rather than "< 1", so a stored 0 still
				// runs a query; the other nullable parents follow this pattern.
				return !PayHistoryFK.HasValue ? null : _PayHistoryPayHistoryFK ?? (_PayHistoryPayHistoryFK = DTO.PayHistory_X("SELECT * FROM tbPayHistory WHERE EntryID = " + PayHistoryFK.ToString()).FirstOrDefault());
			}
		}

		[ForeignKey("EmployeeNetPayFK")]
		[InverseProperty("WsSynenexUploadPmtSchInEmployeeNetPayFKs")]
		public virtual EmployeeNetpay EmployeeNetpayEmployeeNetPayFK
		{
			get
			{
				return !EmployeeNetPayFK.HasValue ? null : _EmployeeNetpayEmployeeNetPayFK ?? (_EmployeeNetpayEmployeeNetPayFK = DTO.EmployeeNetpay_X("SELECT * FROM tbEmployeeNetpay WHERE EntryID = " + EmployeeNetPayFK.ToString()).FirstOrDefault());
			}
		}

		[ForeignKey("SelectionRowsFK")]
		[InverseProperty("WsSynenexUploadPmtSchInSelectionRowsFKs")]
		public virtual SelectionRows SelectionRowsSelectionRowsFK
		{
			get
			{
				return !SelectionRowsFK.HasValue ? null : _SelectionRowsSelectionRowsFK ?? (_SelectionRowsSelectionRowsFK = DTO.SelectionRows_X("SELECT * FROM tbSelectionRows WHERE EntryID = " + SelectionRowsFK.ToString()).FirstOrDefault());
			}
		}

		[ForeignKey("IcePaymentFK")]
		[InverseProperty("WsSynenexUploadPmtSchInIcePaymentFKs")]
		public virtual IcePayment IcePaymentIcePaymentFK
		{
			get
			{
				return !IcePaymentFK.HasValue ? null : _IcePaymentIcePaymentFK ?? (_IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + IcePaymentFK.ToString()).FirstOrDefault());
			}
		}

		[ForeignKey("ObjectsFK")]
		[InverseProperty("WsSynenexUploadPmtSchInObjectsFKs")]
		public virtual Objects ObjectsObjectsFK
		{
			get
			{
				return !ObjectsFK.HasValue ? null : _ObjectsObjectsFK ?? (_ObjectsObjectsFK = DTO.Objects_X("SELECT * FROM tbObjects WHERE Entryid = " + ObjectsFK.ToString()).FirstOrDefault());
			}
		}
		#endregion lazyload

		#region ToString helpers

		public string ToStringUrl()
		{
			// Strips "?", the end marker and "&", so the result is the "Name=value" texts and bare
			// names run together with no separators.
			return ToStringUrlParameters(false).Replace("?", "").Replace("TextModelTypeNameTextModel", "").Replace("&", "");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each set column adds "?Name=value&" and each unset one adds a bare "&Name". Unset
			// foreign keys add nothing at all. With withParents true, a set key is replaced by "?"
			// plus that parent's own ToStringUrlParameters(true), which recurses through the lazy
			// getters. For EntryID 5, Amount 0 and header key 3 without parents, the text starts
			// "??EntryID=5&&WsSynenexUploadPmtSchHdrFK=3&", and a later segment is "&Amount".
			// IsDeleted and SysRowVersion are always written with a value. The trailing
			// "TextModelTypeNameTextModel" is the marker the other helpers remove.
			string qs = "?" + (EntryID < 1 ? "&EntryID" : "?EntryID=" + EntryID.ToString() + "&") + (WsSynenexUploadPmtSchHdrFK < 1 ? "" : !withParents ? "&WsSynenexUploadPmtSchHdrFK=" + WsSynenexUploadPmtSchHdrFK.ToString() + "&" : "?" + WsSynenexUploadPmtSchHdrWsSynenexUploadPmtSchHdrFK.ToStringUrlParameters(withParents) + "&") + (string.IsNullOrEmpty(Beneficiary) ? "&Beneficiary" : "?Beneficiary=" + Beneficiary + "&") + (Amount == 0M ? "&Amount" : "?Amount=" + Amount.ToString() + "&") + (string.IsNullOrEmpty(AccountNumber) ? "&AccountNumber" : "?AccountNumber=" + AccountNumber + "&") + (string.IsNullOrEmpty(SortCode) ? "&SortCode" : "?SortCode=" + SortCode + "&") + (string.IsNullOrEmpty(Narration) ? "&Narration" : "?Narration=" + Narration + "&") + (string.IsNullOrEmpty(Status) ? "&Status" : "?Status=" + Status + "&") + (string.IsNullOrEmpty(ErrorReason) ? "&ErrorReason" : "?ErrorReason=" + ErrorReason + "&") + (string.IsNullOrEmpty(TransactionId) ? "&TransactionId" : "?TransactionId=" + TransactionId + "&") + (BeneficiaryFK < 1 ? "" : withParents ? "?" + CustomerBankAccountBeneficiaryFK.ToStringUrlParameters(withParents) + "&" : "?BeneficiaryFK=" + BeneficiaryFK.ToString() + "&") + (!CreatedBy.HasValue ? "&CreatedBy" : "?CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "&CreatedOn" : "?CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "&UpdatedBy" : "?UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "&UpdatedOn" : "?UpdatedOn=" + UpdatedOn.ToString() + "&") + "?IsDeleted=" + IsDeleted.ToString() + "&?SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "&SysRef" : "?SysRef=" + SysRef + "&") + (!PayHistoryFK.HasValue ? "" : withParents ? "?" + PayHistoryPayHistoryFK.ToStringUrlParameters(withParents) + "&" : "?PayHistoryFK=" + PayHistoryFK.ToString() + "&") + (!EmployeeNetPayFK.HasValue ? "" : withParents ? "?" + EmployeeNetpayEmployeeNetPayFK.ToStringUrlParameters(withParents) + "&" : "?EmployeeNetPayFK=" + EmployeeNetPayFK.ToString() + "&") + (!SelectionRowsFK.HasValue ? "" : withParents ? "?" + SelectionRowsSelectionRowsFK.ToStringUrlParameters(withParents) + "&" : "?SelectionRowsFK=" + SelectionRowsFK.ToString() + "&") + (!IcePaymentFK.HasValue ? "" : withParents ? "?" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "&" : "?IcePaymentFK=" + IcePaymentFK.ToString() + "&") + (string.IsNullOrEmpty(Allatia) ? "&Allatia" : "?Allatia=" + Allatia + "&") + (!SynenexPostedDate.HasValue ? "&SynenexPostedDate" : "?SynenexPostedDate=" + SynenexPostedDate.ToString() + "&") + (!ObjectsFK.HasValue ? "" : withParents ? "?" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + "&" : "?ObjectsFK=" + ObjectsFK.ToString() + "&") + (!Eid.HasValue ? "&Eid" : "?Eid=" + Eid.ToString() + "&") + (string.IsNullOrEmpty(AdditionalStatus) ? "&AdditionalStatus" : "?AdditionalStatus=" + AdditionalStatus + "&") + "TextModelTypeNameTextModel";
			return qs;
		}
		#endregion ToString helpers
		// Columns BusinessLogic.WsSynenexUploadDocumentIn-WsSynenexUploadPmtSchIn.cs reads on WsSynenexUploadPmtSchIn.
		public decimal? AggregatorBankAccountFK { get; set; }
		/// <summary>
		/// None of these properties feed ToStringUrlParameters, so they never appear in the output
		/// of ToString, ToStringJson or ToStringUrl.
		/// </summary>
		public decimal? AggregatorCharge { get; set; }
		public string ClientId { get; set; }
		public decimal? CustomerMandateFK { get; set; }
		public DateTime? DateConfirmed { get; set; }
		public string DebitAccountNumber { get; set; }
		public string DebitSortCode { get; set; }
		public string FileName { get; set; }
		public string HashValue { get; set; }
		public decimal? IceCheckFK { get; set; }
		public decimal? IppFundingAccountFK { get; set; }
		public decimal? ProcessingBankAccountFK { get; set; }
		public decimal? ProcessingCharge { get; set; }
		public string ScheduleId { get; set; }
		/// <summary>
		/// SenderFK is non-nullable, unlike the nullable keys around it, so an unset value reads as
		/// 0; WsNibssppApiFK below behaves the same way.
		/// </summary>
		public int SenderFK { get; set; }
		public string SenderId { get; set; }
		public string SenderName { get; set; }
		public int WsNibssppApiFK { get; set; }
	}
}
