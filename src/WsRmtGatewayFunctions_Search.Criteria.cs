/*
 * Keeps lower and upper bounds per column under data-annotation rules and turns the set ones into
 * a string of conditions joined by And, not a procedure call. Search starts with conditions for
 * the procedure name, user and session. It then appends one equality per set lower bound, plus
 * EntryID_2, in a fixed order.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Security;
using Newtonsoft.Json;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtGatewayFunctions_Search
    {
        /// <summary>
        /// The digits-only pattern is checked on the text form, so -2 is rejected.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_1 { get; set; }

        [Display(Name = "FunctionCode")]
        [MaxLength(500)]
        public string FunctionCode_1 { get; set; }

        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_1 { get; set; }

        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_1 { get; set; }


        /// <summary>
        /// This upper bound is declared GreaterThanOrEqual against EntryID_1, and it is the only
        /// compare rule in the class.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_2 { get; set; }

        [Display(Name = "FunctionCode")]
        [MaxLength(500)]
        public string FunctionCode_2 { get; set; }

        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_2 { get; set; }

        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_2 { get; set; }

        /// <summary>
        /// The default name can be replaced only by server code, since binding excludes SysDataSP.
        /// </summary>
        string sysDataSP = "sp_WsRmtGatewayFunctions_Search";
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        public string Search()
        {
            // The name is wrapped in double quotes with each inner double quote doubled, so a"b
            // becomes "a""b", and null is treated as empty. The user ID sits inside N'...', and
            // the session ID goes through SingleQuotesExceptNull. Text bounds get an N prefix
            // before the output of valNull called with false, while ints go through valNull with
            // true. Only the _1 text properties and the two EntryID bounds are used.
            string whereClause =
            " DataSP = \"" + (SysDataSP ?? "").Replace("\"", "\"\"") + "\"" +
            " And UserEntryID = N\'" + Utils.GetSessionValue(Sessions.UserEntryID) + "\'" +
            " And SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1.HasValue ? " And EntryID = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (EntryID_2.HasValue ? " And EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
            (FunctionName_1 != null ? " And FunctionName = N" + Utils.valNull(FunctionName_1, false) : "") +
            (FunctionCode_1 != null ? " And FunctionCode = N" + Utils.valNull(FunctionCode_1, false) : "") +
            (HttpEndPoint_1 != null ? " And HttpEndPoint = N" + Utils.valNull(HttpEndPoint_1, false) : "") +
            (HttpMethod_1 != null ? " And HttpMethod = N" + Utils.valNull(HttpMethod_1, false) : "") +
            (Notes_1 != null ? " And Notes = N" + Utils.valNull(Notes_1, false) : "") +
            (HttpResponseEndPoint_1 != null ? " And HttpResponseEndPoint = N" + Utils.valNull(HttpResponseEndPoint_1, false) : "");
            // The result always starts with the three fixed conditions, even when no bound is set.
            return whereClause;
        }
    }
}
