using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [Table("tbWsSterlingApi", Schema="dbo")]
    public class WsSterlingApi
    {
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
        public long SysRowVersion { get; set; }
        

        public WsSterlingApi()
        {
        }

        public string _ModelName { get { return "WsSterlingApi"; } }
        public string _TableName { get { return "tbWsSterlingApi"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbWsSterlingApi AS tbWsSterlingApi"; } }
        public override string ToString()
        {
            var sb = "";
            sb = ToStringUrlParameters(false).Replace("{", "~45~").Replace("[", "~91~").Replace("}", "");
            return sb;
        }

        public string ToStringJson(bool withParents = true)
        {
            var sb = "";
            sb = ToStringUrlParameters(withParents).Replace("{", "~45~").Replace("[", "~91~").Replace("}", "").Replace(" ", "~20~").Replace("'", "~39~").Replace(Environment.NewLine, "~26~");
            return sb;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            var sb = "";
            sb = 
"" + 
(EntryID<1?"":"&EntryID=" + EntryID.ToString() + "}") + 
(String.IsNullOrEmpty(FunctionName) ? "" : "&FunctionName=" + FunctionName + "}") + 
(String.IsNullOrEmpty(HttpEndPoint) ? "" : "&HttpEndPoint=" + HttpEndPoint + "}") + 
(String.IsNullOrEmpty(HttpMethod) ? "" : "&HttpMethod=" + HttpMethod + "}") + 
(String.IsNullOrEmpty(XmlRoot) ? "" : "&XmlRoot=" + XmlRoot + "}") + 
(String.IsNullOrEmpty(XmlRootHdr) ? "" : "&XmlRootHdr=" + XmlRootHdr + "}") + 
(String.IsNullOrEmpty(XmlRootIn) ? "" : "&XmlRootIn=" + XmlRootIn + "}") + 
(String.IsNullOrEmpty(XmlRootOut) ? "" : "&XmlRootOut=" + XmlRootOut + "}") + 
(String.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "}") + 
(String.IsNullOrEmpty(HttpResponseEndPoint) ? "" : "&HttpResponseEndPoint=" + HttpResponseEndPoint + "}") + 
(CreatedBy== null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "}") + 
(CreatedOn== null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "}") + 
(UpdatedBy== null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "}") + 
(UpdatedOn== null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "}") + 
"&IsDeleted=" + IsDeleted.ToString() + "}" + 
"&SysRowVersion=" + SysRowVersion.ToString() + "}";
            return sb;
        }

        public string ToStringUrl()
        {
            var sb = "";
            sb = ToStringUrlParameters(false).Replace("{", "").Replace("[]", "").Replace("}", "");
            return sb;
        }

        public virtual async Task<ICollection<WsSterlingAccountBalance>> WsSterlingAccountBalanceWsSterlingApiFKs(string sqlFilter = "")
        {
            return await DTO.WsSterlingAccountBalance($@" Select * from tbWsSterlingAccountBalance where SterlingApiEntryID = {EntryID}" + sqlFilter);
        }

        public virtual async Task<ICollection<WsSterlingAccountStmt>> WsSterlingAccountStmtWsSterlingApiFKs(string sqlFilter = "")
        {
            return await DTO.WsSterlingAccountStmt($@" Select * from tbWsSterlingAccountStmt where SterlingApiEntryID = {EntryID}" + sqlFilter);
        }

        public virtual async Task<ICollection<WsSterlingCustomerDetail>> WsSterlingCustomerDetailWsSterlingApiFKs(string sqlFilter = "")
        {
            return await DTO.WsSterlingCustomerDetail($@" Select * from tbWsSterlingCustomerDetail where SterlingApiEntryID = {EntryID}" + sqlFilter);
        }

        public virtual async Task<ICollection<WsSterlingRequery>> WsSterlingRequeryWsSterlingApiFKs(string sqlFilter = "")
        {
            return await DTO.WsSterlingRequery($@" Select * from tbWsSterlingRequery where SterlingApiEntryID = {EntryID}" + sqlFilter);
        }

        private static string _SysDataSP = $@"sp_Select_Details_tbWsSterlingApi";
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
               _SysDataSP = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"exec {SysDataSP} 1 ,'{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}', @SearchParameters={Utils.valNull(search)},@PageNo={ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)},@PageSize={ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $@"exec {SysDataSP} 1 ,'{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}', @SearchParameters={Utils.valNull(search)},@RowStatus='F',@Position={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $@"exec {SysDataSP} 1 ,'{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}', @SearchParameters={Utils.valNull(search)},@RowStatus='L',@Position={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $@"exec {SysDataSP} 1 ,'{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}', @SearchParameters={Utils.valNull(search)},@RowStatus='P',@Position={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $@"exec {SysDataSP} 1 ,'{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}', @SearchParameters={Utils.valNull(search)},@RowStatus='N',@Position={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsSterlingApi_Search
    {
        #if REPEAT // built in WsSterlingApi_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string FunctionName_1 { get; set; }
        public string HttpEndPoint_1 { get; set; }
        public string HttpMethod_1 { get; set; }
        public string XmlRoot_1 { get; set; }
        public string XmlRootHdr_1 { get; set; }
        public string XmlRootIn_1 { get; set; }
        public string XmlRootOut_1 { get; set; }
        public string Notes_1 { get; set; }
        public string HttpResponseEndPoint_1 { get; set; }
        #endif
        public int? CreatedBy_1 { get; set; }
        public string CreatedOn_1 { get; set; }
        public string CreatedOn_2 { get; set; }
        public int? UpdatedBy_1 { get; set; }
        public string UpdatedOn_1 { get; set; }
        public string UpdatedOn_2 { get; set; }
        private string _SysDataSP = $@"sp_Select_Details_tbWsSterlingApi";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        #if REPEAT // built in WsSterlingApi_Search.cs
        public string Search()
        {
            return $@"exec {SysDataSP} 1 ,'{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}'" +
                (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true)) +
                (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true)) +
                (FunctionName_1 == null ? "" : ",@FunctionName_1=" + Utils.valNull(FunctionName_1, false)) +
                (HttpEndPoint_1 == null ? "" : ",@HttpEndPoint_1=" + Utils.valNull(HttpEndPoint_1, false)) +
                (HttpMethod_1 == null ? "" : ",@HttpMethod_1=" + Utils.valNull(HttpMethod_1, false)) +
                (XmlRoot_1 == null ? "" : ",@XmlRoot_1=" + Utils.valNull(XmlRoot_1, false)) +
                (XmlRootHdr_1 == null ? "" : ",@XmlRootHdr_1=" + Utils.valNull(XmlRootHdr_1, false)) +
                (XmlRootIn_1 == null ? "" : ",@XmlRootIn_1=" + Utils.valNull(XmlRootIn_1, false)) +
                (XmlRootOut_1 == null ? "" : ",@XmlRootOut_1=" + Utils.valNull(XmlRootOut_1, false)) +
                (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false)) +
                (HttpResponseEndPoint_1 == null ? "" : ",@HttpResponseEndPoint_1=" + Utils.valNull(HttpResponseEndPoint_1, false));
        }
        #endif
    }
}
