/*
 * Maps a row of dbo.tbAllatiaAccountCorporate and builds text and SQL around it.
 * ToStringUrlParameters renders each column as Key=value& inside ?...}, and ToString, ToStringJson
 * and ToStringUrl derive their output from it by character replacement. Child address, email and
 * phone lists and the parent bank account are fetched by composing SELECT text keyed on EntryID or
 * AllatiaBankAccountFK and passing it to DTO. The static builders return EXEC text for the search
 * procedure named by the static SysDataSP, which is shared by every caller.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[Table("tbAllatiaAccountCorporate", Schema = "dbo")]

    public partial class AllatiaAccountCorporate
    {
        /*CONSTRUCTORS*/
        public AllatiaAccountCorporate()
        {
        }
        /*VARIABLES*/
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 _entryID;
		/// <summary>
		/// Id and the key fields are non-nullable ints, so an unset value is 0, which
		/// ToStringUrlParameters writes as null through its below-1 tests.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 _id;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 _allatiaBankAccountId;
		/// <summary>
		/// Holds the parent bank account's EntryID; below 1 the parent property returns null
		/// without querying.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 _allatiaBankAccountFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _corporateFullname;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _companyRegNumber;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _companyTIN;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _createdBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _createdOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _updatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _updatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean _isDeleted;
		/// <summary>
		/// Unlike the nullable audit fields above, the row version has no null case and is always
		/// written out.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int64 _sysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _sysRef;
		
		/// <summary>
		/// Static, so one procedure name serves every instance and ALL and the Row builders alike.
		/// </summary>
		private static string _sysDataSP = "HubCms_SSP";

        public string _ModelName
        {
            get { return "AllatiaAccountCorporate";}
        }

        public string _TableName
        {
            get { return "tbAllatiaAccountCorporate";}
        }

        /// <summary>
        /// The alias a lets conditions appended to this text refer to columns as a.Column.
        /// </summary>
        public string _SelectSQL
        {
            get { return "SELECT * FROM [tbAllatiaAccountCorporate] a";}
        }
			
		/// <summary>
		/// Works on the form without parents: turns ? into {, each = into ": " and drops every
		/// &amp;. For EntryID 5 the result starts {EntryID": "5Id": "null. A ?, = or &amp; inside a
		/// field value is replaced as well.
		/// </summary>
		public override string ToString()
        {
			return ToStringUrlParameters(false).Replace("?", "{").Replace("=", "\": \"").Replace("&", "");
        }

        /// <summary>
        /// Includes the parent account by default and keeps the &amp; separators, then swaps quoted
        /// True, False and null tokens for bare literals wherever the replaced text contains them.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
			return ToStringUrlParameters(withParents).Replace("?", "{").Replace("=", "\": \"").Replace("\"True\"", "true").Replace("\"False\"", "false").Replace("\"null\"", "null");
        }

        /// <summary>
        /// EntryID, AllatiaBankAccountId and Id below 1 and empty strings become null, while
        /// IsDeleted and SysRowVersion are always printed. Example: EntryID 0 and Id 3 give
        /// ?EntryID=null&amp;Id=3&amp;...
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // AllatiaBankAccountFK below 1 is omitted entirely rather than written as null. With
            // withParents the parent's own parameter string is nested here instead, which loads
            // the parent through the lazy property.
            return "?"
					+ (EntryID < 1 ? "EntryID=null&" : "EntryID=" + EntryID + "&")
					+ (Id >= 1 ? "Id=" + Id + "&" : "Id=null&")
					+ (AllatiaBankAccountId < 1 ? "AllatiaBankAccountId=null&" : "AllatiaBankAccountId=" + AllatiaBankAccountId + "&")
					+ (AllatiaBankAccountFK < 1 ?
							"" :
							withParents ?
									("AllatiaBankAccountAllatiaBankAccountFK=" + AllatiaBankAccountAllatiaBankAccountFK.ToStringUrlParameters(withParents) + "&")
									:
									("AllatiaBankAccountFK=" + AllatiaBankAccountFK + "&")
					  )
					+ (string.IsNullOrEmpty(CorporateFullname) ? "CorporateFullname=null&" : "CorporateFullname=" + CorporateFullname + "&")
					+ (string.IsNullOrEmpty(CompanyRegNumber) ? "CompanyRegNumber=null&" : "CompanyRegNumber=" + CompanyRegNumber + "&")
					+ (string.IsNullOrEmpty(CompanyTIN) ? "CompanyTIN=null&" : "CompanyTIN=" + CompanyTIN + "&")
					+ (CreatedBy == null ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy + "&")
					+ (CreatedOn == null ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn + "&")
					+ (UpdatedBy == null ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy + "&")
					+ (UpdatedOn == null ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn + "&")
					+ "IsDeleted=" + IsDeleted + "&"
					+ "SysRowVersion=" + SysRowVersion + "&"
					+ (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&")
					+ "}";
        }

        /// <summary>
        /// Strips ?, } and &amp; from the form without parents, so pairs run together, as in
        /// EntryID=5Id=null.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("}", "").Replace("&", "");
        }
	
		/// <summary>
		/// Selects child rows whose AllatiaAccountCorporateFK equals this EntryID. A non-empty
		/// sqlFilter is wrapped in parentheses so an OR inside it cannot widen past the key test.
		/// Example: EntryID 7 and filter IsDeleted=0 give WHERE AllatiaAccountCorporateFK=7 AND
		/// (IsDeleted=0).
		/// </summary>
		public virtual async Task<ICollection<AllatiaCorporateAddress>> AllatiaCorporateAddressAllatiaAccountCorporateFKs(string sqlFilter = "") {
            return DTO.AllatiaCorporateAddress_X("SELECT * FROM tbAllatiaCorporateAddress WHERE AllatiaAccountCorporateFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        /// <summary>
        /// Same pattern as the address list, against tbAllatiaCorporateEmail.
        /// </summary>
        public virtual async Task<ICollection<AllatiaCorporateEmail>> AllatiaCorporateEmailAllatiaAccountCorporateFKs(string sqlFilter = "") {
            return DTO.AllatiaCorporateEmail_X("SELECT * FROM tbAllatiaCorporateEmail WHERE AllatiaAccountCorporateFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        /// <summary>
        /// Same pattern, against tbAllatiaCorporatePhone.
        /// </summary>
        public virtual async Task<ICollection<AllatiaCorporatePhone>> AllatiaCorporatePhoneAllatiaAccountCorporateFKs(string sqlFilter = "") {
            return DTO.AllatiaCorporatePhone_X("SELECT * FROM tbAllatiaCorporatePhone WHERE AllatiaAccountCorporateFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

		
		
		/// <summary>
		/// Cache for the parent bank account, filled on the first read of the property below.
		/// </summary>
		private AllatiaBankAccount _allatiaBankAccountAllatiaBankAccountFK;
		[ForeignKey("AllatiaBankAccountFK")]
        [InverseProperty("AllatiaAccountCorporateAllatiaBankAccountFKs")]
		public virtual AllatiaBankAccount AllatiaBankAccountAllatiaBankAccountFK 
		{
			get {
				// With AllatiaBankAccountFK of 1 or more, the first tbAllatiaBankAccount row with
				// that EntryID is fetched when the cache is empty and then kept for later reads.
				return AllatiaBankAccountFK >= 1 ? (_allatiaBankAccountAllatiaBankAccountFK ?? (_allatiaBankAccountAllatiaBankAccountFK = DTO.AllatiaBankAccount_X("SELECT * FROM tbAllatiaBankAccount WHERE EntryID=" + AllatiaBankAccountFK).FirstOrDefault())) : null;
			}
		}

        /// <summary>
        /// Outside code can set the shared procedure name, but only this class reads it.
        /// </summary>
        public static string SysDataSP
        {
			private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " 'AllatiaAccountCorporate-SEARCH', @EntryID=" +
				 ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
				 ", @HubZeebraAccountID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
				 ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
				 ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				 ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share this prefix and differ only in the
        /// final parameter name that carries id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'AllatiaAccountCorporate-SEARCH', @EntryID=" +
				 ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
				 ", @HubZeebraAccountID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
				 ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
				 ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'AllatiaAccountCorporate-SEARCH', @EntryID=" +
				 ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
				 ", @HubZeebraAccountID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
				 ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
				 ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'AllatiaAccountCorporate-SEARCH', @EntryID=" +
				 ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
				 ", @HubZeebraAccountID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
				 ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
				 ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'AllatiaAccountCorporate-SEARCH', @EntryID=" +
				 ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
				 ", @HubZeebraAccountID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
				 ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
				 ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
	
        /// <summary>
        /// Plain accessors with no checks, so 0 and null reach the string builders unchanged.
        /// </summary>
        public int AllatiaBankAccountFK { get { return _allatiaBankAccountFK; } set { _allatiaBankAccountFK = value; } }
        public int AllatiaBankAccountId { get { return _allatiaBankAccountId; } set { _allatiaBankAccountId = value; } }
        public string CompanyRegNumber { get { return _companyRegNumber; } set { _companyRegNumber = value; } }
        public string CompanyTIN { get { return _companyTIN; } set { _companyTIN = value; } }
        public string CorporateFullname { get { return _corporateFullname; } set { _corporateFullname = value; } }
        public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
        public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
        public int EntryID { get { return _entryID; } set { _entryID = value; } }
        public int Id { get { return _id; } set { _id = value; } }
        public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }
        public string SysRef { get { return _sysRef; } set { _sysRef = value; } }
        public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }
        public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }
        public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }
    }
}
