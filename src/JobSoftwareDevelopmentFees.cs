using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Net.Http;
using System.Web;
using System.Web.UI;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbJobSoftwareDevelopmentFees", Schema = "dbo")]
    public class JobSoftwareDevelopmentFees
    {
        public int EntryID { get; set; }

        public int JobFK { get; set; }

        public int Developer { get; set; }

        public byte TeamSize { get; set; }

        public decimal? BillingRate { get; set; }

        public int? BillingFrequencyFK { get; set; }

        public decimal Amount { get; set; }

        public int? CurrencyFK { get; set; }

        public DateTime TransDate { get; set; }

        public string Reference { get; set; }

        public string Notes { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        public int? CostAllocation { get; set; }

        public int? ItemCount { get; set; }

        public string _ModelName => "JobSoftwareDevelopmentFees";

        public string _TableName => "[dbo].[tbJobSoftwareDevelopmentFees]";

        public string _SelectSQL => "[dbo].[par_tbJobSoftwareDevelopmentFees_ALL]";

        public static string SysDataSP { private get; set; } = "[dbo].[par_tbJobSoftwareDevelopmentFees]";

        public static string ALL( string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP} " +
            $"@EntryID_User = {Utils.GetSessionValue(Sessions.UserEntryID)} " +
            $",@Session_ID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +
            $",@Search = {Utils.valNull(search)}" +
            $",@Action = N'BROWSE'" +
            $",@PageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}" +
            $",@PageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
            $"@EntryID_User = {Utils.GetSessionValue(Sessions.UserEntryID)} " +
            $",@Session_ID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +
            $",@Search = {Utils.valNull(search)}" +
            $",@Action = N'FIRST'" +
            $",@Row_ID = {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
            $"@EntryID_User = {Utils.GetSessionValue(Sessions.UserEntryID)} " +
            $",@Session_ID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +
            $",@Search = {Utils.valNull(search)}" +
            $",@Action = N'LAST'" +
            $",@Row_ID = {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
            $"@EntryID_User = {Utils.GetSessionValue(Sessions.UserEntryID)} " +
            $",@Session_ID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +
            $",@Search = {Utils.valNull(search)}" +
            $",@Action = N'PREVIOUS'" +
            $",@Row_ID = {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
            $"@EntryID_User = {Utils.GetSessionValue(Sessions.UserEntryID)} " +
            $",@Session_ID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +
            $",@Search = {Utils.valNull(search)}" +
            $",@Action = N'NEXT'" +
            $",@Row_ID = {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\'", "\\'").Replace("\"", "\\\"").Replace("\\&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\'", "\\'").Replace("\"", "\\\"").Replace("{", "[").Replace("}", "]").Replace("\n", "\\n");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "\""+ 
            $"{(EntryID < 1 ? "" : $"EntryID={EntryID}\\&")}" +
            $"{(JobFK < 1 ? "" : (withParents? $"JobFK={{{JobJobFK.ToStringUrlParameters(withParents)}}}\\&": $"JobFK={JobFK}\\&"))}" +
            $"{(Developer < 1 ? "" : (withParents? $"Developer={{{CustomerDeveloper.ToStringUrlParameters(withParents)}}}\\&": $"Developer={Developer}\\&"))}" +
            $"{(TeamSize < 1 ? "" : $"TeamSize={TeamSize}\\&")}" +
            $"{(!BillingRate.HasValue? "" : $"BillingRate={BillingRate}\\&")}" +
            $"{(!BillingFrequencyFK.HasValue ? "" : (withParents? $"BillingFrequencyFK={{{FrequencyBillingFrequencyFK.ToStringUrlParameters(withParents)}}}\\&": $"BillingFrequencyFK={BillingFrequencyFK}\\&"))}" +
            $"{(Amount == 0 ? "" : $"Amount={Amount}\\&")}" +
            $"{(!CurrencyFK.HasValue ? "" : (withParents? $"CurrencyFK={{{CurrencyCurrencyFK.ToStringUrlParameters(withParents)}}}\\&": $"CurrencyFK={CurrencyFK}\\&"))}" +
            $"TransDate={TransDate}\\&" +
            $"{(string.IsNullOrEmpty(Reference)? $"" : $"Reference={Reference}\\&")}" +
            $"{(string.IsNullOrEmpty(Notes)? $"" : $"Notes={Notes}\\&")}" +
            $"{(!CreatedBy.HasValue? $"" : $"CreatedBy={CreatedBy}\\&")}" +
            $"{(!CreatedOn.HasValue? $"" : $"CreatedOn={CreatedOn}\\&")}" +
            $"{(!UpdatedBy.HasValue? $"" : $"UpdatedBy={UpdatedBy}\\&")}" +
            $"{(!UpdatedOn.HasValue? $"" : $"UpdatedOn={UpdatedOn}\\&")}" +
            $"IsDeleted={IsDeleted}\\&" +
            $"SysRowVersion={SysRowVersion}\\&" +
            $"{(string.IsNullOrEmpty(SysRef)? $"" : $"SysRef={SysRef}\\&")}" +
            $"{(!CostAllocation.HasValue ? "" : (withParents? $"CostAllocation={{{JobCostAllocation.ToStringUrlParameters(withParents)}}}\\&": $"CostAllocation={CostAllocation}\\&"))}" +
            $"{(!ItemCount.HasValue? $"" : $"ItemCount={ItemCount}\\&")}" +
            "" +
            "\"";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("\"", "").Replace("\"", "").Replace("\\&", "");
        }

        private Job  _JobJobFK;
        [ForeignKey("JobFK")]
        [InverseProperty("JobSoftwareDevelopmentFeesJobFKs")]
        public virtual Job JobJobFK
        {
            get  {  return (JobFK < 1 ? null : _JobJobFK ?? (_JobJobFK = DTO.Job_X($"SELECT * FROM tbJob WHERE EntryID = {JobFK}").FirstOrDefault()));  }
        }

        private Customer  _CustomerDeveloper;
        [ForeignKey("Developer")]
        [InverseProperty("JobSoftwareDevelopmentFeesDevelopers")]
        public virtual Customer CustomerDeveloper
        {
            get  {  return (Developer < 1 ? null : _CustomerDeveloper ?? (_CustomerDeveloper = DTO.Customer_X($"Entry_ID = {Developer}").FirstOrDefault()));  }
        }

        private Frequency  _FrequencyBillingFrequencyFK;
        [ForeignKey("BillingFrequencyFK")]
        [InverseProperty("JobSoftwareDevelopmentFeesBillingFrequencyFKs")]
        public virtual Frequency FrequencyBillingFrequencyFK
        {
            get  {  return ( BillingFrequencyFK == null ? null : _FrequencyBillingFrequencyFK ?? (_FrequencyBillingFrequencyFK = DTO.Frequency_X($"Entry_ID = {BillingFrequencyFK}").FirstOrDefault()));  }
        }

        private Currency  _CurrencyCurrencyFK;
        [ForeignKey("CurrencyFK")]
        [InverseProperty("JobSoftwareDevelopmentFeesCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get  {  return ( CurrencyFK == null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X($"Entry_ID = {CurrencyFK}").FirstOrDefault()));  }
        }

        private Job  _JobCostAllocation;
        [ForeignKey("CostAllocation")]
        [InverseProperty("JobSoftwareDevelopmentFeesCostAllocations")]
        public virtual Job JobCostAllocation
        {
            get  {  return (CostAllocation==null? null : _JobCostAllocation ?? (_JobCostAllocation = DTO.Job_X($"SELECT * FROM tbJob WHERE EntryID = {CostAllocation}").FirstOrDefault()));  }
        }

    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobSoftwareDevelopmentFees_Search
    {
        public string SysDataSP { private get; set; } = "[dbo].[par_tbJobSoftwareDevelopmentFees]";

        #if REPEAT // built in JobSoftwareDevelopmentFees_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? JobFK_1 { get; set; }
        public int? JobFK_2 { get; set; }
        public int? Developer_1 { get; set; }
        public int? Developer_2 { get; set; }
        public byte? TeamSize_1 { get; set; }
        public byte? TeamSize_2 { get; set; }
        public decimal? BillingRate_1 { get; set; }
        public decimal? BillingRate_2 { get; set; }
        public int? BillingFrequencyFK_1 { get; set; }
        public int? BillingFrequencyFK_2 { get; set; }
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public DateTime? TransDate_1 { get; set; }
        public DateTime? TransDate_2 { get; set; }
        public string Reference_1 { get; set; }
        public string Reference_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public int? CostAllocation_1 { get; set; }
        public int? CostAllocation_2 { get; set; }
        public int? ItemCount_1 { get; set; }
        public int? ItemCount_2 { get; set; }
        #endif

        public string Search()
        {
            return $"EXEC {SysDataSP} " +
            $"@EntryID_User = {Utils.GetSessionValue(Sessions.UserEntryID)} " +
            $",@Session_ID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
            $"{(!EntryID_1.HasValue? "" : $",@EntryID_1 = {Utils.valNull(EntryID_1.ToString(),true)}" )}" +
            $"{(!EntryID_2.HasValue? "" : $",@EntryID_2 = {Utils.valNull(EntryID_2.ToString(),true)}" )}" +
            $"{(!JobFK_1.HasValue ? "" : $",@JobFK_1 = {Utils.valNull(JobFK_1.ToString(),true)}" )}" +
            $"{(!JobFK_2.HasValue ? "" : $",@JobFK_2 = {Utils.valNull(JobFK_2.ToString(), true)}" )}" +
            $"{(!Developer_1.HasValue ? "" : $",@Developer_1 = {Utils.valNull(Developer_1.ToString(),true)}" )}" +
            $"{(!Developer_2.HasValue ? "" : $",@Developer_2 = {Utils.valNull(Developer_2.ToString(), true)}" )}" +
            $"{(!TeamSize_1.HasValue ? "" : $",@TeamSize_1 = {Utils.valNull(TeamSize_1.ToString(),true)}" )}" +
            $"{(!TeamSize_2.HasValue ? "" : $",@TeamSize_2 = {Utils.valNull(TeamSize_2.ToString(), true)}" )}" +
            $"{(!BillingRate_1.HasValue ? "" : $",@BillingRate_1 = {Utils.valNull(BillingRate_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)}" )}" +
            $"{(!BillingRate_2.HasValue ? "" : $",@BillingRate_2 = {Utils.valNull(BillingRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" )}" +
            $"{(!BillingFrequencyFK_1.HasValue ? "" : $",@BillingFrequencyFK_1 = {Utils.valNull(BillingFrequencyFK_1.ToString(),true)}" )}" +
            $"{(!BillingFrequencyFK_2.HasValue ? "" : $",@BillingFrequencyFK_2 = {Utils.valNull(BillingFrequencyFK_2.ToString(), true)}" )}" +
            $"{(!Amount_1.HasValue ? "" : $",@Amount_1 = {Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)}" )}" +
            $"{(!Amount_2.HasValue ? "" : $",@Amount_2 = {Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" )}" +
            $"{(!CurrencyFK_1.HasValue ? "" : $",@CurrencyFK_1 = {Utils.valNull(CurrencyFK_1.ToString(),true)}" )}" +
            $"{(!CurrencyFK_2.HasValue ? "" : $",@CurrencyFK_2 = {Utils.valNull(CurrencyFK_2.ToString(), true)}" )}" +
            $"{(!TransDate_1.HasValue ? "" : $",@TransDate_1 = {Utils.valNull(Utils.ToDateString(TransDate_1))}")}" +
            $"{(!TransDate_2.HasValue ? "" : $",@TransDate_2 = {Utils.valNull(Utils.ToDateString(TransDate_2))}")}" +
            $"{(Reference_1 == null ? "" : $",@Reference_1 = {Utils.valNull(Reference_1, false)}")}" +
            $"{(Notes_1 == null ? "" : $",@Notes_1 = {Utils.valNull(Notes_1, false)}")}" +
            $"{(!CostAllocation_1.HasValue ? "" : $",@CostAllocation_1 = {Utils.valNull(CostAllocation_1.ToString(),true)}" )}" +
            $"{(!CostAllocation_2.HasValue ? "" : $",@CostAllocation_2 = {Utils.valNull(CostAllocation_2.ToString(), true)}" )}" +
            $"{(!ItemCount_1.HasValue ? "" : $",@ItemCount_1 = {Utils.valNull(ItemCount_1.ToString(),true)}" )}" +
            $"{(!ItemCount_2.HasValue ? "" : $",@ItemCount_2 = {Utils.valNull(ItemCount_2.ToString(), true)}" )}" +
            "";
        }

    }
}
