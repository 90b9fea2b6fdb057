using System.Globalization;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
	
namespace ErpWeb.Services.Models {
	public partial class JobAuditFees_Search
	{
		public JobAuditFees_Search() {}
		
        #if REPEAT // built in JobAuditFees_Search.Criteria.cs
        private string _SysDataSP = @"sysdata_s";
        #endif
        #if REPEAT // built in JobAuditFees_Search.Criteria.cs
		public string SysDataSP {
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
        #endif
		
		#if REPEAT // built in JobAuditFees_Search.Criteria.cs
		public string Search() {
			return 
				$@"EXEC {SysDataSP} 18, '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"-1")}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"-1")}'" + 
				$@"{(!this.EntryID_1.HasValue ? "" : @", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))}" + 
				$@"{(!this.EntryID_2.HasValue ? "" : @", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))}" + 
				$@"{(!this.JobFK_1.HasValue ? "" : @", @JobFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.JobFK_1.ToString(), true))}" + 
				$@"{(!this.JobFK_2.HasValue ? "" : @", @JobFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.JobFK_2.ToString(), true))}" + 
				$@"{(!this.Auditors_1.HasValue ? "" : @", @Auditors_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.Auditors_1.ToString(), true))}" + 
				$@"{(!this.Auditors_2.HasValue ? "" : @", @Auditors_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.Auditors_2.ToString(), true))}" + 
				$@"{(!this.TeamSize_1.HasValue ? "" : @", @TeamSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.TeamSize_1.ToString(), true))}" + 
				$@"{(!this.TeamSize_2.HasValue ? "" : @", @TeamSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.TeamSize_2.ToString(), true))}" + 
				$@"{(!this.FinancialAuditFK_1.HasValue ? "" : @", @FinancialAuditFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.FinancialAuditFK_1.ToString(), true))}" + 
				$@"{(!this.FinancialAuditFK_2.HasValue ? "" : @", @FinancialAuditFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.FinancialAuditFK_2.ToString(), true))}" + 
				$@"{(!this.BillingRate_1.HasValue ? "" : @", @BillingRate_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.BillingRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" + 
				$@"{(!this.BillingRate_2.HasValue ? "" : @", @BillingRate_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.BillingRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" + 
				$@"{(!this.BillingFrequencyFK_1.HasValue ? "" : @", @BillingFrequencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.BillingFrequencyFK_1.ToString(), true))}" + 
				$@"{(!this.BillingFrequencyFK_2.HasValue ? "" : @", @BillingFrequencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.BillingFrequencyFK_2.ToString(), true))}" + 
				$@"{(!this.Amount_1.HasValue ? "" : @", @Amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" + 
				$@"{(!this.Amount_2.HasValue ? "" : @", @Amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" + 
				$@"{(!this.CurrencyFK_1.HasValue ? "" : @", @CurrencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_1.ToString(), true))}" + 
				$@"{(!this.CurrencyFK_2.HasValue ? "" : @", @CurrencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_2.ToString(), true))}" + 
				$@"{(!this.TransDate_1.HasValue ? "" : @", @TransDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.TransDate_1)))}" + 
				$@"{(!this.TransDate_2.HasValue ? "" : @", @TransDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.TransDate_2)))}" + 
				$@"{(this.Reference_1 == null ? "" : @", @Reference_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.Reference_1, false))}" + 
				$@"{(this.Notes_1 == null ? "" : @", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false))}" + 
				$@"{(!this.CostAllocation_1.HasValue ? "" : @", @CostAllocation_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.CostAllocation_1.ToString(), true))}" + 
				$@"{(!this.CostAllocation_2.HasValue ? "" : @", @CostAllocation_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.CostAllocation_2.ToString(), true))}" + 
				$@"{(!this.ItemCount_1.HasValue ? "" : @", @ItemCount_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ItemCount_1.ToString(), true))}" + 
				$@"{(!this.ItemCount_2.HasValue ? "" : @", @ItemCount_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.ItemCount_2.ToString(), true))}" + 
				"";
		}
		#endif
		
	}
}
