using System.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Plot.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbPlot", Schema = "dbo")]
    #endif
    public partial class Plot
    {
        #if REPEAT // built in Plot.Mapped.cs
        public int EntryID { get; set; }
        public int LandLayoutFK { get; set; }
        public string PlotNo { get; set; }
        public decimal? PlotAreaSqFt { get; set; }
        public decimal? PlotAreaSqM { get; set; }
        public DateTime? DateOfGrant { get; set; }
        public int? PeriodOfGrantYears { get; set; }
        public int? PeriodOfGrantMonths { get; set; }
        public string FileRef { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public bool IsLeasehold { get; set; }
        public bool IsFreehold { get; set; }
        #endif

        private LandLayout _landlayout;

        #if REPEAT // built in Plot.Mapped.cs
        public string _ModelName => nameof(Plot);
        public string _TableName => "tbPlot";
        public string _SelectSQL => "select * from tbPlot";
        public override string ToString()
         => ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
        #endif

        #if REPEAT // built in Plot.Mapped.cs
        public string ToStringJson(bool withParents = true)
        => ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace(",", "&").Replace(":", "=").Replace("\\", "/");
        #endif
    
        #if REPEAT // built in Plot.Mapped.cs
        public string ToStringUrlParameters(Boolean withParents = false)
            => "{"
+ (EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString() + ",")
+ (LandLayoutFK < 1 ? "" : withParents ? "\"LandLayoutLandLayoutFK\":" + LandLayoutLandLayoutFK.ToStringUrlParameters(withParents) + "}," : "\"LandLayoutFK\":" + LandLayoutFK.ToString() + ",")
+ (string.IsNullOrEmpty(PlotNo) ? "\"PlotNo\":null," : "\"PlotNo\":\"" + PlotNo + "\",")
+ (!PlotAreaSqFt.HasValue ? "\"PlotAreaSqFt\":null," : "\"PlotAreaSqFt\":" + PlotAreaSqFt.ToString() + ",")
+ (!PlotAreaSqM.HasValue ? "\"PlotAreaSqM\":null," : "\"PlotAreaSqM\":" + PlotAreaSqM.ToString() + ",")
+ (!DateOfGrant.HasValue ? "\"DateOfGrant\":null," : "\"DateOfGrant\":\"" + DateOfGrant.ToString() + "\",")
+ (!PeriodOfGrantYears.HasValue ? "\"PeriodOfGrantYears\":null," : "\"PeriodOfGrantYears\":" + PeriodOfGrantYears.ToString() + ",")
+ (!PeriodOfGrantMonths.HasValue ? "\"PeriodOfGrantMonths\":null," : "\"PeriodOfGrantMonths\":" + PeriodOfGrantMonths.ToString() + ",")
+ (string.IsNullOrEmpty(FileRef) ? "\"FileRef\":null," : "\"FileRef\":\"" + FileRef + "\",")
+ (string.IsNullOrEmpty(Notes) ? "\"Notes\":null," : "\"Notes\":\"" + Notes + "\",")
+ (!CreatedBy.HasValue ? "\"CreatedBy\":null," : "\"CreatedBy\":" + CreatedBy.ToString() + ",")
+ (!CreatedOn.HasValue ? "\"CreatedOn\":null," : "\"CreatedOn\":\"" + CreatedOn.ToString() + "\",")
+ (!UpdatedBy.HasValue ? "\"UpdatedBy\":null," : "\"UpdatedBy\":" + UpdatedBy.ToString() + ",")
+ (!UpdatedOn.HasValue ? "\"UpdatedOn\":null," : "\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\",")
+ "\"IsDeleted\":\"" + IsDeleted.ToString() + "\",\"SysRowVersion\":\"" + SysRowVersion.ToString() + "\","
+ (string.IsNullOrEmpty(SysRef) ? "\"SysRef\":null," : "\"SysRef\":\"" + SysRef + "\",")
+ "\"IsLeasehold\":" + IsLeasehold.ToString().ToLower() + ",\"IsFreehold\":" + IsFreehold.ToString().ToLower() + ""
+ "}";
        #endif

        #if REPEAT // built in Plot.Mapped.cs
        public string ToStringUrl()
            => ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        #endif

        #if REPEAT // built in Plot.Mapped.cs
        public virtual async Task<ICollection<AddressBuilding>> AddressBuildingPlotFKs(string sqlFilter = "")
            => await DTO.AddressBuilding_X("SELECT * FROM tbAddressBuilding WHERE PlotFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " And (" + sqlFilter + ")"));
        public virtual async Task<ICollection<AddressLocation>> AddressLocationPlotFKs(string sqlFilter = "")
            => await DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE PlotFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " And (" + sqlFilter + ")"));
        #endif

        #if REPEAT // built in Plot.Mapped.cs
        public virtual async Task<ICollection<Building>> BuildingPlotFKs(string sqlFilter = "")
            => await DTO.Building_X("SELECT * FROM tbBuilding WHERE PlotFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " And (" + sqlFilter + ")"));
        #endif

        #if REPEAT // built in Plot.Mapped.cs
        public virtual async Task<ICollection<LandFeeHeader>> LandFeeHeaderPlotFKs(string sqlFilter = "")
            => await DTO.LandFeeHeader_X("SELECT * FROM tbLandFeeHeader WHERE PlotFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " And (" + sqlFilter + ")"));
        #endif

        #if REPEAT // built in Plot.Mapped.cs
        public virtual async Task<ICollection<PlotAttachment>> PlotAttachmentPlotFKs(string sqlFilter = "")
            => await DTO.PlotAttachment_X("SELECT * FROM tbPlotAttachment WHERE PlotFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " And (" + sqlFilter + ")"));
        public virtual async Task<ICollection<PlotEncumberance>> PlotEncumberancePlotFKs(string sqlFilter = "")
            => await DTO.PlotEncumberance_X("SELECT * FROM tbPlotEncumberance WHERE PlotFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " And (" + sqlFilter + ")"));
        public virtual async Task<ICollection<PlotOwnerShip>> PlotOwnerShipPlotFKs(string sqlFilter = "")
            => await DTO.PlotOwnerShip_X("SELECT * FROM tbPlotOwnerShip WHERE PlotFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " And (" + sqlFilter + ")"));
        public virtual async Task<ICollection<PlotOwnershipChange>> PlotOwnershipChangePlotFKs(string sqlFilter = "")
            => await DTO.PlotOwnershipChange_X("SELECT * FROM tbPlotOwnershipChange WHERE PlotFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " And (" + sqlFilter + ")"));
        public virtual async Task<ICollection<PlotSurvey>> PlotSurveyPlotFKs(string sqlFilter = "")
            => await DTO.PlotSurvey_X("SELECT * FROM tbPlotSurvey WHERE PlotFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " And (" + sqlFilter + ")"));
        #endif


        #region Extended Properties

        #if REPEAT // built in Plot.Mapped.cs
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("LandLayoutFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("PlotLandLayoutFKs")]
        public virtual LandLayout LandLayoutLandLayoutFK
        {
            get { return LandLayoutFK < 1 ? null : _landlayout ?? (_landlayout = DTO.LandLayout_X("SELECT * FROM tbLandLayout WHERE EntryID=" + LandLayoutFK.ToString()).FirstOrDefault()); }
        }
        #endif

        #endregion

        #region SP
        #if REPEAT // built in Plot.Mapped.cs
        private static String SysDataSP = "dbo.SysData 'Plot'";
        #endif

        #if REPEAT // built in Plot.Mapped.cs
        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
            => "exec " + SysDataSP + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Default")
                + ",@QSearch=" + Utils.valNull(search) + ",@QPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@QPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in Plot.Mapped.cs
        public static String RowFirst(int id, string search = "")
            => "exec " + SysDataSP + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Default")
                + ",@QSearch=" + Utils.valNull(search) + ",@QRowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in Plot.Mapped.cs
        public static String RowLast(int id, string search = "")
            => "exec " + SysDataSP + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Default")
                + ",@QSearch=" + Utils.valNull(search) + ",@QRowLast=" + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in Plot.Mapped.cs
        public static String RowPrevious(int id, string search = "")
            => "exec " + SysDataSP + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Default")
                + ",@QSearch=" + Utils.valNull(search) + ",@QRowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in Plot.Mapped.cs
        public static String RowNext(int id, string search = "")
            => "exec " + SysDataSP + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Default")
                + ",@QSearch=" + Utils.valNull(search) + ",@QRowNext=" + id.ToString(CultureInfo.InvariantCulture);
        #endif
        #endregion
    }

    public partial class Plot_Search
    {
        #if REPEAT // built in Plot_Search.cs
        public int? EntryID_1 { get; set; }
        public int? LandLayoutFK_1 { get; set; }
        public string PlotNo_1 { get; set; }
        public decimal? PlotAreaSqFt_1 { get; set; }
        public decimal? PlotAreaSqM_1 { get; set; }
        public DateTime? DateOfGrant_1 { get; set; }
        public int? PeriodOfGrantYears_1 { get; set; }
        public int? PeriodOfGrantMonths_1 { get; set; }
        public string FileRef_1 { get; set; }
        public string Notes_1 { get; set; }
        public bool? IsLeasehold_1 { get; set; }
        public bool? IsFreehold_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? LandLayoutFK_2 { get; set; }
        public string PlotNo_2 { get; set; }
        public decimal? PlotAreaSqFt_2 { get; set; }
        public decimal? PlotAreaSqM_2 { get; set; }
        public DateTime? DateOfGrant_2 { get; set; }
        public int? PeriodOfGrantYears_2 { get; set; }
        public int? PeriodOfGrantMonths_2 { get; set; }
        public string FileRef_2 { get; set; }
        public string Notes_2 { get; set; }
        public bool? IsLeasehold_2 { get; set; }
        public bool? IsFreehold_2 { get; set; }
        #endif

        private String SysDataSP = "dbo.SysData 'Plot'";

        public Plot_Search() { }
    
        #if REPEAT // built in Plot_Search.cs
        public string Search()
        => "exec " + SysDataSP + ",UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Default")
            + (EntryID_1 == null ? "" : ",QEntryID_1" + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : ",QEntryID_2" + Utils.valNull(EntryID_2.ToString(), true))
            + (LandLayoutFK_1 == null ? "" : ",QLandLayoutFK_1" + Utils.valNull(LandLayoutFK_1.ToString(), true))
            + (LandLayoutFK_2 == null ? "" : ",QLandLayoutFK_2" + Utils.valNull(LandLayoutFK_2.ToString(), true))
            + (PlotNo_1 == null ? "" : ",QPlotNo_1" + Utils.valNull(PlotNo_1, false))
            + (PlotAreaSqFt_1 == null ? "" : ",QPlotAreaSqFt_1" + Utils.valNull(PlotAreaSqFt_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (PlotAreaSqFt_2 == null ? "" : ",QPlotAreaSqFt_2" + Utils.valNull(PlotAreaSqFt_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (PlotAreaSqM_1 == null ? "" : ",QPlotAreaSqM_1" + Utils.valNull(PlotAreaSqM_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (PlotAreaSqM_2 == null ? "" : ",QPlotAreaSqM_2" + Utils.valNull(PlotAreaSqM_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (DateOfGrant_1 == null ? "" : ",QDateOfGrant1" + Utils.valNull(Utils.ToDateString(DateOfGrant_1)))
            + (DateOfGrant_2 == null ? "" : ",QDateOfGrant2" + Utils.valNull(Utils.ToDateString(DateOfGrant_2)))
            + (PeriodOfGrantYears_1 == null ? "" : ",QPeriodOfGrantYears_1" + Utils.valNull(PeriodOfGrantYears_1.ToString(), true))
            + (PeriodOfGrantYears_2 == null ? "" : ",QPeriodOfGrantYears_2" + Utils.valNull(PeriodOfGrantYears_2.ToString(), true))
            + (PeriodOfGrantMonths_1 == null ? "" : ",QPeriodOfGrantMonths_1" + Utils.valNull(PeriodOfGrantMonths_1.ToString(), true))
            + (PeriodOfGrantMonths_2 == null ? "" : ",QPeriodOfGrantMonths_2" + Utils.valNull(PeriodOfGrantMonths_2.ToString(), true))
            + (FileRef_1 == null ? "" : ",QFileRef_1" + Utils.valNull(FileRef_1, false))
            + (Notes_1 == null ? "" : ",QNotes_1" + Utils.valNull(Notes_1, false))
            + (IsLeasehold_1 == null ? "" : ",QIsLeasehold_1" + Utils.valNull(IsLeasehold_1.ToString(), true))
            + (IsFreehold_1 == null ? "" : ",QIsFreehold_1" + Utils.valNull(IsFreehold_1.ToString(), true))
            + "";
        #endif
    }
}
