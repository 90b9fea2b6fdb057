namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;
    using System.ComponentModel.DataAnnotations;
    using ErpWeb.Services.MyCode;

    #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
    [Table("tbGoodsReceivedNotes", Schema = "dbo")]
    #endif
    public partial class GoodsReceivedNotes
    {
        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        private InvoiceDetails _InvoiceDetailsInvoiceDetailsFK;
        private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK;
        private Employee _EmployeeReceivedBy;
        private Department _DepartmentWarehouseFK;
        private AssetType _AssetTypeAssetTypeFK;
        private PostingChart _PostingChartPostingChartCostFK;
        private PostingChart _PostingChartPostingChartDepnFK;
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public string _ModelName => "GoodsReceivedNotes";
        public string _TableName => "tbGoodsReceivedNotes";
        public string _SelectSQL => "SELECT * FROM tbGoodsReceivedNotes";
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "&amp;").Replace("'", "");
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{\"").Replace("&", "\",\"").Replace("=", "\":\"").Replace("'", "\"}").Replace("%20", " ");
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "") +
                (!InvoiceDetailsFK.HasValue ? "" : !withParents ? "&InvoiceDetailsFK=" + InvoiceDetailsFK.ToString() + "" : "&InvoiceDetailsInvoiceDetailsFK=" + InvoiceDetailsInvoiceDetailsFK.ToStringUrlParameters(withParents) + "'") +
                (Quantity < 1 ? "" : "&Quantity=" + Quantity.ToString() + "") +
                (!UnitsOfMeasureFK.HasValue ? "" : !withParents ? "&UnitsOfMeasureFK=" + UnitsOfMeasureFK.ToString() + "" : "&UnitsOfMeasureUnitsOfMeasureFK=" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "'") +
                "&DateReceived=" + DateReceived.ToString() + "" +
                (ReceivedBy < 1 ? "" : !withParents ? "&ReceivedBy=" + ReceivedBy.ToString() + "" : "&EmployeeReceivedBy=" + EmployeeReceivedBy.ToStringUrlParameters(withParents) + "'") +
                "&IsTestedOk=" + IsTestedOk.ToString() + "" +
                (!WarehouseFK.HasValue ? "" : !withParents ? "&WarehouseFK=" + WarehouseFK.ToString() + "" : "&DepartmentWarehouseFK=" + DepartmentWarehouseFK.ToStringUrlParameters(withParents) + "'") +
                (string.IsNullOrEmpty(ShelfLocation) ? "" : "&ShelfLocation=" + ShelfLocation + "") +
                (string.IsNullOrEmpty(BatchNo) ? "" : "&BatchNo=" + BatchNo + "") +
                (!ExpiryDate.HasValue ? "" : "&ExpiryDate=" + ExpiryDate.ToString() + "") +
                (string.IsNullOrEmpty(AssetCode) ? "" : "&AssetCode=" + AssetCode + "") +
                (string.IsNullOrEmpty(SerialNo) ? "" : "&SerialNo=" + SerialNo + "") +
                (!AssetTypeFK.HasValue ? "" : !withParents ? "&AssetTypeFK=" + AssetTypeFK.ToString() + "" : "&AssetTypeAssetTypeFK=" + AssetTypeAssetTypeFK.ToStringUrlParameters(withParents) + "'") +
                (!ExpectedLifeSpanMonths.HasValue ? "" : "&ExpectedLifeSpanMonths=" + ExpectedLifeSpanMonths.ToString() + "") +
                (!DepreciationRate.HasValue ? "" : "&DepreciationRate=" + DepreciationRate.ToString() + "") +
                (!PostingChartCostFK.HasValue ? "" : !withParents ? "&PostingChartCostFK=" + PostingChartCostFK.ToString() + "" : "&PostingChartPostingChartCostFK=" + PostingChartPostingChartCostFK.ToStringUrlParameters(withParents) + "'") +
                (!PostingChartDepnFK.HasValue ? "" : !withParents ? "&PostingChartDepnFK=" + PostingChartDepnFK.ToString() + "" : "&PostingChartPostingChartDepnFK=" + PostingChartPostingChartDepnFK.ToStringUrlParameters(withParents) + "'") +
                (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "") +
                (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") +
                (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "") +
                (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
                (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
                "&IsDeleted=" + IsDeleted.ToString() +
                "&SysRowVersion=" + SysRowVersion.ToString() + "" +
                (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") +
                "'";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("'", "").Replace("'", "");
        }
        public virtual async Task<ICollection<BillDetails>> BillDetailsSourceFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.BillDetails_BillDetailsSourceFK_GoodsReceivedNote(EntryID));
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public virtual async Task<ICollection<Equipment>> EquipmentGoodsReceivedNotesFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.Equipment_EquipmentGoodsReceivedNotesFK_GoodsReceivedNote(EntryID));
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public virtual async Task<ICollection<FADisposals>> FADisposalsGoodsReceivedNotesFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.FADisposals_FADisposalsGoodsReceivedNotesFK_GoodsReceivedNote(EntryID));
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public virtual async Task<ICollection<GoodsIssuance>> GoodsIssuanceGoodsReceivedNotesFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.GoodsIssuance_GoodsIssuanceGoodsReceivedNotesFK_GoodsReceivedNote(EntryID));
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public virtual async Task<ICollection<GoodsIssuanceAuthorisation>> GoodsIssuanceAuthorisationGoodsReceivedNotesFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.GoodsIssuanceAuthorisation_GoodsIssuanceAuthorisationGoodsReceivedNotesFK_GoodsReceivedNote(EntryID));
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public virtual async Task<ICollection<GoodsReceivedNotesAttachment>> GoodsReceivedNotesAttachmentGoodsReceivedNotesFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.GoodsReceivedNotesAttachment_GoodsReceivedNotesAttachmentGoodsReceivedNotesFK_GoodsReceivedNote(EntryID));
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public virtual async Task<ICollection<InvoiceDetails>> InvoiceDetailsGoodsReceivedNotesFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.InvoiceDetails_InvoiceDetailsGoodsReceivedNotesFK_GoodsReceivedNote(EntryID));
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public virtual async Task<ICollection<JobCustomsClearance>> JobCustomsClearanceGoodsReceivedNotesFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.JobCustomsClearance_JobCustomsClearanceGoodsReceivedNotesFK_GoodsReceivedNote(EntryID));
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public virtual async Task<ICollection<JobSupplies>> JobSuppliesGoodsReceivedNotesFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.JobSupplies_JobSuppliesGoodsReceivedNotesFK_GoodsReceivedNote(EntryID));
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public virtual async Task<ICollection<MaintenanceSchedule>> MaintenanceScheduleGoodsReceivedNotesFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.MaintenanceSchedule_MaintenanceScheduleGoodsReceivedNotesFK_GoodsReceivedNote(EntryID));
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public virtual async Task<ICollection<PhysicalVerification>> PhysicalVerificationGoodsReceivedNotesFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.PhysicalVerification_PhysicalVerificationGoodsReceivedNotesFK_GoodsReceivedNote(EntryID));
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public virtual async Task<ICollection<PowerGenerator>> PowerGeneratorGoodsReceivedNotesFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.PowerGenerator_PowerGeneratorGoodsReceivedNotesFK_GoodsReceivedNote(EntryID));
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public virtual async Task<ICollection<SoftwareLicenseDeployed>> SoftwareLicenseDeployedDeviceFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.SoftwareLicenseDeployed_SoftwareLicenseDeployedDeviceFK_GoodsReceivedNote(EntryID));
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public virtual async Task<ICollection<SoftwareLicensePurchased>> SoftwareLicensePurchasedGoodsReceivedNotesFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.SoftwareLicensePurchased_SoftwareLicensePurchasedGoodsReceivedNotesFK_GoodsReceivedNote(EntryID));
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public virtual async Task<ICollection<VehicleAllocation>> VehicleAllocationGoodsReceivedNotesFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.VehicleAllocation_VehicleAllocationGoodsReceivedNotesFK_GoodsReceivedNote(EntryID));
        }
        #endif

        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("InvoiceDetailsFK")]
        [InverseProperty("GoodsReceivedNotesInvoiceDetailsFKs")]
        public virtual InvoiceDetails InvoiceDetailsInvoiceDetailsFK => InvoiceDetailsFK.HasValue ? _InvoiceDetailsInvoiceDetailsFK ?? (_InvoiceDetailsInvoiceDetailsFK = DTO.InvoiceDetails_X("SELECT * FROM tbInvoiceDetails WHERE EntryID = " + InvoiceDetailsFK.ToString()).FirstOrDefault()) : null;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("UnitsOfMeasureFK")]
        [InverseProperty("GoodsReceivedNotesUnitsOfMeasureFKs")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK => UnitsOfMeasureFK.HasValue ? _UnitsOfMeasureUnitsOfMeasureFK ?? (_UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID = " + UnitsOfMeasureFK.ToString()).FirstOrDefault()) : null;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ReceivedBy")]
        [InverseProperty("GoodsReceivedNotesReceivedBys")]
        public virtual Employee EmployeeReceivedBy => ReceivedBy >= 1 ? _EmployeeReceivedBy ?? (_EmployeeReceivedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + ReceivedBy.ToString()).FirstOrDefault()) : null;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("WarehouseFK")]
        [InverseProperty("GoodsReceivedNotesWarehouseFKs")]
        public virtual Department DepartmentWarehouseFK => WarehouseFK.HasValue ? _DepartmentWarehouseFK ?? (_DepartmentWarehouseFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + WarehouseFK.ToString()).FirstOrDefault()) : null;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("AssetTypeFK")]
        [InverseProperty("GoodsReceivedNotesAssetTypeFKs")]
        public virtual AssetType AssetTypeAssetTypeFK => AssetTypeFK.HasValue ? _AssetTypeAssetTypeFK ?? (_AssetTypeAssetTypeFK = DTO.AssetType_X("SELECT * FROM tbAssetType WHERE EntryID = " + AssetTypeFK.ToString()).FirstOrDefault()) : null;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("PostingChartCostFK")]
        [InverseProperty("GoodsReceivedNotesPostingChartCostFKs")]
        public virtual PostingChart PostingChartPostingChartCostFK => PostingChartCostFK.HasValue ? _PostingChartPostingChartCostFK ?? (_PostingChartPostingChartCostFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartCostFK.ToString()).FirstOrDefault()) : null;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("PostingChartDepnFK")]
        [InverseProperty("GoodsReceivedNotesPostingChartDepnFKs")]
        public virtual PostingChart PostingChartPostingChartDepnFK => PostingChartDepnFK.HasValue ? _PostingChartPostingChartDepnFK ?? (_PostingChartPostingChartDepnFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartDepnFK.ToString()).FirstOrDefault()) : null;
        #endif
        private static string SqlLiteralText(string value) => value?.Replace("'", "''");
        #if REPEAT // built in GoodsReceivedNotes.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $@"EXEC dbo.{SysDataSP} 'USR','{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{MyCode.Utils.GetSessionValue(Sessions.SessionID)}','All','tbGoodsReceivedNotes','{SqlLiteralText(search)}','{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}','{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}'";
        public static string RowFirst(int id, string search = "") => $@"EXEC dbo.{SysDataSP} 'USR','{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{MyCode.Utils.GetSessionValue(Sessions.SessionID)}','First','tbGoodsReceivedNotes','{SqlLiteralText(search)}','{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}'";
        public static string RowLast(int id, string search = "") => $@"EXEC dbo.{SysDataSP} 'USR','{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{MyCode.Utils.GetSessionValue(Sessions.SessionID)}','Last','tbGoodsReceivedNotes','{SqlLiteralText(search)}','{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}'";
        public static string RowPrevious(int id, string search = "") => $@"EXEC dbo.{SysDataSP} 'USR','{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{MyCode.Utils.GetSessionValue(Sessions.SessionID)}','Previous','tbGoodsReceivedNotes','{SqlLiteralText(search)}','{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}'";
        public static string RowNext(int id, string search = "") => $@"EXEC dbo.{SysDataSP} 'USR','{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{MyCode.Utils.GetSessionValue(Sessions.SessionID)}','Next','tbGoodsReceivedNotes','{SqlLiteralText(search)}','{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}'";
        #endif
    }
}
