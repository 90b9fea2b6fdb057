using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
	[Table("tbWsUnityApi", Schema = "dbo")]
	public partial class WsUnityApi
	{
		public WsUnityApi()
		{

		}


		static string _SysDataSP = "dat.spWsUnityApi_AppCrud";
				
		public string _ModelName
		{
			get
			{
				return "WsUnityApi";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbWsUnityApi";
			}
		}

		#if REPEAT // built in WsUnityApi.Mapped.cs
		public string _SelectSQL {
		  get { return "select * from [dbo].[tbWsUnityApi]"; }
		}
		#endif

		#if REPEAT // built in WsUnityApi.Mapped.cs
		public override string ToString() {
		    return ToStringUrlParameters().Replace("true", "1").Replace("false", "0").Replace("\n", "");
		}
		#endif

		#if REPEAT // built in WsUnityApi.Mapped.cs
		public string ToStringJson(bool withParents = true) {
		    return ToStringUrlParameters(withParents).Replace("true","1").Replace("false","0").Replace("null","").Replace("[","{").Replace("]","}");  
		}
		#endif

		public string ToStringUrlParameters(bool withParents = false) {
            string rtn = "WsUnityApi";
		
			rtn += this.EntryID < 1 ? "" : "?EntryID=" + EntryID.ToString() + "";
			rtn += string.IsNullOrEmpty(this.FunctionName) ? "" : "&FunctionName=" + FunctionName + "";
			rtn += string.IsNullOrEmpty(this.HttpEndPoint) ? "" : "&HttpEndPoint=" + HttpEndPoint + "";
			rtn += string.IsNullOrEmpty(this.HttpMethod) ? "" : "&HttpMethod=" + HttpMethod + "";
			rtn += string.IsNullOrEmpty(this.XmlRoot) ? "" : "&XmlRoot=" + XmlRoot + "";
			rtn += string.IsNullOrEmpty(this.XmlRootHdr) ? "" : "&XmlRootHdr=" + XmlRootHdr + "";
			rtn += string.IsNullOrEmpty(this.XmlRootIn) ? "" : "&XmlRootIn=" + XmlRootIn + "";
			rtn += string.IsNullOrEmpty(this.XmlRootOut) ? "" : "&XmlRootOut=" + XmlRootOut + "";
			rtn += string.IsNullOrEmpty(this.Notes) ? "" : "&Notes=" + Notes + "";
			rtn += string.IsNullOrEmpty(this.HttpResponseEndPoint) ? "" : "&HttpResponseEndPoint=" + HttpResponseEndPoint + "";
			rtn += !this.CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "";
			rtn += !this.CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "";
			rtn += !this.UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "";
			rtn += !this.UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "";
			rtn += "&IsDeleted=" + IsDeleted.ToString() + "";
			rtn += "&SysRowVersion=" + SysRowVersion.ToString() + "";

		    return rtn;
		}

		#if REPEAT // built in WsUnityApi.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("WsUnityApi?", "").Replace("WsUnityApi", "").Replace("null", "");
		}
		#endif
	
		#region Queries

		#if REPEAT // built in WsUnityApi.Mapped.cs
		public virtual async Task<ICollection<ErpWeb.Services.Models.WsUnityAccountBalance>> WsUnityAccountBalanceWsUnityApiFKs(string sqlFilter = "")
		{
			return await ErpWeb.Services.Models.WsUnityAccountBalance.WsUnityApiFKs(this.EntryID, sqlFilter);
		}
		#endif
	
		#if REPEAT // built in WsUnityApi.Mapped.cs
		public virtual async Task<ICollection<ErpWeb.Services.Models.WsUnityAccountStmt>> WsUnityAccountStmtWsUnityApiFKs(string sqlFilter = "")
		{
			return await ErpWeb.Services.Models.WsUnityAccountStmt.WsUnityApiFKs(this.EntryID, sqlFilter);
		}
		#endif


		#endregion Queries

		#region Static Methods

		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set {  _SysDataSP = value; }
		}

		#if REPEAT // built in WsUnityApi.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { 
			return "EXEC " + SysDataSP + " @cmd='ALL',@userid=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@sessionid='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',@filters=" + Utils.valNull(search) + ",@pageno=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pagesize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} 
		public static string RowFirst(int id, string search = "") { 
			return "EXEC " + SysDataSP + " @cmd='FIRST',@userid=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@sessionid='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',@filters=" + Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} 
		public static string RowLast(int id, string search = "") { 
			return "EXEC " + SysDataSP + " @cmd='LAST',@userid=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@sessionid='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',@filters=" + Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} 
		public static string RowPrevious(int id, string search = "") { 
			return "EXEC " + SysDataSP + " @cmd='PREV',@userid=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@sessionid='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',@filters=" + Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} 
		public static string RowNext(int id, string search = "") { 
			return "EXEC " + SysDataSP + " @cmd='NEXT',@userid=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@sessionid='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',@filters=" + Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#endregion Static Methods


	
		#region Properties

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		#endregion

		#region Parent Properties

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FunctionName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpEndPoint;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpMethod;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRoot;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootHdr;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootIn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootOut;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpResponseEndPoint;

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

		#endregion

	}
}
