using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWsTsaRcAPI", Schema = "dbo")]
    public partial class WsTsaRcAPI
    {
        // Define fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int32 entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String functionName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String httpEndPoint;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String httpMethod;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String xmlRoot;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String xmlRootUser;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String xmlRootTrans;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String httpResponseEndPoint;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Boolean isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int64 sysRowVersion;

        public WsTsaRcAPI() { }

        public string _ModelName => "WsTsaRcAPI";
        public string _TableName => "tbWsTsaRcAPI";
        public string _SelectSQL => "SELECT * FROM vwWsTsaRcAPI ";

        public override string ToString()
        {
            var ret = ToStringUrlParameters().Replace("{", "[").Replace("}", "?").Replace("&", "");
            return ret;
        }
        public string ToStringJson(bool withParents=true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "?").Replace(":D", ":bD").Replace(":Tr", ":bTr").Replace(":F", ":bF");
        }
        public string ToStringUrlParameters(bool withParents=false)
        {
            var ret = "?" +
                    (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "")
                    + (string.IsNullOrEmpty(FunctionName) ? "" : "FunctionName=" + FunctionName + "&")
                    + (string.IsNullOrEmpty(HttpEndPoint) ? "" : "HttpEndPoint=" + HttpEndPoint + "&")
                    + (string.IsNullOrEmpty(HttpMethod) ? "" : "HttpMethod=" + HttpMethod + "&")
                    + (string.IsNullOrEmpty(XmlRoot) ? "" : "XmlRoot=" + XmlRoot + "&")
                    + (string.IsNullOrEmpty(XmlRootUser) ? "" : "XmlRootUser=" + XmlRootUser + "&")
                    + (string.IsNullOrEmpty(XmlRootTrans) ? "" : "XmlRootTrans=" + XmlRootTrans + "&")
                    + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
                    + (string.IsNullOrEmpty(HttpResponseEndPoint) ? "" : "HttpResponseEndPoint=" + HttpResponseEndPoint + "&")
                    + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&")
                    + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&")
                    + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&")
                    + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&")
                    + "IsDeleted=" + IsDeleted + "&"
                    + "SysRowVersion=" + SysRowVersion + "&";

            return ret;
        }
        public string ToStringUrl()
        {
            var ret = ToStringUrlParameters().Replace("?", "").Replace("&&", "").Replace("&", "");
            return ret;
        }

        // Foreign keys

        public virtual async System.Threading.Tasks.Task<ICollection<ErpWeb.Services.Models.WsTsaRcRequest>> WsTsaRcRequestWsTsaRcAPIFKs(string sqlFilter="")
        {
            return DTO.WsTsaRcRequest(await Utils.V("SELECT * FROM [dbo].[tbWsTsaRcRequest] WHERE WsTsaRcAPIFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }

        // Special variables
        private static string sysDataSP = "spWsTsaRcAPI_SysData";
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        // SQL Methods
        public static string ALL(string search="", int pageNo=1, int pageSize=25) 
        {
            return "EXEC " + SysDataSP + " 'ALL' " 
                 + ", " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                 + ", '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "' "
                 + ", " + Utils.valNull(search) + ""
                 + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                 + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }     
        public static string RowFirst(int id, string search="")
        {
            return "EXEC " + SysDataSP + " 'ALL' " 
                 + ", " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                 + ", '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "' "
                 + ", " + Utils.valNull(search) + ""
                 + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }     
        public static string RowLast(int id, string search="")
        {
            return "EXEC " + SysDataSP + " 'ALL' " 
                 + ", " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                 + ", '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "' "
                 + ", " + Utils.valNull(search) + ""
                 + ", -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }     
        public static string RowPrevious(int id, string search="")
        {
            return "EXEC " + SysDataSP + " 'ALL' " 
                 + ", " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                 + ", '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "' "
                 + ", " + Utils.valNull(search) + ""
                 + ", -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
        public static string RowNext(int id, string search="")
        {
            return "EXEC " + SysDataSP + " 'ALL' " 
                 + ", " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                 + ", '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "' "
                 + ", " + Utils.valNull(search) + ""
                 + ", +" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }        
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public string FunctionName { get; set; }
        public string HttpEndPoint { get; set; }
        public string HttpMethod { get; set; }
        public string HttpResponseEndPoint { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string XmlRoot { get; set; }
        public string XmlRootTrans { get; set; }
        public string XmlRootUser { get; set; }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsTsaRcAPI_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> entryID_1;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String functionName_1;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String httpEndPoint_1;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String httpMethod_1;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String xmlRoot_1;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String xmlRootUser_1;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String xmlRootTrans_1;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String notes_1;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String httpResponseEndPoint_1;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> createdBy_1;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String createdOn_1;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String updatedBy_1;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String updatedOn_1;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String createdOn_2;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String updatedOn_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String isDeleted_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String sysRowVersion_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String orderBy_1;
        private string sysDataSP = "spWsTsaRcAPI_SysData";

        #if REPEAT // built in WsTsaRcAPI_Search.cs
        public WsTsaRcAPI_Search() { }
        #endif

        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        #if REPEAT // built in WsTsaRcAPI_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " 'SEARCH' " 
                 + ", " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                 + ", '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'"
                 + (EntryID_1.HasValue ? ", " + Utils.valNull(EntryID_1.ToString(),true) : "")
                 + (!EntryID_2.HasValue ? "" : ", " + Utils.valNull(EntryID_2.ToString(),true))
                 + (FunctionName_1 == null ? "" : ", " + Utils.valNull(FunctionName_1,false))
                 + (HttpEndPoint_1 == null ? "" : ", " + Utils.valNull(HttpEndPoint_1,false))
                 + (HttpMethod_1 == null ? "" : ", " + Utils.valNull(HttpMethod_1,false))
                 + (XmlRoot_1 == null ? "" : ", " + Utils.valNull(XmlRoot_1,false))
                 + (XmlRootUser_1 == null ? "" : ", " + Utils.valNull(XmlRootUser_1,false))
                 + (XmlRootTrans_1 == null ? "" : ", " + Utils.valNull(XmlRootTrans_1,false))
                 + (Notes_1 == null ? "" : ", " + Utils.valNull(Notes_1,false))
                 + (HttpResponseEndPoint_1 == null ? "" : ", " + Utils.valNull(HttpResponseEndPoint_1,false))
            ;
        }
        #endif
    }
}
