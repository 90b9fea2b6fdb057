using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    [Table("tbFrequency", Schema = "dbo")]
    public partial class Frequency
    {

            #region Primitive Properties

        /// <summary>
            ///    Id
            ///</summary>
            [Display(Name = "Id")]
            [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
            [Key]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]    
            public int EntryID { get; set; }
        
            /// <summary>
            ///    Frequency Name
            ///</summary>
            [Required]
        
            [Display(Name = "Frequency Name")]
            [MaxLength(20)]
            public string FrequencyName { get; set; }
        
            /// <summary>
            ///    System Code EntryID created by
            ///</summary>
            [Display(Name = "Created By")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public Nullable<int> CreatedBy { get; set; }
        
            /// <summary>
            ///    System Code Entry DateTime created on
            ///</summary>
            [Display(Name = "Created On")]
            [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
            [DataType(DataType.Date)]
            public Nullable<System.DateTime> CreatedOn { get; set; }
        
            /// <summary>
            ///    System Code EntryID updated by
            ///</summary>
            [Display(Name = "Updated By")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public Nullable<int> UpdatedBy { get; set; }
        
            /// <summary>
            ///    System Code Entry DateTime updated on
            ///</summary>
            [Display(Name = "Updated On")]
            [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
            [DataType(DataType.Date)]
            public Nullable<System.DateTime> UpdatedOn { get; set; }
        
            /// <summary>
            ///    System Code Whether deleted or not
            ///</summary>
            [Required]
        
            [Display(Name = "Deleted?")]
            public bool IsDeleted { get; set; }
        
            /// <summary>
            ///    Sys Row Version
            ///</summary>
            [HiddenInput()]
            [Display(Name = "Sys Row Version")]
            public long SysRowVersion { get; set; }
        
            #endregion

        private static string sysDataSp = "SP_SysDataAll";
    
        public string _ModelName { get { return "Frequency"; } }
    
        public string _TableName { get { return "tbFrequency"; } }
    
        public string _SelectSQL { get { return "Select * from vw_Frequency"; } }

        #if REPEAT // built in Frequency.cs
        public override string ToString()
        {
            return  ToStringUrlParameters().Replace("EntryID=","EntryID==").Replace("FrequencyName=","FrequencyName==").Replace("&","");
        }
        #endif

        #if REPEAT // built in Frequency.cs
        public string ToStringJson(bool withParents = true)
        {
            return  ToStringUrlParameters(withParents).Replace("EntryID=","EntryID==").Replace("FrequencyName=","FrequencyName==").Replace("&","\",\"").Replace("=","\":\"").Replace("&&","=");
        }
        #endif

        #if REPEAT // built in Frequency.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return  "" + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "&":"") + (string.IsNullOrEmpty(FrequencyName) ? "": "FrequencyName=" + FrequencyName + "&") + (CreatedBy == null ? "": "CreatedBy=" + CreatedBy.ToString() + "&") + (CreatedOn == null ? "": "CreatedOn=" + CreatedOn.ToString() + "&") + (UpdatedBy == null ? "": "UpdatedBy=" + UpdatedBy.ToString() + "&") + (UpdatedOn == null ? "": "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&";
        }
        #endif

        #if REPEAT // built in Frequency.cs
        public string ToStringUrl()
        {
            return  ToStringUrlParameters().Replace("&","").Replace("&&","");
        }
        #endif

//ReverseFK: AdmissionApplicationProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<AdmissionApplicationProcessingAction>> AdmissionApplicationProcessingActionDurationUnits(string sqlFilter = "") // AdmissionApplicationProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<AdmissionApplicationProcessingAction> AdmissionApplicationProcessingActionList = await DTO.AdmissionApplicationProcessingAction("Select * from vw_AdmissionApplicationProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return AdmissionApplicationProcessingActionList;
        }
        #endif

//ReverseFK: AnniversaryProfileFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<AnniversaryProfile>> AnniversaryProfileFrequencyFKs(string sqlFilter = "") // AnniversaryProfile
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<AnniversaryProfile> AnniversaryProfileList = await DTO.AnniversaryProfile("Select * from vw_AnniversaryProfile Where Frequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return AnniversaryProfileList;
        }
        #endif

//ReverseFK: ApplicationProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<ApplicationProcessingAction>> ApplicationProcessingActionDurationUnits(string sqlFilter = "") // ApplicationProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<ApplicationProcessingAction> ApplicationProcessingActionList = await DTO.ApplicationProcessingAction("Select * from vw_ApplicationProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return ApplicationProcessingActionList;
        }
        #endif

//ReverseFK: AutoSweepSetupFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<AutoSweepSetup>> AutoSweepSetupFrequencyFKs(string sqlFilter = "") // AutoSweepSetup
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<AutoSweepSetup> AutoSweepSetupList = await DTO.AutoSweepSetup("Select * from vw_AutoSweepSetup Where Frequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return AutoSweepSetupList;
        }
        #endif

//ReverseFK: BailRequestProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<BailRequestProcessingAction>> BailRequestProcessingActionDurationUnits(string sqlFilter = "") // BailRequestProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<BailRequestProcessingAction> BailRequestProcessingActionList = await DTO.BailRequestProcessingAction("Select * from vw_BailRequestProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return BailRequestProcessingActionList;
        }
        #endif

//ReverseFK: BiometricFaceProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<BiometricFaceProcessingAction>> BiometricFaceProcessingActionDurationUnits(string sqlFilter = "") // BiometricFaceProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<BiometricFaceProcessingAction> BiometricFaceProcessingActionList = await DTO.BiometricFaceProcessingAction("Select * from vw_BiometricFaceProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return BiometricFaceProcessingActionList;
        }
        #endif

