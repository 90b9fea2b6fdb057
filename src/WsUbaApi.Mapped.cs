using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbWsUbaApi", Schema = "dbo")]
	public partial class WsUbaApi
	{
		#region Field attributes
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }
		[MaxLength(250), DataType(DataType.MultilineText), Required]
        [Display(Name = "Function Name")]
		public string FunctionName { get; set; }
		[Display(Name = "Http End Point"), Required, MaxLength(250), DataType(DataType.MultilineText)]
		public string HttpEndPoint { get; set; }
		[Display(Name = "Http Method"), DataType(DataType.MultilineText), MaxLength(500), Required]
		public string HttpMethod { get; set; }
		[MaxLength(50), Display(Name = "Xml Root")]
		public string XmlRoot { get; set; }
		[MaxLength(50), Display(Name = "Xml Root Hdr")]
		public string XmlRootHdr { get; set; }
		[Display(Name = "Xml Root In"), MaxLength(50)]
		public string XmlRootIn { get; set; }
		[MaxLength(50), Display(Name = "Xml Root Out")]
		public string XmlRootOut { get; set; }
		[DataType(DataType.MultilineText), MaxLength(250), Display(Name = "Notes")]
		public string Notes { get; set; }
		[DataType(DataType.MultilineText), Display(Name = "Http Response End Point"), MaxLength(250)]
		public string HttpResponseEndPoint { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
		public int? CreatedBy { get; set; }
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }
		[Required]
        [Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		[HiddenInput, Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }
		#endregion


		public string _ModelName { get { return "WsUbaApi"; } }

		public string _TableName { get { return "dbo.tbWsUbaApi"; } }

		public string _SelectSQL { get { return "SELECT * FROM dbo.vWsUbaApi"; } }

		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("?", "{").Replace("=", "\"").Replace("&", ",");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "{").Replace("=", "\": \"").Replace("&", ", \"").Replace("}", "\"}").Replace("{, \"", "{\"");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			string res = ""
				+ "?" + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "null&")
				+ "FunctionName=" + (string.IsNullOrEmpty(FunctionName) ? "null&" : FunctionName + "&")
				+ "HttpEndPoint=" + (string.IsNullOrEmpty(HttpEndPoint) ? "null&" : HttpEndPoint + "&")
				+ "HttpMethod=" + (string.IsNullOrEmpty(HttpMethod) ? "null&" : HttpMethod + "&")
				+ "XmlRoot=" + (string.IsNullOrEmpty(XmlRoot) ? "null&" : XmlRoot + "&")
				+ "XmlRootHdr=" + (string.IsNullOrEmpty(XmlRootHdr) ? "null&" : XmlRootHdr + "&")
				+ "XmlRootIn=" + (string.IsNullOrEmpty(XmlRootIn) ? "null&" : XmlRootIn + "&")
				+ "XmlRootOut=" + (string.IsNullOrEmpty(XmlRootOut) ? "null&" : XmlRootOut + "&")
				+ "Notes=" + (string.IsNullOrEmpty(Notes) ? "null&" : Notes + "&")
				+ "HttpResponseEndPoint=" + (string.IsNullOrEmpty(HttpResponseEndPoint) ? "null&" : HttpResponseEndPoint + "&")
				+ "CreatedBy=" + (!CreatedBy.HasValue ? "null&" : CreatedBy.ToString() + "&") 
				+ "CreatedOn=" + (!CreatedOn.HasValue ? "null&" : CreatedOn.ToString() + "&") 
				+ "UpdatedBy=" + (!UpdatedBy.HasValue ? "null&" : UpdatedBy.ToString() + "&") 
				+ "UpdatedOn=" + (!UpdatedOn.HasValue ? "null&" : UpdatedOn.ToString() + "&") 
				+ "IsDeleted=" + IsDeleted 
				+ "&"
				+ "SysRowVersion=" + SysRowVersion 
				+ "";

			return res;
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("?", "").Replace("null", "-1").Replace("&", "");
		}

		#region Children
		public virtual async Task<ICollection<WsUbaAccountStmt>> WsUbaAccountStmtWsUbaApiFKs(string sqlFilter = "")
		{
			if (!"".Equals(sqlFilter.Trim()))
			{
				sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}

			List<WsUbaAccountStmt> rows = await DTO.WsUbaAccountStmt("SELECT * FROM dbo.vWsUbaAccountStmt WHERE WsUbaApiEntryID = " + EntryID + sqlFilter); // <== Lazy Loading
			return rows;
		}
		#endregion

		public static string SysDataSP { private get; set; } = Sessions.DefaultSysDataSP;

		#if REPEAT // built in WsUbaApi.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " @userID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search=" + ErpWeb.Services.MyCode.Utils.valNull(search?.Replace("'", "''")) +
				", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsUbaApi.cs
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @userID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search=" + ErpWeb.Services.MyCode.Utils.valNull(search?.Replace("'", "''")) +
				", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsUbaApi.cs
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @userID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search=" + ErpWeb.Services.MyCode.Utils.valNull(search?.Replace("'", "''")) +
				", @last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsUbaApi.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @userID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search=" + ErpWeb.Services.MyCode.Utils.valNull(search?.Replace("'", "''")) +
				", @previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsUbaApi.cs
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @userID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search=" + ErpWeb.Services.MyCode.Utils.valNull(search?.Replace("'", "''")) +
				", @next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

	}
}
