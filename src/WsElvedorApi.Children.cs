using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	#if REPEAT // built in WsElvedorApi.cs
	[Table("tbWsElvedorApi", Schema = "dbo")]
	#endif
	public partial class WsElvedorApi {

		public WsElvedorApi() {
		}





		#if REPEAT // built in WsElvedorApi.cs
		[DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		[Key]
		[DisplayAttribute(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }
		#endif

		#if REPEAT // built in WsElvedorApi.cs
		[Display(Name = "Function Name")]
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		[Required]
		public string FunctionName { get; set; }
		#endif

		#if REPEAT // built in WsElvedorApi.cs
		[Display(Name = "Http End Point")]
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		[Required]
		public string HttpEndPoint { get; set; }
		#endif

		#if REPEAT // built in WsElvedorApi.cs
		[Display(Name = "Http Method")]
		[MaxLength(500)]
		[DataType(DataType.MultilineText)]
		[Required]
		public string HttpMethod { get; set; }
		#endif

		#if REPEAT // built in WsElvedorApi.cs
		[Display(Name = "Xml Root")]
		[MaxLength(50)]
		public string XmlRoot { get; set; }
		#endif

		#if REPEAT // built in WsElvedorApi.cs
		[Display(Name = "Xml Root User")]
		[MaxLength(50)]
		public string XmlRootUser { get; set; }
		#endif

		#if REPEAT // built in WsElvedorApi.cs
		[Display(Name = "Xml Root Trans")]
		[MaxLength(50)]
		public string XmlRootTrans { get; set; }
		#endif

		#if REPEAT // built in WsElvedorApi.cs
		[Display(Name = "Notes")]
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		public string Notes { get; set; }
		#endif

		#if REPEAT // built in WsElvedorApi.cs
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		#endif

		#if REPEAT // built in WsElvedorApi.cs
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }
		#endif

		#if REPEAT // built in WsElvedorApi.cs
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		#endif

		#if REPEAT // built in WsElvedorApi.cs
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }
		#endif

		#if REPEAT // built in WsElvedorApi.cs
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }
		#endif

		#if REPEAT // built in WsElvedorApi.cs
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public System.Int64 SysRowVersion { get; set; }
		[Display(Name = "Http Response End Point")]
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		public string HttpResponseEndPoint { get; set; }
		#endif


		#region Variables

		private static string _SysDataSP = "sp_sd_TableGen";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#if REPEAT // built in WsElvedorApi.cs
		public string _ModelName { get { return "WsElvedorApi"; } }
		public string _TableName { get { return "tbWsElvedorApi"; } }
		public string _SelectSQL { get { return @"SELECT EntryID,FunctionName,HttpEndPoint,HttpMethod,XmlRoot,XmlRootUser,XmlRootTrans,Notes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,HttpResponseEndPoint FROM dbo.tbWsElvedorApi"; } }
		#endif

		#endregion

		#region ToString

		#if REPEAT // built in WsElvedorApi.cs
		public override string ToString() {
			return this.ToStringUrlParameters().Replace("?", "&").Replace("&Token=", "?").Replace("\r\n", "");
		}
		public string ToStringJson(bool withParents = true) {
			return this.ToStringUrlParameters(withParents).Replace("?", "&").Replace("&Token=", "?").Replace("&Token=", "&").Replace("Token=", "").Replace("\r\n", "");
		}
		public string ToStringUrlParameters(bool withParents = false) {
			return "?Token="
			+ "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "\r\n")
			+ "&FunctionName=" + (string.IsNullOrEmpty(FunctionName) ? "" : FunctionName + "\r\n")
			+ "&HttpEndPoint=" + (string.IsNullOrEmpty(HttpEndPoint) ? "" : HttpEndPoint + "\r\n")
			+ "&HttpMethod=" + (string.IsNullOrEmpty(HttpMethod) ? "" : HttpMethod + "\r\n")
			+ "&XmlRoot=" + (string.IsNullOrEmpty(XmlRoot) ? "" : XmlRoot + "\r\n")
			+ "&XmlRootUser=" + (string.IsNullOrEmpty(XmlRootUser) ? "" : XmlRootUser + "\r\n")
			+ "&XmlRootTrans=" + (string.IsNullOrEmpty(XmlRootTrans) ? "" : XmlRootTrans + "\r\n")
			+ "&Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes + "\r\n")
			+ "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString() + "\r\n")
			+ "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString() + "\r\n")
			+ "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString() + "\r\n")
			+ "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString() + "\r\n")
			+ "&IsDeleted=" + IsDeleted.ToString()
			+ "&SysRowVersion=" + SysRowVersion.ToString() + "\r\n"
			+ "&HttpResponseEndPoint=" + (string.IsNullOrEmpty(HttpResponseEndPoint) ? "" : HttpResponseEndPoint + "\r\n")
			+ "&Token=";
		}
		public string ToStringUrl() {
			return this.ToStringUrlParameters().Replace("?", "").Replace("&Token=", "").Replace("\r\n", "");
		}
		#endif

		#endregion

		#region Relations

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public virtual async Task<ICollection<WsElvedorAccountBalance>> WsElvedorAccountBalanceWsElvedorApiFKs(string sqlFilter = "") {
			if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			var _WsElvedorAccountBalanceWsElvedorApiFKs = await DTO.WsElvedorAccountBalance("SELECT * FROM tbWsElvedorAccountBalance WHERE WsElvedorApiID=" + this.EntryID + sqlFilter + "");
			return _WsElvedorAccountBalanceWsElvedorApiFKs;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public virtual async Task<ICollection<WsElvedorAccountBalanceAll>> WsElvedorAccountBalanceAllWsElvedorApiFKs(string sqlFilter = "") {
			if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			var _WsElvedorAccountBalanceAllWsElvedorApiFKs = await DTO.WsElvedorAccountBalanceAll("SELECT * FROM tbWsElvedorAccountBalanceAll WHERE WsElvedorApiID=" + this.EntryID + sqlFilter + "");
			return _WsElvedorAccountBalanceAllWsElvedorApiFKs;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public virtual async Task<ICollection<WsElvedorAccountStmt>> WsElvedorAccountStmtWsElvedorApiFKs(string sqlFilter = "") {
			if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			var _WsElvedorAccountStmtWsElvedorApiFKs = await DTO.WsElvedorAccountStmt("SELECT * FROM tbWsElvedorAccountStmt WHERE WsElvedorApiID=" + this.EntryID + sqlFilter + "");
			return _WsElvedorAccountStmtWsElvedorApiFKs;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public virtual async Task<ICollection<WsElvedorApiUploadFile>> WsElvedorApiUploadFileWsElvedorApiFKs(string sqlFilter = "") {
			if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			var _WsElvedorApiUploadFileWsElvedorApiFKs = await DTO.WsElvedorApiUploadFile("SELECT * FROM tbWsElvedorApiUploadFile WHERE WsElvedorApiID=" + this.EntryID + sqlFilter + "");
			return _WsElvedorApiUploadFileWsElvedorApiFKs;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public virtual async Task<ICollection<WsElvedorGetAccountInElvedor>> WsElvedorGetAccountInElvedorWsElvedorApiFKs(string sqlFilter = "") {
			if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			var _WsElvedorGetAccountInElvedorWsElvedorApiFKs = await DTO.WsElvedorGetAccountInElvedor("SELECT * FROM tbWsElvedorGetAccountInElvedor WHERE WsElvedorApiID=" + this.EntryID + sqlFilter + "");
			return _WsElvedorGetAccountInElvedorWsElvedorApiFKs;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public virtual async Task<ICollection<WsElvedorGetAccountInOther>> WsElvedorGetAccountInOtherWsElvedorApiFKs(string sqlFilter = "") {
			if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			var _WsElvedorGetAccountInOtherWsElvedorApiFKs = await DTO.WsElvedorGetAccountInOther("SELECT * FROM tbWsElvedorGetAccountInOther WHERE WsElvedorApiID=" + this.EntryID + sqlFilter + "");
			return _WsElvedorGetAccountInOtherWsElvedorApiFKs;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public virtual async Task<ICollection<WsElvedorUploadFileJson>> WsElvedorUploadFileJsonWsElvedorApiFKs(string sqlFilter = "") {
			if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			var _WsElvedorUploadFileJsonWsElvedorApiFKs = await DTO.WsElvedorUploadFileJson("SELECT * FROM tbWsElvedorUploadFileJson WHERE WsElvedorApiID=" + this.EntryID + sqlFilter + "");
			return _WsElvedorUploadFileJsonWsElvedorApiFKs;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public virtual async Task<ICollection<WsElvedorUploadFileToken>> WsElvedorUploadFileTokenWsElvedorApiFKs(string sqlFilter = "") {
			if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			var _WsElvedorUploadFileTokenWsElvedorApiFKs = await DTO.WsElvedorUploadFileToken("SELECT * FROM tbWsElvedorUploadFileToken WHERE WsElvedorApiID=" + this.EntryID + sqlFilter + "");
			return _WsElvedorUploadFileTokenWsElvedorApiFKs;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public virtual async Task<ICollection<WsElvedorUploadFileXml>> WsElvedorUploadFileXmlWsElvedorApiFKs(string sqlFilter = "") {
			if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			var _WsElvedorUploadFileXmlWsElvedorApiFKs = await DTO.WsElvedorUploadFileXml("SELECT * FROM tbWsElvedorUploadFileXml WHERE WsElvedorApiID=" + this.EntryID + sqlFilter + "");
			return _WsElvedorUploadFileXmlWsElvedorApiFKs;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public virtual async Task<ICollection<WsElvedorValidateToken>> WsElvedorValidateTokenWsElvedorApiFKs(string sqlFilter = "") {
			if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			var _WsElvedorValidateTokenWsElvedorApiFKs = await DTO.WsElvedorValidateToken("SELECT * FROM tbWsElvedorValidateToken WHERE WsElvedorApiID=" + this.EntryID + sqlFilter + "");
			return _WsElvedorValidateTokenWsElvedorApiFKs;
		}


		#endregion

		#region Calls to SysData

		#if REPEAT // built in WsElvedorApi.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXEC " + SysDataSP + " @EntryId=18, @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @Token=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "") {
			return "EXEC " + SysDataSP + " @EntryId=18, @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @Token=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + MyCode.Utils.valNull(search) + ", @Vartype=first, @KeyId0=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return "EXEC " + SysDataSP + " @EntryId=18, @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @Token=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + MyCode.Utils.valNull(search) + ", @Vartype=last, @KeyId0=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return "EXEC " + SysDataSP + " @EntryId=18, @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @Token=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + MyCode.Utils.valNull(search) + ", @Vartype=previous, @KeyId0=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return "EXEC " + SysDataSP + " @EntryId=18, @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @Token=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + MyCode.Utils.valNull(search) + ", @Vartype=next, @KeyId0=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#endregion

	}

}