//ReverseFK: BiometricFingerProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<BiometricFingerProcessingAction>> BiometricFingerProcessingActionDurationUnits(string sqlFilter = "") // BiometricFingerProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<BiometricFingerProcessingAction> BiometricFingerProcessingActionList = await DTO.BiometricFingerProcessingAction("Select * from vw_BiometricFingerProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return BiometricFingerProcessingActionList;
        }
        #endif

//ReverseFK: BiometricIrisProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<BiometricIrisProcessingAction>> BiometricIrisProcessingActionDurationUnits(string sqlFilter = "") // BiometricIrisProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<BiometricIrisProcessingAction> BiometricIrisProcessingActionList = await DTO.BiometricIrisProcessingAction("Select * from vw_BiometricIrisProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return BiometricIrisProcessingActionList;
        }
        #endif

//ReverseFK: BroadcastMessagesFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<BroadcastMessages>> BroadcastMessagesFrequencyFKs(string sqlFilter = "") // BroadcastMessages
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<BroadcastMessages> BroadcastMessagesList = await DTO.BroadcastMessages("Select * from vw_BroadcastMessages Where Frequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return BroadcastMessagesList;
        }
        #endif

//ReverseFK: CacNameReservationAppnProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<CacNameReservationAppnProcessingAction>> CacNameReservationAppnProcessingActionDurationUnits(string sqlFilter = "") // CacNameReservationAppnProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<CacNameReservationAppnProcessingAction> CacNameReservationAppnProcessingActionList = await DTO.CacNameReservationAppnProcessingAction("Select * from vw_CacNameReservationAppnProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return CacNameReservationAppnProcessingActionList;
        }
        #endif

//ReverseFK: CacRegistrationAppnProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<CacRegistrationAppnProcessingAction>> CacRegistrationAppnProcessingActionDurationUnits(string sqlFilter = "") // CacRegistrationAppnProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<CacRegistrationAppnProcessingAction> CacRegistrationAppnProcessingActionList = await DTO.CacRegistrationAppnProcessingAction("Select * from vw_CacRegistrationAppnProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return CacRegistrationAppnProcessingActionList;
        }
        #endif

//ReverseFK: ContractRenewalFrequencys
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<Contract>> ContractRenewalFrequencys(string sqlFilter = "") // Contract
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<Contract> ContractList = await DTO.Contract("Select * from vw_Contract Where RenewalFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return ContractList;
        }
        #endif

//ReverseFK: CourseFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<Course>> CourseFrequencyFKs(string sqlFilter = "") // Course
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<Course> CourseList = await DTO.Course("Select * from vw_Course Where Frequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return CourseList;
        }
        #endif

//ReverseFK: CourtFilingTypeFeeFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<CourtFilingType>> CourtFilingTypeFeeFrequencyFKs(string sqlFilter = "") // CourtFilingType
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<CourtFilingType> CourtFilingTypeList = await DTO.CourtFilingType("Select * from vw_CourtFilingType Where FeeFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return CourtFilingTypeList;
        }
        #endif

//ReverseFK: DataChangeRequestProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<DataChangeRequestProcessingAction>> DataChangeRequestProcessingActionDurationUnits(string sqlFilter = "") // DataChangeRequestProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<DataChangeRequestProcessingAction> DataChangeRequestProcessingActionList = await DTO.DataChangeRequestProcessingAction("Select * from vw_DataChangeRequestProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return DataChangeRequestProcessingActionList;
        }
        #endif

//ReverseFK: DepartmentKpiAssessmentFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<DepartmentKpi>> DepartmentKpiAssessmentFrequencyFKs(string sqlFilter = "") // DepartmentKpi
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<DepartmentKpi> DepartmentKpiList = await DTO.DepartmentKpi("Select * from vw_DepartmentKpi Where AssessmentFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return DepartmentKpiList;
        }
        #endif

//ReverseFK: DetentionRequestProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<DetentionRequestProcessingAction>> DetentionRequestProcessingActionDurationUnits(string sqlFilter = "") // DetentionRequestProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<DetentionRequestProcessingAction> DetentionRequestProcessingActionList = await DTO.DetentionRequestProcessingAction("Select * from vw_DetentionRequestProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return DetentionRequestProcessingActionList;
        }
        #endif

//ReverseFK: DrivingLicenseAppnProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<DrivingLicenseAppnProcessingAction>> DrivingLicenseAppnProcessingActionDurationUnits(string sqlFilter = "") // DrivingLicenseAppnProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<DrivingLicenseAppnProcessingAction> DrivingLicenseAppnProcessingActionList = await DTO.DrivingLicenseAppnProcessingAction("Select * from vw_DrivingLicenseAppnProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return DrivingLicenseAppnProcessingActionList;
        }
        #endif

//ReverseFK: EmployeeKpiAssessmentFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<EmployeeKpi>> EmployeeKpiAssessmentFrequencyFKs(string sqlFilter = "") // EmployeeKpi
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<EmployeeKpi> EmployeeKpiList = await DTO.EmployeeKpi("Select * from vw_EmployeeKpi Where AssessmentFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return EmployeeKpiList;
        }
        #endif

//ReverseFK: EmployeePromotionsProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<EmployeePromotionsProcessingAction>> EmployeePromotionsProcessingActionDurationUnits(string sqlFilter = "") // EmployeePromotionsProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<EmployeePromotionsProcessingAction> EmployeePromotionsProcessingActionList = await DTO.EmployeePromotionsProcessingAction("Select * from vw_EmployeePromotionsProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return EmployeePromotionsProcessingActionList;
        }
        #endif

//ReverseFK: EmployeeTerminatedProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<EmployeeTerminatedProcessingAction>> EmployeeTerminatedProcessingActionDurationUnits(string sqlFilter = "") // EmployeeTerminatedProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<EmployeeTerminatedProcessingAction> EmployeeTerminatedProcessingActionList = await DTO.EmployeeTerminatedProcessingAction("Select * from vw_EmployeeTerminatedProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return EmployeeTerminatedProcessingActionList;
        }
        #endif

//ReverseFK: GLTransRecurringFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<GLTransRecurring>> GLTransRecurringFrequencyFKs(string sqlFilter = "") // GLTransRecurring
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<GLTransRecurring> GLTransRecurringList = await DTO.GLTransRecurring("Select * from vw_GLTransRecurring Where Frequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return GLTransRecurringList;
        }
        #endif

//ReverseFK: TalviniaApplicationProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingActionDurationUnits(string sqlFilter = "") // TalviniaApplicationProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<TalviniaApplicationProcessingAction> TalviniaApplicationProcessingActionList = await DTO.TalviniaApplicationProcessingAction("Select * from vw_TalviniaApplicationProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return TalviniaApplicationProcessingActionList;
        }
        #endif

//ReverseFK: InspectionTypeFeesFeeFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<InspectionTypeFees>> InspectionTypeFeesFeeFrequencyFKs(string sqlFilter = "") // InspectionTypeFees
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<InspectionTypeFees> InspectionTypeFeesList = await DTO.InspectionTypeFees("Select * from vw_InspectionTypeFees Where FeeFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return InspectionTypeFeesList;
        }
        #endif

//ReverseFK: InvestmentReturnsFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<Investment>> InvestmentReturnsFrequencyFKs(string sqlFilter = "") // Investment
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<Investment> InvestmentList = await DTO.Investment("Select * from vw_Investment Where ReturnsFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return InvestmentList;
        }
        #endif

//ReverseFK: InvoiceRecurringFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<Invoice>> InvoiceRecurringFrequencyFKs(string sqlFilter = "") // Invoice
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<Invoice> InvoiceList = await DTO.Invoice("Select * from vw_Invoice Where RecurringFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return InvoiceList;
        }
        #endif

