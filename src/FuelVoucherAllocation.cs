using System.Linq;
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbFuelVoucherAllocation", Schema = "dbo")]
    public class FuelVoucherAllocation
    {
        public string _ModelName { get { return "FuelVoucherAllocation"; } }
        public string _TableName { get { return "tbFuelVoucherAllocation"; } }
        public string _SelectSQL { get { return "SELECT [EntryID],[EmployeeVehicleFK],[FuelTypeFK],[StartDate],[ExpiryDate],[AmountAllocated],[Mileage],[PostingChartFK],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] FROM [dbo].[tbFuelVoucherAllocation]{0}"; } }
        private static string SysDataSP = "_Erp_SpringData";

        public int EntryID { get; set; }
        public int EmployeeVehicleFK { get; set; }
        public int? FuelTypeFK { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public decimal AmountAllocated { get; set; }
        public int? Mileage { get; set; }
        public int? PostingChartFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("\"Date([", "").Replace("])\"", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
        (EntryID >= 1 ? $@"""EntryID"":""{EntryID.ToString()}""," : @"""EntryID"":"""",") +
        (EmployeeVehicleFK < 1 ? @"""EmployeeVehicleFK"":""""," : withParents ? @"""EmployeeVehicleEmployeeVehicleFK"":" + EmployeeVehicleEmployeeVehicleFK.ToStringUrlParameters(withParents) + @"," : $@"""EmployeeVehicleFK"":""{EmployeeVehicleFK.ToString()}"",") +
        (FuelTypeFK == null ? @"""FuelTypeFK"":""""," : withParents ? @"""FuelTypeFuelTypeFK"":" + FuelTypeFuelTypeFK.ToStringUrlParameters(withParents) + @"," : $@"""FuelTypeFK"":""{FuelTypeFK.ToString()}"",") +
        $@"""StartDate"":""{StartDate.ToString()}""," +
        (ExpiryDate == null ? @"""ExpiryDate"":""""," : $@"""ExpiryDate"":""{ExpiryDate.ToString()}"",") +
        (AmountAllocated == 0 ? @"""AmountAllocated"":""""," : $@"""AmountAllocated"":""{AmountAllocated.ToString()}"",") +
        (Mileage == null ? @"""Mileage"":""""," : $@"""Mileage"":""{Mileage.ToString()}"",") +
        (PostingChartFK == null ? @"""PostingChartFK"":""""," : withParents ? @"""PostingChartPostingChartFK"":" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + @"," : $@"""PostingChartFK"":""{PostingChartFK.ToString()}"",") +
        (CreatedBy == null ? @"""CreatedBy"":""""," : $@"""CreatedBy"":""{CreatedBy.ToString()}"",") +
        (CreatedOn == null ? @"""CreatedOn"":""""," : $@"""CreatedOn"":""{CreatedOn.ToString()}"",") +
        (UpdatedBy == null ? @"""UpdatedBy"":""""," : $@"""UpdatedBy"":""{UpdatedBy.ToString()}"",") +
        (UpdatedOn == null ? @"""UpdatedOn"":""""," : $@"""UpdatedOn"":""{UpdatedOn.ToString()}"",") +
        $@"""IsDeleted"":""{IsDeleted.ToString()}""," +
        $@"""SysRowVersion"":""{SysRowVersion.ToString()}""," +
        (string.IsNullOrEmpty(SysRef) ? @"""SysRef"":""""" : $@"""SysRef"":""{SysRef}""" ) +
        "}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "");
        }


        /*Parent Tables*/

        [ForeignKey("EmployeeVehicleFK")]
        [InverseProperty("FuelVoucherAllocationEmployeeVehicleFKs")]
        public virtual EmployeeVehicle EmployeeVehicleEmployeeVehicleFK { get {return EmployeeVehicleFK < 1 ? null : _EmployeeVehicleEmployeeVehicleFK ?? (_EmployeeVehicleEmployeeVehicleFK = DTO.EmployeeVehicle_X("SELECT * FROM tbEmployeeVehicle WHERE EntryID = " + EmployeeVehicleFK.ToString() +"").FirstOrDefault());}}
        private EmployeeVehicle  _EmployeeVehicleEmployeeVehicleFK;

        [ForeignKey("FuelTypeFK")]
        [InverseProperty("FuelVoucherAllocationFuelTypeFKs")]
        public virtual FuelType FuelTypeFuelTypeFK { get {return FuelTypeFK == null ? null : _FuelTypeFuelTypeFK ?? (_FuelTypeFuelTypeFK = DTO.FuelType_X("SELECT * FROM tbFuelType WHERE EntryID = " + FuelTypeFK.ToString() +"").FirstOrDefault());}}
        private FuelType  _FuelTypeFuelTypeFK;

        [ForeignKey("PostingChartFK")]
        [InverseProperty("FuelVoucherAllocationPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK { get {return PostingChartFK == null ? null : _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK.ToString() +"").FirstOrDefault());}}
        private PostingChart  _PostingChartPostingChartFK;



        //Query
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "{  exec " + SysDataSP + " @SysDataName='FuelVoucherAllocation',@REC_OR_COUNTS=1,@SysUserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SysSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + " ,@PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "{  exec " + SysDataSP + " @SysDataName='FuelVoucherAllocation',@REC_OR_COUNTS=1,@SysUserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SysSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + " ,@RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "{  exec " + SysDataSP + " @SysDataName='FuelVoucherAllocation',@REC_OR_COUNTS=1,@SysUserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SysSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + " ,@RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "{  exec " + SysDataSP + " @SysDataName='FuelVoucherAllocation',@REC_OR_COUNTS=1,@SysUserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SysSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + " ,@RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "{  exec " + SysDataSP + " @SysDataName='FuelVoucherAllocation',@REC_OR_COUNTS=1,@SysUserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SysSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + " ,@RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        //Children
        public virtual async Task<ICollection<FuelVoucherUsage>> FuelVoucherUsageFuelVoucherAllocationFKs(string sqlFilter = "")
        {
            return DTO.FuelVoucherUsage_X("SELECT * FROM tbFuelVoucherUsage FuelVoucherUsage WHERE FuelVoucherUsage.FuelVoucherAllocationFK = " + EntryID + " " + sqlFilter + "");
        }
    }

    public partial class FuelVoucherAllocation_Search
    {
        public string Search()
        {
            string rCon;
            rCon = "{  exec " + SysDataSP + " @REC_OR_COUNTS=1,@SysUserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) +"',@SysSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                   (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                   (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                   (EmployeeVehicleFK_1.HasValue ? ",@EmployeeVehicleFK_1=" + Utils.valNull(EmployeeVehicleFK_1.ToString(), true) : "") +
                   (EmployeeVehicleFK_2.HasValue ? ",@EmployeeVehicleFK_2=" + Utils.valNull(EmployeeVehicleFK_2.ToString(), true) : "") +
                   (FuelTypeFK_1.HasValue ? ",@FuelTypeFK_1=" + Utils.valNull(FuelTypeFK_1.ToString(), true) : "") +
                   (FuelTypeFK_2.HasValue ? ",@FuelTypeFK_2=" + Utils.valNull(FuelTypeFK_2.ToString(), true) : "") +
                   (StartDate_1.HasValue ? ",@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1)) : "") +
                   (StartDate_2.HasValue ? ",@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2)) : "") +
                   (ExpiryDate_1.HasValue ? ",@ExpiryDate_1=" + Utils.valNull(Utils.ToDateString(ExpiryDate_1)) : "") +
                   (ExpiryDate_2.HasValue ? ",@ExpiryDate_2=" + Utils.valNull(Utils.ToDateString(ExpiryDate_2)) : "") +
                   (AmountAllocated_1.HasValue ? ",@AmountAllocated_1=" + Utils.valNull(AmountAllocated_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                   (AmountAllocated_2.HasValue ? ",@AmountAllocated_2=" + Utils.valNull(AmountAllocated_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                   (Mileage_1.HasValue ? ",@Mileage_1=" + Utils.valNull(Mileage_1.ToString(), true) : "") +
                   (Mileage_2.HasValue ? ",@Mileage_2=" + Utils.valNull(Mileage_2.ToString(), true) : "") +
                   (PostingChartFK_1.HasValue ? ",@PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true) : "") +
                   (PostingChartFK_2.HasValue ? ",@PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true) : "") +
                   "";

            return rCon;
        }

        #if REPEAT // built in FuelVoucherAllocation_Search.cs
        private string SysDataSP = "_Erp_SpringData";
        #endif

        // Search Fields
        #if REPEAT // built in FuelVoucherAllocation_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? EmployeeVehicleFK_1 { get; set; }
        public int? EmployeeVehicleFK_2 { get; set; }
        public int? FuelTypeFK_1 { get; set; }
        public int? FuelTypeFK_2 { get; set; }
        public DateTime? StartDate_1 { get; set; }
        public DateTime? StartDate_2 { get; set; }
        public DateTime? ExpiryDate_1 { get; set; }
        public DateTime? ExpiryDate_2 { get; set; }
        public decimal? AmountAllocated_1 { get; set; }
        public decimal? AmountAllocated_2 { get; set; }
        public int? Mileage_1 { get; set; }
        public int? Mileage_2 { get; set; }
        public int? PostingChartFK_1 { get; set; }
        public int? PostingChartFK_2 { get; set; }
        #endif
    }

}
