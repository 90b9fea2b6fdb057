using System.Globalization;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateLiabilities_Search 
    {
        #if REPEAT // built in ProbateLiabilities_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
public int? ProbateFK_1 { get; set; }
public int? OwedTo_1 { get; set; }
public decimal? AmountPayable_1 { get; set; }
public DateTime? DateDue_1 { get; set; }
public string Notes_1 { get; set; }
public int? ProbateAttachmentFK_1 { get; set; }
public int? EntryID_2 { get; set; }
public int? ProbateFK_2 { get; set; }
public int? OwedTo_2 { get; set; }
public decimal? AmountPayable_2 { get; set; }
public DateTime? DateDue_2 { get; set; }
public string Notes_2 { get; set; }
public int? ProbateAttachmentFK_2 { get; set; }
        #endif
private string sysDataSP = "vwProbateLiabilities_Search";

        public ProbateLiabilities_Search(){}
 
        public string SysDataSP
{
private get { return sysDataSP; }
set { sysDataSP=value; }
}
         #if REPEAT // built in ProbateLiabilities_Search.Criteria.cs
         public string Search()
        {
             return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " , @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
 +(!this.EntryID_1.HasValue? "" : " , @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true))
 +(!this.EntryID_2.HasValue? "" : " , @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true))
 +(!this.ProbateFK_1.HasValue? "" : " , @ProbateFK_1=" + Utils.valNull(this.ProbateFK_1.ToString(), true))
 +(!this.ProbateFK_2.HasValue? "" : " , @ProbateFK_2=" + Utils.valNull(this.ProbateFK_2.ToString(), true))
 +(!this.OwedTo_1.HasValue? "" : " , @OwedTo_1=" + Utils.valNull(this.OwedTo_1.ToString(), true))
 +(!this.OwedTo_2.HasValue? "" : " , @OwedTo_2=" + Utils.valNull(this.OwedTo_2.ToString(), true))
 +(!this.AmountPayable_1.HasValue? "" : " , @AmountPayable_1=" + Utils.valNull(this.AmountPayable_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
 +(!this.AmountPayable_2.HasValue? "" : " , @AmountPayable_2=" + Utils.valNull(this.AmountPayable_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
 +(!this.DateDue_1.HasValue? "" : " , @DateDue_1=" + Utils.valNull(Utils.ToDateString(this.DateDue_1)))
 +(!this.DateDue_2.HasValue? "" : " , @DateDue_2=" + Utils.valNull(Utils.ToDateString(this.DateDue_2)))
 +(this.Notes_1 == null? "" : " , @Notes_1=" + Utils.valNull(this.Notes_1, false))
 +(!this.ProbateAttachmentFK_1.HasValue? "" : " , @ProbateAttachmentFK_1=" + Utils.valNull(this.ProbateAttachmentFK_1.ToString(), true))
 +(!this.ProbateAttachmentFK_2.HasValue? "" : " , @ProbateAttachmentFK_2=" + Utils.valNull(this.ProbateAttachmentFK_2.ToString(), true));
        }
         #endif
    }
}
