using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class WsSterlingApi_Search
    {
        //Base Search
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_1 { get; set; }
        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_1 { get; set; }
        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_1 { get; set; }
        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_1 { get; set; }
        [Display(Name = "XmlRootHdr")]
        [MaxLength(50)]
        public string XmlRootHdr_1 { get; set; }
        [Display(Name = "XmlRootIn")]
        [MaxLength(50)]
        public string XmlRootIn_1 { get; set; }
        [Display(Name = "XmlRootOut")]
        [MaxLength(50)]
        public string XmlRootOut_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }
        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_1 { get; set; }

        //Optional Ranges
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_2 { get; set; }
        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_2 { get; set; }
        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_2 { get; set; }
        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_2 { get; set; }
        [Display(Name = "XmlRootHdr")]
        [MaxLength(50)]
        public string XmlRootHdr_2 { get; set; }
        [Display(Name = "XmlRootIn")]
        [MaxLength(50)]
        public string XmlRootIn_2 { get; set; }
        [Display(Name = "XmlRootOut")]
        [MaxLength(50)]
        public string XmlRootOut_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }
        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_2 { get; set; }

        #region Advanced Methods
        #if REPEAT // built in WsSterlingApi.cs
        private string _SysDataSP = "sis_WsSterlingApiEntriesSearch"; //Canonical Stored Procedure
        public string SysDataSP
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
        #endif
        #endregion

        public string Search()
        {
            string whereClause;

            whereClause = " WHERE @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL");
            whereClause += " AND @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"));

            whereClause += EntryID_1 == null ? "" : " AND search.[EntryID] >= " + Utils.valNull(EntryID_1.ToString(), true);
            whereClause += EntryID_2 == null ? "" : " AND search.[EntryID] <= " + Utils.valNull(EntryID_2.ToString(), true);
            whereClause += FunctionName_1 == null ? "" : " AND search.[FunctionName] LIKE " + Utils.valNull(FunctionName_1, false);
            whereClause += HttpEndPoint_1 == null ? "" : " AND search.[HttpEndPoint] LIKE " + Utils.valNull(HttpEndPoint_1, false);
            whereClause += HttpMethod_1 == null ? "" : " AND search.[HttpMethod] LIKE " + Utils.valNull(HttpMethod_1, false);
            whereClause += XmlRoot_1 == null ? "" : " AND search.[XmlRoot] LIKE " + Utils.valNull(XmlRoot_1, false);
            whereClause += XmlRootHdr_1 == null ? "" : " AND search.[XmlRootHdr] LIKE " + Utils.valNull(XmlRootHdr_1, false);
            whereClause += XmlRootIn_1 == null ? "" : " AND search.[XmlRootIn] LIKE " + Utils.valNull(XmlRootIn_1, false);
            whereClause += XmlRootOut_1 == null ? "" : " AND search.[XmlRootOut] LIKE " + Utils.valNull(XmlRootOut_1, false);
            whereClause += Notes_1 == null ? "" : " AND search.[Notes] LIKE " + Utils.valNull(Notes_1, false);
            whereClause += HttpResponseEndPoint_1 == null ? "" : " AND search.[HttpResponseEndPoint] LIKE " + Utils.valNull(HttpResponseEndPoint_1, false);

            return "EXEC " + this.SysDataSP + whereClause;
        }
    }
}
