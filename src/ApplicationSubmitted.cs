/*
 * Maps one row of tbApplicationSubmitted and renders it as bracketed JSON-like text. It also
 * lazily loads the customer and application type rows the row points to, queries its child
 * exception and attachment rows, and builds EXEC strings for dbo.SysData that carry the session
 * user and session id. ToStringUrlParameters is the single source of the text form, and ToString,
 * ToStringJson and ToStringUrl only strip or swap characters in its output. The static builders
 * return SQL text and do not run it.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	[Table("tbApplicationSubmitted", Schema="dbo")]
	public partial class ApplicationSubmitted
	{
		/// <summary>
		/// Filled on the first read of CustomerCustomerFK with a key above zero, and not reset when
		/// CustomerFK changes afterwards.
		/// </summary>
		private Customer _CustomerCustomerFK;
		private ApplicationType _ApplicationTypeApplicationTypeFK;
		/// <summary>
		/// Procedure named in every EXEC string the static builders return.
		/// </summary>
		private static string SysDataSP = "dbo.SysData";

		public string _ModelName { get { return "ApplicationSubmitted"; } }
		public string _TableName { get { return "tbApplicationSubmitted"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbApplicationSubmitted"; } }
		public override string ToString()
		{
			// Removes the opening bracket-quote pair and every double quote, so a row whose SysRef
			// is null gives EntryID:5,...,SysRef:null]. The closing bracket goes only when SysRef
			// is a quoted value.
			return ToStringUrlParameters().Replace("[\"", "").Replace("\"]", "").Replace("\"", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true, so each key above zero is replaced by the parent's own
			// bracketed text inside braces, and that text is read from the loaded parent object.
			return ToStringUrlParameters(withParents).Replace("[\"", "").Replace("\"]", "").Replace("\":\"", "\":\"").Replace("\",\"", "\",\"").Replace("\\\\\"", "\\\"");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			// EntryID below 1 prints null. CustomerFK or ApplicationTypeFK below 1 is left out
			// together with its comma, so EntryID 0 and CustomerFK 7 without parents give
			// ["EntryID":null,"CustomerFK":7,"DateReceived":"...". A null DateReceived prints as
			// "". Dates and IsDeleted (True/False) use current-culture ToString, and
			// CustomerEmailFK, CustomerPhoneFK, Latitude and Longitude are not written.
			return "[" + 
				"\"EntryID\"" + ":" + (EntryID < 1 ? "null" : EntryID.ToString()) + "," +
				(CustomerFK < 1 ? "" : "\"CustomerFK\"" + ":" + (withParents ? "{" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "}" : CustomerFK.ToString()) + ",") +
				(ApplicationTypeFK < 1 ? "" : "\"ApplicationTypeFK\"" + ":" + (withParents ? "{" + ApplicationTypeApplicationTypeFK.ToStringUrlParameters(withParents) + "}" : ApplicationTypeFK.ToString()) + ",") +
				"\"DateReceived\"" + ":\"" + DateReceived + "\"," +
				"\"Notes\"" + ":" + (string.IsNullOrEmpty(Notes) ? "null" : "\"" + Notes + "\"") + "," +
				"\"CreatedBy\"" + ":" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString()) + "," +
				"\"CreatedOn\"" + ":" + (!CreatedOn.HasValue ? "null" : "\"" + CreatedOn + "\"") + "," +
				"\"UpdatedBy\"" + ":" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString()) + "," +
				"\"UpdatedOn\"" + ":" + (!UpdatedOn.HasValue ? "null" : "\"" + UpdatedOn + "\"") + "," +
				"\"IsDeleted\"" + ":" + IsDeleted + "," +
				"\"SysRowVersion\"" + ":" + SysRowVersion + "," +
				"\"SysRef\"" + ":" + (string.IsNullOrEmpty(SysRef) ? "null" : "\"" + SysRef + "\"") + 
			"]";
		}
		/// <summary>
		/// Uses the form without parents and removes every bracket and quote, including any inside
		/// Notes or SysRef, giving EntryID:5,CustomerFK:7,... .
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("\"", "");
		}

		[ForeignKey("CustomerFK"), InverseProperty("ApplicationSubmittedCustomerFKs")]
		public virtual Customer CustomerCustomerFK
		{ 
			get
			{ 
				// A key of zero or less returns null without a query. Otherwise the first row
				// matching the JSON filter {"EntryID": n} is cached. When none is found, null is
				// stored, so the next read queries again.
				return CustomerFK <= 0 ? null : _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("{\"EntryID\": " + CustomerFK + "}").FirstOrDefault());
			}
		}
		[ForeignKey("ApplicationTypeFK"), InverseProperty("ApplicationSubmittedApplicationTypeFKs")]
		public virtual ApplicationType ApplicationTypeApplicationTypeFK
		{ 
			get
			{ 
				// Same lookup and caching as CustomerCustomerFK, keyed on ApplicationTypeFK.
				return ApplicationTypeFK <= 0 ? null : _ApplicationTypeApplicationTypeFK ?? (_ApplicationTypeApplicationTypeFK = DTO.ApplicationType_X("{\"EntryID\": " + ApplicationTypeFK + "}").FirstOrDefault());
			}
		}

		/// <summary>The processing exception rows of this application (ApplicationSubmittedFK = EntryID), with an optional filter.</summary>
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApplicationSubmittedProcessingException>> ApplicationSubmittedProcessingExceptionApplicationSubmittedFKs(string sqlFilter = "")
		{
			// Queries on every call, with no caching. EntryID is bound as @EntryID, and a
			// non-empty sqlFilter is appended in parentheses after AND, so it must be a SQL
			// condition over the exception table's columns.
			return DTO.ApplicationSubmittedProcessingException(await MyCode.Utils.V("SELECT * FROM [dbo].[tbApplicationSubmittedProcessingException] WHERE ApplicationSubmittedFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApplicationSubmittedAttachment>> ApplicationSubmittedAttachmentApplicationSubmittedFKs(string sqlFilter = "")
		{
			// Same pattern as the exception rows, over the attachment table.
			return DTO.ApplicationSubmittedAttachment(await MyCode.Utils.V("SELECT * FROM [dbo].[tbApplicationSubmittedAttachment] WHERE ApplicationSubmittedFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		// -- call user SP (paginated,filtered)
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// The user id is inserted as returned, the session id is quoted by
			// SingleQuotesExceptNull, and search goes through valNull. Paging uses invariant
			// culture, so pageNo 2 and pageSize 25 end the text with ", @PageNo = 2, @PageSize =
			// 25".
			return "EXEC " + SysDataSP + " " +
				"  @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID  =  " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				", @Search= " + MyCode.Utils.valNull(search) +
				", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
				", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) +
			"";
		}

		/// <summary>The call of the data procedure for the row with this EntryID (CRUD_ApplicationSubmitted.cs).</summary>
		public static string PKById(string search, int id)
		{
			// Same prefix as ALL, with @EntryID in place of the paging parameters.
			return "EXEC " + SysDataSP + " " +
				"  @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID  =  " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				", @Search= " + MyCode.Utils.valNull(search) +
				", @EntryID = " + id.ToString(CultureInfo.InvariantCulture) +
			"";
		}

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext differ only in the parameter that carries id,
		/// which is the only thing telling the procedure which move is asked for.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " " +
				"  @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID  =  " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				", @Search= " + MyCode.Utils.valNull(search) +
				", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture) +
			"";
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " " +
				"  @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID  =  " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				", @Search= " + MyCode.Utils.valNull(search) +
				", @RowLast = " + id.ToString(CultureInfo.InvariantCulture) +
			"";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " " +
				"  @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID  =  " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				", @Search= " + MyCode.Utils.valNull(search) +
				", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture) +
			"";
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " " +
				"  @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID  =  " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				", @Search= " + MyCode.Utils.valNull(search) +
				", @RowNext = " + id.ToString(CultureInfo.InvariantCulture) +
			"";
		}

		public int ApplicationTypeFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// Stored on the row but absent from the text form, as are Latitude and Longitude.
		/// </summary>
		public int? CustomerEmailFK { get; set; }
		public int CustomerFK { get; set; }
		public int? CustomerPhoneFK { get; set; }
		public DateTime? DateReceived { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public decimal? Latitude { get; set; }
		public decimal? Longitude { get; set; }
		public string Notes { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Written unquoted as a number in the text form.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
