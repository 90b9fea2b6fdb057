/*
 * Holds the filter values of a search form for web-service API entries and turns them into the
 * text of a stored-procedure call. Fields come in _1 and _2 forms, and EntryID_2 is validated
 * against EntryID_1 as the end of a range. Search reads the current user and session from the
 * session store, then appends one named parameter for each filter that is not null.
 */
namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using static Common;
    using MyCode;
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsEcoApi_Search
    {
        /// <summary>
        /// The pattern is checked against the value's string form, so only non-negative whole
        /// numbers pass; a value such as -3 fails with the message below.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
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
        /// Validation fails when both IDs are set and this end value is below EntryID_1, for
        /// example a start of 10 with an end of 4.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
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
        /// Defaults to the procedure that Search executes; the Bind attribute on the class keeps
        /// model binding from setting SysDataSP from a request, so only code can change it.
        /// </summary>
        private string _SysDataSP = "[WsEcoApi_Search]";
        public string SysDataSP
        {
            // With a private getter, only this class can read the procedure name, and Search is
            // the member that does.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            // The user and session parameters always come first, and each filter clause starts
            // with its own comma, so omitted filters leave no gap. With every filter null, the
            // result is "Exec [WsEcoApi_Search]  @MyEntryID = " plus the user entry ID, followed
            // by ", @SessionID = " and the quoted session ID. Setting EntryID_1 to 5 appends ",
            // @EntryID_1 = " followed by whatever Utils.valNull returns for "5".
            return "Exec " + SysDataSP +
            "  @MyEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + "" : "") +
            (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "" : "") +
            (FunctionName_1 != null ? ", @FunctionName_1 = " + Utils.valNull(FunctionName_1, false) + "" : "") +
            (HttpEndPoint_1 != null ? ", @HttpEndPoint_1 = " + Utils.valNull(HttpEndPoint_1, false) + "" : "") +
            (HttpMethod_1 != null ? ", @HttpMethod_1 = " + Utils.valNull(HttpMethod_1, false) + "" : "") +
            (XmlRoot_1 != null ? ", @XmlRoot_1 = " + Utils.valNull(XmlRoot_1, false) + "" : "") +
            (XmlRootHdr_1 != null ? ", @XmlRootHdr_1 = " + Utils.valNull(XmlRootHdr_1, false) + "" : "") +
            (XmlRootIn_1 != null ? ", @XmlRootIn_1 = " + Utils.valNull(XmlRootIn_1, false) + "" : "") +
            (XmlRootOut_1 != null ? ", @XmlRootOut_1 = " + Utils.valNull(XmlRootOut_1, false) + "" : "") +
            (Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1, false) + "" : "") +
            (HttpResponseEndPoint_1 != null ? ", @HttpResponseEndPoint_1 = " + Utils.valNull(HttpResponseEndPoint_1, false) + "" : "");
        }
    }
}
