using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbJobFuelSupply", Schema = "dbo")]
    public class JobFuelSupply
    {

        public JobFuelSupply()
        {
        }

        public String _ModelName { get { return "JobFuelSupply"; } }
        public String _TableName { get { return "tbJobFuelSupply"; } }
        public String _SelectSQL { get { return "SELECT * FROM tbJobFuelSupply WHERE (1 = 1)"; } }

        public override String ToString()
        {
            String urlParam = this.ToStringUrlParameters(false).Replace("&amp;", "&").Replace("&lt;", "<").Replace("&", "");
            return urlParam;
        }

        public String ToStringJson(bool withParents = true)
        {
            String urlParam = this.ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&lt;", "<")
                                                                     .Replace("\"", "&dq;")
                                                                     .Replace("'", "&sq;")
                                                                     .Replace(",", "&comma;");
            return urlParam;
        }

        public String ToStringUrlParameters(bool withParents = false)
        {
            String urlParams = "<";

            urlParams += "&EntryID=" + (this.EntryID < 1 ? "0" : this.EntryID.ToString()) + "&";
            urlParams += (this.JobFK < 1 ? "" : withParents ? "&JobFK=" + this.JobJobFK.ToStringUrlParameters(withParents) + "&" : "&JobFK=" + this.JobFK.ToString() + "&");
            urlParams += (this.FuelTypeFK < 1 ? "" : withParents ? "&FuelTypeFK=" + this.FuelTypeFuelTypeFK.ToStringUrlParameters(withParents) + "&" : "&FuelTypeFK=" + this.FuelTypeFK.ToString() + "&");
            urlParams += "&Quantity=" + (this.Quantity < 1 ? "" : this.Quantity.ToString() + "&");
            urlParams += (this.UnitsOfMeasureFK < 1 ? "" : withParents ? "&UnitsOfMeasureFK=" + this.UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "&" : "&UnitsOfMeasureFK=" + this.UnitsOfMeasureFK.ToString() + "&");
            urlParams += (this.SupplierFK < 1 ? "" : withParents ? "&SupplierFK=" + this.CustomerSupplierFK.ToStringUrlParameters(withParents) + "&" : "&SupplierFK=" + this.SupplierFK.ToString() + "&");
            urlParams += (this.AddressLocationFK < 1 ? "" : withParents ? "&AddressLocationFK=" + this.AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "&AddressLocationFK=" + this.AddressLocationFK.ToString() + "&");
            urlParams += "&Amount=" + (this.Amount == decimal.Zero ? "" : this.Amount.ToString() + "&");
            urlParams += (this.CurrencyFK == null ? "" : withParents ? "&CurrencyFK=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "&CurrencyFK=" + this.CurrencyFK.ToString() + "&");
            urlParams += "&TransDate=" + this.TransDate + "&";
            urlParams += "&Reference=" + (String.IsNullOrEmpty(this.Reference) ? "NULL" : this.Reference + "&");
            urlParams += "&Notes=" + (String.IsNullOrEmpty(this.Notes) ? "NULL" : this.Notes + "&");
            urlParams += "&CreatedBy=" + (this.CreatedBy == null ? "NULL" : this.CreatedBy.ToString() + "&");
            urlParams += "&CreatedOn=" + (this.CreatedOn == null ? "NULL" : this.CreatedOn.ToString() + "&");
            urlParams += "&UpdatedBy=" + (this.UpdatedBy == null ? "NULL" : this.UpdatedBy.ToString() + "&");
            urlParams += "&UpdatedOn=" + (this.UpdatedOn == null ? "NULL" : this.UpdatedOn.ToString() + "&");
            urlParams += "&IsDeleted=" + this.IsDeleted + "&";
            urlParams += "&SysRowVersion=" + this.SysRowVersion + "&";
            urlParams += "&SysRef=" + (String.IsNullOrEmpty(this.SysRef) ? "NULL" : this.SysRef + "&");
            urlParams += (this.CostAllocation == null ? "" : withParents ? "&CostAllocation=" + this.JobCostAllocation.ToStringUrlParameters(withParents) + "&" : "&CostAllocation=" + this.CostAllocation.ToString() + "&");
            urlParams += "&ItemCount=" + (this.ItemCount == null ? "NULL" : this.ItemCount.ToString() + "&");
            urlParams += "&dummy=dummy";
            return urlParams;
        }

        public String ToStringUrl()
        {
            String urlParam = this.ToStringUrlParameters(false).Replace("<", "").Replace("&dummy=dummy", "").Replace("&", "");
            return urlParam;
        }

        public int EntryID { get; set; }
        public int JobFK { get; set; }
        public int FuelTypeFK { get; set; }
        public int Quantity { get; set; }
        public int UnitsOfMeasureFK { get; set; }
        public int SupplierFK { get; set; }
        public int AddressLocationFK { get; set; }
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

        private Job JobJobFK_m;
        private FuelType FuelTypeFuelTypeFK_m;
        private UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK_m;
        private Customer CustomerSupplierFK_m;
        private AddressLocation AddressLocationAddressLocationFK_m;
        private Currency CurrencyCurrencyFK_m;
        private Job JobCostAllocation_m;

        [ForeignKey("JobFK")]
        [InverseProperty("JobFuelSupplyJobFKs")]
        public virtual Job JobJobFK
        {
            get
            {
                return JobFK < 1 ? null : this.JobJobFK_m ?? (this.JobJobFK_m = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + JobFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("FuelTypeFK")]
        [InverseProperty("JobFuelSupplyFuelTypeFKs")]
        public virtual FuelType FuelTypeFuelTypeFK
        {
            get
            {
                return FuelTypeFK < 1 ? null : this.FuelTypeFuelTypeFK_m ?? (this.FuelTypeFuelTypeFK_m = DTO.FuelType_X("SELECT * FROM tbFuelType WHERE EntryID=" + FuelTypeFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("UnitsOfMeasureFK")]
        [InverseProperty("JobFuelSupplyUnitsOfMeasureFKs")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK
        {
            get
            {
                return UnitsOfMeasureFK < 1 ? null : this.UnitsOfMeasureUnitsOfMeasureFK_m ?? (this.UnitsOfMeasureUnitsOfMeasureFK_m = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID=" + UnitsOfMeasureFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("SupplierFK")]
        [InverseProperty("JobFuelSupplySupplierFKs")]
        public virtual Customer CustomerSupplierFK
        {
            get
            {
                return SupplierFK < 1 ? null : this.CustomerSupplierFK_m ?? (this.CustomerSupplierFK_m = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + SupplierFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("AddressLocationFK")]
        [InverseProperty("JobFuelSupplyAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                return AddressLocationFK < 1 ? null : this.AddressLocationAddressLocationFK_m ?? (this.AddressLocationAddressLocationFK_m = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + AddressLocationFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("CurrencyFK")]
        [InverseProperty("JobFuelSupplyCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                return !CurrencyFK.HasValue ? null : this.CurrencyCurrencyFK_m ?? (this.CurrencyCurrencyFK_m = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("CostAllocation")]
        [InverseProperty("JobFuelSupplyCostAllocations")]
        public virtual Job JobCostAllocation
        {
            get
            {
                return !CostAllocation.HasValue ? null : this.JobCostAllocation_m ?? (this.JobCostAllocation_m = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + CostAllocation.ToString()).FirstOrDefault());
            }
        }

        private static String _SysDataSP = "dbo.usp_sys_GetEntityList"; public static String SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25) { return "exec " + JobFuelSupply.SysDataSP + " @EntryUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @CommandText = " + Utils.valNull(search) + ", @PageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static String RowFirst(int id, String search = "") { return "exec " + JobFuelSupply.SysDataSP + " @EntryUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @CommandText = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static String RowLast(int id, String search = "") { return "exec " + JobFuelSupply.SysDataSP + " @EntryUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @CommandText = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static String RowPrevious(int id, String search = "") { return "exec " + JobFuelSupply.SysDataSP + " @EntryUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @CommandText = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static String RowNext(int id, String search = "") { return "exec " + JobFuelSupply.SysDataSP + " @EntryUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @CommandText = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

    }

    public partial class JobFuelSupply_Search
    {
        #if REPEAT // built in JobFuelSupply_Search.cs
        public int? EntryID_1 { get; set; }
        public int? JobFK_1 { get; set; }
        public int? FuelTypeFK_1 { get; set; }
        public int? Quantity_1 { get; set; }
        public int? UnitsOfMeasureFK_1 { get; set; }
        public int? SupplierFK_1 { get; set; }
        public int? AddressLocationFK_1 { get; set; }
        public decimal? Amount_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public DateTime? TransDate_1 { get; set; }
        public string Reference_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? CostAllocation_1 { get; set; }
        public int? ItemCount_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? JobFK_2 { get; set; }
        public int? FuelTypeFK_2 { get; set; }
        public int? Quantity_2 { get; set; }
        public int? UnitsOfMeasureFK_2 { get; set; }
        public int? SupplierFK_2 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public decimal? Amount_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public DateTime? TransDate_2 { get; set; }
        public string Reference_2 { get; set; }
        public string Notes_2 { get; set; }
        public int? CostAllocation_2 { get; set; }
        public int? ItemCount_2 { get; set; }
        #endif


        private String _SysDataSP = "dbo.usp_sys_GetEntityList"; public String SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #if REPEAT // built in JobFuelSupply_Search.cs
        public String Search()
        {
            return "exec " + this.SysDataSP + " @EntryUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                                            + ", @SessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                    + (!this.EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true))
                    + (!this.EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true))
                    + (!this.JobFK_1.HasValue ? "" : ", @JobFK_1 = " + Utils.valNull(this.JobFK_1.ToString(), true))
                    + (!this.JobFK_2.HasValue ? "" : ", @JobFK_2 = " + Utils.valNull(this.JobFK_2.ToString(), true))
                    + (!this.FuelTypeFK_1.HasValue ? "" : ", @FuelTypeFK_1 = " + Utils.valNull(this.FuelTypeFK_1.ToString(), true))
                    + (!this.FuelTypeFK_2.HasValue ? "" : ", @FuelTypeFK_2 = " + Utils.valNull(this.FuelTypeFK_2.ToString(), true))
                    + (!this.Quantity_1.HasValue ? "" : ", @Quantity_1 = " + Utils.valNull(this.Quantity_1.ToString(), true))
                    + (!this.Quantity_2.HasValue ? "" : ", @Quantity_2 = " + Utils.valNull(this.Quantity_2.ToString(), true))
                    + (!this.UnitsOfMeasureFK_1.HasValue ? "" : ", @UnitsOfMeasureFK_1 = " + Utils.valNull(this.UnitsOfMeasureFK_1.ToString(), true))
                    + (!this.UnitsOfMeasureFK_2.HasValue ? "" : ", @UnitsOfMeasureFK_2 = " + Utils.valNull(this.UnitsOfMeasureFK_2.ToString(), true))
                    + (!this.SupplierFK_1.HasValue ? "" : ", @SupplierFK_1 = " + Utils.valNull(this.SupplierFK_1.ToString(), true))
                    + (!this.SupplierFK_2.HasValue ? "" : ", @SupplierFK_2 = " + Utils.valNull(this.SupplierFK_2.ToString(), true))
                    + (!this.AddressLocationFK_1.HasValue ? "" : ", @AddressLocationFK_1 = " + Utils.valNull(this.AddressLocationFK_1.ToString(), true))
                    + (!this.AddressLocationFK_2.HasValue ? "" : ", @AddressLocationFK_2 = " + Utils.valNull(this.AddressLocationFK_2.ToString(), true))
                    + (!this.Amount_1.HasValue ? "" : ", @Amount_1 = " + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (!this.Amount_2.HasValue ? "" : ", @Amount_2 = " + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (!this.CurrencyFK_1.HasValue ? "" : ", @CurrencyFK_1 = " + Utils.valNull(this.CurrencyFK_1.ToString(), true))
                    + (!this.CurrencyFK_2.HasValue ? "" : ", @CurrencyFK_2 = " + Utils.valNull(this.CurrencyFK_2.ToString(), true))
                    + (!this.TransDate_1.HasValue ? "" : ", @TransDate_1 = " + Utils.valNull(this.TransDate_1.ToDateString()))
                    + (!this.TransDate_2.HasValue ? "" : ", @TransDate_2 = " + Utils.valNull(this.TransDate_2.ToDateString()))
                    + (this.Reference_1 == null ? "" : ", @Reference_1 = " + Utils.valNull(this.Reference_1))
                    + (this.Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(this.Notes_1))
                    + (!this.CostAllocation_1.HasValue ? "" : ", @CostAllocation_1 = " + Utils.valNull(this.CostAllocation_1.ToString(), true))
                    + (!this.CostAllocation_2.HasValue ? "" : ", @CostAllocation_2 = " + Utils.valNull(this.CostAllocation_2.ToString(), true))
                    + (!this.ItemCount_1.HasValue ? "" : ", @ItemCount_1 = " + Utils.valNull(this.ItemCount_1.ToString(), true))
                    + (!this.ItemCount_2.HasValue ? "" : ", @ItemCount_2 = " + Utils.valNull(this.ItemCount_2.ToString(), true))
                    + "";
        }
        #endif
    }
}
