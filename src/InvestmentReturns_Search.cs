/*
 * Builds the text of a T-SQL EXECUTE statement that runs an investment-returns listing procedure
 * with the caller's filters. Search starts with the procedure name held in SysDataSP, which
 * ProcedureName checks first. It then adds the session's user entry ID and session ID, followed by
 * one named parameter for each filter property that is not null. Filter properties come in _1 and
 * _2 pairs, and each pair feeds a base parameter and a parameter with a "2" suffix. The caller
 * must run the returned string itself.
 */
using System.Globalization;
using System.Linq.Expressions;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web.Http;
using System.Web.Http.Description;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvestmentReturns_Search
    {
        public InvestmentReturns_Search()
        {

        }

        public string Search()
        {
            // String concatenation runs left to right, so ProcedureName runs before any session
            // value is read. An invalid SysDataSP therefore throws before any text is built.
            // @SessionID goes through Utils.SingleQuotesExceptNull, while @UserEntryID is appended
            // exactly as GetSessionValue returns it.
            return "" 
            + "EXECUTE " + ProcedureName(SysDataSP) + " "
             + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
            + (EntryID_1 == null ? "" : ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true))
            
            + (EntryID_2 == null ? "" : ", @EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true))
            
            + (InvestmentFK_1 == null ? "" : ", @InvestmentFK = " + Utils.valNull(InvestmentFK_1.ToString(), true))
            
            + (InvestmentFK_2 == null ? "" : ", @InvestmentFK2 = " + Utils.valNull(InvestmentFK_2.ToString(), true))
            
            + (DateDue_1 == null ? "" : ", @DateDue = " + Utils.valNull(Utils.ToDateString(DateDue_1)))
            
            + (DateDue_2 == null ? "" : ", @DateDue2 = " + Utils.valNull(Utils.ToDateString(DateDue_2)))
            
            + (PrincipalAmountDue_1 == null ? "" : ", @PrincipalAmountDue = " + Utils.valNull(PrincipalAmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            
            + (PrincipalAmountDue_2 == null ? "" : ", @PrincipalAmountDue2 = " + Utils.valNull(PrincipalAmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            
            + (InterestAmountDue_1 == null ? "" : ", @InterestAmountDue = " + Utils.valNull(InterestAmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            
            + (InterestAmountDue_2 == null ? "" : ", @InterestAmountDue2 = " + Utils.valNull(InterestAmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            
            + (PrincipalAmountReceived_1 == null ? "" : ", @PrincipalAmountReceived = " + Utils.valNull(PrincipalAmountReceived_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            
            + (PrincipalAmountReceived_2 == null ? "" : ", @PrincipalAmountReceived2 = " + Utils.valNull(PrincipalAmountReceived_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            
            + (InterestAmountReceived_1 == null ? "" : ", @InterestAmountReceived = " + Utils.valNull(InterestAmountReceived_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            
            + (InterestAmountReceived_2 == null ? "" : ", @InterestAmountReceived2 = " + Utils.valNull(InterestAmountReceived_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            
            + (RunningBalance_1 == null ? "" : ", @RunningBalance = " + Utils.valNull(RunningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            
            + (RunningBalance_2 == null ? "" : ", @RunningBalance2 = " + Utils.valNull(RunningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            
            + (PostingChartFK_1 == null ? "" : ", @PostingChartFK = " + Utils.valNull(PostingChartFK_1.ToString(), true))
            
            + (PostingChartFK_2 == null ? "" : ", @PostingChartFK2 = " + Utils.valNull(PostingChartFK_2.ToString(), true))
            
            + (Notes_1 == null ? "" : ", @Notes = " + Utils.valNull(Notes_1, false))
            ;
        }

        public int? EntryID_1 { get; set; }
        public int? InvestmentFK_1 { get; set; }
        public DateTime? DateDue_1 { get; set; }
        public decimal? PrincipalAmountDue_1 { get; set; }
        public decimal? InterestAmountDue_1 { get; set; }
        public decimal? PrincipalAmountReceived_1 { get; set; }
        public decimal? InterestAmountReceived_1 { get; set; }
        public decimal? RunningBalance_1 { get; set; }
        public int? PostingChartFK_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? InvestmentFK_2 { get; set; }
        public DateTime? DateDue_2 { get; set; }
        public decimal? PrincipalAmountDue_2 { get; set; }
        public decimal? InterestAmountDue_2 { get; set; }
        public decimal? PrincipalAmountReceived_2 { get; set; }
        public decimal? InterestAmountReceived_2 { get; set; }
        public decimal? RunningBalance_2 { get; set; }
        public int? PostingChartFK_2 { get; set; }
        public string Notes_2 { get; set; }

        /// <summary>
        /// This procedure is used unless SysDataSP is assigned in code.
        /// </summary>
        private string sysDataSP = "spInvestmentReturns_listing_v2";
        public string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }

        /// <summary>
        /// Returns the name unchanged when it passes the identifier pattern, and throws
        /// ArgumentException for null or any name that does not match.
        /// </summary>
        private static string ProcedureName(string name)
        {
            // The pattern accepts one to four dot-separated parts. Each part is either a bracketed
            // name containing no ']' or a name that starts with a letter or underscore and
            // continues with letters, digits, _, @, # or $. "dbo.spInvestmentReturns_listing_v2"
            // passes, while "sp x" fails on the space. \z rejects a trailing newline, which $
            // would allow.
            if (name == null || !Regex.IsMatch(name, @"^(\[[^\]]+\]|[A-Za-z_][A-Za-z0-9_@#$]*)(\.(\[[^\]]+\]|[A-Za-z_][A-Za-z0-9_@#$]*)){0,3}\z"))
                throw new ArgumentException("Invalid stored procedure name.", "SysDataSP");
            return name;
        }

    }
}
