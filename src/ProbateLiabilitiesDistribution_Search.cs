/*
 * Builds the text of a SQL exec statement from nullable search criteria. The statement names the
 * procedure held in sysDataSP and passes the session user and session ID first, then one named
 * parameter for each criterion that has a value.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excludes SysDataSP from MVC model binding, so posted request data cannot set the procedure
    /// name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ProbateLiabilitiesDistribution_Search 
    {
        public int? EntryID_1 { get; set; }
public int? ProbateLiabilitiesFK_1 { get; set; }
public int? ProbateRelativesFK_1 { get; set; }
public decimal? AmountDue_1 { get; set; }
public int? EntryID_2 { get; set; }
public int? ProbateLiabilitiesFK_2 { get; set; }
public int? ProbateRelativesFK_2 { get; set; }
public decimal? AmountDue_2 { get; set; }
/// <summary>
/// Default procedure name; the public setter can replace it, and only Search reads it through the
/// private getter.
/// </summary>
private string sysDataSP = "vwProbateLiabilitiesDistribution";

        public ProbateLiabilitiesDistribution_Search(){}
 
        public string SysDataSP
{
private get { return sysDataSP; }
set { sysDataSP=value; }
}
         /// <summary>
         /// Criteria without a value are left out of the statement rather than passed. Decimals are
         /// formatted with the invariant culture, so 12.5 stays 12.5 even where the server culture
         /// uses a comma.
         /// </summary>
         public string Search()
        {
             return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " , @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
 +(!this.EntryID_1.HasValue? "" : " , @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true))
 +(!this.EntryID_2.HasValue? "" : " , @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true))
 +(!this.ProbateLiabilitiesFK_1.HasValue? "" : " , @ProbateLiabilitiesFK_1=" + Utils.valNull(this.ProbateLiabilitiesFK_1.ToString(), true))
 +(!this.ProbateLiabilitiesFK_2.HasValue? "" : " , @ProbateLiabilitiesFK_2=" + Utils.valNull(this.ProbateLiabilitiesFK_2.ToString(), true))
 +(!this.ProbateRelativesFK_1.HasValue? "" : " , @ProbateRelativesFK_1=" + Utils.valNull(this.ProbateRelativesFK_1.ToString(), true))
 +(!this.ProbateRelativesFK_2.HasValue? "" : " , @ProbateRelativesFK_2=" + Utils.valNull(this.ProbateRelativesFK_2.ToString(), true))
 +(!this.AmountDue_1.HasValue? "" : " , @AmountDue_1=" + Utils.valNull(this.AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
 +(!this.AmountDue_2.HasValue? "" : " , @AmountDue_2=" + Utils.valNull(this.AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
    }
}
