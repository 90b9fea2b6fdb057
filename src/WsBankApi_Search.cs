/*
 * Holds paired criteria for searching bank API configuration records and turns them into a stored
 * procedure call. Each column has a _1 and a _2 property. For EntryID and BankFK, the _2 value is
 * the upper end of a range and is checked against _1. Data annotations validate the bound input
 * first. Search() then builds an Exec statement whose procedure name comes from SysDataSP, adding
 * the session user and session ID ahead of whichever criteria are set.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsBankApi_Search
    {
        /// <summary>
        /// The pattern is tested against the value's text, so input such as -5 or 1.5 fails with
        /// the "only numbers" message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? EntryID_1 { get; set; }

        /// <summary>
        /// String criteria carry MaxLength limits, so values longer than the stated length fail
        /// validation before Search() runs.
        /// </summary>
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

        [Display(Name = "BankFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? BankFK_1 { get; set; }

        /// <summary>
        /// EntryID_2 is the upper bound of an EntryID range. GenericCompare requires it to be
        /// greater than or equal to EntryID_1, so a start of 10 with an end of 5 fails with the
        /// end-value message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? EntryID_2 { get; set; }

        /// <summary>
        /// The _2 string properties repeat the display names and length limits of their _1
        /// counterparts.
        /// </summary>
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
        /// BankFK_2 follows the same rule as EntryID_2, compared against BankFK_1 with
        /// greater-than-or-equal.
        /// </summary>
        [Display(Name = "BankFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? BankFK_2 { get; set; }

        /// <summary>
        /// The private getter lets Search() read the procedure name while callers can only assign
        /// it. It starts as "WsBankApi_Search".
        /// </summary>
        public string SysDataSP { private get; set; } = "WsBankApi_Search";

        /// <summary>
        /// Returns the statement as a string and does not run it.
        /// </summary>
        public string Search()
        {
            // Every optional fragment begins with ", ", so any mix of set criteria appends cleanly
            // after @SessionID. A null property adds nothing to the call. The user ID from the
            // session goes in as is, while the session ID passes through SingleQuotesExceptNull.
            // Numeric criteria go through valNull with a second argument of true, and strings use
            // the one-argument form. For example, with only EntryID_1 = 5 set, the result is "Exec
            // WsBankApi_Search @Search = 1, @UserEntryID = …,@SessionID = …, @EntryID_1 = "
            // followed by valNull's output for "5".
            return "Exec " + SysDataSP + " @Search = 1, " +
                                                           "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                                                           "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

                                                           (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                                                           (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                                                           (FunctionName_1 != null ? (", @FunctionName_1 = " + Utils.valNull(FunctionName_1)) : "") +
                                                           (HttpEndPoint_1 != null ? (", @HttpEndPoint_1 = " + Utils.valNull(HttpEndPoint_1)) : "") +
                                                           (HttpMethod_1 != null ? (", @HttpMethod_1 = " + Utils.valNull(HttpMethod_1)) : "") +
                                                           (XmlRoot_1 != null ? (", @XmlRoot_1 = " + Utils.valNull(XmlRoot_1)) : "") +
                                                           (XmlRootUser_1 != null ? (", @XmlRootUser_1 = " + Utils.valNull(XmlRootUser_1)) : "") +
                                                           (XmlRootTrans_1 != null ? (", @XmlRootTrans_1 = " + Utils.valNull(XmlRootTrans_1)) : "") +
                                                           (XmlRootHdr_1 != null ? (", @XmlRootHdr_1 = " + Utils.valNull(XmlRootHdr_1)) : "") +
                                                           (XmlRootIn_1 != null ? (", @XmlRootIn_1 = " + Utils.valNull(XmlRootIn_1)) : "") +
                                                           (XmlRootOut_1 != null ? (", @XmlRootOut_1 = " + Utils.valNull(XmlRootOut_1)) : "") +
                                                           (Notes_1 != null ? (", @Notes_1 = " + Utils.valNull(Notes_1)) : "") +
                                                           (HttpResponseEndPoint_1 != null ? (", @HttpResponseEndPoint_1 = " + Utils.valNull(HttpResponseEndPoint_1)) : "") +
                                                           (BankFK_1 != null ? ", @BankFK_1 = " + Utils.valNull(BankFK_1.ToString(), true) : "") +
                                                           (BankFK_2 != null ? ", @BankFK_2 = " + Utils.valNull(BankFK_2.ToString(), true) : "");
        }
    }
}
