using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in WsUbaApi.Mapped.cs
	[Table("tbWsUbaApi", Schema = "dbo")]
	#endif
	public partial class WsUbaApi
	{

		#if REPEAT // built in WsUbaApi.Mapped.cs
		public int EntryID { get; set; }
		public string FunctionName { get; set; }
		public string HttpEndPoint { get; set; }
		public string HttpMethod { get; set; }
		public string XmlRoot { get; set; }
		public string XmlRootHdr { get; set; }
		public string XmlRootIn { get; set; }
		public string XmlRootOut { get; set; }
		public string Notes { get; set; }
		public string HttpResponseEndPoint { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		#endif

		public WsUbaApi() { }

		#if REPEAT // built in WsUbaApi.Mapped.cs
		public static string SysDataSP { private get; set; } = Sessions.DefaultSysDataSP;
		#endif

		#if REPEAT // built in WsUbaApi.Mapped.cs
		public string _ModelName => $"WsUbaApi" ;
		public string _TableName => $"[dbo].[tbWsUbaApi]"; 
		public string _SelectSQL => $"SELECT * FROM dbo.tbWsUbaApi WHERE EntryID = [EntryID]";
		#endif

		#if REPEAT // built in WsUbaApi.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("+","%2B").Replace("&","%26").Replace("?","");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("+", "%2B").Replace("&", "%26").Replace("?", "").Replace("\"", "%22").Replace("'", "%27").Replace("\\", "\\\\");
		}
		#endif

		#if REPEAT // built in WsUbaApi.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{

			return $"& EntryID={(EntryID < 1 ? "" : EntryID.ToString())}" +
					$"&FunctionName={(string.IsNullOrEmpty(FunctionName) ? "" : FunctionName)}" +
					$"&HttpEndPoint={(string.IsNullOrEmpty(HttpEndPoint) ? "" : HttpEndPoint)}" +
					$"&HttpMethod={(string.IsNullOrEmpty(HttpMethod) ? "" : HttpMethod)}" +
					$"&XmlRoot={(string.IsNullOrEmpty(XmlRoot) ? "" : XmlRoot)}" +
					$"&XmlRootHdr={(string.IsNullOrEmpty(XmlRootHdr) ? "" : XmlRootHdr)}" +
					$"&XmlRootIn={(string.IsNullOrEmpty(XmlRootIn) ? "" : XmlRootIn)}" +
					$"&XmlRootOut={(string.IsNullOrEmpty(XmlRootOut) ? "" : XmlRootOut)}" +
					$"&Notes={(string.IsNullOrEmpty(Notes) ? "" : Notes)}" +
					$"&HttpResponseEndPoint={(string.IsNullOrEmpty(HttpResponseEndPoint) ? "" : HttpResponseEndPoint)}" +
					$"&CreatedBy={(CreatedBy == null ? "" : CreatedBy.ToString())}" +
					$"&CreatedOn={(CreatedOn == null ? "" : CreatedOn.ToString())}" +
					$"&UpdatedBy={(UpdatedBy == null ? "" : UpdatedBy.ToString())}" +
					$"&UpdatedOn={(UpdatedOn == null ? "" : UpdatedOn.ToString())}" +
					$"&IsDeleted={(IsDeleted)}" +
					$"&SysRowVersion={(SysRowVersion)}" +
					$"&SelectedSessionID=" +

			"";
		}
		#endif

		#if REPEAT // built in WsUbaApi.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("&", "").Replace("SelectedSessionID=","").Replace("?", "");
		}
		#endif

		#if REPEAT // built in WsUbaApi.Mapped.cs
		public virtual async Task<System.Collections.Generic.ICollection<WsUbaAccountStmt>> WsUbaAccountStmtWsUbaApiFKs(string sqlFilter = "")
		{
			return await new WsUbaAccountStmt().SelectAllAsync(sqlFilter: $"WsUbaApiFK = {EntryID} {sqlFilter}");
		}
		#endif

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"EXEC {SysDataSP}" +
				$" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, " +
				$"@SelectedSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))}" +
				$", @Search = {Utils.valNull(search)}" +
				$", @PageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}" +
				$", @PageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowFirst(int id, string search = "")
		{
			return $"EXEC {SysDataSP}" +
				$" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, " +
				$"@SelectedSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))}" +
				$", @Search = {Utils.valNull(search)}" +
				$", @RowFirst = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowLast(int id, string search = "")
		{
			return $"EXEC {SysDataSP}" +
				$" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, " +
				$"@SelectedSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))}" +
				$", @Search = {Utils.valNull(search)}" +
				$", @RowLast = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return $"EXEC {SysDataSP}" +
				$" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, " +
				$"@SelectedSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))}" +
				$", @Search = {Utils.valNull(search)}" +
				$", @RowPrevious = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowNext(int id, string search = "")
		{
			return $"EXEC {SysDataSP}" +
				$" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, " +
				$"@SelectedSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))}" +
				$", @Search = {Utils.valNull(search)}" +
				$", @RowNext = {id.ToString(CultureInfo.InvariantCulture)}";
		}
	}
}
