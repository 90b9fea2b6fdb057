using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.UI;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class WsTsaRcAPI_Search
    {
        public WsTsaRcAPI_Search()
        {
        }

        #region Properties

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

        [Display(Name = "XmlRootUser")]
        [MaxLength(50)]
        public string XmlRootUser_1 { get; set; }

        [Display(Name = "XmlRootTrans")]
        [MaxLength(50)]
        public string XmlRootTrans_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_1 { get; set; }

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

        [Display(Name = "XmlRootUser")]
        [MaxLength(50)]
        public string XmlRootUser_2 { get; set; }

        [Display(Name = "XmlRootTrans")]
        [MaxLength(50)]
        public string XmlRootTrans_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_2 { get; set; }

        private string _sysDataSP = "[dbo].[sys_data_WsTsaRcAPI_search]";
        #if REPEAT // built in WsTsaRcAPI.cs
        public string SysDataSP { set { _sysDataSP = value; } private get { return _sysDataSP; } }
        #endif

        #endregion
        #region Methods

        public string Search()
        {
            return
@" exec " + SysDataSP + @"
 @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @"
,@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))
+ (EntryID_1 == null ? "" : @"
,@EntryID1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
+ (EntryID_2 == null ? "" : @"
,@EntryID2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
+ (FunctionName_1 == null ? "" : @"
,@FunctionName1 = " + MyCode.Utils.valNull(FunctionName_1, false))
+ (HttpEndPoint_1 == null ? "" : @"
,@HttpEndPoint1 = " + MyCode.Utils.valNull(HttpEndPoint_1, false))
+ (HttpMethod_1 == null ? "" : @"
,@HttpMethod1 = " + MyCode.Utils.valNull(HttpMethod_1, false))
+ (XmlRoot_1 == null ? "" : @"
,@XmlRoot1 = " + MyCode.Utils.valNull(XmlRoot_1, false))
+ (XmlRootUser_1 == null ? "" : @"
,@XmlRootUser1 = " + MyCode.Utils.valNull(XmlRootUser_1, false))
+ (XmlRootTrans_1 == null ? "" : @"
,@XmlRootTrans1 = " + MyCode.Utils.valNull(XmlRootTrans_1, false))
+ (Notes_1 == null ? "" : @"
,@Notes1 = " + MyCode.Utils.valNull(Notes_1, false))
+ (HttpResponseEndPoint_1 == null ? "" : @"
,@HttpResponseEndPoint1 = " + MyCode.Utils.valNull(HttpResponseEndPoint_1, false));
        }

        #endregion
    }
}
