namespace ErpWeb.Services.Models {
	using ErpWeb.Services.MyCode;
	using System.Web;
	using System.Web.Mvc;

	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using System.Data.Common;

	using System.Net.Http;
	using System.Globalization;
	using System.Data.SqlClient;
	
using MyApp = ErpWeb.Services;

	#if REPEAT // built in ProcessingAction.cs
	[System.ComponentModel.DataAnnotations.Schema.Table("tbProcessingAction", Schema = "dbo")]
	#endif
	public partial class ProcessingAction
	{
		#region Properties

		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Id")]
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int EntryID {
			get { return _EntryID; } 
			set { _EntryID = value; }
		}
		

		[System.ComponentModel.DataAnnotations.Display(Name = "Processing Action Name")]
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string ProcessingActionName {
			get { return _ProcessingActionName; } 
			set { _ProcessingActionName = value; }
		}
		

		[System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? CreatedBy {
			get { return _CreatedBy; } 
			set { _CreatedBy = value; }
		}
		

		[System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		public DateTime? CreatedOn {
			get { return _CreatedOn; } 
			set { _CreatedOn = value; }
		}
		

		[System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? UpdatedBy {
			get { return _UpdatedBy; } 
			set { _UpdatedBy = value; }
		}
		

		[System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		public DateTime? UpdatedOn {
			get { return _UpdatedOn; } 
			set { _UpdatedOn = value; }
		}
		

		[System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
		[System.ComponentModel.DataAnnotations.Required]
		public bool IsDeleted {
			get { return _IsDeleted; } 
			set { _IsDeleted = value; }
		}
		

		[System.Web.Mvc.HiddenInput]
		[System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
		public long SysRowVersion {
			get { return _SysRowVersion; } 
			set { _SysRowVersion = value; }
		}
		
		#endregion

		#region Variables
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _ProcessingActionName;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		#endregion


		#region Rest Methods
		public string _ModelName => "ProcessingAction";
		public string _TableName => "tbProcessingAction";
		public string _SelectSQL =>  "SELECT EntryID, ProcessingActionName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM tbProcessingAction";

		

		public override string ToString() {
			return ToStringUrlParameters().Replace("\"", "'").Replace("{", "").Replace("}", "");
		}

		public string ToStringJson(bool withParents = true) {
			var str = ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{", "").Replace(":null", ":'null'").Replace(",", "~~").Replace(":", "`");
			return str;
		}

		public string ToStringUrlParameters(bool withParents = false) {
			return "{" +
				((EntryID >= 1) ? ("\"" + nameof(EntryID) + "\": " + EntryID.ToString() + ", ") : "") +

				((string.IsNullOrEmpty(ProcessingActionName)) ? "" : ("\"" + nameof(ProcessingActionName) + "\": \"" + ProcessingActionName + "\", ")) +
				((!CreatedBy.HasValue) ? "" : ("\"" + nameof(CreatedBy) + "\": " + CreatedBy.ToString() + ", ")) +
				((!CreatedOn.HasValue) ? "" : ("\"" + nameof(CreatedOn) + "\": \"" + CreatedOn.ToString() + "\", ")) +
				((!UpdatedBy.HasValue) ? "" : ("\"" + nameof(UpdatedBy) + "\": " + UpdatedBy.ToString() + ", ")) +
				((!UpdatedOn.HasValue) ? "" : ("\"" + nameof(UpdatedOn) + "\": \"" + UpdatedOn.ToString() + "\", ")) +
				"\"" + nameof(IsDeleted) + "\": " + IsDeleted.ToString() + ", " +
				"\"" + nameof(SysRowVersion) + "\": " + SysRowVersion.ToString() + "" +
				"}";
		}

		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("\"", "").Replace("{", "").Replace("}", "");
		}

		
		#endregion Rest Methods

		#region Children
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<AdmissionApplicationProcessingAction>> AdmissionApplicationProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.AdmissionApplicationProcessingAction("SELECT * FROM tbAdmissionApplicationProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<ApplicationProcessingAction>> ApplicationProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.ApplicationProcessingAction("SELECT * FROM tbApplicationProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<BailRequestProcessingAction>> BailRequestProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.BailRequestProcessingAction("SELECT * FROM tbBailRequestProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<BiometricFaceProcessingAction>> BiometricFaceProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.BiometricFaceProcessingAction("SELECT * FROM tbBiometricFaceProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<BiometricFingerProcessingAction>> BiometricFingerProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.BiometricFingerProcessingAction("SELECT * FROM tbBiometricFingerProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<BiometricIrisProcessingAction>> BiometricIrisProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.BiometricIrisProcessingAction("SELECT * FROM tbBiometricIrisProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<DataChangeRequestProcessingAction>> DataChangeRequestProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.DataChangeRequestProcessingAction("SELECT * FROM tbDataChangeRequestProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<DetentionRequestProcessingAction>> DetentionRequestProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.DetentionRequestProcessingAction("SELECT * FROM tbDetentionRequestProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<DrivingLicenseAppnProcessingAction>> DrivingLicenseAppnProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.DrivingLicenseAppnProcessingAction("SELECT * FROM tbDrivingLicenseAppnProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<EmployeePromotionsProcessingAction>> EmployeePromotionsProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.EmployeePromotionsProcessingAction("SELECT * FROM tbEmployeePromotionsProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<EmployeeTerminatedProcessingAction>> EmployeeTerminatedProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.EmployeeTerminatedProcessingAction("SELECT * FROM tbEmployeeTerminatedProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.TalviniaApplicationProcessingAction("SELECT * FROM tbTalviniaApplicationProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<InvoiceProcessingAction>> InvoiceProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.InvoiceProcessingAction("SELECT * FROM tbInvoiceProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<InvoiceRequestProcessingAction>> InvoiceRequestProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.InvoiceRequestProcessingAction("SELECT * FROM tbInvoiceRequestProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<InvoiceRequestQuotesProcessingAction>> InvoiceRequestQuotesProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.InvoiceRequestQuotesProcessingAction("SELECT * FROM tbInvoiceRequestQuotesProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<LeaveScheduleProcessingAction>> LeaveScheduleProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.LeaveScheduleProcessingAction("SELECT * FROM tbLeaveScheduleProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<LicenseApplicationProcessingAction>> LicenseApplicationProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.LicenseApplicationProcessingAction("SELECT * FROM tbLicenseApplicationProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<OverTimeProcessingAction>> OverTimeProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.OverTimeProcessingAction("SELECT * FROM tbOverTimeProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<PayRollProcessProcessingAction>> PayRollProcessProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.PayRollProcessProcessingAction("SELECT * FROM tbPayRollProcessProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.PlotEncumberanceProcessingAction("SELECT * FROM tbPlotEncumberanceProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.PlotOwnerShipChangeProcessingAction("SELECT * FROM tbPlotOwnerShipChangeProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.PlotOwnerShipProcessingAction("SELECT * FROM tbPlotOwnerShipProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<PropertyOwnershipChangeProcessingAction>> PropertyOwnershipChangeProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.PropertyOwnershipChangeProcessingAction("SELECT * FROM tbPropertyOwnershipChangeProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<PublicEventPermitProcessingAction>> PublicEventPermitProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.PublicEventPermitProcessingAction("SELECT * FROM tbPublicEventPermitProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<ReversalRequestProcessingAction>> ReversalRequestProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.ReversalRequestProcessingAction("SELECT * FROM tbReversalRequestProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<SearchWarrantProcessingAction>> SearchWarrantProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.SearchWarrantProcessingAction("SELECT * FROM tbSearchWarrantProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<StaffLoanRequestProcessingAction>> StaffLoanRequestProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.StaffLoanRequestProcessingAction("SELECT * FROM tbStaffLoanRequestProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<TaxAuditProcessingAction>> TaxAuditProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.TaxAuditProcessingAction("SELECT * FROM tbTaxAuditProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<TaxClearanceProcessingAction>> TaxClearanceProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.TaxClearanceProcessingAction("SELECT * FROM tbTaxClearanceProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<TaxFilingProcessingAction>> TaxFilingProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.TaxFilingProcessingAction("SELECT * FROM tbTaxFilingProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<TaxRegistrationProcessingAction>> TaxRegistrationProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.TaxRegistrationProcessingAction("SELECT * FROM tbTaxRegistrationProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<TitleDocValidationAppnProcessingAction>> TitleDocValidationAppnProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.TitleDocValidationAppnProcessingAction("SELECT * FROM tbTitleDocValidationAppnProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<VacancyProcessingAction>> VacancyProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.VacancyProcessingAction("SELECT * FROM tbVacancyProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<VehicleOwnershipChangeProcessingAction>> VehicleOwnershipChangeProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.VehicleOwnershipChangeProcessingAction("SELECT * FROM tbVehicleOwnershipChangeProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<VehiclePlateNumberAppnProcessingAction>> VehiclePlateNumberAppnProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.VehiclePlateNumberAppnProcessingAction("SELECT * FROM tbVehiclePlateNumberAppnProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<VesselNameAppnProcessingAction>> VesselNameAppnProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.VesselNameAppnProcessingAction("SELECT * FROM tbVesselNameAppnProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<VesselOwnershipAppnProcessingAction>> VesselOwnershipAppnProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.VesselOwnershipAppnProcessingAction("SELECT * FROM tbVesselOwnershipAppnProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#if REPEAT // built in ProcessingAction.cs
		public async virtual Task<ICollection<VesselRegisterAppnProcessingAction>> VesselRegisterAppnProcessingActionProcessingActionFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " AND " + sqlFilter;
			return await DTO.VesselRegisterAppnProcessingAction("SELECT * FROM tbVesselRegisterAppnProcessingAction WHERE ProcessingActionFK = " + this.EntryID + sqlFilter);
		}
		#endif
		
		#endregion Children

			
		private static string _SysDataSP = "stp_SysData";
		public static string SysDataSP {
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#if REPEAT // built in ProcessingAction.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXEC " + _SysDataSP + " 'ProcessingAction', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+ ", @LangID = " + MyCode.Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "") {
			return "EXEC " + _SysDataSP + " 'ProcessingAction', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+ ", @LangID = " + MyCode.Utils.valNull(search) + ", @RowFilter = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return "EXEC " + _SysDataSP + " 'ProcessingAction', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+ ", @LangID = " + MyCode.Utils.valNull(search) + ", @RowFilterReverse = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return "EXEC " + _SysDataSP + " 'ProcessingAction', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+ ", @LangID = " + MyCode.Utils.valNull(search) + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return "EXEC " + _SysDataSP + " 'ProcessingAction', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+ ", @LangID = " + MyCode.Utils.valNull(search) + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
	}
}
