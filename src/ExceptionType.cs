using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in ExceptionType.Mapped.cs
	[Table("tbExceptionType", Schema = "dbo")]
	#endif
	public partial class ExceptionType
	{
		public ExceptionType()
		{ }

		private static string sysDataSP = "spExceptionTypes_Sel";

		#if REPEAT // built in ExceptionType.Mapped.cs
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		[Display(Name = "Exception Type Name")]
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		[Required]
		public string ExceptionTypeName { get; set; }
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public string _ModelName { get { return "ExceptionType"; } }
		public string _TableName { get { return "tbExceptionType"; } }
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public string _SelectSQL { get { return "[spExceptionTypes_Sel]"; } }
		#endif


		#if REPEAT // built in ExceptionType.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("\r\n", "\\r\\n").Replace("\"", "``").Replace("&", "");
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("\r\n", "\\r\\n").Replace("\"", "``").Replace(":", "~").Replace(",", "^").Replace("''", "null");
		}
		#endif

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" +

				((EntryID >= 1) ? ("EntryID=" + EntryID + "&") : "") +

				(string.IsNullOrEmpty(ExceptionTypeName) ? "" : ("ExceptionTypeName=" + ExceptionTypeName + "&")) +

				(!CreatedBy.HasValue ? "" : ("CreatedBy=" + CreatedBy + "&")) +

				(!CreatedOn.HasValue ? "" : ("CreatedOn=" + CreatedOn + "&")) +

				(!UpdatedBy.HasValue ? "" : ("UpdatedBy=" + UpdatedBy + "&")) +

				(!UpdatedOn.HasValue ? "" : ("UpdatedOn=" + UpdatedOn + "&")) +

				"IsDeleted=" + IsDeleted + "&" +

				"SysRowVersion=" + SysRowVersion + "&" +

				"";
		}


		#if REPEAT // built in ExceptionType.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&", "").Replace("&amp;", "").Replace("&", "");
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<AdmissionApplicationProcessingException>> AdmissionApplicationProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.AdmissionApplicationProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<ApplicationSubmittedProcessingException>> ApplicationSubmittedProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.ApplicationSubmittedProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<BailRequestProcessingException>> BailRequestProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.BailRequestProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<BiometricFaceProcessingException>> BiometricFaceProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.BiometricFaceProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<BiometricFingerProcessingException>> BiometricFingerProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.BiometricFingerProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<BiometricIrisProcessingException>> BiometricIrisProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.BiometricIrisProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<DataChangeRequestProcessingException>> DataChangeRequestProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.DataChangeRequestProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<DetentionRequestProcessingException>> DetentionRequestProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.DetentionRequestProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<DrivingLicenseAppnProcessingException>> DrivingLicenseAppnProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.DrivingLicenseAppnProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<EmployeePromotionsProcessingException>> EmployeePromotionsProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.EmployeePromotionsProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<EmployeeTerminatedProcessingException>> EmployeeTerminatedProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.EmployeeTerminatedProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<TalviniaApplicationProcessingException>> TalviniaApplicationProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.TalviniaApplicationProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<InvoiceProcessingException>> InvoiceProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.InvoiceProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<InvoiceRequestProcessingException>> InvoiceRequestProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.InvoiceRequestProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<LeaveScheduleProcessingException>> LeaveScheduleProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.LeaveScheduleProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<LicenseApplicationProcessingException>> LicenseApplicationProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.LicenseApplicationProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<OverTimeProcessingException>> OverTimeProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.OverTimeProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<PayRollProcessProcessingException>> PayRollProcessProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.PayRollProcessProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<PlotEncumberanceProcessingException>> PlotEncumberanceProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.PlotEncumberanceProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<PlotOwnerShipChangeProcessingException>> PlotOwnerShipChangeProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.PlotOwnerShipChangeProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<PlotOwnerShipProcessingException>> PlotOwnerShipProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.PlotOwnerShipProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<PropertyOwnershipChangeProcessingException>> PropertyOwnershipChangeProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.PropertyOwnershipChangeProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<PublicEventPermitProcessingException>> PublicEventPermitProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.PublicEventPermitProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<ReversalRequestProcessingException>> ReversalRequestProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.ReversalRequestProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<SearchWarrantProcessingException>> SearchWarrantProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.SearchWarrantProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<StaffLoanRequestProcessingException>> StaffLoanRequestProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.StaffLoanRequestProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<TaxAuditProcessingException>> TaxAuditProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.TaxAuditProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<TaxClearanceProcessingException>> TaxClearanceProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.TaxClearanceProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<TaxFilingProcessingException>> TaxFilingProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.TaxFilingProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<TaxRegistrationProcessingException>> TaxRegistrationProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.TaxRegistrationProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<TitleDocValidationAppnProcessingException>> TitleDocValidationAppnProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.TitleDocValidationAppnProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<VacancyProcessingException>> VacancyProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.VacancyProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<VehicleOwnershipChangeProcessingException>> VehicleOwnershipChangeProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.VehicleOwnershipChangeProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<VehiclePlateNumberAppnProcessingException>> VehiclePlateNumberAppnProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.VehiclePlateNumberAppnProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<VesselNameAppnProcessingException>> VesselNameAppnProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.VesselNameAppnProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<VesselOwnershipAppnProcessingException>> VesselOwnershipAppnProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.VesselOwnershipAppnProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public virtual async Task<ICollection<VesselRegisterAppnProcessingException>> VesselRegisterAppnProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
		{
			return await this.VesselRegisterAppnProcessingException_ExceptionTypeFKs(sqlFilter);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public static string SysDataSP
        {
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{ // default
			return " exec " + SysDataSP + " @CreatedByEmailAddress='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @CreatedFromSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in ExceptionType.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return " exec " + SysDataSP + " @CreatedByEmailAddress='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @CreatedFromSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @Search=" + Utils.valNull(search) + ", @Navigation='First', @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif



		#if REPEAT // built in ExceptionType.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return " exec " + SysDataSP + " @CreatedByEmailAddress='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @CreatedFromSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @Search=" + Utils.valNull(search) + ", @Navigation='Last', @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif



		#if REPEAT // built in ExceptionType.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return " exec " + SysDataSP + " @CreatedByEmailAddress='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @CreatedFromSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @Search=" + Utils.valNull(search) + ", @Navigation='Previous', @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif



		#if REPEAT // built in ExceptionType.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return " exec " + SysDataSP + " @CreatedByEmailAddress='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @CreatedFromSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @Search=" + Utils.valNull(search) + ", @Navigation='Next', @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
	}
}
