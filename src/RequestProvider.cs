/*
 * Assembles stored-procedure calls for request-provider rows and holds one such row. The static
 * ALL and Row* builders start every EXEC string with the current session's user and session
 * identifiers, read through MyCode.Utils, so their output depends on the active session. An
 * instance carries the table columns and loads its RequestTemplate and LicensedCustomer parents on
 * first access. It also flattens itself into an ampersand-joined name=value string for ToString,
 * ToStringJson and ToStringUrl. RequestProvider_Search turns six optional filter values into a
 * fixed-length argument list for the same procedure.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
	[Table("tbRequestProvider", Schema = "dbo")]
	public partial class RequestProvider {
		
public RequestProvider()
{

}

		 /// <summary>
		 /// Static, so one value serves every caller in the process, and assigning it redirects all
		 /// later ALL and Row* calls to another procedure. The private getter lets only this class
		 /// read it.
		 /// </summary>
		 public static string SysDataSP { private get;  set; } = "spRequestProvider_X";
            /// <summary>
            /// Arguments go in this order: '-1', user ID, session ID, an empty string, 0, the
            /// search text, page number, page size. For example, pageNo 2 with pageSize 25 ends the
            /// call with ", 2, 25". Invariant culture keeps the number text independent of the
            /// current culture.
            /// </summary>
            public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            {
                return $"EXEC { SysDataSP } '-1', { MyCode.Utils.GetSessionValue(Sessions.UserEntryID) }, { MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) }, '', 0, { MyCode.Utils.valNull(search) }, { pageNo.ToString( global::System.Globalization.CultureInfo.InvariantCulture ) }, { pageSize.ToString( global::System.Globalization.CultureInfo.InvariantCulture) }";
            }
            /// <summary>
            /// The four Row* builders share one layout and differ only in the code after the search
            /// text: 1 for first, 2 for last, 3 for previous and 4 for next, followed by the
            /// current id. Here the search text comes before the code, and no paging values are
            /// sent.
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
		private int _RequestTemplateFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _ProviderFK;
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
		/// Caches for the navigation properties. Each stays null until its property is read with a
		/// positive foreign key and a matching row is found.
		/// </summary>
		private RequestTemplate _RequestTemplateRequestTemplateFK;
		private LicensedCustomer _LicensedCustomerProviderFK;

		public string _ModelName => "RequestProvider";
		public string _TableName { get { return "tbRequestProvider"; } }
		/// <summary>
		/// Reads from the view vwRequestProvider, not from the table named by _TableName.
		/// </summary>
		public string _SelectSQL =>
		"SELECT * FROM vwRequestProvider";

		        /// <summary>
		        /// Uses withParents false, so parents appear only as numeric keys, then removes
		        /// line breaks, four-space runs and all double quotes.
		        /// </summary>
		        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\r\n", "").Replace("    ", "").Replace("\"", "");
        }
        /// <summary>
        /// Defaults to withParents true, so each parent's parameter string is nested after its key
        /// name, loading any parent not yet cached. Double quotes become single quotes, and a
        /// quoted /Date(...)/ value loses its quotes and becomes \/Date(...)\/.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\r\n", "").Replace("    ", "")
                .Replace("\"", "'").Replace("'\"'", "'")
                .Replace("'/Date(",   @"\/Date(").Replace(")/'", @")\/");
        }
        /// <summary>
        /// Each column becomes "&amp;Name=value". Absent values print "null", except foreign keys
        /// below 1, which are left out. For example, EntryID 0, RequestTemplateFK 7 and ProviderFK
        /// 0 with withParents false give
        /// "&amp;EntryID=null&amp;RequestTemplateFK=7&amp;CreatedBy=..." with no ProviderFK pair.
        /// With withParents true, the pair carries the parent's full parameter string instead of
        /// the number.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
				$"&EntryID={ (EntryID < 1 ? "null" : EntryID.ToString()) }" +
				$"{ (RequestTemplateFK < 1 ? "" : withParents? $"&RequestTemplateFK={RequestTemplateRequestTemplateFK.ToStringUrlParameters(withParents)}" : $"&RequestTemplateFK={RequestTemplateFK}") }" +
				$"{ (ProviderFK < 1 ? "" : withParents? $"&ProviderFK={LicensedCustomerProviderFK.ToStringUrlParameters(withParents)}" : $"&ProviderFK={ProviderFK}") }" +
				$"&CreatedBy={ (!CreatedBy.HasValue ? "null" : CreatedBy.ToString()) }" +
				$"&CreatedOn={ (!CreatedOn.HasValue ? "null" : CreatedOn.ToString()) }" +
				$"&UpdatedBy={ (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString()) }" +
				$"&UpdatedOn={ (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString()) }" +
				$"&IsDeleted={ IsDeleted }" +
				$"&SysRowVersion={ SysRowVersion }" +
				$"&SysRef={(string .IsNullOrEmpty(SysRef) ? "null" : SysRef)}" +
				$""; 
        }
        public string ToStringUrl()
        {
			return ToStringUrlParameters(false)
                .Replace("&EntryID={EntryID}", "")
                .Replace("&SysRef={SysRef}", "")
				.Replace("\"", "");
        }


		[InverseProperty("RequestProviderRequestTemplateFKs")]
		[ForeignKey("RequestTemplateFK")]
		public virtual RequestTemplate RequestTemplateRequestTemplateFK 
		{
			get
			{
				// A key below 1 returns null without a query. Otherwise the first matching row is
				// cached. If none is found, the field stays null and the next read queries again.
				// Once a parent is cached, changing RequestTemplateFK does not reload it.
				return RequestTemplateFK < 1 ? null : _RequestTemplateRequestTemplateFK ?? (_RequestTemplateRequestTemplateFK = DTO.RequestTemplate_X($"SELECT * FROM tbRequestTemplate WHERE EntryID = {RequestTemplateFK}").FirstOrDefault());
			}
		}


		[InverseProperty("RequestProviderProviderFKs")]
		[ForeignKey("ProviderFK")]
		public virtual LicensedCustomer LicensedCustomerProviderFK 
		{
			get
			{
				// Same lazy rule for the provider, looked up in tbLicensedCustomer by ProviderFK.
				return ProviderFK < 1 ? null : _LicensedCustomerProviderFK ?? (_LicensedCustomerProviderFK = DTO.LicensedCustomer_X($"SELECT * FROM tbLicensedCustomer WHERE EntryID = {ProviderFK}").FirstOrDefault());
			}
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public int ProviderFK { get { return _ProviderFK; } set { _ProviderFK = value; } }
		public int RequestTemplateFK { get { return _RequestTemplateFK; } set { _RequestTemplateFK = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class RequestProvider_Search
    {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _RequestTemplateFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _RequestTemplateFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ProviderFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ProviderFK_2;
		public RequestProvider_Search() {}

        /// <summary>
        /// Per instance here, unlike RequestProvider.SysDataSP. The Bind attribute on the class
        /// keeps MVC model binding from filling it from request data, though code may still assign
        /// it.
        /// </summary>
        public string SysDataSP { private get;  set; } = "spRequestProvider_X";
        /// <summary>
        /// An unset filter adds ", null", so the procedure always gets six values after the session
        /// ID, in the order EntryID_1, EntryID_2, RequestTemplateFK_1, RequestTemplateFK_2,
        /// ProviderFK_1, ProviderFK_2. With only ProviderFK_1 set, the fifth slot holds that value
        /// as formatted by valNull and the other five are null.
        /// </summary>
        public string Search() { 
			return $"EXEC { SysDataSP } '-1', { MyCode.Utils.GetSessionValue(Sessions.UserEntryID) }, { MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) }" +
				$"{(!EntryID_1.HasValue ? ", null": $", { MyCode.Utils.valNull($"{EntryID_1}", true) }")}" +
				$"{(!EntryID_2.HasValue ? ", null": $", { MyCode.Utils.valNull($"{EntryID_2}", true) }")}" +
				$"{(!RequestTemplateFK_1.HasValue ? ", null": $", { MyCode.Utils.valNull($"{RequestTemplateFK_1}", true) }")}" +
				$"{(!RequestTemplateFK_2.HasValue ? ", null": $", { MyCode.Utils.valNull($"{RequestTemplateFK_2}", true) }")}" +
				$"{(!ProviderFK_1.HasValue ? ", null": $", { MyCode.Utils.valNull($"{ProviderFK_1}", true) }")}" +
				$"{(!ProviderFK_2.HasValue ? ", null": $", { MyCode.Utils.valNull($"{ProviderFK_2}", true) }")}" +
				$"";
        }

    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
    	public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
    	public int? ProviderFK_1 { get { return _ProviderFK_1; } set { _ProviderFK_1 = value; } }
    	public int? ProviderFK_2 { get { return _ProviderFK_2; } set { _ProviderFK_2 = value; } }
    	public int? RequestTemplateFK_1 { get { return _RequestTemplateFK_1; } set { _RequestTemplateFK_1 = value; } }
    	public int? RequestTemplateFK_2 { get { return _RequestTemplateFK_2; } set { _RequestTemplateFK_2 = value; } }
    }
}
