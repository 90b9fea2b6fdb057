using System; 
using System.Collections.Generic; 
using System.Linq; 
using System.ComponentModel.DataAnnotations; 
using System.ComponentModel.DataAnnotations.Schema; 
using System.Xml.Serialization; 
using System.Threading.Tasks; 
using System.Web; 
using System.Linq.Expressions; 
using Newtonsoft.Json; 

using ErpWeb.Services.Models; 


namespace ErpWeb.Services.Models
{
	// tbWsNibssppApi

	[Table(name: "tbWsNibssppApi", Schema = "dbo")]
	public partial class WsNibssppApi
	{
	
		#region ErpWeb_Model_Master

		#if REPEAT // built in WsNibssppApi.cs
		public string _ModelName
		{
			get { return "WsNibssppApi"; }
		}
		#endif

		#if REPEAT // built in WsNibssppApi.cs
		public string _TableName
		{
			get { return "tbWsNibssppApi"; }
		}
		#endif

		#if REPEAT // built in WsNibssppApi.cs
		public string _SelectSQL
		{
			get { return "Select * from tbWsNibssppApi"; }
		}
		#endif
		
		
		#if REPEAT // built in WsNibssppApi.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace(":null", ":\"\"").Replace("{&", "{").Replace("&&}", "}").Replace("&\"", ",\"").Replace("&", "");
					   
		}
		#endif

		public string ToStringJson(bool withParents = true)
		{
		
			return ToStringUrlParameters(withParents).Replace(":null", ":\"\"").Replace("{&", "{")
													 .Replace("&\":\"", "\":\"")
													 .Replace(",&", ",")
													 .Replace("&&}", "}")
													 .Replace("&\"", ",\"");

		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{&" + 
			  "\"EntryID\"" + ":" + ((this.EntryID >= 1) && (1 == 1) ? this.EntryID.ToString() + "&" : "null&") +
  
			  "\"FunctionName\"" + ":" + (string.IsNullOrEmpty(this.FunctionName) ? "null&" : "\"" + this.FunctionName + "\"" + "&") +
  
			  "\"HttpEndPoint\"" + ":" + (string.IsNullOrEmpty(this.HttpEndPoint) ? "null&" : "\"" + this.HttpEndPoint + "\"" + "&") +
  
			  "\"HttpMethod\"" + ":" + (string.IsNullOrEmpty(this.HttpMethod) ? "null&" : "\"" + this.HttpMethod + "\"" + "&") +
  
			  "\"XmlRoot\"" + ":" + (string.IsNullOrEmpty(this.XmlRoot) ? "null&" : "\"" + this.XmlRoot + "\"" + "&") +
  
			  "\"XmlRootHdr\"" + ":" + (string.IsNullOrEmpty(this.XmlRootHdr) ? "null&" : "\"" + this.XmlRootHdr + "\"" + "&") +
  
			  "\"XmlRootIn\"" + ":" + (string.IsNullOrEmpty(this.XmlRootIn) ? "null&" : "\"" + this.XmlRootIn + "\"" + "&") +
  
			  "\"XmlRootOut\"" + ":" + (string.IsNullOrEmpty(this.XmlRootOut) ? "null&" : "\"" + this.XmlRootOut + "\"" + "&") +
  
			  "\"Notes\"" + ":" + (string.IsNullOrEmpty(this.Notes) ? "null&" : "\"" +this.Notes + "\"" + "&") +
  
			  "\"CreatedBy\"" + ":" + (!this.CreatedBy.HasValue ? "null&" : "" + this.CreatedBy.ToString() + "&") +
  
			  "\"CreatedOn\"" + ":" + (!this.CreatedOn.HasValue ? "null&" : "\"" + this.CreatedOn.ToString() + "\"" + "&") +
  
			  "\"UpdatedBy\"" + ":" + (!this.UpdatedBy.HasValue ? "null&" : "" + this.UpdatedBy.ToString() + "&") +
  
			  "\"UpdatedOn\"" + ":" + (!this.UpdatedOn.HasValue ? "null&" : "\"" + this.UpdatedOn.ToString() + "\"" + "&") +
  
			  "\"IsDeleted\"" + ":" + "\"" + this.IsDeleted + "\"&" +
  
			  "\"SysRowVersion\"" + ":" + "\"" + this.SysRowVersion + "\"&" +
  
			  "\"HttpResponseEndPoint\"" + ":" + (string.IsNullOrEmpty(this.HttpResponseEndPoint) ? "null&" : "\"" + this.HttpResponseEndPoint + "\"" + "&") +
  

			  "&}";

						   
		}

		#if REPEAT // built in WsNibssppApi.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("&}", "").Replace("&", "");
		}
		#endif

