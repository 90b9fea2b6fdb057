using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	#if REPEAT // built in WsUnityApi.cs
	[Table("tbWsUnityApi", Schema = "dbo")]
	#endif
	public partial class WsUnityApi {
		/// <summary>
		/// Primary Key!
		/// </summary>
		///
		/// <value>
		/// The entry identifier
		/// </value>
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		public Int32 EntryID {
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the name of the function.
		/// </summary>
		///
		/// <value>
		/// The name of the function.
		/// </value>
		#if REPEAT // built in WsUnityApi_Entity.cs
		[Display(Name = "Function Name")]
		[Required]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		public String FunctionName {
			get;
			set;
		}
		#endif

		/// <summary>
		/// Gets or sets the HTTP end point.
		/// </summary>
		///
		/// <value>
		/// The HTTP end point.
		/// </value>
		#if REPEAT // built in WsUnityApi_Entity.cs
		[Display(Name = "Http End Point")]
		[Required]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		public String HttpEndPoint {
			get;
			set;
		}
		#endif

		/// <summary>
		/// Gets or sets the HTTP method.
		/// </summary>
		///
		/// <value>
		/// The HTTP method.
		/// </value>
		#if REPEAT // built in WsUnityApi_Entity.cs
		[Display(Name = "Http Method")]
		[Required]
		[DataType(DataType.MultilineText)]
		[MaxLength(500)]
		public String HttpMethod {
			get;
			set;
		}
		#endif

		/// <summary>
		/// Gets or sets the XML root.
		/// </summary>
		///
		/// <value>
		/// The XML root.
		/// </value>
		#if REPEAT // built in WsUnityApi_Entity.cs
		[Display(Name = "Xml Root")]
		[MaxLength(50)]
		public String XmlRoot {
			get;
			set;
		}
		#endif

		/// <summary>
		/// Gets or sets the XML root header.
		/// </summary>
		///
		/// <value>
		/// The XML root header.
		/// </value>
		#if REPEAT // built in WsUnityApi_Entity.cs
		[Display(Name = "Xml Root Hdr")]
		[MaxLength(50)]
		public String XmlRootHdr {
			get;
			set;
		}
		#endif

		/// <summary>
		/// Gets or sets the XML root in.
		/// </summary>
		///
		/// <value>
		/// The XML root in.
		/// </value>
		#if REPEAT // built in WsUnityApi_Entity.cs
		[Display(Name = "Xml Root In")]
		[MaxLength(50)]
		public String XmlRootIn {
			get;
			set;
		}
		#endif

		/// <summary>
		/// Gets or sets the XML root out.
		/// </summary>
		///
		/// <value>
		/// The XML root out.
		/// </value>
		#if REPEAT // built in WsUnityApi_Entity.cs
		[Display(Name = "Xml Root Out")]
		[MaxLength(50)]
		public String XmlRootOut {
			get;
			set;
		}
		#endif

		/// <summary>
		/// Gets or sets the notes.
		/// </summary>
		///
		/// <value>
		/// The notes.
		/// </value>
		#if REPEAT // built in WsUnityApi_Entity.cs
		[Display(Name = "Notes")]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		public String Notes {
			get;
			set;
		}
		#endif

		/// <summary>
		/// Gets or sets the HTTP response end point.
		/// </summary>
		///
		/// <value>
		/// The HTTP response end point.
		/// </value>
		#if REPEAT // built in WsUnityApi_Entity.cs
		[Display(Name = "Http Response End Point")]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		public String HttpResponseEndPoint {
			get;
			set;
		}
		#endif

		/// <summary>
		/// Gets or sets the created by.
		/// </summary>
		///
		/// <value>
		/// The created by.
		/// </value>
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? CreatedBy {
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the created on.
		/// </summary>
		///
		/// <value>
		/// The created on.
		/// </value>
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn {
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the updated by.
		/// </summary>
		///
		/// <value>
		/// The updated by.
		/// </value>
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? UpdatedBy {
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the updated on.
		/// </summary>
		///
		/// <value>
		/// The updated on.
		/// </value>
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn {
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether this object is deleted.
		/// </summary>
		///
		/// <value>
		/// True if this object is deleted, false if not.
		/// </value>
		[Display(Name = "Deleted?")]
		[Required]
		public Boolean IsDeleted {
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the sys row version.
		/// </summary>
		///
		/// <value>
		/// The sys row version.
		/// </value>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public Int64 SysRowVersion {
			get;
			set;
		}

		#if REPEAT // built in WsUnityApi.cs
		public string _ModelName {
			get { return "WsUnityApi"; }
		}
		#endif

		#if REPEAT // built in WsUnityApi.cs
		public String _TableName {
			get { return "tbWsUnityApi"; }
		}
		#endif

		public String _SelectSQL {
			get { return "SELECT * from dbo.WsUnityApi WHERE EntryID = '{0}'"; }
		}

		public override string ToString() {
			return ToStringUrlParameters().Replace("&", Sessions.DataItemSeparater).Replace("=", Sessions.KeyValueSeparater).Replace("?", "");
		}

		public string ToStringJson(bool withParents = true) {
			// change the parameters to what would appear in an Json data format
			return ToStringUrlParameters(withParents).Replace("&", Sessions.DataItemSeparater).Replace("=", Sessions.KeyValueSeparater).Replace(Sessions.KeyValueSeparater + "?", Sessions.KeyValueSeparater + "NULL" + Sessions.KeyValueSeparater).Replace(Sessions.KeyValueSeparater + "'", Sessions.KeyValueSeparater + Sessions.QuoteCharacter).Replace("'" + Sessions.DataItemSeparater, Sessions.QuoteCharacter + Sessions.DataItemSeparater);
		}

		#if REPEAT // built in WsUnityApi.cs
		public string ToStringUrlParameters(bool withParents = false) {
			String parms = "";
			parms += (EntryID < 1 ? "" : "&EntryID=" + EntryID + "");
			parms += (String.IsNullOrEmpty(FunctionName) ? "" : "&FunctionName='" + FunctionName + "'");
			parms += (String.IsNullOrEmpty(HttpEndPoint) ? "" : "&HttpEndPoint='" + HttpEndPoint + "'");
			parms += (String.IsNullOrEmpty(HttpMethod) ? "" : "&HttpMethod='" + HttpMethod + "'");
			parms += (String.IsNullOrEmpty(XmlRoot) ? "" : "&XmlRoot='" + XmlRoot + "'");
			parms += (String.IsNullOrEmpty(XmlRootHdr) ? "" : "&XmlRootHdr='" + XmlRootHdr + "'");
			parms += (String.IsNullOrEmpty(XmlRootIn) ? "" : "&XmlRootIn='" + XmlRootIn + "'");
			parms += (String.IsNullOrEmpty(XmlRootOut) ? "" : "&XmlRootOut='" + XmlRootOut + "'");
			parms += (String.IsNullOrEmpty(Notes) ? "" : "&Notes='" + Notes + "'");
			parms += (String.IsNullOrEmpty(HttpResponseEndPoint) ? "" : "&HttpResponseEndPoint='" + HttpResponseEndPoint + "'");
			parms += (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "");
			parms += (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "");
			parms += (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "");
			parms += (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "");
			parms += "&IsDeleted=" + IsDeleted + "";
			parms += "&SysRowVersion=" + SysRowVersion + "";
			return parms;
		}
		#endif

		/// <summary>
		/// ToStringUrl = ToStringUrlParameters(withParents = false) and strip the ? and ^ and &
		/// </summary>
		public string ToStringUrl() {
			String parms = this.ToStringUrlParameters();

			return parms.Replace("?", "").Replace("^", "").Replace("&", "");
		}

		/// <summary>
		/// Gets the WsUnityAccountBalance for the current WsUnityApi
		/// </summary>
		/// <param name="sqlFilter">flter to apply to the query</param>
		/// <returns>list of WsUnityAccountBalance for the current WsUnityApi</returns>
		public virtual async Task<ICollection<WsUnityAccountBalance>> WsUnityAccountBalanceWsUnityApiFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
				sqlFilter = " where " + sqlFilter;
			}
			List<WsUnityAccountBalance> childData = await DTO.WsUnityAccountBalance($"exec spWsUnityAccountBalance_FKWsUnityApi {this.EntryID}{sqlFilter}");
			return childData;
		}

		/// <summary>
		/// Gets the WsUnityAccountStmt for the current WsUnityApi
		/// </summary>
		/// <param name="sqlFilter">flter to apply to the query</param>
		/// <returns>list of WsUnityAccountStmt for the current WsUnityApi</returns>
		public virtual async Task<ICollection<WsUnityAccountStmt>> WsUnityAccountStmtWsUnityApiFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
				sqlFilter = " where " + sqlFilter;
			}
			List<WsUnityAccountStmt> childData = await DTO.WsUnityAccountStmt($"exec spWsUnityAccountStmt_FKWsUnityApi {this.EntryID}{sqlFilter}");
			return childData;
		}

		private static string sysDataSP = "exec prWsUnityApi ";

		#if REPEAT // built in WsUnityApi.cs
		public static String SysDataSP {
			private get => sysDataSP;
			set => sysDataSP = value;
		}
		#endif

		#region _Data

		// select all records
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return SysDataSP + " @Select = 0, @EntryID = 0, @OldLevel = 0, @Log = 0, @DataSource = 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @Session = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		// select record by id first
		public static string RowFirst(int id, string search = "") {
			return SysDataSP + " @Select = 0, @EntryID = 0, @OldLevel = 0, @Log = 0, @DataSource = 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @Session = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = 1, @PageSize = 1, @EntryIDFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		// select record by id last
		public static string RowLast(int id, string search = "") {
			return SysDataSP + " @Select = 0, @EntryID = 0, @OldLevel = 0, @Log = 0, @DataSource = 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @Session = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = 1, @PageSize = 1, @EntryIDLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		// select record by id during previous
		public static string RowPrevious(int id, string search = "") {
			return SysDataSP + " @Select = 0, @EntryID = 0, @OldLevel = 0, @Log = 0, @DataSource = 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @Session = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = 1, @PageSize = 1, @EntryIDPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		// select record by id during next
		public static string RowNext(int id, string search = "") {
			return SysDataSP + " @Select = 0, @EntryID = 0, @OldLevel = 0, @Log = 0, @DataSource = 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @Session = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = 1, @PageSize = 1, @EntryIDNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
	}
}
