using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ProbateLiabilitiesDistribution.Mapped.cs
    [Table("tbProbateLiabilitiesDistribution" , Schema="dbo")]
    #endif
    public partial class ProbateLiabilitiesDistribution
    {
        #if REPEAT // built in ProbateLiabilitiesDistribution.Mapped.cs
        public int EntryID { get; set; }
public int ProbateLiabilitiesFK { get; set; }
public int ProbateRelativesFK { get; set; }
public decimal AmountDue { get; set; }
public int? CreatedBy { get; set; }
public DateTime? CreatedOn { get; set; }
public int? UpdatedBy { get; set; }
public DateTime? UpdatedOn { get; set; }
public bool IsDeleted { get; set; }
public long SysRowVersion { get; set; }
public string SysRef { get; set; }
        #endif
private ProbateLiabilities probateLiabilities;
private ProbateRelatives probateRelatives;

        #if REPEAT // built in ProbateLiabilitiesDistribution.Mapped.cs
        public ProbateLiabilitiesDistribution(){}
        #endif
        private static string sysDataSP = "vwProbateLiabilitiesDistribution";
 

        public  string _ModelName {
get {
 return "ProbateLiabilitiesDistribution";
}
}
public  string _TableName {
get {
 return "tbProbateLiabilitiesDistribution";
}
}
        public  string _SelectSQL {
get {
 return "select * from vwProbateLiabilitiesDistribution";
}
}
#region Generate ToString Functions
        #if REPEAT // built in ProbateLiabilitiesDistribution.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?", "@").Replace("&", " , ").Replace("EntryID=", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "@").Replace("&", " , ").Replace("EntryID=", "").Replace("\r\n", "").Replace("\t", "");
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
"?"
+ "&EntryID=" + (this.EntryID >= 1 ? this.EntryID.ToString() + "" : "")
+ (this.ProbateLiabilitiesFK < 1 ? "" : withParents? "&ProbateLiabilitiesFK={ProbateLiabilities:" + this.ProbateLiabilitiesProbateLiabilitiesFK.ToStringUrlParameters(withParents) + "}": "&ProbateLiabilitiesFK=" + this.ProbateLiabilitiesFK.ToString() + "")
+ (this.ProbateRelativesFK < 1 ? "" : withParents? "&ProbateRelativesFK={ProbateRelatives:" + this.ProbateRelativesProbateRelativesFK.ToStringUrlParameters(withParents) + "}": "&ProbateRelativesFK=" + this.ProbateRelativesFK.ToString() + "")
+ (this.AmountDue == 0M ? "&AmountDue='" + "'" : "&AmountDue='" + this.AmountDue.ToString() + "'")
+ (!this.CreatedBy.HasValue ? "&CreatedBy='" + "'" : "&CreatedBy='" + this.CreatedBy.ToString() + "'")
+ (!this.CreatedOn.HasValue ? "&CreatedOn='" + "'" : "&CreatedOn='" + this.CreatedOn.ToString() + "'")
+ (!this.UpdatedBy.HasValue ? "&UpdatedBy='" + "'" : "&UpdatedBy='" + this.UpdatedBy.ToString() + "'")
+ (!this.UpdatedOn.HasValue ? "&UpdatedOn='" + "'" : "&UpdatedOn='" + this.UpdatedOn.ToString() + "'")
+ "&IsDeleted=" + this.IsDeleted.ToString()
+ "&SysRowVersion=" + this.SysRowVersion.ToString()
+ (string.IsNullOrEmpty(this.SysRef) ? "&SysRef='" + "'" : "&SysRef='" + this.SysRef + "'")
+ "&";
        }
        #if REPEAT // built in ProbateLiabilitiesDistribution.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("EntryID=", "");
        }
        #endif
#endregion
#region Referenced Entities
            #if REPEAT // built in ProbateLiabilitiesDistribution.Mapped.cs
            [ForeignKey("ProbateLiabilitiesFK")]
            [InverseProperty("ProbateLiabilitiesDistributionProbateLiabilitiesFKs")]
            public virtual ProbateLiabilities ProbateLiabilitiesProbateLiabilitiesFK
            {
            get
                {
                 return (this.ProbateLiabilitiesFK < 1 ? null:
                    this.probateLiabilities= this.probateLiabilities?? DTO.ProbateLiabilities_X("SELECT * FROM tbProbateLiabilities WHERE EntryID=" + this.ProbateLiabilitiesFK.ToString()).FirstOrDefault());
                }
            }
            [ForeignKey("ProbateRelativesFK")]
            [InverseProperty("ProbateLiabilitiesDistributionProbateRelativesFKs")]
            public virtual ProbateRelatives ProbateRelativesProbateRelativesFK
            {
            get
                {
                 return (this.ProbateRelativesFK < 1 ? null:
                    this.probateRelatives= this.probateRelatives?? DTO.ProbateRelatives_X("SELECT * FROM tbProbateRelatives WHERE EntryID=" + this.ProbateRelativesFK.ToString()).FirstOrDefault());
                }
            }
            #endif
#endregion
 
        public static string SysDataSP
{
private get { return sysDataSP; }
set { sysDataSP=value;}
}
 
#if REPEAT // built in ProbateLiabilitiesDistribution.Mapped.cs
public static string ALL(string search = "", int pageNo = 1 , int pageSize = 25)
{
 return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +" , @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , @SearchQuery=" + Utils.valNull(search) + " , @RowNoFirst=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " , @RowNoLast=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
public static string RowFirst(int id, string search = "")
{
 return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +" , @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , @SearchQuery=" + Utils.valNull(search) + " ,  @RowNoFirst=1" +" , @RowNoLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
public static string RowLast(int id, string search = "")
{
 return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +" , @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , @SearchQuery=" + Utils.valNull(search) + " , @RowNoFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
public static string RowPrevious(int id, string search = "")
{
 return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +" , @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , @SearchQuery=" + Utils.valNull(search) + " ,  @RowNoFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
public static string RowNext(int id, string search = "")
{
 return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +" , @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , @SearchQuery=" + Utils.valNull(search) + " , @RowNoFirst=1" +" , @RowNoLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
#endif
    }
}
