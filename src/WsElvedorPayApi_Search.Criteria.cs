/*
 * Holds the criteria of a search form over the API entries and turns them into the text of one
 * EXECUTE statement. Each column has a _1 and a _2 property over its own backing field. Model
 * binding fills these properties, and the annotations declare length limits, digits-only rules and
 * an EntryID_2 that must not be below EntryID_1. Search then reads the properties. SysDataSP names
 * the procedure; Bind excludes it from binding, so only code can change it, and its private getter
 * means only Search reads it back.
 */
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Controllers;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// WsElvedorPayApi Class
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorPayApi_Search
    {
        /// <summary>
        /// Backing fields of the first value of each criterion, read and written only through the
        /// matching _1 properties.
        /// </summary>
        private int? _EntryID;
        private string _FunctionName;
        private string _HttpEndPoint;
        private string _HttpMethod;
        private string _XmlRoot;
        private string _XmlRootUser;
        private string _XmlRootTrans;
        private string _Notes;
        private string _HttpResponseEndPoint;

        /// <summary>
        /// Backing fields of the second value of each criterion; for EntryID this is the upper
        /// bound of a range whose lower bound is _EntryID.
        /// </summary>
        private int? _EntryID_2;
        private string _FunctionName_2;
        private string _HttpEndPoint_2;
        private string _HttpMethod_2;
        private string _XmlRoot_2;
        private string _XmlRootUser_2;
        private string _XmlRootTrans_2;
        private string _Notes_2;
        private string _HttpResponseEndPoint_2;

        /// <summary>
        /// Default procedure name placed right after EXECUTE; any value set through SysDataSP is
        /// inserted as it stands, without quoting.
        /// </summary>
        private string _SysDataSP = "core.ws_gtbpay_api_sp";

        public WsElvedorPayApi_Search()
        {
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        [MaxLength(250)]
        [Display(Name = "FunctionName")]
        public string FunctionName_1
        {
            get { return _FunctionName; }
            set { _FunctionName = value; }
        }

        [MaxLength(250)]
        [Display(Name = "HttpEndPoint")]
        public string HttpEndPoint_1
        {
            get { return _HttpEndPoint; }
            set { _HttpEndPoint = value; }
        }

        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod_1
        {
            get { return _HttpMethod; }
            set { _HttpMethod = value; }
        }

        [MaxLength(50)]
        [Display(Name = "XmlRoot")]
        public string XmlRoot_1
        {
            get { return _XmlRoot; }
            set { _XmlRoot = value; }
        }

        [MaxLength(50)]
        [Display(Name = "XmlRootUser")]
        public string XmlRootUser_1
        {
            get { return _XmlRootUser; }
            set { _XmlRootUser = value; }
        }

        [MaxLength(250)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_1
        {
            get { return _HttpResponseEndPoint; }
            set { _HttpResponseEndPoint = value; }
        }

        [MaxLength(50)]
        [Display(Name = "XmlRootTrans")]
        public string XmlRootTrans_1
        {
            get { return _XmlRootTrans; }
            set { _XmlRootTrans = value; }
        }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1
        {
            get { return _Notes; }
            set { _Notes = value; }
        }



        /// <summary>
        /// Declares a GreaterThanOrEqual comparison against EntryID_1, so a range such as 10 to 5
        /// gets the end-value message; the RegularExpression below repeats the digits-only rule of
        /// EntryID_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        [MaxLength(250)]
        [Display(Name = "FunctionName")]
        public string FunctionName_2
        {
            get { return _FunctionName_2; }
            set { _FunctionName_2 = value; }
        }

        [MaxLength(250)]
        [Display(Name = "HttpEndPoint")]
        public string HttpEndPoint_2
        {
            get { return _HttpEndPoint_2; }
            set { _HttpEndPoint_2 = value; }
        }

        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod_2
        {
            get { return _HttpMethod_2; }
            set { _HttpMethod_2 = value; }
        }

        [MaxLength(50)]
        [Display(Name = "XmlRoot")]
        public string XmlRoot_2
        {
            get { return _XmlRoot_2; }
            set { _XmlRoot_2 = value; }
        }

        [MaxLength(50)]
        [Display(Name = "XmlRootUser")]
        public string XmlRootUser_2
        {
            get { return _XmlRootUser_2; }
            set { _XmlRootUser_2 = value; }
        }

        [MaxLength(250)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_2
        {
            get { return _HttpResponseEndPoint_2; }
            set { _HttpResponseEndPoint_2 = value; }
        }

        [MaxLength(50)]
        [Display(Name = "XmlRootTrans")]
        public string XmlRootTrans_2
        {
            get { return _XmlRootTrans_2; }
            set { _XmlRootTrans_2 = value; }
        }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2
        {
            get { return _Notes_2; }
            set { _Notes_2 = value; }
        }

        /// <summary>
        /// Public setter with a private getter: callers can point the search at another procedure,
        /// but only Search reads the name back.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public string Search()
        {
            return
                //Common functions
                " EXECUTE " + SysDataSP +
                " @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "', @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +

                (EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (FunctionName_1 == null ? "" : ", @FunctionName_1 = " + MyCode.Utils.valNull(FunctionName_1)) +
                (HttpEndPoint_1 == null ? "" : ", @HttpEndPoint_1 = " + MyCode.Utils.valNull(HttpEndPoint_1)) +
                (HttpMethod_1 == null ? "" : ", @HttpMethod_1 = " + MyCode.Utils.valNull(HttpMethod_1)) +
                (XmlRoot_1 == null ? "" : ", @XmlRoot_1 = " + MyCode.Utils.valNull(XmlRoot_1)) +
                (XmlRootUser_1 == null ? "" : ", @XmlRootUser_1 = " + MyCode.Utils.valNull(XmlRootUser_1)) +
                (XmlRootTrans_1 == null ? "" : ", @XmlRootTrans_1 = " + MyCode.Utils.valNull(XmlRootTrans_1)) +
                (Notes_1 == null ? "" : ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1)) +
                (HttpResponseEndPoint_1 == null ? "" : ", @HttpResponseEndPoint_1 = " + MyCode.Utils.valNull(HttpResponseEndPoint_1));
        }

    }
}
