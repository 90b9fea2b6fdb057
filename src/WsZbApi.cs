using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using ErpWeb.Services.Controllers;
using Newtonsoft.Json;
using System.Globalization;
using Newtonsoft.Json.Linq;
using A;

namespace ErpWeb.Services.Models
{
	#region WsZbApiModel Class

    /// <summary>
    /// Model class for WsZbApi.
    /// </summary>
    [Table("tbWsZbApi", Schema = "dbo")]
    public class WsZbApi // Model 
    {

        public WsZbApi()
        {
        }

        static string _SysDataSP = OTWB.B(1021064);

        public string _ModelName { get { return OTWB.B(1020973); } }
 
        public string _TableName { get { return OTWB.B(1020988); } }
 
        public string _SelectSQL { get { return OTWB.B(1021007); } }
 
        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("{","[").Replace("}","]")
                .Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("{","[").Replace("}","]")
                .Replace(":", ": ")
                .Replace(",", ", ")
                .Replace(", e", ",\r\n  e");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            
            return "" 
                + "{" 
                + (EntryID < 1 ? OTWB.B(15109) : "EntryID="+EntryID.ToString()+"&")
                + (string.IsNullOrEmpty(FunctionName) ? "FunctionName=NULL&" : "FunctionName="+FunctionName+"&")
                + (string.IsNullOrEmpty(HttpEndPoint) ? "HttpEndPoint=NULL&" : "HttpEndPoint="+HttpEndPoint+"&")
                + (string.IsNullOrEmpty(HttpMethod) ? "HttpMethod=NULL&" : "HttpMethod="+HttpMethod+"&")
                + (string.IsNullOrEmpty(XmlRoot) ? "XmlRoot=NULL&" : "XmlRoot="+XmlRoot+"&")
                + (string.IsNullOrEmpty(XmlRootUser) ? "XmlRootUser=NULL&" : "XmlRootUser="+XmlRootUser+"&")
                + (string.IsNullOrEmpty(XmlRootTrans) ? "XmlRootTrans=NULL&" : "XmlRootTrans="+XmlRootTrans+"&")
                + (string.IsNullOrEmpty(Notes) ? "Notes=NULL&" : "Notes="+Notes+"&")
                + (!CreatedBy.HasValue ? "CreatedBy=0&" : "CreatedBy=" + CreatedBy.ToString()+"&")
                + (!CreatedOn.HasValue ? "CreatedOn=0&" : "CreatedOn=" + CreatedOn.ToString()+"&")
                + (!UpdatedBy.HasValue ? "UpdatedBy=0&" : "UpdatedBy=" + UpdatedBy.ToString()+"&")
                + (!UpdatedOn.HasValue ? "UpdatedOn=0&" : "UpdatedOn=" + UpdatedOn.ToString()+"&")
                + "IsDeleted=" + IsDeleted.ToString()+"&"
                + "SysRowVersion=" + SysRowVersion.ToString()+"&"
                + (string.IsNullOrEmpty(HttpResponseEndPoint) ? "HttpResponseEndPoint=NULL&" : "HttpResponseEndPoint="+HttpResponseEndPoint+"&")
                + "}";
                
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("{","")
                .Replace("}","")
                .Replace("&", "");
        }

        public async virtual Task<ICollection<WsZbCibUploadService>> WsZbCibUploadServiceWsZbApiFKs(string sqlFilter = "")
	    {
		      return null;
	    }

        public async virtual Task<ICollection<WsZbGetAccountBal>> WsZbGetAccountBalWsZbApiFKs(string sqlFilter = "")
	    {
		      return null;
	    }

        public async virtual Task<ICollection<WsZbGetStatement>> WsZbGetStatementWsZbApiFKs(string sqlFilter = "")
	    {
		      return null;
	    }

        public async virtual Task<ICollection<WsZbSendRequestUser>> WsZbSendRequestUserWsZbApiFKs(string sqlFilter = "")
	    {
		      return null;
	    }