//ReverseFK: InvoiceProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<InvoiceProcessingAction>> InvoiceProcessingActionDurationUnits(string sqlFilter = "") // InvoiceProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<InvoiceProcessingAction> InvoiceProcessingActionList = await DTO.InvoiceProcessingAction("Select * from vw_InvoiceProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return InvoiceProcessingActionList;
        }
        #endif

//ReverseFK: InvoiceRequestProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<InvoiceRequestProcessingAction>> InvoiceRequestProcessingActionDurationUnits(string sqlFilter = "") // InvoiceRequestProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<InvoiceRequestProcessingAction> InvoiceRequestProcessingActionList = await DTO.InvoiceRequestProcessingAction("Select * from vw_InvoiceRequestProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return InvoiceRequestProcessingActionList;
        }
        #endif

//ReverseFK: InvoiceRequestQuotesProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<InvoiceRequestQuotesProcessingAction>> InvoiceRequestQuotesProcessingActionDurationUnits(string sqlFilter = "") // InvoiceRequestQuotesProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<InvoiceRequestQuotesProcessingAction> InvoiceRequestQuotesProcessingActionList = await DTO.InvoiceRequestQuotesProcessingAction("Select * from vw_InvoiceRequestQuotesProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return InvoiceRequestQuotesProcessingActionList;
        }
        #endif

//ReverseFK: JobAccountingTaxFeesBillingFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<JobAccountingTaxFees>> JobAccountingTaxFeesBillingFrequencyFKs(string sqlFilter = "") // JobAccountingTaxFees
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<JobAccountingTaxFees> JobAccountingTaxFeesList = await DTO.JobAccountingTaxFees("Select * from vw_JobAccountingTaxFees Where BillingFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return JobAccountingTaxFeesList;
        }
        #endif

//ReverseFK: JobAuditFeesBillingFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<JobAuditFees>> JobAuditFeesBillingFrequencyFKs(string sqlFilter = "") // JobAuditFees
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<JobAuditFees> JobAuditFeesList = await DTO.JobAuditFees("Select * from vw_JobAuditFees Where BillingFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return JobAuditFeesList;
        }
        #endif

//ReverseFK: JobLegalFeesBillingFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<JobLegalFees>> JobLegalFeesBillingFrequencyFKs(string sqlFilter = "") // JobLegalFees
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<JobLegalFees> JobLegalFeesList = await DTO.JobLegalFees("Select * from vw_JobLegalFees Where BillingFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return JobLegalFeesList;
        }
        #endif

//ReverseFK: JobSoftwareDevelopmentFeesBillingFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<JobSoftwareDevelopmentFees>> JobSoftwareDevelopmentFeesBillingFrequencyFKs(string sqlFilter = "") // JobSoftwareDevelopmentFees
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<JobSoftwareDevelopmentFees> JobSoftwareDevelopmentFeesList = await DTO.JobSoftwareDevelopmentFees("Select * from vw_JobSoftwareDevelopmentFees Where BillingFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return JobSoftwareDevelopmentFeesList;
        }
        #endif

//ReverseFK: LeaveScheduleProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<LeaveScheduleProcessingAction>> LeaveScheduleProcessingActionDurationUnits(string sqlFilter = "") // LeaveScheduleProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<LeaveScheduleProcessingAction> LeaveScheduleProcessingActionList = await DTO.LeaveScheduleProcessingAction("Select * from vw_LeaveScheduleProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return LeaveScheduleProcessingActionList;
        }
        #endif

//ReverseFK: LicenseApplicationProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<LicenseApplicationProcessingAction>> LicenseApplicationProcessingActionDurationUnits(string sqlFilter = "") // LicenseApplicationProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<LicenseApplicationProcessingAction> LicenseApplicationProcessingActionList = await DTO.LicenseApplicationProcessingAction("Select * from vw_LicenseApplicationProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return LicenseApplicationProcessingActionList;
        }
        #endif

//ReverseFK: LicensedActivityRateFeeFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<LicensedActivityRate>> LicensedActivityRateFeeFrequencyFKs(string sqlFilter = "") // LicensedActivityRate
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<LicensedActivityRate> LicensedActivityRateList = await DTO.LicensedActivityRate("Select * from vw_LicensedActivityRate Where FeeFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return LicensedActivityRateList;
        }
        #endif

