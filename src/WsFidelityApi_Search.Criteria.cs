/*
 * Carries the filter values for a record search and builds an exec statement for the stored
 * procedure named in SysDataSP. Model binding fills the _1 and _2 properties, and the annotations
 * check lengths, digits and the EntryID start/end order. Search then turns the non-null values
 * into named procedure arguments, placed after fixed data-action and session arguments.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsFidelityApi_Search
    {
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

        /// <summary>
        /// Only EntryID forms a checked range: GenericCompare ties EntryID_2 to EntryID_1 with
        /// GreaterThanOrEqual, while the text pairs carry length limits alone.
        /// </summary>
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

        /// <summary>
        /// Procedure name used by Search. It is set through SysDataSP, which Bind(Exclude) keeps
        /// out of model binding, so a posted field cannot change the procedure named in the
        /// statement.
        /// </summary>
        private string _SysDataSP = "Ws_FidelityApi_Search";
        public string SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }

        /// <summary>
        /// Builds the statement text only; running it is left to the caller.
        /// </summary>
        public string Search()
        {
            // Output starts " exec <name>
            // @DataAction=1,@LoggedUserId=<user>,@LoggedSessionId=<session>". The session ID is
            // wrapped by SingleQuotesExceptNull, and the user ID is inserted as GetSessionValue
            // returns it. Each criterion below is added as ",@Name=" plus valNull of its text only
            // when it is not null, with true for EntryID values and false for text. With EntryID_1
            // = 3 and FunctionName_1 = "x" set, those two arguments follow the session ones in the
            // order written here. With nothing set, only the three fixed arguments remain.
            return " exec " + this.SysDataSP
                + " @DataAction=1"
                + ",@LoggedUserId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@LoggedSessionId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (FunctionName_1 == null ? "" : ",@FunctionName_1=" + MyCode.Utils.valNull(FunctionName_1, false))
                + (HttpEndPoint_1 == null ? "" : ",@HttpEndPoint_1=" + MyCode.Utils.valNull(HttpEndPoint_1, false))
                + (HttpMethod_1 == null ? "" : ",@HttpMethod_1=" + MyCode.Utils.valNull(HttpMethod_1, false))
                + (XmlRoot_1 == null ? "" : ",@XmlRoot_1=" + MyCode.Utils.valNull(XmlRoot_1, false))
                + (XmlRootHdr_1 == null ? "" : ",@XmlRootHdr_1=" + MyCode.Utils.valNull(XmlRootHdr_1, false))
                + (XmlRootIn_1 == null ? "" : ",@XmlRootIn_1=" + MyCode.Utils.valNull(XmlRootIn_1, false))
                + (XmlRootOut_1 == null ? "" : ",@XmlRootOut_1=" + MyCode.Utils.valNull(XmlRootOut_1, false))
                + (Notes_1 == null ? "" : ",@Notes_1=" + MyCode.Utils.valNull(Notes_1, false))
                + (HttpResponseEndPoint_1 == null ? "" : ",@HttpResponseEndPoint_1=" + MyCode.Utils.valNull(HttpResponseEndPoint_1, false))
            ;
        }
    }
}
