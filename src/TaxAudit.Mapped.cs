using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace ErpWeb.Services.Models {
    // Table [TaxAudit]

    [Table("tbTaxAudit", Schema = "dbo")] // EscapeKeyword aaa7f840c02545a09f6de5f138c93a54
    public partial class TaxAudit { // DbTable 3ee128041761426b91881aee8023ed45
        public TaxAudit() { // PRJ InitialValuesClear Start
        } // PRJ InitialValuesClear Stop

        // COLUMNS

        // COLUMN [ID]
// COL_TypeAndRemarks [int] Not Nullable
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)] // PRJ TAB_ETD_ResolveIdentityProps Start Stop
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; } // COL_TypeAndRemarks 3148ac96e346422dbfb8f325c7915e93

        // COLUMN [CustomerTaxAuthorityFK]
        [Required]
        [Display(Name = "Customer Tax Authority")]
        [ForeignKey("CustomerTaxAuthorityCustomerTaxAuthorityFK")] // PRJ FTB_Render_ForeignKey_In_Support_File Activated
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        // COL [CustomerTaxAuthorityFK] [int] NOT NULL SupportForeignKey True
        public int CustomerTaxAuthorityFK { get; set; } // COL_TypeAndRemarks b2d89cf3d66940e59df4e420036e5d23

        // EXTRA [AuditTypeFK]
		 [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Audit Type")]
        [Required]
        public int AuditTypeFK { get; set; } // PRJ TAB_SYS_Handle_Signal_Column_FK

        // EXTRA [AuditLocationFK]
 [Display(Name = "Audit Location")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AuditLocationFK { get; set; } // PRJ TAB_SYS_Handle_Signal_Column_FK

        // EXTRA [Handle_DateType_Col_NotNull]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Required]
        [Display(Name = "Period Covered Start")]
        public DateTime PeriodCoveredStart { get; set; } // PRJ TAB_SYS_Handle_DateType_Col_NotNull

        // EXTRA [Handle_DateType_Col_NotNull]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Period Covered End")]
        [Required]
        public DateTime PeriodCoveredEnd { get; set; } // PRJ TAB_SYS_Handle_DateType_Col_NotNull

        // EXTRA [Handle_Signal_Column_FK]
        [Display(Name = "Assigned By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int AssignedBy { get; set; } // PRJ TAB_SYS_Handle_Signal_Column_FK

// EXTRA - START
		[Required]
		[Display(Name = "Expected Start Date")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime ExpectedStartDate { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Expected Report Date")]
		public DateTime? ExpectedReportDate { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Date Audit Started")]
		public DateTime? DateAuditStarted { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Date Audit Ended")]
		public DateTime? DateAuditEnded { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Date Report Submitted")]
		public DateTime? DateReportSubmitted { get; set; }

		[Required]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Notes")]
		[MaxLength(500)]
		public string Notes { get; set; }

		// EXTRA // Tracking
		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }
// EXTRA - STOP

        public string _ModelName { get => nameof(TaxAudit); }
        public string _TableName { get => "tbTaxAudit"; }
        public string _SelectSQL {
            get {
                return "dbo.pcTaxAudit_Custom_Select";
            }
        }

        public override string ToString() { // PRJ ToString_Start Activated
            var jss = ToStringUrlParameters();
            return jss.Replace("&", "jSeP").Replace("?", "jSeQ").Replace("=", ""); // PRJ ToString_Stop
        } // PRJ ToString_Stop

        public string ToStringJson(bool withParents = true) { // PRJ ToStringJson_Start Activated
            return ToStringUrlParameters(withParents).Replace("&", "jSeP").Replace("?", "jSeQ")
                .Replace("\"", "jSeS").Replace(";", "jSeT").Replace("null", "jSeU"); // PRJ ToStringJson_Stop
        } // PRJ ToStringJson_Stop

        #if REPEAT // built in TaxAudit.cs
        public string ToStringUrlParameters(bool withParents = false) { // PRJ ToStringUrlParameters_Start Activated
            return ""
                + "?" + nameof(EntryID) + "=" + (EntryID < 1 ? "" : EntryID.ToString()) 
        + "" 
+ (CustomerTaxAuthorityFK < 1 ? "" : (withParents ? ( "&CustomerTaxAuthorityCustomerTaxAuthorityFK=" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "" ) : ( "&" + nameof(CustomerTaxAuthorityFK) + "=" + CustomerTaxAuthorityFK.ToString()))) 
+ (AuditTypeFK < 1 ? "" : (withParents ? ( "&AuditTypeAuditTypeFK=" + AuditTypeAuditTypeFK.ToStringUrlParameters(withParents) + "" ) : ( "&" + nameof(AuditTypeFK) + "=" + AuditTypeFK.ToString()))) 
+ (!AuditLocationFK.HasValue ? "" : (withParents ? ( "&AddressLocationAuditLocationFK=" + AddressLocationAuditLocationFK.ToStringUrlParameters(withParents) + "" ) : ( "&" + nameof(AuditLocationFK) + "=" + AuditLocationFK.ToString()))) 
+ "&" + nameof(PeriodCoveredStart) + "=" + PeriodCoveredStart.ToString()
+ "&" + nameof(PeriodCoveredEnd) + "=" + PeriodCoveredEnd.ToString()
+ (AssignedBy < 1 ? "" : (withParents ? ( "&EmployeeAssignedBy=" + EmployeeAssignedBy.ToStringUrlParameters(withParents) + "" ) : ( "&" + nameof(AssignedBy) + "=" + AssignedBy.ToString()))) 
+ "&" + nameof(ExpectedStartDate) + "=" + ExpectedStartDate.ToString()
 + (ExpectedReportDate != null ? ("&" + nameof(ExpectedReportDate) + "=" + ExpectedReportDate.ToString()) : "&" + nameof(ExpectedReportDate) + "=") 
 + (DateAuditStarted != null ? ("&" + nameof(DateAuditStarted) + "=" + DateAuditStarted.ToString()) : "&" + nameof(DateAuditStarted) + "=") 
 + (DateAuditEnded != null ? ("&" + nameof(DateAuditEnded) + "=" + DateAuditEnded.ToString()) : "&" + nameof(DateAuditEnded) + "=") 
 + (DateReportSubmitted != null ? ("&" + nameof(DateReportSubmitted) + "=" + DateReportSubmitted.ToString()) : "&" + nameof(DateReportSubmitted) + "=") 
 + (string.IsNullOrEmpty(Notes) ? "&" + nameof(Notes) + "=" : "&" + nameof(Notes) + "=" + Notes) 
 + (CreatedBy != null ? ("&" + nameof(CreatedBy) + "=" + CreatedBy.ToString()) : "&" + nameof(CreatedBy) + "=") 
 + (CreatedOn != null ? ("&" + nameof(CreatedOn) + "=" + CreatedOn.ToString()) : "&" + nameof(CreatedOn) + "=") 
 + (UpdatedBy != null ? ("&" + nameof(UpdatedBy) + "=" + UpdatedBy.ToString()) : "&" + nameof(UpdatedBy) + "=") 
 + (UpdatedOn != null ? ("&" + nameof(UpdatedOn) + "=" + UpdatedOn.ToString()) : "&" + nameof(UpdatedOn) + "=") 
+ "&" + nameof(IsDeleted) + "=" + IsDeleted.ToString()
+ "&" + nameof(SysRowVersion) + "=" + SysRowVersion.ToString()
 + (string.IsNullOrEmpty(SysRef) ? "&" + nameof(SysRef) + "=" : "&" + nameof(SysRef) + "=" + SysRef) 
+ ""; // PRJ ToStringUrlParameters_Stop
        } // PRJ ToStringUrlParameters_Stop
        #endif

        #if REPEAT // built in TaxAudit.cs
        public string ToStringUrl() { // PRJ ToStringUrl_Start Activated
            return ToStringUrlParameters().Replace("?", ""); // PRJ ToStringUrl_Stop
        } // PRJ ToStringUrl_Stop
        #endif

        public virtual async Task<ICollection<AuditPlanWork>> AuditPlanWorkTaxAuditFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); // PRJ TAB_FTX_OneSideChildTableAccessIsOneToManyAccess Start

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " and " + sqlFilter;

            return await DTO.AuditPlanWork("dbo.pcAuditPlanWork_Custom_Select '-1', '-1', '-1', '" + EntryID.ToString() + "'" + sqlFilter + " ");
        } // PRJ TAB_FTX_OneSideChildTableAccessIsOneToManyAccess Stop

        public virtual async Task<ICollection<TaxAuditAttachment>> TaxAuditAttachmentTaxAuditFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " and " + sqlFilter;

            return await DTO.TaxAuditAttachment("dbo.pcTaxAuditAttachment_Custom_Select '-1', '-1', '-1', '-1', '" + EntryID.ToString() + "'" + sqlFilter + " ");
        }

        public virtual async Task<ICollection<TaxAuditComplaints>> TaxAuditComplaintsTaxAuditFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); // PRJ TAB_FTX_OneSideChildTableAccessIsOneToManyAccess Start

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " and " + sqlFilter;

            return await DTO.TaxAuditComplaints("dbo.pcTaxAuditComplaints_Custom_Select '-1', '-1', '-1', '" + EntryID.ToString() + "'" + sqlFilter + " ");
        } // PRJ TAB_FTX_OneSideChildTableAccessIsOneToManyAccess Stop

        public virtual async Task<ICollection<TaxAuditDetails>> TaxAuditDetailsTaxAuditFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); // PRJ TAB_FTX_OneSideChildTableAccessIsOneToManyAccess Start

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " and " + sqlFilter;

            return await DTO.TaxAuditDetails("dbo.pcTaxAuditDetails_Custom_Select '-1', '" + EntryID.ToString() + "'" + sqlFilter + " ");
        } // PRJ TAB_FTX_OneSideChildTableAccessIsOneToManyAccess Stop

        public virtual async Task<ICollection<TaxAuditProcessing>> TaxAuditProcessingTaxAuditFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " and " + sqlFilter;

            return await DTO.TaxAuditProcessing("dbo.pcTaxAuditProcessing_Custom_Select '-1', '" + EntryID.ToString() + "'" + sqlFilter + " ");
        }

        public virtual async Task<ICollection<TaxAuditProcessingException>> TaxAuditProcessingExceptionTaxAuditFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); // PRJ TAB_FTX_OneSideChildTableAccessIsOneToManyAccess Start

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " and " + sqlFilter;

            return await DTO.TaxAuditProcessingException("dbo.pcTaxAuditProcessingException_Custom_Select '-1', '-1', '-1', '-1', '" + EntryID.ToString() + "'" + sqlFilter + " ");
        } // PRJ TAB_FTX_OneSideChildTableAccessIsOneToManyAccess Stop

        public virtual async Task<ICollection<TaxAuditTeamAgent>> TaxAuditTeamAgentTaxAuditFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " and " + sqlFilter;

            return await DTO.TaxAuditTeamAgent("dbo.pcTaxAuditTeamAgent_Custom_Select '-1', '" + EntryID.ToString() + "'" + sqlFilter + " ");
        }

        public virtual async Task<ICollection<TaxAuditTeamStaff>> TaxAuditTeamStaffTaxAuditFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); // PRJ TAB_FTX_OneSideChildTableAccessIsOneToManyAccess Start

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " and " + sqlFilter;

            return await DTO.TaxAuditTeamStaff("dbo.pcTaxAuditTeamStaff_Custom_Select '-1', '" + EntryID.ToString() + "'" + sqlFilter + " ");
        } // PRJ TAB_FTX_OneSideChildTableAccessIsOneToManyAccess Stop

        public virtual async Task<ICollection<TaxPaymentFromAudit>> TaxPaymentFromAuditTaxAuditFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " and " + sqlFilter;

            return await DTO.TaxPaymentFromAudit("dbo.pcTaxPaymentFromAudit_Custom_Select '-1', '-1', '-1', '-1', '-1', '" + EntryID.ToString() + "'" + sqlFilter + " ");
        }

        [ForeignKey("CustomerTaxAuthorityFK")] // PRJ FTB_OneSideParentTableAccessIsManyToOneAccess Start
        [InverseProperty("TaxAuditCustomerTaxAuthorityFKs")]
        public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK {
            get {
                if (CustomerTaxAuthorityFK < 1)
                    return null;
                return _CustomerTaxAuthorityCustomerTaxAuthorityFK ?? (_CustomerTaxAuthorityCustomerTaxAuthorityFK = DTO.CustomerTaxAuthority_X("dbo.pcCustomerTaxAuthority_Custom_Select " + CustomerTaxAuthorityFK.ToString()).FirstOrDefault());
            }
        } // PRJ FTB_OneSideParentTableAccessIsManyToOneAccess Stop
        private CustomerTaxAuthority _CustomerTaxAuthorityCustomerTaxAuthorityFK = null;

        [ForeignKey("AuditTypeFK")] // PRJ FTB_OneSideParentTableAccessIsManyToOneAccess Start
        [InverseProperty("TaxAuditAuditTypeFKs")]
        public virtual AuditType AuditTypeAuditTypeFK {
            get {
                if (AuditTypeFK < 1)
                    return null;
                return _AuditTypeAuditTypeFK ?? (_AuditTypeAuditTypeFK = DTO.AuditType_X("dbo.pcAuditType_Custom_Select '-1', " + AuditTypeFK.ToString()).FirstOrDefault());
            }
        } // PRJ FTB_OneSideParentTableAccessIsManyToOneAccess Stop
        private AuditType _AuditTypeAuditTypeFK = null;

        [ForeignKey("AuditLocationFK")] // PRJ FTB_OneSideParentTableAccessIsManyToOneAccess Start
        [InverseProperty("TaxAuditAuditLocationFKs")]
        public virtual AddressLocation AddressLocationAuditLocationFK {
            get {
                if (!AuditLocationFK.HasValue)
                    return null;
                return _AddressLocationAuditLocationFK ?? (_AddressLocationAuditLocationFK = DTO.AddressLocation_X("dbo.pcAddressLocation_Custom_Select '-1', " + AuditLocationFK.ToString()).FirstOrDefault());
            }
        } // PRJ FTB_OneSideParentTableAccessIsManyToOneAccess Stop
        private AddressLocation _AddressLocationAuditLocationFK = null;

        [ForeignKey("AssignedBy")] // PRJ FTB_OneSideParentTableAccessIsManyToOneAccess Start
        [InverseProperty("TaxAuditAssignedBys")]
        public virtual Employee EmployeeAssignedBy {
            get {
                if (AssignedBy < 1)
                    return null;
                return _EmployeeAssignedBy ?? (_EmployeeAssignedBy = DTO.Employee_X("dbo.pcEmployee_Custom_Select " + AssignedBy.ToString()).FirstOrDefault());
            }
        } // PRJ FTB_OneSideParentTableAccessIsManyToOneAccess Stop
        private Employee _EmployeeAssignedBy = null;

        public static string SysDataSP { private get; set; } = "pcTaxAudit_Custom_Select";

        // STATIC METHODS - START
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { 
            return "dbo." + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', " + MyCode.Utils.valNull(search) + ", '" + pageNo.ToString(CultureInfo.InvariantCulture) + "', " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "") { 
            return "dbo." + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', " + MyCode.Utils.valNull(search) + ", '' , '0', " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "") { 
            return "dbo." + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', " + MyCode.Utils.valNull(search) + ", 'L', '0', " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "") {
            return "dbo." + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', " + MyCode.Utils.valNull(search) + ", '<', '0', " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "") {
            return "dbo." + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', " + MyCode.Utils.valNull(search) + ", '>', '0', " + id.ToString(CultureInfo.InvariantCulture);
        }
        // STATIC METHODS - STOP
        // Columns BusinessLogic.TaxAudit.cs reads on TaxAudit.
        public string _DescriptiveNoun { get; set; }
    } // DbTable
} // namespace
