using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;

using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Globalization;

using ErpWeb.Services.MyCode;

using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[Table("tbWsRmtUnLinkAccountOut", Schema = "dbo")]
	public partial class WsRmtUnLinkAccountOut
	{
		#region Constructor
		public WsRmtUnLinkAccountOut()
		{
		}
		#endregion
		
		#region Properties  
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _WsRmtUnLinkAccountHdrFK;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _responseId;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _responseCode;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _status;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _responseDescription;
		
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
		
	    private WsRmtUnLinkAccountHdr _WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK;
	    
	    #endregion
	
	    #region Generated Properties
	    #if REPEAT // built in WsRmtUnLinkAccountOut.Mapped.cs
	    public string _ModelName
	    {
	        get { return "WsRmtUnLinkAccountOut"; }
	    }
	    #endif
	
	    #if REPEAT // built in WsRmtUnLinkAccountOut.Mapped.cs
	    public string _TableName
	    {
	        get { return "tbWsRmtUnLinkAccountOut"; }
	    }
	    #endif
	
	    #if REPEAT // built in WsRmtUnLinkAccountOut.Mapped.cs
	    public string _SelectSQL
	    {
	        get { return "SELECT [EntryID], [WsRmtUnLinkAccountHdrFK], [responseId], [responseCode], [status], [responseDescription], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[tbWsRmtUnLinkAccountOut]"; }
	    }
	    #endif
	    #endregion
	
	    #region Methods
	    public override string ToString()
	    {
	        return ToStringUrlParameters()
	            .Replace("=", ":")
	            .Replace("&", ",")
	            .Replace(";", "");
	    }
	
	    public string ToStringJson(Boolean withParents = true)
	    {
	        return ToStringUrlParameters(withParents)
	            .Replace("=", ":")
	            .Replace("&", ",")
	            .Replace("null", "0")
	            .Replace("false", "null")
	            .Replace("true", "null");
	    }
	
	    public string ToStringUrlParameters(Boolean withParents = false)
	    {
	        return "?" +
	            ( EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + ";" ) +
	            ( WsRmtUnLinkAccountHdrFK < 1 ? "" : (withParents ? "&WsRmtUnLinkAccountHdrFK!!=" + WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK.ToStringUrlParameters(withParents) + "!!" : "&WsRmtUnLinkAccountHdrFK=" + WsRmtUnLinkAccountHdrFK.ToString() + ";") ) + 
	            ( String.IsNullOrEmpty(responseId) ? "" : "&responseId=" + responseId + ";" ) +
	            ( String.IsNullOrEmpty(responseCode) ? "" : "&responseCode=" + responseCode + ";" ) +
	            ( String.IsNullOrEmpty(status) ? "" : "&status=" + status + ";" ) +
	            ( String.IsNullOrEmpty(responseDescription) ? "" : "&responseDescription=" + responseDescription + ";" ) +
	            ( CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + ";" ) +
	            ( CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + ";" ) +
	            ( UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + ";" ) +
	            ( UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + ";" ) +
	            "&IsDeleted=" + IsDeleted.ToString() + ";" + 
	            "&SysRowVersion=" + SysRowVersion.ToString() + ";" + 
	            ( String.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + ";" ) +
	            "";
	    }
	
	    public string ToStringUrl()
	    {
	        return ToStringUrlParameters()
	            .Replace("?", "")
	            .Replace(";", "");
	    }
	    #endregion
	
	    #region Tables Relation

	    [ForeignKey ("WsRmtUnLinkAccountHdrFK")]
	    [InverseProperty ("WsRmtUnLinkAccountOutWsRmtUnLinkAccountHdrFKs")]  
	    public virtual WsRmtUnLinkAccountHdr WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK
	    {
	        get
	        {
	            if(this.WsRmtUnLinkAccountHdrFK < 1) return null;

	            if(this._WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK == null)
	            {
	                this._WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK = DTO.WsRmtUnLinkAccountHdr_X("SELECT * FROM tbWsRmtUnLinkAccountHdr WHERE EntryID = " + WsRmtUnLinkAccountHdrFK.ToString() + "").FirstOrDefault();
	            };

	            return this._WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK;
	        }
	    }
	  	#endregion
	
		#region Generated DTO          
		private static string _SysDataSP = "usp_SelectSys_Data_Table_1";
	    #if REPEAT // built in WsRmtUnLinkAccountOut.Mapped.cs
	    public static String SysDataSP
	    {
	        private get { return _SysDataSP; }
	        set { _SysDataSP = value; }
	    }
	    #endif
	    #region ALL
	    public static string ALL(
	        string search = "",
	        int pageNo = 1, int pageSize = 25)
	    {
			return 
				   "EXEC " + SysDataSP +   "  " +
	               "@Model = '" + "WsRmtUnLinkAccountOut"  + "'" +
	               ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")  + 
	               ",@UserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "-1")  + "'" +
	               ",@Search = " + Utils.valNull(search) + 
	               ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)  + 
	               ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) 
	               ;
	    }
	    #endregion
	
	    #region RowFirst
	    public static string RowFirst(int id, string search = "")
	    {
			return 
				   "EXEC " + SysDataSP +   "  " +
	               "@Model = '" + "WsRmtUnLinkAccountOut"  + "'" +
	               ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")  + 
	               ",@UserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "-1")  + "'" +
	               ",@Search = " + Utils.valNull(search) + 
	               ",@RowFirst = " + id.ToString(CultureInfo.InvariantCulture) 
	               ;
	    }
	    #endregion
	
	    #region RowLast
	    public static string RowLast(int id, string search = "")
	    {
			return 
				   "EXEC " + SysDataSP +   "  " +
	               "@Model = '" + "WsRmtUnLinkAccountOut"  + "'" +
	               ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")  + 
	               ",@UserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "-1")  + "'" +
	               ",@Search = " + Utils.valNull(search) + 
	               ",@RowLast = " + id.ToString(CultureInfo.InvariantCulture) 
	               ;
	    }
	    #endregion
	
	    #region RowPrevious
	    public static string RowPrevious(int id, string search = "")
	    {
			return 
				   "EXEC " + SysDataSP +   "  " +
	               "@Model = '" + "WsRmtUnLinkAccountOut"  + "'" +
	               ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")  + 
	               ",@UserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "-1")  + "'" +
	               ",@Search = " + Utils.valNull(search) + 
	               ",@RowPrevious = " + id.ToString(CultureInfo.InvariantCulture) 
	               ;
	    }
	    #endregion
	
	    #region RowNext
	    public static string RowNext(int id, string search = "")
	    {
			return 
				   "EXEC " + SysDataSP +   "  " +
	               "@Model = '" + "WsRmtUnLinkAccountOut"  + "'" +
	               ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")  + 
	               ",@UserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "-1")  + "'" +
	               ",@Search = " + Utils.valNull(search) + 
	               ",@RowNext = " + id.ToString(CultureInfo.InvariantCulture) 
	               ;
	    }
	    #endregion
	    #endregion
	}
	
	public partial class WsRmtUnLinkAccountOut_Search
	{
	    #region Generate Search
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    private int? _EntryID_1;
	    
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    private int? _EntryID_2;
	    
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    private string _responseId;
	    
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    private string _responseCode;
	    
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    private string _status;
	    
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    private string _responseDescription;
	    
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    private int? _WsRmtUnLinkAccountHdrFK_1;
	    
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    private int? _WsRmtUnLinkAccountHdrFK_2;
	    
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    private string _responseId_1;
	    
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    private string _responseCode_1;
	    
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    private string _status_1;
	    
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    private string _responseDescription_1;
	    #endregion
	
		#region Generated DTO          
		private string _SysDataSP = "usp_SelectSys_Data_Table_1";
	    #if REPEAT // built in WsRmtUnLinkAccountOut_Search.cs
	    public String SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
	    #endif
	    #region Search
	    public string Search()
	    {
	        return 
	           "EXEC " + SysDataSP +   "  " +
               "@Model = '" + "WsRmtUnLinkAccountOut"  + "'" +
               ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")  + 
               ",@UserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "-1")  + "'" +
	           ( EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)  + "" ) +
	           ( EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)  + "" ) +
	           ( WsRmtUnLinkAccountHdrFK_1 == null ? "" : ",@WsRmtUnLinkAccountHdrFK_1 = " + Utils.valNull(WsRmtUnLinkAccountHdrFK_1.ToString(), true)  + "" ) +
	           ( WsRmtUnLinkAccountHdrFK_2 == null ? "" : ",@WsRmtUnLinkAccountHdrFK_2 = " + Utils.valNull(WsRmtUnLinkAccountHdrFK_2.ToString(), true)  + "" ) +
	           ( responseId_1 == null ? "" : ",@responseId_1 = " + Utils.valNull(responseId_1, false)  + "" ) +
	           ( responseCode_1 == null ? "" : ",@responseCode_1 = " + Utils.valNull(responseCode_1, false)  + "" ) +
	           ( status_1 == null ? "" : ",@status_1 = " + Utils.valNull(status_1, false)  + "" ) +
	           ( responseDescription_1 == null ? "" : ",@responseDescription_1 = " + Utils.valNull(responseDescription_1, false)  + "" ) +
               "";
	    }
	    #endregion
	    #endregion
	}
}
