/*
 * Assembles stored-procedure calls for request-template rows and holds one template, which refers
 * to a licensed activity type and optionally to a parent template of the same class. The static
 * builders and string formatters follow the same layout as RequestProvider's. Navigation
 * properties load parents on first access, while the async methods fetch rows, of other classes or
 * of this one, whose key column equals this template's EntryID. RequestTemplate_Search assembles
 * an argument list whose length depends on which filter values are set.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table("tbRequestTemplate", Schema = "dbo")]
	public partial class RequestTemplate {
		
public RequestTemplate()
{

}

		 /// <summary>
		 /// Shared by all callers as a static, so setting it changes the procedure used by every
		 /// later ALL and Row* call from this class.
		 /// </summary>
		 public static string SysDataSP { private get;  set; } = "spRequestTemplate_X";
            /// <summary>
            /// Same argument order as RequestProvider.ALL: '-1', user ID, session ID, an empty
            /// string, 0, search text, then the page number and size formatted with invariant
            /// culture.
            /// </summary>
            public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            {
                return $"EXEC { SysDataSP } '-1', { MyCode.Utils.GetSessionValue(Sessions.UserEntryID) }, { MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) }, '', 0, { MyCode.Utils.valNull(search) }, { pageNo.ToString( global::System.Globalization.CultureInfo.InvariantCulture ) }, { pageSize.ToString( global::System.Globalization.CultureInfo.InvariantCulture) }";
            }
            /// <summary>
            /// Row codes after the search text are 1 for RowFirst, 2 for RowLast, 3 for RowPrevious
            /// and 4 for RowNext, each followed by the current id.
            /// </summary>
            public static string RowFirst(int id, string search = "")
            {
                return $"EXEC { SysDataSP } '-1', { MyCode.Utils.GetSessionValue(Sessions.UserEntryID) }, { MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) }, '', { MyCode.Utils.valNull(search) }, 1, { id.ToString(global::System.Globalization.CultureInfo.InvariantCulture) }";
            }
            public static string RowLast(int id, string search = "")
            {
                return $"EXEC { SysDataSP } '-1', { MyCode.Utils.GetSessionValue(Sessions.UserEntryID) }, { MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) }, '', { MyCode.Utils.valNull(search) }, 2, { id.ToString(global::System.Globalization.CultureInfo.InvariantCulture) }";
            }
            public static string RowPrevious(int id, string search = "")
            {
                return $"EXEC { SysDataSP } '-1', { MyCode.Utils.GetSessionValue(Sessions.UserEntryID) }, { MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) }, '', { MyCode.Utils.valNull(search) }, 3, { id.ToString(global::System.Globalization.CultureInfo.InvariantCulture) }";
            }
            public static string RowNext(int id, string search = "")
            {
                return $"EXEC { SysDataSP } '-1', { MyCode.Utils.GetSessionValue(Sessions.UserEntryID) }, { MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) }, '', { MyCode.Utils.valNull(search) }, 4, { id.ToString(global::System.Globalization.CultureInfo.InvariantCulture) }"; 
            }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Request;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _LicensedActivityTypeFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;

		/// <summary>
		/// Caches filled by the navigation properties below. A cached parent is kept even if its
		/// foreign key changes afterwards.
		/// </summary>
		private LicensedActivityType _LicensedActivityTypeLicensedActivityTypeFK;
		private RequestTemplate _RequestTemplateParentFK;

		public string _ModelName => "RequestTemplate";
		public string _TableName { get { return "tbRequestTemplate"; } }
		/// <summary>
		/// Reads from the view vwRequestTemplate rather than from the table named by _TableName.
		/// </summary>
		public string _SelectSQL =>
		"SELECT * FROM vwRequestTemplate";

		        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\r\n", "").Replace("    ", "").Replace("\"", "");
        }
        /// <summary>
        /// With withParents true, the ParentFK chain is followed recursively. A template nests its
        /// parent's string, which nests that parent's parent, until a template without ParentFK is
        /// reached. Each uncached level triggers its own parent lookups.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\r\n", "").Replace("    ", "")
                .Replace("\"", "'").Replace("'\"'", "'")
                .Replace("'/Date(",   @"\/Date(").Replace(")/'", @")\/");
        }
        /// <summary>
        /// Request and SysRef print "null" when null or empty. LicensedActivityTypeFK is omitted
        /// below 1, but ParentFK is tested with HasValue, so a ParentFK of 0 still emits
        /// "&amp;ParentFK=0". With withParents true, that case looks up the template whose EntryID
        /// is 0. With ParentFK null, no pair is written at all.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
				$"&EntryID={ (EntryID < 1 ? "null" : EntryID.ToString()) }" +
				$"&Request={(string .IsNullOrEmpty(Request) ? "null" : Request)}" +
				$"{ (LicensedActivityTypeFK < 1 ? "" : withParents? $"&LicensedActivityTypeFK={LicensedActivityTypeLicensedActivityTypeFK.ToStringUrlParameters(withParents)}" : $"&LicensedActivityTypeFK={LicensedActivityTypeFK}") }" +
				$"{ (!ParentFK.HasValue ? "" : withParents? $"&ParentFK={RequestTemplateParentFK.ToStringUrlParameters(withParents)}" : $"&ParentFK={ParentFK}") }" +
				$"&CreatedBy={ (!CreatedBy.HasValue ? "null" : CreatedBy.ToString()) }" +
				$"&CreatedOn={ (!CreatedOn.HasValue ? "null" : CreatedOn.ToString()) }" +
				$"&UpdatedBy={ (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString()) }" +
				$"&UpdatedOn={ (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString()) }" +
				$"&IsDeleted={ IsDeleted }" +
				$"&SysRowVersion={ SysRowVersion }" +
				$"&SysRef={(string .IsNullOrEmpty(SysRef) ? "null" : SysRef)}" +
				$""; 
        }
        /// <summary>
        /// Builds the flat form without parents and strips every double quote.
        /// </summary>
        public string ToStringUrl()
        {
			return ToStringUrlParameters(false)
                .Replace("&EntryID={EntryID}", "")
                .Replace("&SysRef={SysRef}", "")
				.Replace("\"", "");
        }



        /// <summary>
        /// Contains no await, so the lookup runs synchronously during the call and the returned
        /// task is already complete. An exception thrown by the lookup surfaces when the task is
        /// awaited. sqlFilter is appended right after the key pair with no separator.
        /// </summary>
        public virtual async Task<ICollection<RequestProvider>> RequestProviderRequestTemplateFKs(string sqlFilter = "") {
            return DTO.RequestProvider_X($"&RequestTemplateFK={EntryID}{sqlFilter}");
        }
        /// <summary>
        /// Children are templates whose ParentFK equals this EntryID, the reverse direction of
        /// RequestTemplateParentFK.
        /// </summary>
        public virtual async Task<ICollection<RequestTemplate>> RequestTemplateParentFKs(string sqlFilter = "") {
            return DTO.RequestTemplate_X($"&ParentFK={EntryID}{sqlFilter}");
        }
        /// <summary>
        /// Fetches RequestTemplateProvider rows whose RequestTemplateFK equals this EntryID.
        /// </summary>
        public virtual async Task<ICollection<RequestTemplateProvider>> RequestTemplateProviderRequestTemplateFKs(string sqlFilter = "") {
            return DTO.RequestTemplateProvider_X($"&RequestTemplateFK={EntryID}{sqlFilter}");
        }

		/// <summary>
		/// Pairs the key column with the RequestTemplateLicensedActivityTypeFKs collection on
		/// LicensedActivityType.
		/// </summary>
		[InverseProperty("RequestTemplateLicensedActivityTypeFKs")]
		[ForeignKey("LicensedActivityTypeFK")]
		public virtual LicensedActivityType LicensedActivityTypeLicensedActivityTypeFK 
		{
			get
			{
				// A key below 1 returns null with no query. Otherwise the first matching row is
				// cached, and a miss leaves the field null, so each later read queries again.
				return LicensedActivityTypeFK < 1 ? null : _LicensedActivityTypeLicensedActivityTypeFK ?? (_LicensedActivityTypeLicensedActivityTypeFK = DTO.LicensedActivityType_X($"SELECT * FROM tbLicensedActivityType WHERE EntryID = {LicensedActivityTypeFK}").FirstOrDefault());
			}
		}


		[InverseProperty("RequestTemplateParentFKs")]
		[ForeignKey("ParentFK")]
		public virtual RequestTemplate RequestTemplateParentFK 
		{
			get
			{
				// Only a null ParentFK skips the query. Any value, including 0 or a negative
				// number, triggers a lookup by EntryID.
				return !ParentFK.HasValue ? null : _RequestTemplateParentFK ?? (_RequestTemplateParentFK = DTO.RequestTemplate_X($"SELECT * FROM tbRequestTemplate WHERE EntryID = {ParentFK}").FirstOrDefault());
			}
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public int LicensedActivityTypeFK { get { return _LicensedActivityTypeFK; } set { _LicensedActivityTypeFK = value; } }
		public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
		public string Request { get { return _Request; } set { _Request = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class RequestTemplate_Search
    {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Request_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _LicensedActivityTypeFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _LicensedActivityTypeFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Request_2;
		public RequestTemplate_Search() {}

        /// <summary>
        /// Instance property excluded from model binding by the class's Bind attribute, so request
        /// data cannot set it.
        /// </summary>
        public string SysDataSP { private get;  set; } = "spRequestTemplate_X";
        /// <summary>
        /// Unlike RequestProvider_Search, an unset filter adds nothing, so the argument count
        /// varies. Values follow in the order EntryID_1, EntryID_2, Request_1,
        /// LicensedActivityTypeFK_1, LicensedActivityTypeFK_2, ParentFK_1, ParentFK_2, and with
        /// only ParentFK_1 set the call has one value after the session ID. Request_1 is skipped
        /// only when null and is passed to valNull with false, whereas the numbers pass true.
        /// </summary>
        public string Search() { 
			return $"EXEC { SysDataSP } '-1', { MyCode.Utils.GetSessionValue(Sessions.UserEntryID) }, { MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) }" +
				$"{(!EntryID_1.HasValue ? "": $", { MyCode.Utils.valNull($"{EntryID_1}", true) }")}" +
				$"{(!EntryID_2.HasValue ? "": $", { MyCode.Utils.valNull($"{EntryID_2}", true) }")}" +
				$"{(Request_1 == null ? "": $", { MyCode.Utils.valNull($"{Request_1}", false) }")}" +
				$"{(!LicensedActivityTypeFK_1.HasValue ? "": $", { MyCode.Utils.valNull($"{LicensedActivityTypeFK_1}", true) }")}" +
				$"{(!LicensedActivityTypeFK_2.HasValue ? "": $", { MyCode.Utils.valNull($"{LicensedActivityTypeFK_2}", true) }")}" +
				$"{(!ParentFK_1.HasValue ? "": $", { MyCode.Utils.valNull($"{ParentFK_1}", true) }")}" +
				$"{(!ParentFK_2.HasValue ? "": $", { MyCode.Utils.valNull($"{ParentFK_2}", true) }")}" +
				$"";
        }

    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
    	public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
    	public int? LicensedActivityTypeFK_1 { get { return _LicensedActivityTypeFK_1; } set { _LicensedActivityTypeFK_1 = value; } }
    	public int? LicensedActivityTypeFK_2 { get { return _LicensedActivityTypeFK_2; } set { _LicensedActivityTypeFK_2 = value; } }
    	public int? ParentFK_1 { get { return _ParentFK_1; } set { _ParentFK_1 = value; } }
    	public int? ParentFK_2 { get { return _ParentFK_2; } set { _ParentFK_2 = value; } }
    	public string Request_1 { get { return _Request_1; } set { _Request_1 = value; } }
    }
}
