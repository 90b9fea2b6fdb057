/*
 * Maps a row of tbTaxTransPayee and turns it into text forms and SQL command strings.
 * ToStringUrlParameters is the base serializer, and ToString, ToStringJson and ToStringUrl only
 * rewrite its output with string replacements. Related rows are loaded through DTO readers with
 * SQL built from EntryID or CustomerFK. The static ALL and Row methods, and
 * TaxTransPayee_Search.Search, build EXECUTE statements for the procedure held in SysDataSP,
 * passing the session user and session IDs with "1" as the fallback argument. Because the entity's
 * SysDataSP is static, setting it changes the procedure for every later call from any instance.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	// ADDITIONAL
	[Table("tbTaxTransPayee", Schema = "dbo")]
	public partial class TaxTransPayee
	{
		public TaxTransPayee() { } 		// CONSTRUCTOR
		/// <summary>
		/// Shared by all instances and the static command builders, which read it through
		/// SysDataSP.
		/// </summary>
		private static string _SysDataSP = "dbo.spxTaxTransPayee_X";

		public string _ModelName
		{
			get { return "TaxTransPayee"; }
		}

		public string _TableName
		{
			get { return "tbTaxTransPayee"; }
		}

		public string _SelectSQL
		{
			get { return "SELECT * FROM tbTaxTransPayee"; }
		}

		public override string ToString()
		{
			// Uses withParents=false, turns each "&" into ";" and drops every comma, including
			// commas inside values. For example "?&EntryID=5,&CustomerFK=3," becomes
			// ";EntryID=5;CustomerFK=3".
			return ToStringUrlParameters().Replace("?", "").Replace("&", ";").Replace(",", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Unlike ToString, this defaults to withParents=true, so the customer's own fields are
			// written in place of CustomerFK. Commas are kept, and quotes, apostrophes and "<" are
			// HTML-encoded after "&" has become ";", so the encoded entities keep their
			// ampersands.
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ";").Replace("\"", "&quot;").Replace("'", "&#39;").Replace("<", "&lt;");
		}

		public string ToStringUrlParameters(bool withParents=false)
		{
			// EntryID below 1 is written as null, while CustomerFK below 1 omits the customer part
			// entirely. Empty strings and unset nullables give "=null" with no trailing comma, and
			// set values end in a comma. With withParents true, reading CustomerCustomerFK may run
			// a database query, and the nested string's leading "?" stays in the output.
			return
				"?" + 
				"&EntryID=" + ((EntryID < 1) ? "null," : EntryID.ToString() + ",") + "" + 
				((CustomerFK < 1) ? "" : (!withParents) ? "&CustomerFK=" + CustomerFK.ToString() + "," : "" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "") + "" + 
				((string.IsNullOrEmpty(DepartmentCode)) ? "&DepartmentCode=null" : "&DepartmentCode=" + (DepartmentCode) + ",") + 
				((string.IsNullOrEmpty(RevenueCode)) ? "&RevenueCode=null" : "&RevenueCode=" + (RevenueCode) + ",") + 
				((string.IsNullOrEmpty(TaxTransRef)) ? "&TaxTransRef=null" : "&TaxTransRef=" + (TaxTransRef) + ",") + 
				((string.IsNullOrEmpty(Notes)) ? "&Notes=null" : "&Notes=" + (Notes) + ",") + 
				((!CreatedBy.HasValue) ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + ",") + 
				((!CreatedOn.HasValue) ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + ",") + 
				((!UpdatedBy.HasValue) ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + ",") + 
				((!UpdatedOn.HasValue) ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + ",") + 
				"&IsDeleted=" + IsDeleted.ToString() + 
				"&SysRowVersion=" + SysRowVersion.ToString() + "," + 
				((string.IsNullOrEmpty(SysRef)) ? "&SysRef=null" : "&SysRef=" + (SysRef) + ",") + 
				""
			;
		}

		public string ToStringUrl()
		{
			// Drops "?", "&" and commas without adding a separator, so fields run together, for
			// example "EntryID=5CustomerFK=3".
			return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace(",", "");
		}

		// RELATIONSHIPS ============================================================================================
		public virtual async Task<ICollection<TaxTransBills>> TaxTransBillsTaxTransPayeeFKs(string sqlFilter="")
		{
			// sqlFilter is appended raw after the WHERE clause, so it must start with something
			// like " AND ...". The query runs synchronously through Task.Run(...).Result, and the
			// async wrapper returns an already finished task.
			return Task.Run(()=>DTO.TaxTransBills_X("SELECT * FROM tbTaxTransBills WHERE TaxTransPayeeFK = " + EntryID.ToString() + sqlFilter)).Result;
		}

		public virtual async Task<ICollection<TaxTransPayeeNuban>> TaxTransPayeeNubanTaxTransPayeeFKs(string sqlFilter="")
		{
			// Same pattern as the bills query, keyed on this row's EntryID.
			return Task.Run(()=>DTO.TaxTransPayeeNuban_X("SELECT * FROM tbTaxTransPayeeNuban WHERE TaxTransPayeeFK = " + EntryID.ToString() + sqlFilter)).Result;
		}

		public virtual async Task<ICollection<TaxTransPayeeUrl>> TaxTransPayeeUrlTaxTransPayeeFKs(string sqlFilter="")
		{
			return Task.Run(()=>DTO.TaxTransPayeeUrl_X("SELECT * FROM tbTaxTransPayeeUrl WHERE TaxTransPayeeFK = " + EntryID.ToString() + sqlFilter)).Result;
		}

		public virtual async Task<ICollection<TaxTransTaxDetails>> TaxTransTaxDetailsTaxTransPayeeFKs(string sqlFilter="")
		{
			return Task.Run(()=>DTO.TaxTransTaxDetails_X("SELECT * FROM tbTaxTransTaxDetails WHERE TaxTransPayeeFK = " + EntryID.ToString() + sqlFilter)).Result;
		}

		/// <summary>
		/// Holds the customer after its first lookup so later reads skip the query.
		/// </summary>
		private Customer _CustomerCustomerFK;

		[ForeignKey("CustomerFK"), InverseProperty("TaxTransPayeeCustomerFKs")]
		public virtual Customer CustomerCustomerFK 
		{ 
			get
			{
				// Returns null when CustomerFK is below 1. Otherwise the first read queries
				// tbCustomer by EntryID and stores the result. A null result is not stored, so the
				// next read queries again, and a stored customer is kept even if CustomerFK
				// changes later.
				return (CustomerFK < 1) ? null : (_CustomerCustomerFK != null) ? _CustomerCustomerFK : _CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE tbCustomer.EntryID=" + CustomerFK.ToString()).FirstOrDefault();
			}
		}

		// SYSTEM ===================================================================================================
		public static string SysDataSP
		{
			// Only this class can read the name; any caller can replace it.
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{ 
			// Page number and size are formatted with the invariant culture so the SQL text never
			// carries culture-specific digits. The defaults ask for page 1 with 25 rows.
			return 
				"EXECUTE " + TaxTransPayee.SysDataSP
				+ " @Action='ALL'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ ",@CustomerFilter=" + Utils.valNull(search) //search string is directly passed because sql function will parse it
				+ ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
				+ ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
				+ ""
			; 
		}

		public static string RowFirst(int id, string search="")
		{
			// All four Row builders send @Action='Row', and the procedure tells them apart only by
			// which ID parameter name follows: @EntryFirstID here.
			return
				"EXECUTE " + TaxTransPayee.SysDataSP
				+ " @Action='Row'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ ",@CustomerFilter=" + Utils.valNull(search) //search string is directly passed because sql function will parse it
				+ ",@EntryFirstID=" + id.ToString(CultureInfo.InvariantCulture)
				+ ""
			;
		}

		public static string RowLast(int id, string search="")
		{
			// Differs from RowFirst only in sending @EntryLastID.
			return
				"EXECUTE " + TaxTransPayee.SysDataSP
				+ " @Action='Row'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ ",@CustomerFilter=" + Utils.valNull(search) //search string is directly passed because sql function will parse it
				+ ",@EntryLastID=" + id.ToString(CultureInfo.InvariantCulture)
				+ ""
			;
		}

		public static string RowPrevious(int id, string search="")
		{
			// Sends @EntryPreviousID with the given id.
			return 
					"EXECUTE " + TaxTransPayee.SysDataSP
				+ " @Action='Row'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ ",@CustomerFilter=" + Utils.valNull(search) //search string is directly passed because sql function will parse it
				+ ",@EntryPreviousID=" + id.ToString(CultureInfo.InvariantCulture)
				+ ""
			;
		}

		public static string RowNext(int id, string search="")
		{ 
			// Sends @EntryNextID with the given id.
			return 
				"EXECUTE " + TaxTransPayee.SysDataSP
				+ " @Action='Row'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ ",@CustomerFilter=" + Utils.valNull(search) //search string is directly passed because sql function will parse it
				+ ",@EntryNextID=" + id.ToString(CultureInfo.InvariantCulture)
				+ ""
			;
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// A value below 1 means no customer: the getter returns null and the serializer leaves the
		/// field out.
		/// </summary>
		public int CustomerFK { get; set; }
		public string DepartmentCode { get; set; }
		/// <summary>
		/// A value below 1 is serialized as null.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		public string RevenueCode { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public string TaxTransRef { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}

	//SEARCH CRITERIA
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class TaxTransPayee_Search
	{ 
		/// <summary>
		/// Unlike the entity's static field, this is set per instance. The MVC Bind exclusion keeps
		/// model binding from setting it from request data.
		/// </summary>
		private string _SysDataSP = "dbo.spxTaxTransPayee_X";

		//CONSTRUCTOR
		public TaxTransPayee_Search() { } 
	
		//SYSTEM
		public string SysDataSP
		{ 
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public string Search()
		{
			// A criterion is sent only when it is given: a nullable number must have a value and a
			// string must be non-null, so an empty string is still sent. The EntryID and
			// CustomerFK criteria each come as a _1 and _2 pair. Unlike ALL, no paging parameters
			// are passed.
			return 
				"EXECUTE " + SysDataSP 
				+ " @Action='ALL'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ (!CustomerFK_1.HasValue ? "" : ",@CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(), true))
				+ (!CustomerFK_2.HasValue ? "" : ",@CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(), true))
				+ (DepartmentCode_1 == null ? "" : ",@DepartmentCode_1=" + Utils.valNull(DepartmentCode_1, false))
				+ (RevenueCode_1 == null ? "" : ",@RevenueCode_1=" + Utils.valNull(RevenueCode_1, false))
				+ (TaxTransRef_1 == null ? "" : ",@TaxTransRef_1=" + Utils.valNull(TaxTransRef_1, false))
				+ (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false))
			;
		}

	}

}