//ReverseFK: LoanRepaymentFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<Loan>> LoanRepaymentFrequencyFKs(string sqlFilter = "") // Loan
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<Loan> LoanList = await DTO.Loan("Select * from vw_Loan Where RepaymentFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return LoanList;
        }
        #endif

//ReverseFK: LucRateFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<LucRate>> LucRateFrequencyFKs(string sqlFilter = "") // LucRate
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<LucRate> LucRateList = await DTO.LucRate("Select * from vw_LucRate Where Frequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return LucRateList;
        }
        #endif

//ReverseFK: MaintenanceScheduleMaintenanceFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<MaintenanceSchedule>> MaintenanceScheduleMaintenanceFrequencyFKs(string sqlFilter = "") // MaintenanceSchedule
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<MaintenanceSchedule> MaintenanceScheduleList = await DTO.MaintenanceSchedule("Select * from vw_MaintenanceSchedule Where MaintenanceFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return MaintenanceScheduleList;
        }
        #endif

//ReverseFK: MeetingFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<Meeting>> MeetingFrequencyFKs(string sqlFilter = "") // Meeting
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<Meeting> MeetingList = await DTO.Meeting("Select * from vw_Meeting Where Frequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return MeetingList;
        }
        #endif

//ReverseFK: MembershipCategoryMembershipFeeFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<MembershipCategory>> MembershipCategoryMembershipFeeFrequencyFKs(string sqlFilter = "") // MembershipCategory
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<MembershipCategory> MembershipCategoryList = await DTO.MembershipCategory("Select * from vw_MembershipCategory Where MembershipFeeFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return MembershipCategoryList;
        }
        #endif

//ReverseFK: NewsLetterFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<NewsLetter>> NewsLetterFrequencyFKs(string sqlFilter = "") // NewsLetter
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<NewsLetter> NewsLetterList = await DTO.NewsLetter("Select * from vw_NewsLetter Where Frequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return NewsLetterList;
        }
        #endif

//ReverseFK: OverTimeProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<OverTimeProcessingAction>> OverTimeProcessingActionDurationUnits(string sqlFilter = "") // OverTimeProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<OverTimeProcessingAction> OverTimeProcessingActionList = await DTO.OverTimeProcessingAction("Select * from vw_OverTimeProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return OverTimeProcessingActionList;
        }
        #endif

//ReverseFK: PayGradeEntitlementFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<PayGradeEntitlement>> PayGradeEntitlementFrequencyFKs(string sqlFilter = "") // PayGradeEntitlement
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<PayGradeEntitlement> PayGradeEntitlementList = await DTO.PayGradeEntitlement("Select * from vw_PayGradeEntitlement Where Frequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return PayGradeEntitlementList;
        }
        #endif

//ReverseFK: PayItemFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<PayItem>> PayItemFrequencyFKs(string sqlFilter = "") // PayItem
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<PayItem> PayItemList = await DTO.PayItem("Select * from vw_PayItem Where Frequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return PayItemList;
        }
        #endif

//ReverseFK: PayRollProcessProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<PayRollProcessProcessingAction>> PayRollProcessProcessingActionDurationUnits(string sqlFilter = "") // PayRollProcessProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<PayRollProcessProcessingAction> PayRollProcessProcessingActionList = await DTO.PayRollProcessProcessingAction("Select * from vw_PayRollProcessProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return PayRollProcessProcessingActionList;
        }
        #endif

//ReverseFK: PlotEncumberanceProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingActionDurationUnits(string sqlFilter = "") // PlotEncumberanceProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<PlotEncumberanceProcessingAction> PlotEncumberanceProcessingActionList = await DTO.PlotEncumberanceProcessingAction("Select * from vw_PlotEncumberanceProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return PlotEncumberanceProcessingActionList;
        }
        #endif

//ReverseFK: PlotOwnerShipChangeProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingActionDurationUnits(string sqlFilter = "") // PlotOwnerShipChangeProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<PlotOwnerShipChangeProcessingAction> PlotOwnerShipChangeProcessingActionList = await DTO.PlotOwnerShipChangeProcessingAction("Select * from vw_PlotOwnerShipChangeProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return PlotOwnerShipChangeProcessingActionList;
        }
        #endif

//ReverseFK: PlotOwnerShipProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingActionDurationUnits(string sqlFilter = "") // PlotOwnerShipProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<PlotOwnerShipProcessingAction> PlotOwnerShipProcessingActionList = await DTO.PlotOwnerShipProcessingAction("Select * from vw_PlotOwnerShipProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return PlotOwnerShipProcessingActionList;
        }
        #endif

