/*
 * Maps one row of the upload-file table and builds the SQL text this program runs for it. Parent
 * records load lazily on first read through DTO queries keyed by the foreign-key columns, and each
 * result is cached in a private field on the instance. The URL-parameter string is the base form,
 * and ToString, ToStringJson and ToStringUrl derive from it by text replacement. The static
 * navigation methods build EXEC strings for one shared stored-procedure name, and each passes the
 * session's user and session ID first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using MODEL = ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[Table("tbWsElvedorUploadFileXml", Schema = "dbo")]
	public partial class WsElvedorUploadFileXml
	{
		/// <summary>
		/// Per-instance caches behind the parent navigation properties, filled on first read.
		/// </summary>
		private WsElvedorApi _WsElvedorApiWsElvedorApiFK;
		private CustomerBankAccount _CustomerBankAccountSenderFK;
		private CustomerMandate _CustomerMandateCustomerMandateFK;
		private IppFundingAccount _IppFundingAccountIppFundingAccountFK;
		private IceCheck _IceCheckIceCheckFK;
		private IcePayment _IcePaymentIcePaymentFK;

		public string _ModelName { get { return "WsElvedorUploadFileXml"; } }

		public string _TableName { get { return "tbWsElvedorUploadFileXml"; } }

		public string _SelectSQL { get { return "SELECT top 1 * from [dbo].[tbWsElvedorUploadFileXml] Where EntryID = @@EntryID"; } }

		public override string ToString()
		{
			// Takes the string without parents and strips its separators, so EntryID 5 and
			// SysRowVersion 7 with no other set columns give "EntryID_5, IsDeleted_False,
			// SysRowVersion_7Api". An '=' inside a value is removed as well.
			return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Includes parents by default and keeps '='. Double quotes become single quotes, and
			// line breaks and tabs are flattened so the result stays on one line.
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ")
				.Replace("\"", "'").Replace("\r\n", ", ").Replace("\t", " ");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each set column adds "&Name_value=". WsElvedorApiFK and SenderFK below 1, and
			// nullable columns that are null, are left out. Password is masked, IsDeleted has no
			// trailing '=', and the string always ends with "Api". With withParents, a parent is
			// written as "Name." followed by the parent's own string, which loads that parent
			// through its navigation property.
			return "?" + (EntryID >= 1 ? "EntryID_" + EntryID + "=" : "")
				+ (WsElvedorApiFK < 1 ? "" : (withParents ? ("&" + "WsElvedorApi" + "." + WsElvedorApiWsElvedorApiFK.ToStringUrlParameters(withParents)) : ("&" + "WsElvedorApiFK_" + WsElvedorApiFK + "=")))
				+ (string.IsNullOrEmpty(CustomerId) ? "" : "&" + "CustomerId_" + CustomerId + "=")
				+ (string.IsNullOrEmpty(BatchId) ? "" : "&" + "BatchId_" + BatchId + "=")
				+ (string.IsNullOrEmpty(Username) ? "" : "&" + "Username_" + Username + "=")
				+ (string.IsNullOrEmpty(Password) ? "" : "&" + "Password_******=")
				+ (string.IsNullOrEmpty(Hash) ? "" : "&" + "Hash_" + Hash + "=")
				+ (SenderFK < 1 ? "" : (withParents ? ("&" + "SenderFK" + "." + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents)) : ("&" + "SenderFK_" + SenderFK + "=")))
				+ (string.IsNullOrEmpty(Responsecode) ? "" : "&" + "Responsecode_" + Responsecode + "=")
				+ (string.IsNullOrEmpty(Responsedesc) ? "" : "&" + "Responsedesc_" + Responsedesc + "=")
				+ (CreatedBy == null ? "" : "&" + "CreatedBy_" + CreatedBy + "=")
				+ (CreatedOn == null ? "" : "&" + "CreatedOn_" + CreatedOn + "=")
				+ (UpdatedBy == null ? "" : "&" + "UpdatedBy_" + UpdatedBy + "=")
				+ (UpdatedOn == null ? "" : "&" + "UpdatedOn_" + UpdatedOn + "=")
				+ "&" + "IsDeleted_" + IsDeleted
				+ "&" + "SysRowVersion_" + SysRowVersion + "="
				+ (string.IsNullOrEmpty(SysRef) ? "" : "&" + "SysRef_" + SysRef + "=")
				+ (string.IsNullOrEmpty(Token) ? "" : "&" + "Token_" + Token + "=")
				+ (DateConfirmed == null ? "" : "&" + "DateConfirmed_" + DateConfirmed + "=")
				+ (CustomerMandateFK == null ? "" : (withParents ? ("&" + "CustomerMandateFK" + "." + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents)) : ("&" + "CustomerMandateFK_" + CustomerMandateFK + "=")))
				+ (IppFundingAccountFK == null ? "" : (withParents ? ("&" + "IppFundingAccountFK" + "." + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents)) : ("&" + "IppFundingAccountFK_" + IppFundingAccountFK + "=")))
				+ (IceCheckFK == null ? "" : (withParents ? ("&" + "IceCheckFK" + "." + IceCheckIceCheckFK.ToStringUrlParameters(withParents)) : ("&" + "IceCheckFK_" + IceCheckFK + "=")))
				+ (IcePaymentFK == null ? "" : (withParents ? ("&" + "IcePaymentFK" + "." + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents)) : ("&" + "IcePaymentFK_" + IcePaymentFK + "=")))
				+ "Api";
		}

		public string ToStringUrl()
		{
			// Drops the '?' and every "Api" substring, so this removes the end marker and also the
			// "Api" inside the WsElvedorApiFK_ key name.
			return ToStringUrlParameters(false)
				.Replace("?", "")
				.Replace("Api", "");
		}

		/// <summary>
		/// Filters child rows on this row's EntryID, and "top 1" caps the collection at one row.
		/// The sqlFilter argument does not reach the query.
		/// </summary>
		public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsElvedorUploadFileXmlFKs(string sqlFilter = "")
		{
			return await DTO.CustomerMandateApproval("SELECT top 1 * from [dbo].[tbCustomerMandateApproval] Where WsElvedorUploadFileXmlFK = " + this.EntryID.ToString());
		}

		/// <summary>
		/// Same pattern as the mandate approvals: children keyed by this EntryID, with at most one
		/// row returned.
		/// </summary>
		public virtual async Task<ICollection<WsElvedorUploadFileXmlTrans>> WsElvedorUploadFileXmlTransWsElvedorUploadFileXmlFKs(string sqlFilter = "")
		{
			return await DTO.WsElvedorUploadFileXmlTrans("SELECT top 1 * from [dbo].[tbWsElvedorUploadFileXmlTrans] Where WsElvedorUploadFileXmlFK = " + this.EntryID.ToString());
		}

		[ForeignKey("WsElvedorApiFK")]
		[InverseProperty("WsElvedorUploadFileXmlWsElvedorApiFKs")]
		public virtual WsElvedorApi WsElvedorApiWsElvedorApiFK
		{
			get
			{
				// A key below 1 counts as no parent. Otherwise the first read runs the query and
				// caches the first row. If no row matches, the cache stays null and every later
				// read runs the query again.
				return WsElvedorApiFK >= 1 ? (_WsElvedorApiWsElvedorApiFK ?? (_WsElvedorApiWsElvedorApiFK = DTO.WsElvedorApi_X("SELECT * FROM tbWsElvedorApi WHERE EntryID = " + WsElvedorApiFK.ToString()).FirstOrDefault())) : null;
			}
		}

		[ForeignKey("SenderFK")]
		[InverseProperty("WsElvedorUploadFileXmlSenderFKs")]
		public virtual CustomerBankAccount CustomerBankAccountSenderFK
		{
			get
			{
				// SenderFK uses the same rule: a value below 1 means no sender, and a found row is
				// cached for the life of this instance.
				return SenderFK >= 1 ? (_CustomerBankAccountSenderFK ?? (_CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + SenderFK.ToString()).FirstOrDefault())) : null;
			}
		}

		[ForeignKey("CustomerMandateFK")]
		[InverseProperty("WsElvedorUploadFileXmlCustomerMandateFKs")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK
		{
			get
			{
				// Nullable keys count as set whenever they are not null, so a key of 0 still runs
				// a lookup.
				return CustomerMandateFK != null ? (_CustomerMandateCustomerMandateFK ?? (_CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + CustomerMandateFK.ToString()).FirstOrDefault())) : null;
			}
		}

		[ForeignKey("IppFundingAccountFK")]
		[InverseProperty("WsElvedorUploadFileXmlIppFundingAccountFKs")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
		{
			get
			{
				// Same lazy-load-and-cache pattern, keyed on IppFundingAccountFK.
				return IppFundingAccountFK != null ? (_IppFundingAccountIppFundingAccountFK ?? (_IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM tbIppFundingAccount WHERE EntryID = " + IppFundingAccountFK.ToString()).FirstOrDefault())) : null;
			}
		}

		[ForeignKey("IceCheckFK")]
		[InverseProperty("WsElvedorUploadFileXmlIceCheckFKs")]
		public virtual IceCheck IceCheckIceCheckFK
		{
			get
			{
				// Same lazy-load-and-cache pattern, keyed on IceCheckFK.
				return IceCheckFK != null ? (_IceCheckIceCheckFK ?? (_IceCheckIceCheckFK = DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE EntryID = " + IceCheckFK.ToString()).FirstOrDefault())) : null;
			}
		}

		[ForeignKey("IcePaymentFK")]
		[InverseProperty("WsElvedorUploadFileXmlIcePaymentFKs")]
		public virtual IcePayment IcePaymentIcePaymentFK
		{
			get
			{
				// Same lazy-load-and-cache pattern, keyed on IcePaymentFK.
				return IcePaymentFK != null ? (_IcePaymentIcePaymentFK ?? (_IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + IcePaymentFK.ToString()).FirstOrDefault())) : null;
			}
		}

		#region ELVEDOR Functons
		/// <summary>
		/// Static, so one procedure name is shared by every instance and every caller of the
		/// navigation methods below.
		/// </summary>
		private static string _sysDataSP = "dbo.sp_WsElvedorUploadFileJsonFiles_Select";
		/// <summary>
		/// The public setter lets callers redirect all later EXEC strings, but only this class can
		/// read the name back.
		/// </summary>
		public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Page number and size are formatted with the invariant culture, so the SQL text has
			// no culture-specific digits. For example, pageNo 2 and pageSize 25 append "@PageNo =
			// 2,@PageSize = 25".
			return "EXEC " + SysDataSP + " @LoggedInUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@LoggedInSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search) + ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// RowFirst, RowLast, RowPrevious and RowNext build the same prefix and differ only in
			// which single procedure parameter carries the id.
			return "EXEC " + SysDataSP + " @LoggedInUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@LoggedInSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search) + ",@First = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			// The id goes to @Last.
			return "EXEC " + SysDataSP + " @LoggedInUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@LoggedInSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search) + ",@Last = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			// The id goes to @Previous, which the procedure uses relative to the current row.
			return "EXEC " + SysDataSP + " @LoggedInUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@LoggedInSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search) + ",@Previous = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			// The id goes to @Next.
			return "EXEC " + SysDataSP + " @LoggedInUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@LoggedInSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search) + ",@Next = " + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string BatchId { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public string CustomerId { get; set; }
		public int? CustomerMandateFK { get; set; }
		public DateTime? DateConfirmed { get; set; }
		/// <summary>
		/// Zero or less means the row has no key yet, so the URL string leaves EntryID out.
		/// </summary>
		public int EntryID { get; set; }
		public string Hash { get; set; }
		public int? IceCheckFK { get; set; }
		public int? IcePaymentFK { get; set; }
		public int? IppFundingAccountFK { get; set; }
		/// <summary>
		/// Always written to the URL string, even when false.
		/// </summary>
		public bool IsDeleted { get; set; }
		public string Password { get; set; }
		public string Responsecode { get; set; }
		public string Responsedesc { get; set; }
		/// <summary>
		/// Not nullable, so 0 stands for "no sender" in both the URL string and the navigation
		/// getter.
		/// </summary>
		public int SenderFK { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always written to the URL string, including 0.
		/// </summary>
		public long SysRowVersion { get; set; }
		public string Token { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public string Username { get; set; }
		/// <summary>
		/// Not nullable, and values below 1 are treated as "no parent API".
		/// </summary>
		public int WsElvedorApiFK { get; set; }
	}
}
