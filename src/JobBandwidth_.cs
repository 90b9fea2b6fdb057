using System.Linq;
using System;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbJobBandwidth", Schema = "dbo")]
    public partial class JobBandwidth
    {
        public string _ModelName { get { return "Srv.JobBandwidth"; } }
        public string _TableName { get { return "tbJobBandwidth"; } }
        public string _SelectSQL { get { return "e8d85714-4bf6-4b43-9a79-ff6df8adc9f8"; } }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&", ", ").Replace("?", "").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&", ", ").Replace("?", "{").Replace("=", ": ").Replace("'", "\"").Replace("^", "}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
             + ("?")
             + (EntryID < 1 ? "" : "_EntryID=" + EntryID.ToString() + "")
             + (JobFK < 1 ? "" : (withParents ? "&_JobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "^" : "&_JobFK=" + JobFK.ToString() + ""))
             + (!NoncorporateFK.HasValue ? "" : (withParents ? "&_NoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "^" : "&_NoncorporateFK=" + NoncorporateFK.ToString() + ""))
             + (!EquipmentFK.HasValue ? "" : (withParents ? "&EquipmentFK=" + EquipmentEquipmentFK.ToStringUrlParameters(withParents) + "^" : "&EquipmentFK=" + EquipmentFK.ToString() + ""))
             + (!AddressLocationFK.HasValue ? "" : (withParents ? "&_AddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "^" : "&_AddressLocationFK=" + AddressLocationFK.ToString() + ""))
             + (ServiceProviderFK < 1 ? "" : (withParents ? "&_ServiceProviderFK=" + CustomerServiceProviderFK.ToStringUrlParameters(withParents) + "^" : "&_ServiceProviderFK=" + ServiceProviderFK.ToString() + ""))
             + (Amount == 0 ? "" : "&_Amount=" + Amount.ToString() + "")
             + (!CurrencyFK.HasValue ? "" : (withParents ? "&_CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "^" : "&_CurrencyFK=" + CurrencyFK.ToString() + ""))
             + ("&_TransDate=")
             + (TransDate.ToString())
             + ("&")
             + (string.IsNullOrEmpty(Reference) ? "_Reference" : "_Reference=" + Reference + "")
             + (string.IsNullOrEmpty(Notes) ? "" : "_Notes=" + Notes + "")
             + (!CreatedBy.HasValue ? "" : "_CreatedBy=" + CreatedBy.ToString() + "")
             + (!CreatedOn.HasValue ? "" : "_CreatedOn=" + CreatedOn.ToString() + "")
             + (!UpdatedBy.HasValue ? "" : "_UpdatedBy=" + UpdatedBy.ToString() + "")
             + (!UpdatedOn.HasValue ? "" : "_UpdatedOn=" + UpdatedOn.ToString() + "")
             + ("&_IsDeleted=")
             + (IsDeleted.ToString())
             + ("&_SysRowVersion=")
             + (SysRowVersion.ToString())
             + ("&")
             + (string.IsNullOrEmpty(SysRef) ? "_SysRef" : "_SysRef=" + SysRef + "")
             + (!BandWidthCapacityMB.HasValue ? "" : "_BandWidthCapacityMB=" + BandWidthCapacityMB.ToString() + "")
             + (!DataLimitGB.HasValue ? "" : "_DataLimitGB=" + DataLimitGB.ToString() + "")
             + (!CostAllocation.HasValue ? "" : (withParents ? "&_CostAllocation=" + JobCostAllocation.ToStringUrlParameters(withParents) + "^" : "&_CostAllocation=" + CostAllocation.ToString() + ""))
             + (!ItemCount.HasValue ? "" : "&_ItemCount=" + ItemCount.ToString() + "")
             + ("^");
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("^", "");
        }

        Job jobJobFK;
        [ForeignKey("JobFK")]
        [InverseProperty("JobBandwidthJobFKs")]
        public virtual Job JobJobFK
        {
            get { return JobFK < 1 ? null : jobJobFK ?? (jobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID= " + JobFK.ToString()).FirstOrDefault()); }
        }

        Noncorporate noncorporateNoncorporateFK;
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("JobBandwidthNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get { return NoncorporateFK == null ? null : noncorporateNoncorporateFK ?? (noncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID= " + NoncorporateFK.ToString()).FirstOrDefault()); }
        }

        Equipment equipmentEquipmentFK;
        [ForeignKey("EquipmentFK")]
        [InverseProperty("JobBandwidthEquipmentFKs")]
        public virtual Equipment EquipmentEquipmentFK
        {
            get { return EquipmentFK == null ? null : equipmentEquipmentFK ?? (equipmentEquipmentFK = DTO.Equipment_X("SELECT * FROM tbEquipment WHERE EntryID= " + EquipmentFK.ToString()).FirstOrDefault()); }
        }

        AddressLocation addressLocationAddressLocationFK;
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("JobBandwidthAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get { return AddressLocationFK == null ? null : addressLocationAddressLocationFK ?? (addressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID= " + AddressLocationFK.ToString()).FirstOrDefault()); }
        }

        Customer customerServiceProviderFK;
        [ForeignKey("ServiceProviderFK")]
        [InverseProperty("JobBandwidthServiceProviderFKs")]
        public virtual Customer CustomerServiceProviderFK
        {
            get { return ServiceProviderFK < 1 ? null : customerServiceProviderFK ?? (customerServiceProviderFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID= " + ServiceProviderFK.ToString()).FirstOrDefault()); }
        }

        Currency currencyCurrencyFK;
        [ForeignKey("CurrencyFK")]
        [InverseProperty("JobBandwidthCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get { return CurrencyFK == null ? null : currencyCurrencyFK ?? (currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID= " + CurrencyFK.ToString()).FirstOrDefault()); }
        }

        Job jobCostAllocation;
        [ForeignKey("CostAllocation")]
        [InverseProperty("JobBandwidthCostAllocations")]
        public virtual Job JobCostAllocation
        {
            get { return CostAllocation == null ? null : jobCostAllocation ?? (jobCostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID= " + CostAllocation.ToString()).FirstOrDefault()); }
        }


        public static string SysDataSP { private get; set; } = "wxbvvtwio9vuzc5z5x0nkmlj";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec "
            + JobBandwidth.SysDataSP
            + " 'ALL', "
            + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ","
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
            + ", "
            + Utils.valNull(search)
            + ", "
            + pageNo.ToString(CultureInfo.InvariantCulture)
            + ", "
            + pageSize.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "Exec "
            + JobBandwidth.SysDataSP
            + " 'FIRST', "
            + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ","
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
            + ", "
            + Utils.valNull(search)
            + ", "
            + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "Exec "
            + JobBandwidth.SysDataSP
            + " 'LAST', "
            + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ","
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
            + ", "
            + Utils.valNull(search)
            + ", "
            + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "Exec "
            + JobBandwidth.SysDataSP
            + " 'PREVIOUS', "
            + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ","
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
            + ", "
            + Utils.valNull(search)
            + ", "
            + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "Exec "
            + JobBandwidth.SysDataSP
            + " 'NEXT', "
            + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ","
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
            + ", "
            + Utils.valNull(search)
            + ", "
            + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }


        public DateTime? ActualTimeOfCompletionOn { get; set; }
        public int? AddressLocationFK { get; set; }
        public decimal Amount { get; set; }
        public int? BandWidthCapacityMB { get; set; }
        public string ContactNumber { get; set; }
        public int? CostAllocation { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        public int? CustomerServiceProviderSMCFK { get; set; }
        public DateTime? DateofInstallation { get; set; }
        public string Duration { get; set; }
        public int EntryID { get; set; }
        // Read by BusinessLogic.WsHeritageApi-JobBandwidth.cs; not columns of this table
        public string CurrentBandwidth { get; set; }
        public string NewBandwidth { get; set; }
        public int? EquipmentFK { get; set; }
        public DateTime? EstimatedTimeOfCompletionOn { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsOrder { get; set; }
        public int? ItemCount { get; set; }
        public int JobFK { get; set; }
        public int? NoncorporateFK { get; set; }
        public int? NoncorporateNoncorporateSMCFK { get; set; }
        public string Notes { get; set; }
        public string Reference { get; set; }
        public string RequestType { get; set; }
        public int ServiceProviderFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public DateTime TransDate { get; set; }
        public string TransactionType { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public decimal? DataLimitGB { get; set; }
    }

    public partial class JobBandwidth_Search
    {
        #if REPEAT // built in JobBandWidth_Search.cs
        public string SysDataSP { private get; set; } = "wxbvvtwio9vuzc5z5x0nkmlj";
        #endif
        public string Search()
        {
            return "Exec "
            + SysDataSP
            + " 'SEARCH', "
            + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ","
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
            + ", " + Utils.valNull(EntryID_1?.ToString(), true)
            + ", " + Utils.valNull(EntryID_2?.ToString(), true)
            + ", " + Utils.valNull(JobFK_1?.ToString(), true)
            + ", " + Utils.valNull(JobFK_2?.ToString(), true)
            + ", " + Utils.valNull(NoncorporateFK_1?.ToString(), true)
            + ", " + Utils.valNull(NoncorporateFK_2?.ToString(), true)
            + ", " + Utils.valNull(EquipmentFK_1?.ToString(), true)
            + ", " + Utils.valNull(EquipmentFK_2?.ToString(), true)
            + ", " + Utils.valNull(AddressLocationFK_1?.ToString(), true)
            + ", " + Utils.valNull(AddressLocationFK_2?.ToString(), true)
            + ", " + Utils.valNull(ServiceProviderFK_1?.ToString(), true)
            + ", " + Utils.valNull(ServiceProviderFK_2?.ToString(), true)
            + ", " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
            + ", " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
            + ", " + Utils.valNull(CurrencyFK_1?.ToString(), true)
            + ", " + Utils.valNull(CurrencyFK_2?.ToString(), true)
            + ", " + Utils.valNull(Utils.ToDateString(TransDate_1))
            + ", " + Utils.valNull(Utils.ToDateString(TransDate_2))
            + ", " + Utils.valNull(Reference_1, false)
            + ", " + Utils.valNull(Notes_1, false)
            + ", " + Utils.valNull(BandWidthCapacityMB_1?.ToString(), true)
            + ", " + Utils.valNull(BandWidthCapacityMB_2?.ToString(), true)
            + ", " + Utils.valNull(DataLimitGB_1?.ToString(), true)
            + ", " + Utils.valNull(DataLimitGB_2?.ToString(), true)
            + ", " + Utils.valNull(CostAllocation_1?.ToString(), true)
            + ", " + Utils.valNull(CostAllocation_2?.ToString(), true)
            + ", " + Utils.valNull(ItemCount_1?.ToString(), true)
            + ", " + Utils.valNull(ItemCount_2?.ToString(), true)
            + "";
        }
    }
}
