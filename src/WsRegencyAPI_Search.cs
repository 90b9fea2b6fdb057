/*
 * Holds the lower (_1) and upper (_2) bounds of a search over the WsRegencyAPI data. Search turns
 * them into one "&Key%27value" parameter string that names the stored procedure and carries the
 * current session's user and session ids. MVC model binding excludes SysDataSP, so a posted form
 * leaves the procedure name at its default. Only code that sets the property can change it.
 */
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRegencyAPI_Search
    {
        /// <summary>
        /// Per instance, unlike the static one on BusinessRule. Its getter is private, so only
        /// Search reads it.
        /// </summary>
        private string _SysDataSP = "spSysTableWsRegencyAPI";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// The _1 properties are the start of each range, and each is written to the string only
        /// when it is not null.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "FunctionName")]
        public string FunctionName_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "HttpEndPoint")]
        public string HttpEndPoint_1 { get; set; }
        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "XmlRoot")]
        public string XmlRoot_1 { get; set; }
        [Display(Name = "XmlRootUser")]
        [MaxLength(50)]
        public string XmlRootUser_1 { get; set; }
        [Display(Name = "XmlRootTrans")]
        [MaxLength(50)]
        public string XmlRootTrans_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_1 { get; set; }


        /// <summary>
        /// Checked against EntryID_1 with the GreaterThanOrEqual operator, so a range such as 10 to
        /// 5 fails validation with the message shown.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "HttpEndPoint")]
        public string HttpEndPoint_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "XmlRoot")]
        public string XmlRoot_2 { get; set; }
        [Display(Name = "XmlRootUser")]
        [MaxLength(50)]
        public string XmlRootUser_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "XmlRootTrans")]
        public string XmlRootTrans_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_2 { get; set; }

        /// <summary>
        /// Writes the EntryID bounds and the _1 text fields. Text fields are tested with == null,
        /// so an empty string is still written as an empty value. For example, EntryID_1 = 3 with
        /// all else null gives the SP, UserEntryID and SessionID pairs followed by
        /// "&amp;EntryID_1%27" and whatever valNull returns for "3".
        /// </summary>
        public string Search()
        {
            // Session values are read at call time, so the same object yields different strings
            // for different sessions.
            return "&SP%27" + SysDataSP
                + "&UserEntryID%27" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID%27" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1.HasValue ? "&EntryID_1%27" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? "&EntryID_2%27" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (FunctionName_1 == null ? "" : "&FunctionName_1%27" + MyCode.Utils.valNull(FunctionName_1))
                + (HttpEndPoint_1 == null ? "" : "&HttpEndPoint_1%27" + MyCode.Utils.valNull(HttpEndPoint_1))
                + (HttpMethod_1 == null ? "" : "&HttpMethod_1%27" + MyCode.Utils.valNull(HttpMethod_1))
                + (XmlRoot_1 == null ? "" : "&XmlRoot_1%27" + MyCode.Utils.valNull(XmlRoot_1))
                + (XmlRootUser_1 == null ? "" : "&XmlRootUser_1%27" + MyCode.Utils.valNull(XmlRootUser_1))
                + (XmlRootTrans_1 == null ? "" : "&XmlRootTrans_1%27" + MyCode.Utils.valNull(XmlRootTrans_1))
                + (Notes_1 == null ? "" : "&Notes_1%27" + MyCode.Utils.valNull(Notes_1))
                + (HttpResponseEndPoint_1 == null ? "" : "&HttpResponseEndPoint_1%27" + MyCode.Utils.valNull(HttpResponseEndPoint_1));
        }





    }
}