        /// <summary> SP to use to get data  </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))
                + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + OTWB.B(16427) + Utils.valNull(search)
                + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture)
                + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))
                + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + OTWB.B(16427) + Utils.valNull(search)
                + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))
                + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + OTWB.B(16427) + Utils.valNull(search)
                + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))
                + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + OTWB.B(16427) + Utils.valNull(search)
                + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))
                + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + OTWB.B(16427) + Utils.valNull(search)
                + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }

        #region Properties

		// Columns 
				
			[Key]
			public int EntryID { get; set; }
 
				
			public string FunctionName { get; set; }
 
				
			public string HttpEndPoint { get; set; }
 
				
			public string HttpMethod { get; set; }
 
				
			public string XmlRoot { get; set; }
 
				
			public string XmlRootUser { get; set; }
 
				
			public string XmlRootTrans { get; set; }
 
				
			public string Notes { get; set; }
 
				
			public int? CreatedBy { get; set; }
 
				
			public DateTime? CreatedOn { get; set; }
 
				
			public int? UpdatedBy { get; set; }
 
				
			public DateTime? UpdatedOn { get; set; }
 
				
			public bool IsDeleted { get; set; }
 
				
			public long SysRowVersion { get; set; }
 
				
			public string HttpResponseEndPoint { get; set; }
 
				
			public string TransactionType { get; set; }
 
        #endregion
    }// end class WsZbApi
    #endregion    	

    #region WsZbApi_Search Class

    public partial class WsZbApi_Search
    {
        private string _SysDataSP = OTWB.B(1021064);
  
        #if REPEAT // built in WsZbApi_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

		/// <summary>
        /// Properties for search columns
        /// </summary>

		#if REPEAT // built in WsZbApi_Search.cs
		public int? EntryID_1 { get; set; }
		#endif
		 
		#if REPEAT // built in WsZbApi_Search.cs
		public int? EntryID_2 { get; set; }
		#endif
		 
		#if REPEAT // built in WsZbApi_Search.cs
		public string FunctionName_1 { get; set; }
		#endif
		 
		#if REPEAT // built in WsZbApi_Search.cs
		public string HttpEndPoint_1 { get; set; }
		#endif
		 
		#if REPEAT // built in WsZbApi_Search.cs
		public string HttpMethod_1 { get; set; }
		#endif
		 
		#if REPEAT // built in WsZbApi_Search.cs
		public string XmlRoot_1 { get; set; }
		#endif
		 
		#if REPEAT // built in WsZbApi_Search.cs
		public string XmlRootUser_1 { get; set; }
		#endif
		 
		#if REPEAT // built in WsZbApi_Search.cs
		public string XmlRootTrans_1 { get; set; }
		#endif
		 
		#if REPEAT // built in WsZbApi_Search.cs
		public string Notes_1 { get; set; }
		#endif
		 
		public string CreatedBy_1 { get; set; }
		 
		public string CreatedOn_1 { get; set; }
		 
		public string CreatedOn_2 { get; set; }
		 
		public string UpdatedBy_1 { get; set; }
		 
		public string UpdatedOn_1 { get; set; }
		 
		public string UpdatedOn_2 { get; set; }
		 
		public string IsDeleted_1 { get; set; }
		 
		#if REPEAT // built in WsZbApi_Search.cs
		public string HttpResponseEndPoint_1 { get; set; }
		#endif


		public string Search()
		{
			return ""
			+ "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,OTWB.B(1525)) + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID,OTWB.B(1525))
			+
			(EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(),true))
			+
			(EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(),true))
			+
			(FunctionName_1 == null ? "" : ", @FunctionName_1 = " + Utils.valNull(FunctionName_1,false))
			+
			(HttpEndPoint_1 == null ? "" : ", @HttpEndPoint_1 = " + Utils.valNull(HttpEndPoint_1,false))
			+
			(HttpMethod_1 == null ? "" : ", @HttpMethod_1 = " + Utils.valNull(HttpMethod_1,false))
			+
			(XmlRoot_1 == null ? "" : ", @XmlRoot_1 = " + Utils.valNull(XmlRoot_1,false))
			+
			(XmlRootUser_1 == null ? "" : ", @XmlRootUser_1 = " + Utils.valNull(XmlRootUser_1,false))
			+
			(XmlRootTrans_1 == null ? "" : ", @XmlRootTrans_1 = " + Utils.valNull(XmlRootTrans_1,false))
			+
			(Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1,false))
			+
			(HttpResponseEndPoint_1 == null ? "" : ", @HttpResponseEndPoint_1 = " + Utils.valNull(HttpResponseEndPoint_1,false))
			;
		}
		
    }//end class WsZbApi_Search
    #endregion    	

}// end namespace ErpWeb.Services.Models
