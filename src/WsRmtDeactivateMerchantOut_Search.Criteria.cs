/*
 * Holds lower (_1) and upper (_2) search bounds in explicit backing fields; each public property
 * only reads and writes its own field, and data-annotation rules are checked on binding. Search
 * assembles Exec command text: the procedure name from SysDataSP, a fixed @ParCtrl value of
 * Search, the user and session IDs in quotes, then one fragment for each bound that is set.
 * SysDataSP must be assigned by server code before Search is called, because binding excludes it
 * and Search writes it straight after Exec.
 */
using ErpWeb;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.Models;
using ErpWeb.Services;
using static ErpWeb.Services.Models.Common;
using System.Data.SqlClient;
using System.Collections.Concurrent;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtDeactivateMerchantOut_Search
    {
        //Table fields

        private Nullable<int> _EntryID_1;
        /// <summary>
        /// This lower bound is validated only by the digits pattern on its text form, so -3 fails
        /// while 3 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1
        {
            get { return this._EntryID_1; }
            set { this._EntryID_1 = value; }
        }

        private Nullable<int> _WsRmtDeactivateMerchantHdrFK_1;
        [Display(Name = "WsRmtDeactivateMerchantHdrFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> WsRmtDeactivateMerchantHdrFK_1
        {
            get { return this._WsRmtDeactivateMerchantHdrFK_1; }
            set { this._WsRmtDeactivateMerchantHdrFK_1 = value; }
        }

        /// <summary>
        /// Text bounds here are capped at 500 characters, except responseDescription at 250.
        /// </summary>
        private string _responseId_1;
        [Display(Name = "responseId")]
        [MaxLength(500)]
        public string responseId_1
        {
            get { return this._responseId_1; }
            set { this._responseId_1 = value; }
        }

        private string _responseCode_1;
        [Display(Name = "responseCode")]
        [MaxLength(500)]
        public string responseCode_1
        {
            get { return this._responseCode_1; }
            set { this._responseCode_1 = value; }
        }

        private string _status_1;
        [Display(Name = "status")]
        [MaxLength(500)]
        public string status_1
        {
            get { return this._status_1; }
            set { this._status_1 = value; }
        }

        private string _responseDescription_1;
        [Display(Name = "responseDescription")]
        [MaxLength(250)]
        public string responseDescription_1
        {
            get { return this._responseDescription_1; }
            set { this._responseDescription_1 = value; }
        }



        /// <summary>
        /// This upper bound is declared GreaterThanOrEqual against EntryID_1, so an end of 4 with a
        /// start of 9 is reported. The header key upper bound repeats the rule.
        /// </summary>
        private Nullable<int> _EntryID_2;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2
        {
            get { return this._EntryID_2; }
            set { this._EntryID_2 = value; }
        }

        private Nullable<int> _WsRmtDeactivateMerchantHdrFK_2;
        [Display(Name = "WsRmtDeactivateMerchantHdrFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsRmtDeactivateMerchantHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> WsRmtDeactivateMerchantHdrFK_2
        {
            get { return this._WsRmtDeactivateMerchantHdrFK_2; }
            set { this._WsRmtDeactivateMerchantHdrFK_2 = value; }
        }

        /// <summary>
        /// Text upper bounds keep the same caps as their _1 partners and have no comparison rule.
        /// </summary>
        private string _responseId_2;
        [Display(Name = "responseId")]
        [MaxLength(500)]
        public string responseId_2
        {
            get { return this._responseId_2; }
            set { this._responseId_2 = value; }
        }

        private string _responseCode_2;
        [Display(Name = "responseCode")]
        [MaxLength(500)]
        public string responseCode_2
        {
            get { return this._responseCode_2; }
            set { this._responseCode_2 = value; }
        }

        private string _status_2;
        [Display(Name = "status")]
        [MaxLength(500)]
        public string status_2
        {
            get { return this._status_2; }
            set { this._status_2 = value; }
        }

        private string _responseDescription_2;
        [Display(Name = "responseDescription")]
        [MaxLength(250)]
        public string responseDescription_2
        {
            get { return this._responseDescription_2; }
            set { this._responseDescription_2 = value; }
        }

        //Table fields

        private string _sysDataSP = "";
        /// <summary>
        /// The setter is public and the getter private, so server code assigns the procedure name
        /// and only Search reads it.
        /// </summary>
        public string SysDataSP
        {
            private get => _sysDataSP;
            set => _sysDataSP = value;
        }

        /// <summary>
        /// Builds and returns the text only; running it and reading the rows is left to the caller.
        /// </summary>
        public string Search()
        {
            // GetSessionValue is called without a fallback here, and each session value is placed
            // inside single quotes. Ints are included when HasValue is true and passed to valNull
            // with isNumeric: true. Text filters are included when not null and passed with
            // isNumeric: false, and only the _1 text properties take part. For example, with only
            // EntryID_1 set, the text is the Exec line, @ParCtrl, the two session arguments and
            // one EntryID fragment.
            string ret = ""
            + "Exec " + this.SysDataSP + " "
            + " @ParCtrl='Search'"
            + ", @ParUserENtryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
            + ", @ParUserSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + (EntryID_1.HasValue ? ", @ParEntryID ~ " + Utils.valNull(EntryID_1.ToString(), isNumeric: true) : "")
            + (EntryID_2.HasValue ? ", WsRmtDeactivateMerchantOut_Search.EntryID <= " + Utils.valNull(EntryID_2.ToString(), isNumeric: true) : "")
            + (WsRmtDeactivateMerchantHdrFK_1.HasValue ? ", @ParWsRmtDeactivateMerchantHdrFK ~ " + Utils.valNull(WsRmtDeactivateMerchantHdrFK_1.ToString(), isNumeric: true) : "")
            + (WsRmtDeactivateMerchantHdrFK_2.HasValue ? ", WsRmtDeactivateMerchantOut_Search.WsRmtDeactivateMerchantHdrFK <= " + Utils.valNull(WsRmtDeactivateMerchantHdrFK_2.ToString(), isNumeric: true) : "")
            + (responseId_1 != null ? ", @ParResponseId ~ " + Utils.valNull(responseId_1, isNumeric: false) : "")
            + (responseCode_1 != null ? ", @ParResponseCode ~ " + Utils.valNull(responseCode_1, isNumeric: false) : "")
            + (status_1 != null ? ", @ParStatus ~ " + Utils.valNull(status_1, isNumeric: false) : "")
            + (responseDescription_1 != null ? ", @ParResponseDescription ~ " + Utils.valNull(responseDescription_1, isNumeric: false) : "")

                ;
            // Unset filters add nothing, so an empty model returns just the Exec line with the
            // control and session arguments.
            return ret;
        }
    }

}
