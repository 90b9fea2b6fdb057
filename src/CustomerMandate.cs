/*
 * Maps one row of tbCustomerMandate and turns it into text in several forms: a URL-style parameter
 * string, plus the ToString and JSON variants derived from it. Parent rows are fetched through DTO
 * queries on first access and cached in private fields. Child collections are queried again on
 * every call, with an optional SQL filter joined to the CustomerMandateFK condition. Static
 * helpers build semicolon-separated selection commands for paging and row navigation from a shared
 * procedure name and the current session values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table("tbCustomerMandate", Schema="dbo")]
	public partial class CustomerMandate
	{
		// Column names that the DTO readers look up (rdr[CustomerMandate.keyX]).
		public const string keyCreatedBy = "CreatedBy";
		public const string keyCreatedOn = "CreatedOn";
		public const string keyCustomerBankAccountFK = "CustomerBankAccountFK";
		public const string keyCustomerFK = "CustomerFK";
		public const string keyCustomerMandateName = "CustomerMandateName";
		public const string keyEntryID = "EntryID";
		public const string keyIsDeleted = "IsDeleted";
		public const string keySysRef = "SysRef";
		public const string keySysRowVersion = "SysRowVersion";
		public const string keyUpdatedBy = "UpdatedBy";
		public const string keyUpdatedOn = "UpdatedOn";

		public CustomerMandate()
		{
		}

		public string _ModelName
		{
			get
			{
				return "CustomerMandate";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbCustomerMandate";
			}
		}

		/// <summary>
		/// Always returns the fixed default name, even when the static SysDataSP has been
		/// reassigned.
		/// </summary>
		public string _SelectSQL
		{
			get
			{
				return "tbCustomerMandate_Sel";
			}
		}

		public override string ToString()
		{
			// Doubles single quotes and turns every ampersand into a question mark, so the result
			// contains no ampersands.
			return this.ToStringUrlParameters(false).Replace("'", "''").Replace("&", "?").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Parents are expanded by default here, and double quotes, CR and LF are
			// backslash-escaped so the text can sit inside a JSON string.
			return this.ToStringUrlParameters(withParents).Replace("'", "''").Replace("&", "?").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Example with withParents false, EntryID 5, CustomerFK 3, SysRowVersion 7 and
			// everything else null or empty gives
			// "?EntryID=5&CustomerFK=3&IsDeleted=False&SysRowVersion=7&&". IsDeleted and
			// SysRowVersion are always emitted. With withParents true, the parent's own parameter
			// string, with its leading "?", is nested in place of the key, which triggers the
			// parent lookup.
			return "?"+((this.EntryID >= 1) ? ("EntryID=" + this.EntryID.ToString() + "&") : "")+((this.CustomerFK < 1) ? "" : (withParents ? ("CustomerCustomerFK=" + this.CustomerCustomerFK.ToStringUrlParameters(withParents) + "&") : ("CustomerFK=" + this.CustomerFK.ToString() + "&")))+((this.CustomerBankAccountFK == null) ? "" : (withParents ? ("CustomerBankAccountCustomerBankAccountFK=" + this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&") : ("CustomerBankAccountFK=" + this.CustomerBankAccountFK.ToString() + "&")))+(string.IsNullOrEmpty(this.CustomerMandateName) ? "" : ("CustomerMandateName=" + this.CustomerMandateName + "&"))+((this.CreatedBy == null) ? "" : ("CreatedBy=" + this.CreatedBy.ToString() + "&"))+((this.CreatedOn == null) ? "" : ("CreatedOn=" + this.CreatedOn.ToString() + "&"))+((this.UpdatedBy == null) ? "" : ("UpdatedBy=" + this.UpdatedBy.ToString() + "&"))+((this.UpdatedOn == null) ? "" : ("UpdatedOn=" + this.UpdatedOn.ToString() + "&"))+"IsDeleted=" + this.IsDeleted.ToString() + "&"+"SysRowVersion=" + this.SysRowVersion.ToString() + "&"+(string.IsNullOrEmpty(this.SysRef) ? "" : ("SysRef=" + this.SysRef + "&"))+"&";
		}

		public string ToStringUrl()
		{
			// Strips every "?" and "&", so the example above becomes
			// "EntryID=5CustomerFK=3IsDeleted=FalseSysRowVersion=7".
			return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("&", "");
		}

		[ForeignKey("CustomerFK")]
		[InverseProperty("CustomerMandateCustomerFKs")]
		public virtual Customer CustomerCustomerFK
		{
			get
			{
				Customer result;
				// A CustomerFK below 1 counts as no parent. Otherwise the first matching row is
				// cached in _customer. A lookup that finds nothing leaves the field null, so the
				// next access queries again.
				if (this.CustomerFK >= 1)
				{
					result = (this._customer ?? (this._customer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.CustomerFK.ToString()).FirstOrDefault()));
				}
				else
				{
					result = null;
				}
				return result;
			}
		}

		public virtual Task<ICollection<CustomerMandateLimit>> CustomerMandateLimitCustomerMandateFKs(string sqlFilter="")
		{
			// Load contains no await, so it runs to completion before the task is returned.
			return Load();

			async Task<ICollection<CustomerMandateLimit>> Load()
			{
				// If the filter contains "where " in any case, the key condition is joined with
				// AND, otherwise with WHERE. With EntryID 12, "WHERE IsDeleted=0" gives "... WHERE
				// IsDeleted=0 AND CustomerMandateFK=12", and an empty filter gives "... WHERE
				// CustomerMandateFK=12". Results are never cached.
				return (DTO.CustomerMandateLimit_X("SELECT * FROM tbCustomerMandateLimit " + sqlFilter + ((sqlFilter.ToLower().Contains("where ") && sqlFilter.Trim().Length > 0) ? " AND " : " WHERE ") + "CustomerMandateFK=" + this.EntryID.ToString())).ToList();
			}
		}

		public virtual Task<ICollection<CustomerMandateSignatory>> CustomerMandateSignatoryCustomerMandateFKs(string sqlFilter="")
		{
			return Load();

			async Task<ICollection<CustomerMandateSignatory>> Load()
			{
				// Same filter joining as the limit collection, against tbCustomerMandateSignatory.
				return (DTO.CustomerMandateSignatory_X("SELECT * FROM tbCustomerMandateSignatory " + sqlFilter + ((sqlFilter.ToLower().Contains("where ") && sqlFilter.Trim().Length > 0) ? " AND " : " WHERE ") + "CustomerMandateFK=" + this.EntryID.ToString())).ToList();
			}
		}

		public virtual Task<ICollection<WsElvedorApiUploadFile>> WsElvedorApiUploadFileCustomerMandateFKs(string sqlFilter="")
		{
			return Load();

			async Task<ICollection<WsElvedorApiUploadFile>> Load()
			{
				// Same filter joining, against tbWsElvedorApiUploadFile.
				return (DTO.WsElvedorApiUploadFile_X("SELECT * FROM tbWsElvedorApiUploadFile " + sqlFilter + ((sqlFilter.ToLower().Contains("where ") && sqlFilter.Trim().Length > 0) ? " AND " : " WHERE ") + "CustomerMandateFK=" + this.EntryID.ToString())).ToList();
			}
		}

		public virtual Task<ICollection<WsElvedorUploadFileJson>> WsElvedorUploadFileJsonCustomerMandateFKs(string sqlFilter="")
		{
			return Load();

			async Task<ICollection<WsElvedorUploadFileJson>> Load()
			{
				// Same filter joining, against tbWsElvedorUploadFileJson.
				return (DTO.WsElvedorUploadFileJson_X("SELECT * FROM tbWsElvedorUploadFileJson " + sqlFilter + ((sqlFilter.ToLower().Contains("where ") && sqlFilter.Trim().Length > 0) ? " AND " : " WHERE ") + "CustomerMandateFK=" + this.EntryID.ToString())).ToList();
			}
		}

		public virtual Task<ICollection<WsElvedorUploadFileXml>> WsElvedorUploadFileXmlCustomerMandateFKs(string sqlFilter="")
		{
			return Load();

			async Task<ICollection<WsElvedorUploadFileXml>> Load()
			{
				// Same filter joining, against tbWsElvedorUploadFileXml.
				return (DTO.WsElvedorUploadFileXml_X("SELECT * FROM tbWsElvedorUploadFileXml " + sqlFilter + ((sqlFilter.ToLower().Contains("where ") && sqlFilter.Trim().Length > 0) ? " AND " : " WHERE ") + "CustomerMandateFK=" + this.EntryID.ToString())).ToList();
			}
		}

		public virtual Task<ICollection<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdrCustomerMandateFKs(string sqlFilter="")
		{
			return Load();

			async Task<ICollection<WsSynenexUploadPmtSchHdr>> Load()
			{
				// Same filter joining, against tbWsSynenexUploadPmtSchHdr.
				return (DTO.WsSynenexUploadPmtSchHdr_X("SELECT * FROM tbWsSynenexUploadPmtSchHdr " + sqlFilter + ((sqlFilter.ToLower().Contains("where ") && sqlFilter.Trim().Length > 0) ? " AND " : " WHERE ") + "CustomerMandateFK=" + this.EntryID.ToString())).ToList();
			}
		}

		[ForeignKey("CustomerBankAccountFK")]
		[InverseProperty("CustomerMandateCustomerBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			get
			{
				CustomerBankAccount result;
				// Only null means no account here, so unlike CustomerFK a zero or negative key
				// still runs the lookup.
				if (this.CustomerBankAccountFK != null)
				{
					result = (this._customerBankAccount ?? (this._customerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + this.CustomerBankAccountFK.ToString()).FirstOrDefault()));
				}
				else
				{
					result = null;
				}
				return result;
			}
		}

		/// <summary>
		/// Static, so one assignment changes the procedure name in every later ALL and Row* string
		/// for all instances. Only this class can read it.
		/// </summary>
		public static string SysDataSP
		{
			private get
			{
				return CustomerMandate._sysDataSP;
			}
			set
			{
				CustomerMandate._sysDataSP = value;
			}
		}

		/// <summary>
		/// Produces
		/// "spSelect&lt;procedure&gt;;&lt;user&gt;;&lt;session&gt;;&lt;search&gt;;&lt;page&gt;;&lt;size&gt;",
		/// for example ending ";2;25" for page 2. Invariant culture keeps the numbers free of
		/// locale separators.
		/// </summary>
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return "spSelect" + CustomerMandate.SysDataSP + ";" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ";" + Utils.GetSessionValue(Sessions.SessionID, "0") + ";" + Utils.valNull(search) + ";" + pageNo.ToString(CultureInfo.InvariantCulture) + ";" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same prefix as ALL, but the paging numbers are replaced by the marker "-id" and the id.
		/// </summary>
		public static string RowFirst(int id, string search="")
		{
			return "spSelect" + CustomerMandate.SysDataSP + ";" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ";" + Utils.GetSessionValue(Sessions.SessionID, "0") + ";" + Utils.valNull(search) + ";" + "-id;" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Differs from RowFirst only in the marker "+id".
		/// </summary>
		public static string RowLast(int id, string search="")
		{
			return "spSelect" + CustomerMandate.SysDataSP + ";" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ";" + Utils.GetSessionValue(Sessions.SessionID, "0") + ";" + Utils.valNull(search) + ";" + "+id;" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Uses the marker "-" before the id.
		/// </summary>
		public static string RowPrevious(int id, string search="")
		{
			return "spSelect" + CustomerMandate.SysDataSP + ";" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ";" + Utils.GetSessionValue(Sessions.SessionID, "0") + ";" + Utils.valNull(search) + ";" + "-;" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Uses the marker "+" before the id.
		/// </summary>
		public static string RowNext(int id, string search="")
		{
			return "spSelect" + CustomerMandate.SysDataSP + ";" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ";" + Utils.GetSessionValue(Sessions.SessionID, "0") + ";" + Utils.valNull(search) + ";" + "+;" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Initial value behind the static SysDataSP, matching _SelectSQL.
		/// </summary>
		private static string _sysDataSP = "tbCustomerMandate_Sel";

		/// <summary>
		/// Cache for CustomerCustomerFK. It is filled on the first successful lookup and then
		/// reused even if CustomerFK changes.
		/// </summary>
		private Customer _customer;

		/// <summary>
		/// Cache for CustomerBankAccountCustomerBankAccountFK, filled the same way.
		/// </summary>
		private CustomerBankAccount _customerBankAccount;
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CustomerBankAccountFK { get; set; }
		public int CustomerFK { get; set; }
		public string CustomerMandateName { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// Has no key constant and appears in none of the string forms.
		/// </summary>
		public int CustomerMandatePK { get; set; }
	}
}