		#endregion 

		#region ErpWeb_Model_Parent

		public virtual async Task<ICollection<WsSynenexAccountBalance>> WsSynenexAccountBalanceWsNibssppApiFKs(string sqlFilter = "")
		{

			WsNibssppApi _WithChildren = this;
		
			List<WsSynenexAccountBalance> data = DTO.WsSynenexAccountBalance(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsSynenexAccountBalance] WHERE WsNibssppApiFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", _WithChildren.EntryID)));

			List<WsSynenexAccountBalance> _List = new List<WsSynenexAccountBalance>();

			if (null != data)
			{
				foreach (WsSynenexAccountBalance c in data)
				{
					_List.Add(c);
				}	
			}

			return _List;
		}
		
		
		public virtual async Task<ICollection<WsSynenexBalance>> WsSynenexBalanceWsNibssppApiFKs(string sqlFilter = "")
		{

			WsNibssppApi _WithChildren = this;
		
			List<WsSynenexBalance> data = DTO.WsSynenexBalance(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsSynenexBalance] WHERE WsNibssppApiFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", _WithChildren.EntryID)));

			List<WsSynenexBalance> _List = new List<WsSynenexBalance>();

			if (null != data)
			{
				foreach (WsSynenexBalance c in data)
				{
					_List.Add(c);
				}	
			}

			return _List;
		}
		
		
		public virtual async Task<ICollection<WsSynenexBvn>> WsSynenexBvnWsNibssppApiFKs(string sqlFilter = "")
		{

			WsNibssppApi _WithChildren = this;
		
			List<WsSynenexBvn> data = DTO.WsSynenexBvn(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsSynenexBvn] WHERE WsNibssppApiFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", _WithChildren.EntryID)));

			List<WsSynenexBvn> _List = new List<WsSynenexBvn>();

			if (null != data)
			{
				foreach (WsSynenexBvn c in data)
				{
					_List.Add(c);
				}	
			}

			return _List;
		}
		
		
		public virtual async Task<ICollection<WsSynenexFundTransfer>> WsSynenexFundTransferWsNibssppApiFKs(string sqlFilter = "")
		{

			WsNibssppApi _WithChildren = this;
		
			List<WsSynenexFundTransfer> data = DTO.WsSynenexFundTransfer(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsSynenexFundTransfer] WHERE WsNibssppApiFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", _WithChildren.EntryID)));

			List<WsSynenexFundTransfer> _List = new List<WsSynenexFundTransfer>();

			if (null != data)
			{
				foreach (WsSynenexFundTransfer c in data)
				{
					_List.Add(c);
				}	
			}

			return _List;
		}
		
		
		public virtual async Task<ICollection<WsSynenexNameEnquiry>> WsSynenexNameEnquiryWsNibssppApiFKs(string sqlFilter = "")
		{

			WsNibssppApi _WithChildren = this;
		
			List<WsSynenexNameEnquiry> data = DTO.WsSynenexNameEnquiry(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsSynenexNameEnquiry] WHERE WsNibssppApiFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", _WithChildren.EntryID)));

			List<WsSynenexNameEnquiry> _List = new List<WsSynenexNameEnquiry>();

			if (null != data)
			{
				foreach (WsSynenexNameEnquiry c in data)
				{
					_List.Add(c);
				}	
			}

			return _List;
		}
		
		
		public virtual async Task<ICollection<WsSynenexUploadDocumentHdr>> WsSynenexUploadDocumentHdrWsNibssppApiFKs(string sqlFilter = "")
		{

			WsNibssppApi _WithChildren = this;
		
			List<WsSynenexUploadDocumentHdr> data = DTO.WsSynenexUploadDocumentHdr(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsSynenexUploadDocumentHdr] WHERE WsNibssppApiFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", _WithChildren.EntryID)));

			List<WsSynenexUploadDocumentHdr> _List = new List<WsSynenexUploadDocumentHdr>();

			if (null != data)
			{
				foreach (WsSynenexUploadDocumentHdr c in data)
				{
					_List.Add(c);
				}	
			}

			return _List;
		}
		
		
		public virtual async Task<ICollection<WsSynenexUploadNewVendorsHdr>> WsSynenexUploadNewVendorsHdrWsNibssppApiFKs(string sqlFilter = "")
		{

			WsNibssppApi _WithChildren = this;
		
			List<WsSynenexUploadNewVendorsHdr> data = DTO.WsSynenexUploadNewVendorsHdr(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsSynenexUploadNewVendorsHdr] WHERE WsNibssppApiFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", _WithChildren.EntryID)));

			List<WsSynenexUploadNewVendorsHdr> _List = new List<WsSynenexUploadNewVendorsHdr>();

			if (null != data)
			{
				foreach (WsSynenexUploadNewVendorsHdr c in data)
				{
					_List.Add(c);
				}	
			}

			return _List;
		}
		
		
		public virtual async Task<ICollection<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdrWsNibssppApiFKs(string sqlFilter = "")
		{

			WsNibssppApi _WithChildren = this;
		
			List<WsSynenexUploadPmtSchHdr> data = DTO.WsSynenexUploadPmtSchHdr(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsSynenexUploadPmtSchHdr] WHERE WsNibssppApiFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", _WithChildren.EntryID)));

			List<WsSynenexUploadPmtSchHdr> _List = new List<WsSynenexUploadPmtSchHdr>();

			if (null != data)
			{
				foreach (WsSynenexUploadPmtSchHdr c in data)
				{
					_List.Add(c);
				}	
			}

			return _List;
		}
		
		
		public virtual async Task<ICollection<WsSynenexUserAccounts>> WsSynenexUserAccountsWsNibssppApiFKs(string sqlFilter = "")
		{

			WsNibssppApi _WithChildren = this;
		
			List<WsSynenexUserAccounts> data = DTO.WsSynenexUserAccounts(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsSynenexUserAccounts] WHERE WsNibssppApiFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", _WithChildren.EntryID)));

			List<WsSynenexUserAccounts> _List = new List<WsSynenexUserAccounts>();

			if (null != data)
			{
				foreach (WsSynenexUserAccounts c in data)
				{
					_List.Add(c);
				}	
			}

			return _List;
		}
		
		
		public virtual async Task<ICollection<WsSynenexUserNameReset>> WsSynenexUserNameResetWsNibssppApiFKs(string sqlFilter = "")
		{

			WsNibssppApi _WithChildren = this;
		
			List<WsSynenexUserNameReset> data = DTO.WsSynenexUserNameReset(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsSynenexUserNameReset] WHERE WsNibssppApiFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", _WithChildren.EntryID)));

			List<WsSynenexUserNameReset> _List = new List<WsSynenexUserNameReset>();

			if (null != data)
			{
				foreach (WsSynenexUserNameReset c in data)
				{
					_List.Add(c);
				}	
			}

			return _List;
		}
		
		#endregion 

		#region ErpWeb_Model_Stored_Procedures

		private static string _SysDataSP = "dbo.spWsNibssppApi";

		static public string SysDataSP
		{
		  set
		  {
			  _SysDataSP = value;
		  }
		  private get
		  {
			  return _SysDataSP;
		  }
		}

		#if REPEAT // built in WsNibssppApi.cs
		static public string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP +
				  " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				  ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
				  ", @SearchFilter=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
				  ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				  ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsNibssppApi.cs
		static public string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP +
				  " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				  ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
				  ", @SearchFilter=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
				  ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsNibssppApi.cs
		static public string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP +
				  " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				  ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
				  ", @SearchFilter=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
				  ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsNibssppApi.cs
		static public string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP +
				  " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				  ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
				  ", @SearchFilter=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
				  ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsNibssppApi.cs
		static public string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP +
				  " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				  ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
				  ", @SearchFilter=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
				  ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif


		#endregion

	}

}
