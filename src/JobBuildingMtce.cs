using System.Linq;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [Table("tbJobBuildingMtce", Schema = "dbo")]
    public class JobBuildingMtce
    {
        # region Attributes
        public int EntryID { get; set; }
        public int JobFK { get; set; }
        public int AddressLocationFK { get; set; }
        public int MaintenanceTypeFK { get; set; }
        public int ServiceProviderFK { get; set; }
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

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public JobBuildingMtce() { }

        public string _ModelName { get { return "JobBuildingMtce"; } }

        public string _TableName { get { return "tbJobBuildingMtce"; } }

        public string _SelectSQL { get { return "EntryID, JobFK, AddressLocationFK, MaintenanceTypeFK, ServiceProviderFK, Amount, CurrencyFK, TransDate, Reference, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef, CostAllocation, ItemCount"; } }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", ";").Replace("&", ",").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", ";").Replace("&", ",").Replace("'", "''").Replace("[", "(").Replace("]", ")");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
            (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") +
            (this.JobFK < 1 ? "" : withParents ? "JobFK_" + this.JobJobFK.ToStringUrlParameters(withParents) + "&" : "JobFK=" + this.JobFK.ToString() + "&") +
            (this.AddressLocationFK < 1 ? "" : withParents ? "AddressLocationFK_" + this.AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "AddressLocationFK=" + this.AddressLocationFK.ToString() + "&") +
            (this.MaintenanceTypeFK < 1 ? "" : withParents ? "MaintenanceTypeFK_" + this.MaintenanceTypeMaintenanceTypeFK.ToStringUrlParameters(withParents) + "&" : "MaintenanceTypeFK=" + this.MaintenanceTypeFK.ToString() + "&") +
            (this.ServiceProviderFK < 1 ? "" : withParents ? "ServiceProviderFK_" + this.CustomerServiceProviderFK.ToStringUrlParameters(withParents) + "&" : "ServiceProviderFK=" + this.ServiceProviderFK.ToString() + "&") +
            (this.Amount == 0 ? "" : "Amount=" + this.Amount.ToString() + "&") +
            (!this.CurrencyFK.HasValue ? "" : withParents ? "CurrencyFK_" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + this.CurrencyFK.ToString() + "&") +
            "TransDate=" + this.TransDate.ToString() + "&" +
            (string.IsNullOrEmpty(this.Reference) ? "" : "Reference=" + this.Reference + "&") +
            (string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&") +
            (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
            (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
            (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
            (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
            "IsDeleted=" + this.IsDeleted.ToString() + "&" +
            "SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
            (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") +
            (!this.CostAllocation.HasValue ? "" : withParents ? "CostAllocation_" + this.JobCostAllocation.ToStringUrlParameters(withParents) + "&" : "CostAllocation=" + this.CostAllocation.ToString() + "&") +
            (!this.ItemCount.HasValue ? "" : "ItemCount=" + this.ItemCount.ToString() + "&") +
            "";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        [InverseProperty("JobBuildingMtceJobFKs")]
        [ForeignKey("JobFK")]
        public virtual Job JobJobFK { get { return this.JobFK < 1 ? null : this.__JobJobFK ?? (this.__JobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + this.JobFK.ToString()).FirstOrDefault()); } }
        private Job __JobJobFK;

        [InverseProperty("JobBuildingMtceAddressLocationFKs")]
        [ForeignKey("AddressLocationFK")]
        public virtual AddressLocation AddressLocationAddressLocationFK { get { return this.AddressLocationFK < 1 ? null : this.__AddressLocationAddressLocationFK ?? (this.__AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + this.AddressLocationFK.ToString()).FirstOrDefault()); } }
        private AddressLocation __AddressLocationAddressLocationFK;

        [InverseProperty("JobBuildingMtceMaintenanceTypeFKs")]
        [ForeignKey("MaintenanceTypeFK")]
        public virtual MaintenanceType MaintenanceTypeMaintenanceTypeFK { get { return this.MaintenanceTypeFK < 1 ? null : this.__MaintenanceTypeMaintenanceTypeFK ?? (this.__MaintenanceTypeMaintenanceTypeFK = DTO.MaintenanceType_X("SELECT * FROM tbMaintenanceType WHERE EntryID = " + this.MaintenanceTypeFK.ToString()).FirstOrDefault()); } }
        private MaintenanceType __MaintenanceTypeMaintenanceTypeFK;

        [InverseProperty("JobBuildingMtceServiceProviderFKs")]
        [ForeignKey("ServiceProviderFK")]
        public virtual Customer CustomerServiceProviderFK { get { return this.ServiceProviderFK < 1 ? null : this.__CustomerServiceProviderFK ?? (this.__CustomerServiceProviderFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.ServiceProviderFK.ToString()).FirstOrDefault()); } }
        private Customer __CustomerServiceProviderFK;

        [InverseProperty("JobBuildingMtceCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK { get { return !this.CurrencyFK.HasValue ? null : this.__CurrencyCurrencyFK ?? (this.__CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).FirstOrDefault()); } }
        private Currency __CurrencyCurrencyFK;

        [InverseProperty("JobBuildingMtceCostAllocations")]
        [ForeignKey("CostAllocation")]
        public virtual Job JobCostAllocation { get { return !this.CostAllocation.HasValue ? null : this.__JobCostAllocation ?? (this.__JobCostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + this.CostAllocation.ToString()).FirstOrDefault()); } }
        private Job __JobCostAllocation;

        # endregion // Attributes

        # region SP
        private static string __SysDataSP = "DC.Erp_JobBuildingMtce";
        public static string SysDataSP { private get { return __SysDataSP; } set { __SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "Exec " + JobBuildingMtce.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowFirst(int id, string search = "") { return "Exec " + JobBuildingMtce.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@RowFirstEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowLast(int id, string search = "") { return "Exec " + JobBuildingMtce.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@RowLastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowPrevious(int id, string search = "") { return "Exec " + JobBuildingMtce.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@RowPreviousEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowNext(int id, string search = "") { return "Exec " + JobBuildingMtce.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@RowNextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        # endregion  SP
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobBuildingMtce_Search
    {
        # region Attributes
        #if REPEAT // built in JobBuildingMtce_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? JobFK_1 { get; set; }
        public int? JobFK_2 { get; set; }
        public int? AddressLocationFK_1 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public int? MaintenanceTypeFK_1 { get; set; }
        public int? MaintenanceTypeFK_2 { get; set; }
        public int? ServiceProviderFK_1 { get; set; }
        public int? ServiceProviderFK_2 { get; set; }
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

        private string __SysDataSP = "DC.Erp_JobBuildingMtce";
        #if REPEAT // built in JobBuildingMtce_Search.cs
        public string SysDataSP { private get { return __SysDataSP; } set { __SysDataSP = value; } }
        #endif
        # endregion // Attributes

        # region SP
        public string Search()
        {
            return "Exec " + this.SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
            (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (!JobFK_1.HasValue ? "" : ",@JobFK_1=" + Utils.valNull(JobFK_1.ToString(), true)) +
            (!JobFK_2.HasValue ? "" : ",@JobFK_2=" + Utils.valNull(JobFK_2.ToString(), true)) +
            (!AddressLocationFK_1.HasValue ? "" : ",@AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true)) +
            (!AddressLocationFK_2.HasValue ? "" : ",@AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true)) +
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
            (!ItemCount_2.HasValue ? "" : ",@ItemCount_2=" + Utils.valNull(ItemCount_2.ToString(), true)) +
            "";
        }

        # endregion  SP
    }
}
