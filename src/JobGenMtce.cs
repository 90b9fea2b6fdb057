using System.Linq;
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbJobGenMtce", Schema = "dbo")]
    public partial class JobGenMtce
    {
        private Job _jobJobFK;
        private PowerGenerator _powerGeneratorPowerGeneratorFK;
        private AddressLocation _addressLocationAddressLocationFK;
        private MaintenanceType _maintenanceTypeMaintenanceTypeFK;
        private Customer _customerServiceProviderFK;
        private Currency _currencyCurrencyFK;
        private Job _jobCostAllocation;

        public JobGenMtce()
        {
        }

        public string _ModelName { get { return "JobGenMtce"; } }
        public string _TableName { get { return "tbJobGenMtce"; } }
        public string _SelectSQL
        {
            get
            {
                return
                    "tbEntryJobGenMtce.ID [EntryID], tbJobGenMtce.JobFK, tbJobGenMtce.PowerGeneratorFK, tbJobGenMtce.AddressLocationFK, E.18275 [UsageReading], tbJobGenMtce.MaintenanceTypeFK" +
                    ", tbJobGenMtce.ServiceProviderFK, E.14552 [Amount], tbJobGenMtce.CurrencyFK, tbJobGenMtce.TransDate, CONVERT(varchar, tbJobGenMtce.TransDate, 106) [TransDateDisplay|y]" +
                    ", tbJobGenMtce.Reference, tbJobGenMtce.Notes, tbJobGenMtce.CreatedBy, tbJobGenMtce.CreatedOn, CONVERT(varchar, tbJobGenMtce.CreatedOn, 106) [CreatedOnDisplay|y]" +
                    ", tbJobGenMtce.UpdatedBy, tbJobGenMtce.UpdatedOn, CONVERT(varchar, tbJobGenMtce.UpdatedOn, 106) [UpdatedOnDisplay|y], tbJobGenMtce.SysRef" +
                    ", tbJobGenMtce.IsDeleted, tbJobGenMtce.SysOrgFK, tbJobGenMtce.SysRowVersion, tbJobGenMtce.CostAllocation, tbJobGenMtce.ItemCount";
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters()
                    .Replace("~/Home/", "")
                    .Replace("i/jobgenmtce/", "")
                    .Replace("-GET", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                    .Replace("~/Home/", "")
                    .Replace("i/jobgenmtce/", "")
                    .Replace("d1=", "\"d1\":\"-1\",\"AddressLocationFK1\":\"-1\",\"MaintenanceTypeFK1\":\"-1\",\"CurrencyFK1\":\"-1\",\"JobFK1\":\"-1\",\"PowerGeneratorFK1\":\"-1\",")
                    .Replace("ServiceProviderFK1=", "\"ServiceProviderFK1\":\"0\",\"CustomerFK1\":\"-1\",\"CustomerFK\":")
                    .Replace("CostAllocation1=","\"CostAllocation1\":\"0\",\"JobFK\":");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "~/Home/i/jobgenmtce/Details" +
                    "/d1=" + (EntryID < 1 ? "" : EntryID.ToString() + "/") +
                    (JobFK < 1 ? "" : (withParents ? "?JobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "&" : "?JobFK=" + JobFK.ToString() + "/")) +
                    (PowerGeneratorFK < 1 ? "" : (withParents ? "?PowerGeneratorPowerGeneratorFK=" + PowerGeneratorPowerGeneratorFK.ToStringUrlParameters(withParents) + "&" : "?PowerGeneratorFK=" + PowerGeneratorFK.ToString() + "/")) +
                    (AddressLocationFK < 1 ? "" : (withParents ? "?AddressLocationAddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "?AddressLocationFK=" + AddressLocationFK.ToString() + "/")) +
                    (UsageReading == null ? "" : "?UsageReading=" + UsageReading.ToString() + "/") +
                    (MaintenanceTypeFK < 1 ? "" : (withParents ? "?MaintenanceTypeMaintenanceTypeFK=" + MaintenanceTypeMaintenanceTypeFK.ToStringUrlParameters(withParents) + "&" : "?MaintenanceTypeFK=" + MaintenanceTypeFK.ToString() + "/")) +
                    (ServiceProviderFK < 1 ? "" : (withParents ? "?CustomerServiceProviderFK=" + CustomerServiceProviderFK.ToStringUrlParameters(withParents) + "&" : "?ServiceProviderFK=" + ServiceProviderFK.ToString() + "/")) +
                    (Amount == 0 ? "" : "?Amount=" + Amount.ToString() + "/") +
                    (CurrencyFK == null ? "" : (withParents ? "?CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "?CurrencyFK=" + CurrencyFK.ToString() + "/")) +
                    "?TransDate=" + (TransDate.ToString()) + "/" +
                    (string.IsNullOrEmpty(Reference) ? "" : "?Reference=" + Reference + "/") +
                    (string.IsNullOrEmpty(Notes) ? "" : "?Notes=" + Notes + "/") +
                    (CreatedBy == null ? "" : "?CreatedBy=" + CreatedBy.ToString() + "/") +
                    (CreatedOn == null ? "" : "?CreatedOn=" + CreatedOn.ToString() + "/") +
                    (UpdatedBy == null ? "" : "?UpdatedBy=" + UpdatedBy.ToString() + "/") +
                    (UpdatedOn == null ? "" : "?UpdatedOn=" + UpdatedOn.ToString() + "/") +
                    "?IsDeleted=" + (IsDeleted.ToString()) + "/" +
                    "?SysRowVersion=" + SysRowVersion.ToString() + "/" +
                    (string.IsNullOrEmpty(SysRef) ? "" : "?SysRef=" + SysRef + "/") +
                    (CostAllocation == null ? "" : (withParents ? "?JobCostAllocation=" + JobCostAllocation.ToStringUrlParameters(withParents) + "&" : "?CostAllocation=" + CostAllocation.ToString() + "/")) +
                    (ItemCount == null ? "" : "?ItemCount=" + ItemCount.ToString() + "/") + "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                    .Replace("~/Home/", "")
                    .Replace("i/jobgenmtce/", "")
                    .Replace("/", "");
        }
        

        [ForeignKey("JobFK")]
        [InverseProperty("JobGenMtceJobFKs")]
        public virtual Job JobJobFK
        {
            get { return JobFK < 1 ? null : _jobJobFK == null ? _jobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + JobFK.ToString()).FirstOrDefault() : _jobJobFK; }
        }

        [ForeignKey("PowerGeneratorFK")]
        [InverseProperty("JobGenMtcePowerGeneratorFKs")]
        public virtual PowerGenerator PowerGeneratorPowerGeneratorFK
        {
            get { return PowerGeneratorFK < 1 ? null : _powerGeneratorPowerGeneratorFK == null ? _powerGeneratorPowerGeneratorFK = DTO.PowerGenerator_X("SELECT * FROM tbPowerGenerator WHERE EntryID = " + PowerGeneratorFK.ToString()).FirstOrDefault() : _powerGeneratorPowerGeneratorFK; }
        }

        [ForeignKey("AddressLocationFK")]
        [InverseProperty("JobGenMtceAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get { return AddressLocationFK < 1 ? null : _addressLocationAddressLocationFK == null ? _addressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + AddressLocationFK.ToString()).FirstOrDefault() : _addressLocationAddressLocationFK; }
        }

        [ForeignKey("MaintenanceTypeFK")]
        [InverseProperty("JobGenMtceMaintenanceTypeFKs")]
        public virtual MaintenanceType MaintenanceTypeMaintenanceTypeFK
        {
            get { return MaintenanceTypeFK < 1 ? null : _maintenanceTypeMaintenanceTypeFK == null ? _maintenanceTypeMaintenanceTypeFK = DTO.MaintenanceType_X("SELECT * FROM tbMaintenanceType WHERE EntryID = " + MaintenanceTypeFK.ToString()).FirstOrDefault() : _maintenanceTypeMaintenanceTypeFK; }
        }

        [ForeignKey("ServiceProviderFK")]
        [InverseProperty("JobGenMtceServiceProviderFKs")]
        public virtual Customer CustomerServiceProviderFK
        {
            get { return ServiceProviderFK < 1 ? null : _customerServiceProviderFK == null ? _customerServiceProviderFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + ServiceProviderFK.ToString()).FirstOrDefault() : _customerServiceProviderFK; }
        }

        [ForeignKey("CurrencyFK")]
        [InverseProperty("JobGenMtceCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get { return CurrencyFK == null ? null : _currencyCurrencyFK == null ? _currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault() : _currencyCurrencyFK; }
        }

        [ForeignKey("CostAllocation")]
        [InverseProperty("JobGenMtceCostAllocations")]
        public virtual Job JobCostAllocation
        {
            get { return CostAllocation == null ? null : _jobCostAllocation == null ? _jobCostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + CostAllocation.ToString()).FirstOrDefault() : _jobCostAllocation; }
        }

        #region Stored Procedure Reference

        private static string _sysDataSP = "sysDataSp_Mtce";
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ", @PgNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PgSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ", @StringID=|FIRST|25|" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ", @StringID=|LAST|25|" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ", @StringID=|PREVIOUS|25|" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ", @StringID=|NEXT|25|" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
        public int AddressLocationFK { get; set; }
        public decimal Amount { get; set; }
        public int? CostAllocation { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int? ItemCount { get; set; }
        public int JobFK { get; set; }
        public int MaintenanceTypeFK { get; set; }
        public string Notes { get; set; }
        public int PowerGeneratorFK { get; set; }
        public string Reference { get; set; }
        public int ServiceProviderFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public DateTime TransDate { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public decimal? UsageReading { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobGenMtce_Search
    {
        public JobGenMtce_Search()
        {
        }

        private string _sysDataSP = "sysDataSp_Mtce";
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        #if REPEAT // built in JobGenMtce_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                    (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                    (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                    (!JobFK_1.HasValue ? "" : ",@JobFK_1=" + Utils.valNull(JobFK_1.ToString(), true)) +
                    (!JobFK_2.HasValue ? "" : ",@JobFK_2=" + Utils.valNull(JobFK_2.ToString(), true)) +
                    (!PowerGeneratorFK_1.HasValue ? "" : ",@PowerGeneratorFK_1=" + Utils.valNull(PowerGeneratorFK_1.ToString(), true)) +
                    (!PowerGeneratorFK_2.HasValue ? "" : ",@PowerGeneratorFK_2=" + Utils.valNull(PowerGeneratorFK_2.ToString(), true)) +
                    (!AddressLocationFK_1.HasValue ? "" : ",@AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true)) +
                    (!AddressLocationFK_2.HasValue ? "" : ",@AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true)) +
                    (!UsageReading_1.HasValue ? "" : ",@UsageReading_1=" + Utils.valNull(UsageReading_1.ToString(), true)) +
                    (!UsageReading_2.HasValue ? "" : ",@UsageReading_2=" + Utils.valNull(UsageReading_2.ToString(), true)) +
                    (!MaintenanceTypeFK_1.HasValue ? "" : ",@MaintenanceTypeFK_1=" + Utils.valNull(MaintenanceTypeFK_1.ToString(), true)) +
                    (!MaintenanceTypeFK_2.HasValue ? "" : ",@MaintenanceTypeFK_2=" + Utils.valNull(MaintenanceTypeFK_2.ToString(), true)) +
                    (!ServiceProviderFK_1.HasValue ? "" : ",@ServiceProviderFK_1=" + Utils.valNull(ServiceProviderFK_1.ToString(), true)) +
                    (!ServiceProviderFK_2.HasValue ? "" : ",@ServiceProviderFK_2=" + Utils.valNull(ServiceProviderFK_2.ToString(), true)) +
                    (!Amount_1.HasValue ? "" : ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    (!Amount_2.HasValue ? "" : ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    (!CurrencyFK_1.HasValue ? "" : ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true)) +
                    (!CurrencyFK_2.HasValue ? "" : ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true)) +
                    (!TransDate_1.HasValue ? "" : ",@TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1))) +
                    (!TransDate_2.HasValue ? "" : ",@TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2))) +
                    (Reference_1 == null ? "" : ",@Reference_1=" + Utils.valNull(Reference_1, false)) +
                    (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false)) +
                    (!CostAllocation_1.HasValue ? "" : ",@CostAllocation_1=" + Utils.valNull(CostAllocation_1.ToString(), true)) +
                    (!CostAllocation_2.HasValue ? "" : ",@CostAllocation_2=" + Utils.valNull(CostAllocation_2.ToString(), true)) +
                    (!ItemCount_1.HasValue ? "" : ",@ItemCount_1=" + Utils.valNull(ItemCount_1.ToString(), true)) +
                    (!ItemCount_2.HasValue ? "" : ",@ItemCount_2=" + Utils.valNull(ItemCount_2.ToString(), true));
        }
        #endif
    }
}
