#pragma warning disable CS8073 // The result of the expression is always the same since a value of this type is never equal to 'null'
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbWsBrarerexApi", Schema = "dbo")]
    public partial class WsBrarerexApi
    {
        public WsBrarerexApi()
        {
        }

        public string _ModelName => "WsBrarerexApi";
        public string _TableName => "Data.[WsBrarerexApi]";
        public string _SelectSQL => " Select * From " + _TableName;

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "\n").Replace("?", "").Replace("null", ""); 
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ",\n").Replace("?", "").Replace("\"api/", "\"app/").Replace("=", ":")
                   .Replace("null", "\"\"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?EntryID=" + (EntryID < 1 ? "0" : EntryID + "") + "&" +
                   "FunctionName=" + (string.IsNullOrEmpty(FunctionName) ? "" : FunctionName) + "&" +
                   "HttpEndPoint=" + (string.IsNullOrEmpty(HttpEndPoint) ? "" : HttpEndPoint) + "&" +
                   "HttpMethod=" + (string.IsNullOrEmpty(HttpMethod) ? "" : HttpMethod) + "&" +
                   "XmlRoot=" + (string.IsNullOrEmpty(XmlRoot) ? "" : XmlRoot) + "&" +
                   "XmlRootUser=" + (string.IsNullOrEmpty(XmlRootUser) ? "" : XmlRootUser) + "&" +
                   "XmlRootTrans=" + (string.IsNullOrEmpty(XmlRootTrans) ? "" : XmlRootTrans) + "&" +
                   "Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes) + "&" +
                   "CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy + "") + "&" +
                   "CreatedOn=" + (!CreatedOn.HasValue ? "null" : CreatedOn + "") + "&" +
                   "UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy + "") + "&" +
                   "UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn + "") + "&" +
                   "IsDeleted=" + IsDeleted + "&" +
                   "SysRowVersion=" + SysRowVersion + "&" +
                   "HttpResponseEndPoint=" + (string.IsNullOrEmpty(HttpResponseEndPoint) ? "" : HttpResponseEndPoint) + "&" +
                   "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("null", "");
        }

        //Relación FKs
        public virtual async Task<ICollection<WsBrarerexApiPaymentRequest>> WsBrarerexApiPaymentRequestWsBrarerexApiFKs(String sqlFilter = "")
        {
            return DTO.WsBrarerexApiPaymentRequest(await Utils.V("SELECT * FROM [dbo].[tbWsBrarerexApiPaymentRequest] WHERE WsBrarerexApiFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new SqlParameter("@EntryID", EntryID)));
        }

        public static string SysDataSP { private get; set; } = "Sp.[cnsa_BrarerexApi]";

        /// <summary>
        /// [{ EntryID, FunctionName, HttpEndPoint, HttpMethod, XmlRoot, XmlRootUser, XmlRootTrans, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, HttpResponseEndPoint,  }]
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @pEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @pJsonFilter = " + Utils.valNull(search) + ", @pPageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pRowsPerPage = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @pEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @pJsonFilter = " + Utils.valNull(search) + ", @pID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @pEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @pJsonFilter = " + Utils.valNull(search) + ", @pLastID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @pEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @pJsonFilter = " + Utils.valNull(search) + ", @pPrevID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @pEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @pJsonFilter = " + Utils.valNull(search) + ", @pNextID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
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
    public partial class WsBrarerexApi_Search
    {
        #if REPEAT // built in WsBrarerexApi_Search.cs
        public WsBrarerexApi_Search() { }
        #endif

        public string SysDataSP { private get; set; } = "Sp.[cnsa_BrarerexApi]";

        #if REPEAT // built in WsBrarerexApi_Search.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in WsBrarerexApi_Search.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in WsBrarerexApi_Search.cs
        public string FunctionName_1 { get; set; }
        #endif

        #if REPEAT // built in WsBrarerexApi_Search.cs
        public string HttpEndPoint_1 { get; set; }
        #endif

        #if REPEAT // built in WsBrarerexApi_Search.cs
        public string HttpMethod_1 { get; set; }
        #endif

        #if REPEAT // built in WsBrarerexApi_Search.cs
        public string XmlRoot_1 { get; set; }
        #endif

        #if REPEAT // built in WsBrarerexApi_Search.cs
        public string XmlRootUser_1 { get; set; }
        #endif

        #if REPEAT // built in WsBrarerexApi_Search.cs
        public string XmlRootTrans_1 { get; set; }
        #endif

        #if REPEAT // built in WsBrarerexApi_Search.cs
        public string Notes_1 { get; set; }
        #endif

        #if REPEAT // built in WsBrarerexApi_Search.cs
        public string HttpResponseEndPoint_1 { get; set; }
        #endif

        #if REPEAT // built in WsBrarerexApi_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @pEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (!EntryID_1.HasValue ? "": ", @pEntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "": ", @pEntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
				(FunctionName_1 == null ? "": ", @pFunctionName_1 = " + Utils.valNull(FunctionName_1, false)) +
				(HttpEndPoint_1 == null ? "": ", @pHttpEndPoint_1 = " + Utils.valNull(HttpEndPoint_1, false)) +
				(HttpMethod_1 == null ? "": ", @pHttpMethod_1 = " + Utils.valNull(HttpMethod_1, false)) +
				(XmlRoot_1 == null ? "": ", @pXmlRoot_1 = " + Utils.valNull(XmlRoot_1, false)) +
				(XmlRootUser_1 == null ? "": ", @pXmlRootUser_1 = " + Utils.valNull(XmlRootUser_1, false)) +
				(XmlRootTrans_1 == null ? "": ", @pXmlRootTrans_1 = " + Utils.valNull(XmlRootTrans_1, false)) +
				(Notes_1 == null ? "": ", @pNotes_1 = " + Utils.valNull(Notes_1, false)) +
				(HttpResponseEndPoint_1 == null ? "": ", @pHttpResponseEndPoint_1 = " + Utils.valNull(HttpResponseEndPoint_1, false)) +
				"";
        }
        #endif
    }
}