//ReverseFK: ProjectBillingFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<Project>> ProjectBillingFrequencyFKs(string sqlFilter = "") // Project
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<Project> ProjectList = await DTO.Project("Select * from vw_Project Where BillingFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return ProjectList;
        }
        #endif

//ReverseFK: ProjectReportCCReportingFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<ProjectReportCC>> ProjectReportCCReportingFrequencyFKs(string sqlFilter = "") // ProjectReportCC
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<ProjectReportCC> ProjectReportCCList = await DTO.ProjectReportCC("Select * from vw_ProjectReportCC Where ReportingFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return ProjectReportCCList;
        }
        #endif

//ReverseFK: PropertyOwnershipChangeProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<PropertyOwnershipChangeProcessingAction>> PropertyOwnershipChangeProcessingActionDurationUnits(string sqlFilter = "") // PropertyOwnershipChangeProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<PropertyOwnershipChangeProcessingAction> PropertyOwnershipChangeProcessingActionList = await DTO.PropertyOwnershipChangeProcessingAction("Select * from vw_PropertyOwnershipChangeProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return PropertyOwnershipChangeProcessingActionList;
        }
        #endif

//ReverseFK: PublicEventPermitProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<PublicEventPermitProcessingAction>> PublicEventPermitProcessingActionDurationUnits(string sqlFilter = "") // PublicEventPermitProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<PublicEventPermitProcessingAction> PublicEventPermitProcessingActionList = await DTO.PublicEventPermitProcessingAction("Select * from vw_PublicEventPermitProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return PublicEventPermitProcessingActionList;
        }
        #endif

//ReverseFK: ReversalRequestProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<ReversalRequestProcessingAction>> ReversalRequestProcessingActionDurationUnits(string sqlFilter = "") // ReversalRequestProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<ReversalRequestProcessingAction> ReversalRequestProcessingActionList = await DTO.ReversalRequestProcessingAction("Select * from vw_ReversalRequestProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return ReversalRequestProcessingActionList;
        }
        #endif

//ReverseFK: ScheduledPaymentsReminderFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<ScheduledPayments>> ScheduledPaymentsReminderFrequencyFKs(string sqlFilter = "") // ScheduledPayments
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<ScheduledPayments> ScheduledPaymentsList = await DTO.ScheduledPayments("Select * from vw_ScheduledPayments Where ReminderFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return ScheduledPaymentsList;
        }
        #endif

//ReverseFK: ScheduledReportFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<ScheduledReport>> ScheduledReportFrequencyFKs(string sqlFilter = "") // ScheduledReport
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<ScheduledReport> ScheduledReportList = await DTO.ScheduledReport("Select * from vw_ScheduledReport Where Frequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return ScheduledReportList;
        }
        #endif

//ReverseFK: ScheduledTaskFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<ScheduledTask>> ScheduledTaskFrequencyFKs(string sqlFilter = "") // ScheduledTask
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<ScheduledTask> ScheduledTaskList = await DTO.ScheduledTask("Select * from vw_ScheduledTask Where Frequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return ScheduledTaskList;
        }
        #endif

//ReverseFK: SearchWarrantProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<SearchWarrantProcessingAction>> SearchWarrantProcessingActionDurationUnits(string sqlFilter = "") // SearchWarrantProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<SearchWarrantProcessingAction> SearchWarrantProcessingActionList = await DTO.SearchWarrantProcessingAction("Select * from vw_SearchWarrantProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return SearchWarrantProcessingActionList;
        }
        #endif

//ReverseFK: StaffActivityReportFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<StaffActivityReport>> StaffActivityReportFrequencyFKs(string sqlFilter = "") // StaffActivityReport
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<StaffActivityReport> StaffActivityReportList = await DTO.StaffActivityReport("Select * from vw_StaffActivityReport Where Frequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return StaffActivityReportList;
        }
        #endif

//ReverseFK: StaffLoanDetailRepmtFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<StaffLoanDetail>> StaffLoanDetailRepmtFrequencyFKs(string sqlFilter = "") // StaffLoanDetail
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<StaffLoanDetail> StaffLoanDetailList = await DTO.StaffLoanDetail("Select * from vw_StaffLoanDetail Where RepmtFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return StaffLoanDetailList;
        }
        #endif

//ReverseFK: StaffLoanRequestRepmtFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<StaffLoanRequest>> StaffLoanRequestRepmtFrequencyFKs(string sqlFilter = "") // StaffLoanRequest
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<StaffLoanRequest> StaffLoanRequestList = await DTO.StaffLoanRequest("Select * from vw_StaffLoanRequest Where RepmtFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return StaffLoanRequestList;
        }
        #endif

