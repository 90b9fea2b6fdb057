using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;
using System.Web;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Collections;
using System.Data.Entity;
using System.Globalization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	// tbWsBraberexApi
	#if REPEAT // built in WsBraberexApi.Mapped.cs
	[Table("tbWsBraberexApi", Schema= "dbo" )]
	#endif
	public partial class WsBraberexApi
	{
		public WsBraberexApi()
		{
		}
		
		#if REPEAT // built in WsBraberexApi.Mapped.cs
		[Key]
		public int EntryID {get;set;}
		#endif
		
		#if REPEAT // built in WsBraberexApi.Mapped.cs
		public string FunctionName {get; set;}
		public string HttpEndPoint {get; set;}
		public string HttpMethod {get; set;}
		public string XmlRoot {get; set;}
		public string XmlRootHdr {get; set;}
		public string XmlRootIn {get; set;}
		public string XmlRootOut {get; set;}
		#endif
		
		#if REPEAT // built in WsBraberexApi.Mapped.cs
		[Editable(false)]
		public string Notes {get; set;}
		#endif
		
		#if REPEAT // built in WsBraberexApi.Mapped.cs
		public string HttpResponseEndPoint {get; set;}
		public int? CreatedBy {get; set;}
		public DateTime? CreatedOn {get; set;}
		public int? UpdatedBy {get; set;}
		public DateTime? UpdatedOn {get; set;}
		#endif
		
		#if REPEAT // built in WsBraberexApi.Mapped.cs
		[Editable(false)]
		public bool IsDeleted {get; set;}
		#endif
		
		#if REPEAT // built in WsBraberexApi.Mapped.cs
		[Editable(false)]
		public long SysRowVersion {get; set;}
		#endif
		
		#if REPEAT // built in WsBraberexApi.Mapped.cs
		[NotMapped]
		public string _ModelName { get { return "WsBraberexApi"; } }
		#endif
		
		#if REPEAT // built in WsBraberexApi.Mapped.cs
		[NotMapped]
		public string _TableName { get { return "tbWsBraberexApi"; } }
		#endif
		
		#if REPEAT // built in WsBraberexApi.Mapped.cs
		[NotMapped]
		public string _SelectSQL { get { return "Select * From [dbo].tbWsBraberexApi"; } }
		#endif
		
		
		public virtual async Task<ICollection<WsBraberexPmtRequest>> WsBraberexPmtRequestWsBraberexApiFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
		
			var param_id = new SqlParameter("@WsBraberexApiID", EntryID);
			if(sqlFilter == "" || sqlFilter == null)
				sqlFilter = " WsBraberexApiFK=@WsBraberexApiID Order By EntryID ";
			else
				sqlFilter = " WsBraberexApiFK=@WsBraberexApiID And (" + sqlFilter+ ") Order By EntryID";

			return DTO.WsBraberexPmtRequest(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsBraberexPmtRequest] WHERE" + sqlFilter, param_id));
		}
		
		public override string ToString()
		{
			return 
				ToStringUrlParameters(false).Replace("&","\",\r\n\"").Replace("=","\":\"")
				.Replace(",", "")
				;
		}

		public string ToStringJson(bool withParents = true)
		{
			return 
				ToStringUrlParameters(withParents).Replace("&","\",\r\n\"").Replace("=","\":\"")
				.Replace(",", "").Replace("{\"", "").Replace("\"}", "")
				;
		}
		
		public string ToStringUrlParameters(bool withParents = false)
		{
			return 
				 ("")
				+ (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "," : "&EntryID=" )
				+ (String.IsNullOrEmpty(FunctionName) ? "&FunctionName=" : "&FunctionName=" + FunctionName + ",")
				+ (String.IsNullOrEmpty(HttpEndPoint) ? "&HttpEndPoint=" : "&HttpEndPoint=" + HttpEndPoint + ",")
				+ (String.IsNullOrEmpty(HttpMethod) ? "&HttpMethod=" : "&HttpMethod=" + HttpMethod + ",")
				+ (String.IsNullOrEmpty(XmlRoot) ? "&XmlRoot=" : "&XmlRoot=" + XmlRoot + ",")
				+ (String.IsNullOrEmpty(XmlRootHdr) ? "&XmlRootHdr=" : "&XmlRootHdr=" + XmlRootHdr + ",")
				+ (String.IsNullOrEmpty(XmlRootIn) ? "&XmlRootIn=" : "&XmlRootIn=" + XmlRootIn + ",")
				+ (String.IsNullOrEmpty(XmlRootOut) ? "&XmlRootOut=" : "&XmlRootOut=" + XmlRootOut + ",")
				+ (String.IsNullOrEmpty(Notes) ? "&Notes=" : "&Notes=" + Notes + ",")
				+ (String.IsNullOrEmpty(HttpResponseEndPoint) ? "&HttpResponseEndPoint=" : "&HttpResponseEndPoint=" + HttpResponseEndPoint + ",")
				+ (!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + ",")
				+ (!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + ",")
				+ (!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + ",")
				+ (!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + ",")
				+ "&IsDeleted=" + IsDeleted
				+ "&SysRowVersion=" + SysRowVersion
				+ ","
				;
		}
		
		public string ToStringUrl()
		{
			return 
				ToStringUrlParameters(false).Replace("&EntryID=", "").Replace("&Token=", "")
				.Replace(",", "")
				;
		}

		static string _SysDataSP = "Ws.spApis";
		#if REPEAT // built in WsBraberexApi.Mapped.cs
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif

		#if REPEAT // built in WsBraberexApi.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "[" + SysDataSP +"]" + " 'All'" + ",@UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@EntryID= " + Utils.valNull(search) + ",@EntryID1= " + pageNo.ToString(CultureInfo.InvariantCulture) + ",@EntryID2= " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsBraberexApi.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "[" + SysDataSP +"]" + " 'All'" + ",@UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@EntryID= " + Utils.valNull(search) + ",@EntryID1=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsBraberexApi.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "[" + SysDataSP +"]" + " 'All'" + ",@UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@EntryID= " + Utils.valNull(search) + ",@EntryID2=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsBraberexApi.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "[" + SysDataSP +"]" + " 'All'" + ",@UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@EntryID= " + Utils.valNull(search) + ",@EntryID1=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsBraberexApi.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return "[" + SysDataSP +"]" + " 'All'" + ",@UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@EntryID= " + Utils.valNull(search) + ",@EntryID2=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
	}
	
}
