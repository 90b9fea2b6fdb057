using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Common;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search criteria for recharge API endpoints. Each field has a _1 and a _2 copy so a form can
    /// hold a start and an end value. Only EntryID_2 is checked against its start.
    /// </summary>
    public partial class WsRechargeAPI_Search
    {
        #region Header

        #if REPEAT // built in WsRechargeAPI.cs
        public WsRechargeAPI_Search() { }
        #endif
        /// <summary>
        /// The setter is public but the getter is private, so callers can change which stored
        /// procedure the command names without reading it back. It defaults to "sysDataSelect".
        /// </summary>
        #if REPEAT // built in WsRechargeAPI.cs
        public string SysDataSP { private get; set; } = "sysDataSelect";
        #endif

        #endregion Header

        #region Property v1

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_1 { get; set; }

        [MaxLength(500)]
        [Display(Name = "HttpEndPoint")]
        public string HttpEndPoint_1 { get; set; }

        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_1 { get; set; }

        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootUser")]
        public string XmlRootUser_1 { get; set; }

        [Display(Name = "XmlRootTrans")]
        [MaxLength(50)]
        public string XmlRootTrans_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [MaxLength(500)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_1 { get; set; }

        #endregion Property v1

        #region Property v2

        /// <summary>
        /// Validation fails when the end id is below the start id, e.g. EntryID_1 = 10 with
        /// EntryID_2 = 5.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "FunctionName")]
        public string FunctionName_2 { get; set; }

        [Display(Name = "HttpEndPoint")]
        [MaxLength(500)]
        public string HttpEndPoint_2 { get; set; }

        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRoot")]
        public string XmlRoot_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootUser")]
        public string XmlRootUser_2 { get; set; }

        [Display(Name = "XmlRootTrans")]
        [MaxLength(50)]
        public string XmlRootTrans_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(500)]
        public string HttpResponseEndPoint_2 { get; set; }

        #endregion Property v2

        #region Property w/ Related Data

        #endregion

        #region Search and Sort

        /// <summary>
        /// Builds a space-separated Name=value command string. A null filter is left out entirely,
        /// but an empty string is still sent, so "" and null filter differently. For example, with
        /// only EntryID_1 = 5 set, the string ends after SessionID with a single EntryID_1 pair.
        /// UserID and SessionID are sent empty when the session lacks them.
        /// </summary>
        public string Search()
        {
            return "SP=" + this.SysDataSP + " Command=Select" +
                                     " UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                                     " SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") +
                                     (EntryID_1.HasValue ? " EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                                     (!EntryID_2.HasValue ? "" : " EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                                     (FunctionName_1 == null ? "" : " FunctionName_1=" + Utils.valNull(FunctionName_1, false)) +
                                     (HttpEndPoint_1 == null ? "" : " HttpEndPoint_1=" + Utils.valNull(HttpEndPoint_1, false)) +
                                     (HttpMethod_1 == null ? "" : " HttpMethod_1=" + Utils.valNull(HttpMethod_1, false)) +
                                     (XmlRoot_1 == null ? "" : " XmlRoot_1=" + Utils.valNull(XmlRoot_1, false)) +
                                     (XmlRootUser_1 == null ? "" : " XmlRootUser_1=" + Utils.valNull(XmlRootUser_1, false)) +
                                     (XmlRootTrans_1 == null ? "" : " XmlRootTrans_1=" + Utils.valNull(XmlRootTrans_1, false)) +
                                     (Notes_1 == null ? "" : " Notes_1=" + Utils.valNull(Notes_1, false)) +
                                     (HttpResponseEndPoint_1 == null ? "" : " HttpResponseEndPoint_1=" + Utils.valNull(HttpResponseEndPoint_1, false));
        }

        #endregion Search and Sort
    }
}