//ReverseFK: StaffLoanRequestProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<StaffLoanRequestProcessingAction>> StaffLoanRequestProcessingActionDurationUnits(string sqlFilter = "") // StaffLoanRequestProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<StaffLoanRequestProcessingAction> StaffLoanRequestProcessingActionList = await DTO.StaffLoanRequestProcessingAction("Select * from vw_StaffLoanRequestProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return StaffLoanRequestProcessingActionList;
        }
        #endif

//ReverseFK: TaxAuditProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<TaxAuditProcessingAction>> TaxAuditProcessingActionDurationUnits(string sqlFilter = "") // TaxAuditProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<TaxAuditProcessingAction> TaxAuditProcessingActionList = await DTO.TaxAuditProcessingAction("Select * from vw_TaxAuditProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return TaxAuditProcessingActionList;
        }
        #endif

//ReverseFK: TaxClearanceProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<TaxClearanceProcessingAction>> TaxClearanceProcessingActionDurationUnits(string sqlFilter = "") // TaxClearanceProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<TaxClearanceProcessingAction> TaxClearanceProcessingActionList = await DTO.TaxClearanceProcessingAction("Select * from vw_TaxClearanceProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return TaxClearanceProcessingActionList;
        }
        #endif

//ReverseFK: TaxFilingProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<TaxFilingProcessingAction>> TaxFilingProcessingActionDurationUnits(string sqlFilter = "") // TaxFilingProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<TaxFilingProcessingAction> TaxFilingProcessingActionList = await DTO.TaxFilingProcessingAction("Select * from vw_TaxFilingProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return TaxFilingProcessingActionList;
        }
        #endif

//ReverseFK: TaxRegistrationProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<TaxRegistrationProcessingAction>> TaxRegistrationProcessingActionDurationUnits(string sqlFilter = "") // TaxRegistrationProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<TaxRegistrationProcessingAction> TaxRegistrationProcessingActionList = await DTO.TaxRegistrationProcessingAction("Select * from vw_TaxRegistrationProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return TaxRegistrationProcessingActionList;
        }
        #endif

//ReverseFK: TaxTypePaymentFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<TaxType>> TaxTypePaymentFrequencyFKs(string sqlFilter = "") // TaxType
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<TaxType> TaxTypeList = await DTO.TaxType("Select * from vw_TaxType Where PaymentFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return TaxTypeList;
        }
        #endif

//ReverseFK: TitleDocValidationAppnProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<TitleDocValidationAppnProcessingAction>> TitleDocValidationAppnProcessingActionDurationUnits(string sqlFilter = "") // TitleDocValidationAppnProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<TitleDocValidationAppnProcessingAction> TitleDocValidationAppnProcessingActionList = await DTO.TitleDocValidationAppnProcessingAction("Select * from vw_TitleDocValidationAppnProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return TitleDocValidationAppnProcessingActionList;
        }
        #endif

//ReverseFK: VacancyProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<VacancyProcessingAction>> VacancyProcessingActionDurationUnits(string sqlFilter = "") // VacancyProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<VacancyProcessingAction> VacancyProcessingActionList = await DTO.VacancyProcessingAction("Select * from vw_VacancyProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return VacancyProcessingActionList;
        }
        #endif

//ReverseFK: VehicleInspectionFrequencyFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<VehicleInspectionFrequency>> VehicleInspectionFrequencyFrequencyFKs(string sqlFilter = "") // VehicleInspectionFrequency
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<VehicleInspectionFrequency> VehicleInspectionFrequencyList = await DTO.VehicleInspectionFrequency("Select * from vw_VehicleInspectionFrequency Where Frequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return VehicleInspectionFrequencyList;
        }
        #endif

//ReverseFK: VehicleLicenseFeeFeeFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<VehicleLicenseFee>> VehicleLicenseFeeFeeFrequencyFKs(string sqlFilter = "") // VehicleLicenseFee
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<VehicleLicenseFee> VehicleLicenseFeeList = await DTO.VehicleLicenseFee("Select * from vw_VehicleLicenseFee Where FeeFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return VehicleLicenseFeeList;
        }
        #endif

//ReverseFK: VehicleOwnershipChangeProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<VehicleOwnershipChangeProcessingAction>> VehicleOwnershipChangeProcessingActionDurationUnits(string sqlFilter = "") // VehicleOwnershipChangeProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<VehicleOwnershipChangeProcessingAction> VehicleOwnershipChangeProcessingActionList = await DTO.VehicleOwnershipChangeProcessingAction("Select * from vw_VehicleOwnershipChangeProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return VehicleOwnershipChangeProcessingActionList;
        }
        #endif

//ReverseFK: VehiclePlateNumberAppnProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<VehiclePlateNumberAppnProcessingAction>> VehiclePlateNumberAppnProcessingActionDurationUnits(string sqlFilter = "") // VehiclePlateNumberAppnProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<VehiclePlateNumberAppnProcessingAction> VehiclePlateNumberAppnProcessingActionList = await DTO.VehiclePlateNumberAppnProcessingAction("Select * from vw_VehiclePlateNumberAppnProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return VehiclePlateNumberAppnProcessingActionList;
        }
        #endif

//ReverseFK: VehicleRoadWorthinessFeeFeeFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<VehicleRoadWorthinessFee>> VehicleRoadWorthinessFeeFeeFrequencyFKs(string sqlFilter = "") // VehicleRoadWorthinessFee
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<VehicleRoadWorthinessFee> VehicleRoadWorthinessFeeList = await DTO.VehicleRoadWorthinessFee("Select * from vw_VehicleRoadWorthinessFee Where FeeFrequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return VehicleRoadWorthinessFeeList;
        }
        #endif

//ReverseFK: VesselNameAppnProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<VesselNameAppnProcessingAction>> VesselNameAppnProcessingActionDurationUnits(string sqlFilter = "") // VesselNameAppnProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<VesselNameAppnProcessingAction> VesselNameAppnProcessingActionList = await DTO.VesselNameAppnProcessingAction("Select * from vw_VesselNameAppnProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return VesselNameAppnProcessingActionList;
        }
        #endif

//ReverseFK: VesselOwnershipAppnProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<VesselOwnershipAppnProcessingAction>> VesselOwnershipAppnProcessingActionDurationUnits(string sqlFilter = "") // VesselOwnershipAppnProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<VesselOwnershipAppnProcessingAction> VesselOwnershipAppnProcessingActionList = await DTO.VesselOwnershipAppnProcessingAction("Select * from vw_VesselOwnershipAppnProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return VesselOwnershipAppnProcessingActionList;
        }
        #endif

//ReverseFK: VesselRegisterAppnProcessingActionDurationUnits
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<VesselRegisterAppnProcessingAction>> VesselRegisterAppnProcessingActionDurationUnits(string sqlFilter = "") // VesselRegisterAppnProcessingAction
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<VesselRegisterAppnProcessingAction> VesselRegisterAppnProcessingActionList = await DTO.VesselRegisterAppnProcessingAction("Select * from vw_VesselRegisterAppnProcessingAction Where DurationUnits=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return VesselRegisterAppnProcessingActionList;
        }
        #endif

//ReverseFK: WasteBillingRateFrequencyFKs
        #if REPEAT // built in Frequency.cs
        public virtual async Task<ICollection<WasteBillingRate>> WasteBillingRateFrequencyFKs(string sqlFilter = "") // WasteBillingRate
        {

            if (sqlFilter.Trim() != "") sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            List<WasteBillingRate> WasteBillingRateList = await DTO.WasteBillingRate("Select * from vw_WasteBillingRate Where Frequency=" + this.EntryID.ToString() + sqlFilter + " Order by EntryID");

            return WasteBillingRateList;
        }
        #endif

        public static string SysDataSP
        {
            private get
            {
                return sysDataSp;
            }
            set
            {
                sysDataSp = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " 
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " 
                + "'SELECT * FROM vw_Frequency'" + ", " 
                + Utils.valNull(search) + ", " 
                + pageNo.ToString(CultureInfo.InvariantCulture) + ", " 
                + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " 
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " 
                + "'SELECT * FROM vw_Frequency'" + ", " 
                + Utils.valNull(search) + ", " 
                + "-1, " 
                + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " 
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " 
                + "'SELECT * FROM vw_Frequency'" + ", " 
                + Utils.valNull(search) + ", " 
                + "-2, " 
                + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " 
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " 
                + "'SELECT * FROM vw_Frequency'" + ", " 
                + Utils.valNull(search) + ", " 
                + "-3, " 
                + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0")  + ", " 
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " 
                + "'SELECT * FROM vw_Frequency'" + ", " 
                + Utils.valNull(search) + ", " 
                + "-4, " 
                + id.ToString(CultureInfo.InvariantCulture);
        }

}
}
