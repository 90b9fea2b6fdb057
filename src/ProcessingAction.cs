using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbProcessingAction", Schema="dbo")]
    public partial class ProcessingAction {
        #region Properties

        /// <summary>How many rows each child list below reads at most (0: all of them).</summary>
        public int AdmissionApplicationProcessingActionProcessingActionFKsPageRows { get; set; }
        public int ApplicationProcessingActionProcessingActionFKsPageRows { get; set; }
        public int BailRequestProcessingActionProcessingActionFKsPageRows { get; set; }
        public int BiometricFaceProcessingActionProcessingActionFKsPageRows { get; set; }
        public int BiometricFingerProcessingActionProcessingActionFKsPageRows { get; set; }
        public int BiometricIrisProcessingActionProcessingActionFKsPageRows { get; set; }
        public int DataChangeRequestProcessingActionProcessingActionFKsPageRows { get; set; }
        public int DetentionRequestProcessingActionProcessingActionFKsPageRows { get; set; }
        public int DrivingLicenseAppnProcessingActionProcessingActionFKsPageRows { get; set; }
        public int EmployeePromotionsProcessingActionProcessingActionFKsPageRows { get; set; }
        public int EmployeeTerminatedProcessingActionProcessingActionFKsPageRows { get; set; }
        public int TalviniaApplicationProcessingActionProcessingActionFKsPageRows { get; set; }
        public int InvoiceProcessingActionProcessingActionFKsPageRows { get; set; }
        public int InvoiceRequestProcessingActionProcessingActionFKsPageRows { get; set; }
        public int InvoiceRequestQuotesProcessingActionProcessingActionFKsPageRows { get; set; }
        public int LeaveScheduleProcessingActionProcessingActionFKsPageRows { get; set; }
        public int LicenseApplicationProcessingActionProcessingActionFKsPageRows { get; set; }
        public int OverTimeProcessingActionProcessingActionFKsPageRows { get; set; }
        public int PayRollProcessProcessingActionProcessingActionFKsPageRows { get; set; }
        public int PlotEncumberanceProcessingActionProcessingActionFKsPageRows { get; set; }
        public int PlotOwnerShipChangeProcessingActionProcessingActionFKsPageRows { get; set; }
        public int PlotOwnerShipProcessingActionProcessingActionFKsPageRows { get; set; }
        public int PropertyOwnershipChangeProcessingActionProcessingActionFKsPageRows { get; set; }
        public int PublicEventPermitProcessingActionProcessingActionFKsPageRows { get; set; }
        public int ReversalRequestProcessingActionProcessingActionFKsPageRows { get; set; }
        public int SearchWarrantProcessingActionProcessingActionFKsPageRows { get; set; }
        public int StaffLoanRequestProcessingActionProcessingActionFKsPageRows { get; set; }
        public int TaxAuditProcessingActionProcessingActionFKsPageRows { get; set; }
        public int TaxClearanceProcessingActionProcessingActionFKsPageRows { get; set; }
        public int TaxFilingProcessingActionProcessingActionFKsPageRows { get; set; }
        public int TaxRegistrationProcessingActionProcessingActionFKsPageRows { get; set; }
        public int TitleDocValidationAppnProcessingActionProcessingActionFKsPageRows { get; set; }
        public int VacancyProcessingActionProcessingActionFKsPageRows { get; set; }
        public int VehicleOwnershipChangeProcessingActionProcessingActionFKsPageRows { get; set; }
        public int VehiclePlateNumberAppnProcessingActionProcessingActionFKsPageRows { get; set; }
        public int VesselNameAppnProcessingActionProcessingActionFKsPageRows { get; set; }
        public int VesselOwnershipAppnProcessingActionProcessingActionFKsPageRows { get; set; }
        public int VesselRegisterAppnProcessingActionProcessingActionFKsPageRows { get; set; }


        #if REPEAT // built in ProcessingAction.Mapped.cs
        public int EntryID { get; set; }
        public string ProcessingActionName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endif

        #if REPEAT // built in ProcessingAction.Mapped.cs
        public string _ModelName { get { return "ProcessingAction"; } }
        public string _TableName { get { return "tbProcessingAction"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbProcessingAction"; } }
        #endif

        #if REPEAT // built in ProcessingAction.Mapped.cs
        public override string ToString() {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "?").Replace("&", "");
        }
        #endif

        #if REPEAT // built in ProcessingAction.Mapped.cs
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "?").Replace("string.Empty", "\"\"").Replace("{", "(").Replace("}", ")");
        }
        #endif

        #if REPEAT // built in ProcessingAction.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false) {
            return "?" +
                (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : string.Empty) + 
                (!string.IsNullOrEmpty(ProcessingActionName) ? "ProcessingActionName=" + ProcessingActionName + "&" : string.Empty) +
                (!(CreatedBy.HasValue ) ? string.Empty : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (!(CreatedOn.HasValue ) ? string.Empty : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (!(UpdatedBy.HasValue ) ? string.Empty : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!(UpdatedOn.HasValue ) ? string.Empty : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString()  + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&"
            ;
        }
        #endif

        #if REPEAT // built in ProcessingAction.Mapped.cs
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif

        public virtual async Task<ICollection<AdmissionApplicationProcessingAction>> AdmissionApplicationProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<AdmissionApplicationProcessingAction>(
                this.AdmissionApplicationProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tAdmissionApplicationProcessingAction].*" +
                    "  FROM [tbAdmissionApplicationProcessingAction] [tAdmissionApplicationProcessingAction]" +
                    " WHERE [tAdmissionApplicationProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tAdmissionApplicationProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<ApplicationProcessingAction>> ApplicationProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<ApplicationProcessingAction>(
                this.ApplicationProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tApplicationProcessingAction].*" +
                    "  FROM [tbApplicationProcessingAction] [tApplicationProcessingAction]" +
                    " WHERE [tApplicationProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tApplicationProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<BailRequestProcessingAction>> BailRequestProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<BailRequestProcessingAction>(
                this.BailRequestProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tBailRequestProcessingAction].*" +
                    "  FROM [tbBailRequestProcessingAction] [tBailRequestProcessingAction]" +
                    " WHERE [tBailRequestProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tBailRequestProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<BiometricFaceProcessingAction>> BiometricFaceProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<BiometricFaceProcessingAction>(
                this.BiometricFaceProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tBiometricFaceProcessingAction].*" +
                    "  FROM [tbBiometricFaceProcessingAction] [tBiometricFaceProcessingAction]" +
                    " WHERE [tBiometricFaceProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tBiometricFaceProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<BiometricFingerProcessingAction>> BiometricFingerProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<BiometricFingerProcessingAction>(
                this.BiometricFingerProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tBiometricFingerProcessingAction].*" +
                    "  FROM [tbBiometricFingerProcessingAction] [tBiometricFingerProcessingAction]" +
                    " WHERE [tBiometricFingerProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tBiometricFingerProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<BiometricIrisProcessingAction>> BiometricIrisProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<BiometricIrisProcessingAction>(
                this.BiometricIrisProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tBiometricIrisProcessingAction].*" +
                    "  FROM [tbBiometricIrisProcessingAction] [tBiometricIrisProcessingAction]" +
                    " WHERE [tBiometricIrisProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tBiometricIrisProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<DataChangeRequestProcessingAction>> DataChangeRequestProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<DataChangeRequestProcessingAction>(
                this.DataChangeRequestProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tDataChangeRequestProcessingAction].*" +
                    "  FROM [tbDataChangeRequestProcessingAction] [tDataChangeRequestProcessingAction]" +
                    " WHERE [tDataChangeRequestProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tDataChangeRequestProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<DetentionRequestProcessingAction>> DetentionRequestProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<DetentionRequestProcessingAction>(
                this.DetentionRequestProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tDetentionRequestProcessingAction].*" +
                    "  FROM [tbDetentionRequestProcessingAction] [tDetentionRequestProcessingAction]" +
                    " WHERE [tDetentionRequestProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tDetentionRequestProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<DrivingLicenseAppnProcessingAction>> DrivingLicenseAppnProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<DrivingLicenseAppnProcessingAction>(
                this.DrivingLicenseAppnProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tDrivingLicenseAppnProcessingAction].*" +
                    "  FROM [tbDrivingLicenseAppnProcessingAction] [tDrivingLicenseAppnProcessingAction]" +
                    " WHERE [tDrivingLicenseAppnProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tDrivingLicenseAppnProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<EmployeePromotionsProcessingAction>> EmployeePromotionsProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<EmployeePromotionsProcessingAction>(
                this.EmployeePromotionsProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tEmployeePromotionsProcessingAction].*" +
                    "  FROM [tbEmployeePromotionsProcessingAction] [tEmployeePromotionsProcessingAction]" +
                    " WHERE [tEmployeePromotionsProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tEmployeePromotionsProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<EmployeeTerminatedProcessingAction>> EmployeeTerminatedProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<EmployeeTerminatedProcessingAction>(
                this.EmployeeTerminatedProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tEmployeeTerminatedProcessingAction].*" +
                    "  FROM [tbEmployeeTerminatedProcessingAction] [tEmployeeTerminatedProcessingAction]" +
                    " WHERE [tEmployeeTerminatedProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tEmployeeTerminatedProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<TalviniaApplicationProcessingAction>(
                this.TalviniaApplicationProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tTalviniaApplicationProcessingAction].*" +
                    "  FROM [tbTalviniaApplicationProcessingAction] [tTalviniaApplicationProcessingAction]" +
                    " WHERE [tTalviniaApplicationProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tTalviniaApplicationProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<InvoiceProcessingAction>> InvoiceProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<InvoiceProcessingAction>(
                this.InvoiceProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tInvoiceProcessingAction].*" +
                    "  FROM [tbInvoiceProcessingAction] [tInvoiceProcessingAction]" +
                    " WHERE [tInvoiceProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tInvoiceProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<InvoiceRequestProcessingAction>> InvoiceRequestProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<InvoiceRequestProcessingAction>(
                this.InvoiceRequestProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tInvoiceRequestProcessingAction].*" +
                    "  FROM [tbInvoiceRequestProcessingAction] [tInvoiceRequestProcessingAction]" +
                    " WHERE [tInvoiceRequestProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tInvoiceRequestProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<InvoiceRequestQuotesProcessingAction>> InvoiceRequestQuotesProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<InvoiceRequestQuotesProcessingAction>(
                this.InvoiceRequestQuotesProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tInvoiceRequestQuotesProcessingAction].*" +
                    "  FROM [tbInvoiceRequestQuotesProcessingAction] [tInvoiceRequestQuotesProcessingAction]" +
                    " WHERE [tInvoiceRequestQuotesProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tInvoiceRequestQuotesProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<LeaveScheduleProcessingAction>> LeaveScheduleProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<LeaveScheduleProcessingAction>(
                this.LeaveScheduleProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tLeaveScheduleProcessingAction].*" +
                    "  FROM [tbLeaveScheduleProcessingAction] [tLeaveScheduleProcessingAction]" +
                    " WHERE [tLeaveScheduleProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tLeaveScheduleProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<LicenseApplicationProcessingAction>> LicenseApplicationProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<LicenseApplicationProcessingAction>(
                this.LicenseApplicationProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tLicenseApplicationProcessingAction].*" +
                    "  FROM [tbLicenseApplicationProcessingAction] [tLicenseApplicationProcessingAction]" +
                    " WHERE [tLicenseApplicationProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tLicenseApplicationProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<OverTimeProcessingAction>> OverTimeProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<OverTimeProcessingAction>(
                this.OverTimeProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tOverTimeProcessingAction].*" +
                    "  FROM [tbOverTimeProcessingAction] [tOverTimeProcessingAction]" +
                    " WHERE [tOverTimeProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tOverTimeProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<PayRollProcessProcessingAction>> PayRollProcessProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<PayRollProcessProcessingAction>(
                this.PayRollProcessProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tPayRollProcessProcessingAction].*" +
                    "  FROM [tbPayRollProcessProcessingAction] [tPayRollProcessProcessingAction]" +
                    " WHERE [tPayRollProcessProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tPayRollProcessProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<PlotEncumberanceProcessingAction>(
                this.PlotEncumberanceProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tPlotEncumberanceProcessingAction].*" +
                    "  FROM [tbPlotEncumberanceProcessingAction] [tPlotEncumberanceProcessingAction]" +
                    " WHERE [tPlotEncumberanceProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tPlotEncumberanceProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<PlotOwnerShipChangeProcessingAction>(
                this.PlotOwnerShipChangeProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tPlotOwnerShipChangeProcessingAction].*" +
                    "  FROM [tbPlotOwnerShipChangeProcessingAction] [tPlotOwnerShipChangeProcessingAction]" +
                    " WHERE [tPlotOwnerShipChangeProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tPlotOwnerShipChangeProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<PlotOwnerShipProcessingAction>(
                this.PlotOwnerShipProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tPlotOwnerShipProcessingAction].*" +
                    "  FROM [tbPlotOwnerShipProcessingAction] [tPlotOwnerShipProcessingAction]" +
                    " WHERE [tPlotOwnerShipProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tPlotOwnerShipProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<PropertyOwnershipChangeProcessingAction>> PropertyOwnershipChangeProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<PropertyOwnershipChangeProcessingAction>(
                this.PropertyOwnershipChangeProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tPropertyOwnershipChangeProcessingAction].*" +
                    "  FROM [tbPropertyOwnershipChangeProcessingAction] [tPropertyOwnershipChangeProcessingAction]" +
                    " WHERE [tPropertyOwnershipChangeProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tPropertyOwnershipChangeProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<PublicEventPermitProcessingAction>> PublicEventPermitProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<PublicEventPermitProcessingAction>(
                this.PublicEventPermitProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tPublicEventPermitProcessingAction].*" +
                    "  FROM [tbPublicEventPermitProcessingAction] [tPublicEventPermitProcessingAction]" +
                    " WHERE [tPublicEventPermitProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tPublicEventPermitProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<ReversalRequestProcessingAction>> ReversalRequestProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<ReversalRequestProcessingAction>(
                this.ReversalRequestProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tReversalRequestProcessingAction].*" +
                    "  FROM [tbReversalRequestProcessingAction] [tReversalRequestProcessingAction]" +
                    " WHERE [tReversalRequestProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tReversalRequestProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<SearchWarrantProcessingAction>> SearchWarrantProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<SearchWarrantProcessingAction>(
                this.SearchWarrantProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tSearchWarrantProcessingAction].*" +
                    "  FROM [tbSearchWarrantProcessingAction] [tSearchWarrantProcessingAction]" +
                    " WHERE [tSearchWarrantProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tSearchWarrantProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<StaffLoanRequestProcessingAction>> StaffLoanRequestProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<StaffLoanRequestProcessingAction>(
                this.StaffLoanRequestProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tStaffLoanRequestProcessingAction].*" +
                    "  FROM [tbStaffLoanRequestProcessingAction] [tStaffLoanRequestProcessingAction]" +
                    " WHERE [tStaffLoanRequestProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tStaffLoanRequestProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<TaxAuditProcessingAction>> TaxAuditProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<TaxAuditProcessingAction>(
                this.TaxAuditProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tTaxAuditProcessingAction].*" +
                    "  FROM [tbTaxAuditProcessingAction] [tTaxAuditProcessingAction]" +
                    " WHERE [tTaxAuditProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tTaxAuditProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<TaxClearanceProcessingAction>> TaxClearanceProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<TaxClearanceProcessingAction>(
                this.TaxClearanceProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tTaxClearanceProcessingAction].*" +
                    "  FROM [tbTaxClearanceProcessingAction] [tTaxClearanceProcessingAction]" +
                    " WHERE [tTaxClearanceProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tTaxClearanceProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<TaxFilingProcessingAction>> TaxFilingProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<TaxFilingProcessingAction>(
                this.TaxFilingProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tTaxFilingProcessingAction].*" +
                    "  FROM [tbTaxFilingProcessingAction] [tTaxFilingProcessingAction]" +
                    " WHERE [tTaxFilingProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tTaxFilingProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<TaxRegistrationProcessingAction>> TaxRegistrationProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<TaxRegistrationProcessingAction>(
                this.TaxRegistrationProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tTaxRegistrationProcessingAction].*" +
                    "  FROM [tbTaxRegistrationProcessingAction] [tTaxRegistrationProcessingAction]" +
                    " WHERE [tTaxRegistrationProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tTaxRegistrationProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<TitleDocValidationAppnProcessingAction>> TitleDocValidationAppnProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<TitleDocValidationAppnProcessingAction>(
                this.TitleDocValidationAppnProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tTitleDocValidationAppnProcessingAction].*" +
                    "  FROM [tbTitleDocValidationAppnProcessingAction] [tTitleDocValidationAppnProcessingAction]" +
                    " WHERE [tTitleDocValidationAppnProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tTitleDocValidationAppnProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<VacancyProcessingAction>> VacancyProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<VacancyProcessingAction>(
                this.VacancyProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tVacancyProcessingAction].*" +
                    "  FROM [tbVacancyProcessingAction] [tVacancyProcessingAction]" +
                    " WHERE [tVacancyProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tVacancyProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<VehicleOwnershipChangeProcessingAction>> VehicleOwnershipChangeProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<VehicleOwnershipChangeProcessingAction>(
                this.VehicleOwnershipChangeProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tVehicleOwnershipChangeProcessingAction].*" +
                    "  FROM [tbVehicleOwnershipChangeProcessingAction] [tVehicleOwnershipChangeProcessingAction]" +
                    " WHERE [tVehicleOwnershipChangeProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tVehicleOwnershipChangeProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<VehiclePlateNumberAppnProcessingAction>> VehiclePlateNumberAppnProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<VehiclePlateNumberAppnProcessingAction>(
                this.VehiclePlateNumberAppnProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tVehiclePlateNumberAppnProcessingAction].*" +
                    "  FROM [tbVehiclePlateNumberAppnProcessingAction] [tVehiclePlateNumberAppnProcessingAction]" +
                    " WHERE [tVehiclePlateNumberAppnProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tVehiclePlateNumberAppnProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<VesselNameAppnProcessingAction>> VesselNameAppnProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<VesselNameAppnProcessingAction>(
                this.VesselNameAppnProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tVesselNameAppnProcessingAction].*" +
                    "  FROM [tbVesselNameAppnProcessingAction] [tVesselNameAppnProcessingAction]" +
                    " WHERE [tVesselNameAppnProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tVesselNameAppnProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<VesselOwnershipAppnProcessingAction>> VesselOwnershipAppnProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<VesselOwnershipAppnProcessingAction>(
                this.VesselOwnershipAppnProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tVesselOwnershipAppnProcessingAction].*" +
                    "  FROM [tbVesselOwnershipAppnProcessingAction] [tVesselOwnershipAppnProcessingAction]" +
                    " WHERE [tVesselOwnershipAppnProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tVesselOwnershipAppnProcessingAction].[EntryID]"
            );
        }

        public virtual async Task<ICollection<VesselRegisterAppnProcessingAction>> VesselRegisterAppnProcessingActionProcessingActionFKs(string sqlFilter = "") {
            return await Utils.GetModelsAsync<VesselRegisterAppnProcessingAction>(
                this.VesselRegisterAppnProcessingActionProcessingActionFKsPageRows,
                !string.IsNullOrEmpty(sqlFilter) ? 
                sqlFilter : 
                    "SELECT[tVesselRegisterAppnProcessingAction].*" +
                    "  FROM [tbVesselRegisterAppnProcessingAction] [tVesselRegisterAppnProcessingAction]" +
                    " WHERE [tVesselRegisterAppnProcessingAction].[ProcessingActionID] = " +
                            this.EntryID + " ORDER BY [tVesselRegisterAppnProcessingAction].[EntryID]"
            );
        }
        #endregion Properties

        #region Extras

        #if REPEAT // built in ProcessingAction.Mapped.cs
        static string SysDataSP = ErpWeb.Services.MyCode.myResources.DBEntDbOwner + ".spSysData";
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + 
            " @Target = 'ProcessingAction', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")            +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))              +
            ", @Search = " + Utils.valNull(search)            + 
            ", @Operation = 'ALL', @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)               +
            ", @RowsPerPage = " + pageSize.ToString(CultureInfo.InvariantCulture)            ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + 
            " @Target = 'ProcessingAction', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")            +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))              +
            ", @Search = " + Utils.valNull(search) + 
             ", @Operation = 'FirstRow', @CurrentRowKey = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + 
            " @Target = 'ProcessingAction', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")            +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))              +
            ", @Search = " + Utils.valNull(search) + 
             ", @Operation = 'LastRow', @CurrentRowKey = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + 
            " @Target = 'ProcessingAction', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")            +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))              +
            ", @Search = " + Utils.valNull(search) +
             ", @Operation = 'PreviousRow', @CurrentRowKey = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + 
            " @Target = 'ProcessingAction', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")            +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))              +
            ", @Search = " + Utils.valNull(search) + 
             ", @Operation = 'NextRow', @CurrentRowKey = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion Extras
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime? Created { get; set; }
        public DateTime? Modified { get; set; }
        public string Creator { get; set; }
        public int Flag { get; set; }
        public int ID { get; set; }
        public string Modifier { get; set; }
        public string Note { get; set; }
        public string PlotCode { get; set; }
        public string ProceedingComment { get; set; }
        public string ProceedingId { get; set; }
        public string ProceedingName { get; set; }
        public string ProceedingQuantityUtil { get; set; }
        public string ProceedingRealQuantity { get; set; }
        public string ProceedingResourceCategory { get; set; }
        public string ProceedingResourceCategoryName { get; set; }
        public string ProceedingResourceType { get; set; }
        public string ProceedingResourceTypeName { get; set; }
        public string ProceedingTypeId { get; set; }
        public string ProceedingTypeName { get; set; }
        public string ProcessingId { get; set; }
        public string ProcessingName { get; set; }
        public string ProjectCode { get; set; }
        // Columns BusinessLogic.ProbateApplicant-ProcessingAction.cs reads on ProcessingAction.
        public int? ApplicantFK { get; set; }
        public DateTime? DateOfCall { get; set; }
        public DateTime? DateRequired { get; set; }
        public DateTime? NextDueDate { get; set; }
        public int? ProbateAttachmentFK { get; set; }
        public int? ProbateFK { get; set; }
        public int? ProbateProceedingFK { get; set; }
        public int? ProbateProcessingStatusFK { get; set; }
        public int? ProcessingActionTypeFK { get; set; }
        public int? TimeOfCall { get; set; }
    }
}
