/*
 * Maps a row of dbo.tbWsElvedorUploadFileJson, loads its parent rows on demand, renders the row as
 * text and builds the SQL text used to list and page through these rows. Each parent property
 * checks its foreign key, loads the parent once through the matching DTO helper and keeps it in a
 * private field. ToStringUrlParameters reads those properties when withParents is true, and
 * ToString, ToStringJson and ToStringUrl post-process its output. The static builders share one
 * static procedure name, so setting it affects every later call from any instance.
 * WsElvedorGetAccountInOther_Search, declared after it, builds a positional procedure call for its
 * own search.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Globalization;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
#region "Dtos"
#region "Dtos-Repo"

	[Table(name: "tbWsElvedorUploadFileJson" , Schema="dbo")]
	public partial class WsElvedorUploadFileJson
	{
		/// <summary>
		/// Caches of the parent rows, each filled on the first read of its property and returned on
		/// later reads.
		/// </summary>
		private WsElvedorApi _wsElvedorApiWsElvedorApiFK;
		private CustomerBankAccount _customerBankAccountSenderFK;
		private CustomerMandate _customerMandateCustomerMandateFK;
		private IppFundingAccount _ippFundingAccountIppFundingAccountFK;
		private IceCheck _iceCheckIceCheckFK;
		private IcePayment _icePaymentIcePaymentFK;

		public WsElvedorUploadFileJson() { }

		// Columns of tbWsElvedorUploadFileJson, as ToStringUrlParameters and the DTO.WsElvedorGetAccountInElvedor-SelectionPurpose.cs reader use them.
		public int EntryID { get; set; }
		public int WsElvedorApiFK { get; set; }
		public string CustomerId { get; set; }
		public string BatchId { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public string Hash { get; set; }
		public int SenderFK { get; set; }
		public string Responsecode { get; set; }
		public string Responsedesc { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		public string Token { get; set; }
		public DateTime? DateConfirmed { get; set; }
		public int? CustomerMandateFK { get; set; }
		public int? IppFundingAccountFK { get; set; }
		public int? IceCheckFK { get; set; }
		public int? IcePaymentFK { get; set; }

		[InverseProperty("WsElvedorUploadFileJsonWsElvedorApiFKs")]
		[ForeignKey("WsElvedorApiFK")]
		public virtual WsElvedorApi WsElvedorApiWsElvedorApiFK
		{
			get
			{
				// Loads only when WsElvedorApiFK is 1 or more; otherwise it returns null without a
				// query. The ?? assignment keeps the first loaded row, but if the lookup finds no
				// row the field stays null and the next read queries again. For WsElvedorApiFK =
				// 12, the text passed to DTO.WsElvedorApi_X is the procedure name, a tab and
				// "EntryID = 12".
				return  (WsElvedorApiFK >= 1) ? _wsElvedorApiWsElvedorApiFK ?? (_wsElvedorApiWsElvedorApiFK=DTO.WsElvedorApi_X("ERP_WsElvedorApiGet \tEntryID = " + WsElvedorApiFK.ToString()).FirstOrDefault()) : (WsElvedorApi)null;
			}
		}

		[ForeignKey("SenderFK")]
		[InverseProperty("WsElvedorUploadFileJsonSenderFKs")]
		public virtual CustomerBankAccount CustomerBankAccountSenderFK
		{
			get
			{
				// SenderFK follows the same rule: 0 or below means no sender and no query.
				return  (SenderFK >= 1) ? _customerBankAccountSenderFK ?? (_customerBankAccountSenderFK=DTO.CustomerBankAccount_X("ERP_CustomerBankAccountGet \tEntryID = " + SenderFK.ToString()).FirstOrDefault()) : (CustomerBankAccount)null;
			}
		}

		[ForeignKey("CustomerMandateFK")]
		[InverseProperty("WsElvedorUploadFileJsonCustomerMandateFKs")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK
		{
			get
			{
				// Nullable keys test HasValue instead, so a key of 0 still triggers a lookup here,
				// unlike the int keys above.
				return  (CustomerMandateFK.HasValue) ? _customerMandateCustomerMandateFK ?? (_customerMandateCustomerMandateFK=DTO.CustomerMandate_X("ERP_CustomerMandateGet \tEntryID = " + CustomerMandateFK.ToString()).FirstOrDefault()) : (CustomerMandate)null;
			}
		}

		[InverseProperty("WsElvedorUploadFileJsonIppFundingAccountFKs")]
		[ForeignKey("IppFundingAccountFK")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
		{
			get
			{
				return  (IppFundingAccountFK.HasValue) ? _ippFundingAccountIppFundingAccountFK ?? (_ippFundingAccountIppFundingAccountFK=DTO.IppFundingAccount_X("ERP_IppFundingAccountGet \tEntryID = " + IppFundingAccountFK.ToString()).FirstOrDefault()) : (IppFundingAccount)null;
			}
		}

		[InverseProperty("WsElvedorUploadFileJsonIceCheckFKs")]
		[ForeignKey("IceCheckFK")]
		public virtual IceCheck IceCheckIceCheckFK
		{
			get
			{
				return  (IceCheckFK.HasValue) ? _iceCheckIceCheckFK ?? (_iceCheckIceCheckFK=DTO.IceCheck_X("ERP_IceCheckGet \tEntryID = " + IceCheckFK.ToString()).FirstOrDefault()) : (IceCheck)null;
			}
		}

		[ForeignKey("IcePaymentFK")]
		[InverseProperty("WsElvedorUploadFileJsonIcePaymentFKs")]
		public virtual IcePayment IcePaymentIcePaymentFK
		{
			get
			{
				return  (IcePaymentFK.HasValue) ? _icePaymentIcePaymentFK ?? (_icePaymentIcePaymentFK=DTO.IcePayment_X("ERP_IcePaymentGet \tEntryID = " + IcePaymentFK.ToString()).FirstOrDefault()) : (IcePayment)null;
			}
		}

		public string _ModelName { get { return "WsElvedorUploadFileJson"; } }

		public string _TableName { get { return "tbWsElvedorUploadFileJson"; } }

		/// <summary>
		/// The LEFT JOINs keep a row whose foreign keys are null or match nothing, and the joined
		/// parent columns are then null. Each alias repeats the name of the matching navigation
		/// property.
		/// </summary>
		public string _SelectSQL { get { return "SELECT tbWsElvedorUploadFileJson.* , WsElvedorApiWsElvedorApiFK.* , CustomerBankAccountSenderFK.* , CustomerMandateCustomerMandateFK.* , IppFundingAccountIppFundingAccountFK.* , IceCheckIceCheckFK.* , IcePaymentIcePaymentFK.* FROM tbWsElvedorUploadFileJson LEFT JOIN tbWsElvedorApi AS WsElvedorApiWsElvedorApiFK ON tbWsElvedorUploadFileJson.WsElvedorApiFK = WsElvedorApiWsElvedorApiFK.EntryID LEFT JOIN tbCustomerBankAccount AS CustomerBankAccountSenderFK ON tbWsElvedorUploadFileJson.SenderFK = CustomerBankAccountSenderFK.EntryID LEFT JOIN tbCustomerMandate AS CustomerMandateCustomerMandateFK ON tbWsElvedorUploadFileJson.CustomerMandateFK = CustomerMandateCustomerMandateFK.EntryID LEFT JOIN tbIppFundingAccount AS IppFundingAccountIppFundingAccountFK ON tbWsElvedorUploadFileJson.IppFundingAccountFK = IppFundingAccountIppFundingAccountFK.EntryID LEFT JOIN tbIceCheck AS IceCheckIceCheckFK ON tbWsElvedorUploadFileJson.IceCheckFK = IceCheckIceCheckFK.EntryID LEFT JOIN tbIcePayment AS IcePaymentIcePaymentFK ON tbWsElvedorUploadFileJson.IcePaymentFK = IcePaymentIcePaymentFK.EntryID"; } }

		public override string ToString()
		{
			// Renders without parents and drops the leading ?searchField, so the result starts
			// with &EntryID.
			return this.ToStringUrlParameters().Replace("~Master/Table/Edit?", "~").Replace("&ReturnUrl=", "&Return=").Replace("?searchField", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Unlike ToString, this includes parents by default, each nested as its own parameter
			// text, and tabs in values become %09.
			return this.ToStringUrlParameters(withParents).Replace("~Master/Table/Edit?", "~").Replace("&ReturnUrl=", "&Return=").Replace("?searchField", "").Replace("\t", "%09").Replace("\n", "\n");
		}

		/// <summary>
		/// Starts with ?searchField and appends each column in a fixed order. A set value gives
		/// &amp;Name=value; null, an empty string or an EntryID below 1 gives a bare &amp;Name; a
		/// non-empty Password is always written as ******; IsDeleted and SysRowVersion always carry
		/// their value. An unset foreign key (below 1, or without a value) is left out entirely. A
		/// set key writes its number or, with withParents true, its parent's own parameter text,
		/// recursing up the parents. Dates use DateTime.ToString and so follow the current culture.
		/// EntryID 7 gives ?searchField&amp;EntryID=7.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?searchField" +  
				((EntryID < 1) ? "&EntryID" : "&EntryID=" + EntryID.ToString() + "") +
				((WsElvedorApiFK >= 1) ? withParents ? "&WsElvedorApiFK=" + WsElvedorApiWsElvedorApiFK.ToStringUrlParameters(withParents) + "" : "&WsElvedorApiFK=" + WsElvedorApiFK.ToString() + "" : "") +
				(String.IsNullOrEmpty(CustomerId) ? "&CustomerId" : "&CustomerId=" + CustomerId + "") +
				(String.IsNullOrEmpty(BatchId) ? "&BatchId" : "&BatchId=" + BatchId + "") +
				(String.IsNullOrEmpty(Username) ? "&Username" : "&Username=" + Username + "") +
				(String.IsNullOrEmpty(Password) ? "&Password" : "&Password=******") +
				(String.IsNullOrEmpty(Hash) ? "&Hash" : "&Hash=" + Hash + "") +
				((SenderFK < 1) ? "" : (withParents) ? "&SenderFK=" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "" : "&SenderFK=" + SenderFK.ToString() + "") +
				(String.IsNullOrEmpty(Responsecode) ? "&Responsecode" : "&Responsecode=" + Responsecode + "") +
				(String.IsNullOrEmpty(Responsedesc) ? "&Responsedesc" : "&Responsedesc=" + Responsedesc + "") +
				(!CreatedBy.HasValue ? "&CreatedBy" : "&CreatedBy=" + CreatedBy.ToString() + "") +
				(!CreatedOn.HasValue ? "&CreatedOn" : "&CreatedOn=" + CreatedOn.ToString() + "") +
				(!UpdatedBy.HasValue ? "&UpdatedBy" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
				(!UpdatedOn.HasValue ? "&UpdatedOn" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
				"&IsDeleted=" + IsDeleted.ToString() + 
				"&SysRowVersion=" + SysRowVersion.ToString() + "" +
				(String.IsNullOrEmpty(SysRef) ? "&SysRef" : "&SysRef=" + SysRef + "") +
				(String.IsNullOrEmpty(Token) ? "&Token" : "&Token=" + Token + "") +
				(!DateConfirmed.HasValue ? "&DateConfirmed" : "&DateConfirmed=" + DateConfirmed.ToString() + "") +
				((!CustomerMandateFK.HasValue) ? "" : (withParents) ? "&CustomerMandateFK=" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "" : "&CustomerMandateFK=" + CustomerMandateFK.ToString() + "") +
				((!IppFundingAccountFK.HasValue) ? "" : (withParents) ? "&IppFundingAccountFK=" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "" : "&IppFundingAccountFK=" + IppFundingAccountFK.ToString() + "") +
				((!IceCheckFK.HasValue) ? "" : (withParents) ? "&IceCheckFK=" + IceCheckIceCheckFK.ToStringUrlParameters(withParents) + "" : "&IceCheckFK=" + IceCheckFK.ToString() + "") +
				((!IcePaymentFK.HasValue) ? "" : (withParents) ? "&IcePaymentFK=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "" : "&IcePaymentFK=" + IcePaymentFK.ToString() + "") +
"";
                
		}

		public string ToStringUrl()
		{
			// Drops the prefix and every ampersand, so pairs run together: EntryID 7 and
			// WsElvedorApiFK 3 give EntryID=7WsElvedorApiFK=3, followed by the rest.
			return this.ToStringUrlParameters().Replace("?searchField", "").Replace("&", "");
		}

		/// <summary>
		/// Static, so one value serves every instance; a change through the setter applies to all
		/// later ALL and Row calls.
		/// </summary>
		private static string _SysDataSP = "ERP_WsElvedorUploadFileJsonChoose";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Arguments are positional, so their order must match the procedure: user, session, mode
		/// 1, search text through valNull, page number and page size. pageNo and pageSize are
		/// formatted with the invariant culture, as is the id in the Row methods; with the defaults
		/// the tail is 1, 25.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "try begin exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", 1, " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>The select of the row with the EntryID (CRUD.WsElvedorUploadFileJson.cs).</summary>
		public static string ALL(int entryID) {
			return "SELECT * FROM dbo.tbWsElvedorUploadFileJson WHERE EntryID = " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// The Row builders differ from one another only in the mode value, 2 for RowFirst up to 5
		/// for RowNext, and they pass the current id where ALL passes paging.
		/// </summary>
		public static string RowFirst(int id, string search = "") {
			return "try begin exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", 2, " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return "try begin exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", 3, " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture); 
		}
		public static string RowPrevious(int id, string search = "") {
			return "try begin exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", 4, " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture); 
		}
		public static string RowNext(int id, string search = "") {
			return "try begin exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", 5, " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture); 
		}
		/// <summary>
		/// Passes the child's foreign key column name, this row's EntryID and the optional extra
		/// filter to DataHelper.ObjectListAsync; on a row whose EntryID is still 0, the key value
		/// sent is 0.
		/// </summary>
		public async virtual Task<ICollection<Models.CustomerMandateApproval>> CustomerMandateApprovalWsElvedorUploadFileJsonFKs(string sqlFilter = "")
		{
		    return await DataHelper.ObjectListAsync<Models.CustomerMandateApproval>(null, "WsElvedorUploadFileJsonFK", this.EntryID, sqlFilter);
		}
		public async virtual Task<ICollection<Models.WsElvedorUploadFileJsonTrans>> WsElvedorUploadFileJsonTransWsElvedorUploadFileJsonFKs(string sqlFilter = "")
		{
		    return await DataHelper.ObjectListAsync<Models.WsElvedorUploadFileJsonTrans>(null, "WsElvedorUploadFileJsonFK", this.EntryID, sqlFilter);
		}
		// Columns BusinessLogic.WsElvedorAccountBalanceAllTrans-WsElvedorUploadFileJson.cs reads on WsElvedorUploadFileJson.
		public DateTime? FileDate { get; set; }
		public string FileName { get; set; }
		public string FileTitle { get; set; }
		public int? LinkedFk { get; set; }
		public string LinkedTable { get; set; }
		public string UploadName { get; set; }
		public string UploadSource { get; set; }
		public string UploadUserDesignation { get; set; }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsElvedorGetAccountInOther_Search
    {
        /// <summary>
        /// Default procedure; Bind excludes SysDataSP, so request data cannot set it.
        /// </summary>
        private string _SysDataSP = "ERP_WsElvedorApiCalls";
        public WsElvedorGetAccountInOther_Search() { }
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// Every argument is always written, even for a null criterion, because ?.ToString hands
        /// null straight to valNull. The procedure therefore gets a fixed positional list: user,
        /// mode 5, session, the two EntryID bounds, the two WsElvedorApiFK bounds, then six text
        /// criteria. Unlike the static builders above, the mode follows the user directly and the
        /// session comes third.
        /// </summary>
        public string Search()
        {
			return 
				"try begin exec " + SysDataSP +  
				" " + Utils.GetSessionValue(Sessions.UserEntryID) + "" + 
				", 5" +
				", " + Utils.GetSessionValue(Sessions.SessionID) + "" + 
				", " +Utils.valNull(EntryID_1?.ToString(), true) + 
				", " +Utils.valNull(EntryID_2?.ToString(), true) + 
				", " +Utils.valNull(WsElvedorApiFK_1?.ToString(), true) + 
				", " +Utils.valNull(WsElvedorApiFK_2?.ToString(), true) + 
				", " +Utils.valNull(Bankcode_1, false) + 
				", " +Utils.valNull(AccountNumber_1, false) + 
				", " +Utils.valNull(Hash_1, false) + 
				", " +Utils.valNull(Responsecode_1, false) + 
				", " +Utils.valNull(Responsedesc_1, false) + 
				", " +Utils.valNull(AccountName_1, false);
        }
    }

    #endregion

    #endregion
}
