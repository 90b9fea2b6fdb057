using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbDeployment", Schema = "dbo")]
    public partial class Deployment
    {
        public string _ModelName
        {
            get { return "Deployment"; }
        }
        public string _TableName
        {
            get { return "tbDeployment"; }
        }
        public string _SelectSQL
        {
            get
            {
                return @"
SELECT
		Deployment.EntryID
		,Deployment.EmployeeFK
		,Deployment.SupervisorFK
		,Deployment.DepartmentFK
		,Deployment.DateResumed
		,Deployment.RankFK
		,Deployment.DateLeft
		,Deployment.SeniorityPosition
		,Deployment.ActivityReportEmails
		,Deployment.IsMainDeployment
		,Deployment.IsDailyReporting
		,Deployment.IsWeeklyReporting
		,Deployment.IsMonthlyReporting
		,Deployment.IsQuarterlyReporting
		,Deployment.IsAnnualReporting
		,Deployment.AddressLocationFK
		,Deployment.CreatedBy
		,Deployment.CreatedOn
		,Deployment.UpdatedBy
		,Deployment.UpdatedOn
		,Deployment.IsDeleted
		,Deployment.SysRowVersion
		,Deployment.SysRef

FROM        tbDeployment Deployment";
            }
        }

        private Employee _EmployeeEmployeeFK;
        private Employee _EmployeeSupervisorFK;
        private Department _DepartmentDepartmentFK;
        private Rank _RankRankFK;
        private AddressLocation _AddressLocationAddressLocationFK;
        private static string _SysDataSP = "Deployment_RetrieveLIKE";

		public override string ToString()
		{
            return ToStringUrlParameters().Replace("?", "").Replace("&", "&").Replace("#U0040", "");
		}

		public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "&").Replace("\\", "").Replace("\r", "").Replace("\n", "");
        }

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" +
			"?EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" +
			(EmployeeFK < 1 ? "" : withParents ? "EmployeeFK=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" : "EmployeeFK=" + EmployeeFK.ToString() + "&") +
			(SupervisorFK == null ? "" : withParents ? "SupervisorFK=" + EmployeeSupervisorFK.ToStringUrlParameters(withParents) + "&" : "SupervisorFK=" + SupervisorFK.ToString() + "&") +
			(DepartmentFK < 1 ? "" : withParents ? "DepartmentFK=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "&" : "DepartmentFK=" + DepartmentFK.ToString() + "&") +
			@"DateResumed=" + DateResumed + "&" +
			(RankFK == null ? "" : withParents ? "RankFK=" + RankRankFK.ToStringUrlParameters(withParents) + "&" : "RankFK=" + RankFK.ToString() + "&") +
			(DateLeft == null ? "DateLeft=&" : @"DateLeft=" + DateLeft + "&") +
			(SeniorityPosition == null ? "SeniorityPosition=&" : "SeniorityPosition=" + SeniorityPosition + "&") +
			(string.IsNullOrEmpty(ActivityReportEmails) ? @"ActivityReportEmails=&" : @"ActivityReportEmails=" + ActivityReportEmails + "&") +
			@"IsMainDeployment=" + IsMainDeployment + "&" +
			@"IsDailyReporting=" + IsDailyReporting + "&" +
			@"IsWeeklyReporting=" + IsWeeklyReporting + "&" +
			@"IsMonthlyReporting=" + IsMonthlyReporting + "&" +
			@"IsQuarterlyReporting=" + IsQuarterlyReporting + "&" +
			@"IsAnnualReporting=" + IsAnnualReporting + "&" +
			(AddressLocationFK == null ? "" : withParents ? "AddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "AddressLocationFK=" + AddressLocationFK.ToString() + "&") +
			(CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&") +
			(CreatedOn == null ? "CreatedOn=&" : @"CreatedOn=" + CreatedOn + "&") +
			(UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&") +
			(UpdatedOn == null ? "UpdatedOn=&" : @"UpdatedOn=" + UpdatedOn + "&") +
			"IsDeleted=" + IsDeleted + "&" +
			"SysRowVersion=" + SysRowVersion + "&" +
			(string.IsNullOrEmpty(SysRef) ? @"SysRef=" : @"SysRef=" + SysRef + "") + "&" +
			"";
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("#U0040", "");
		}

        [Column("EntryID", TypeName = "int")]
        public int EntryID { get; set; }

        [Column("EmployeeFK", TypeName = "int")]
        public int EmployeeFK { get; set; }

        [Column("SupervisorFK", TypeName = "int")]
        public int? SupervisorFK { get; set; }

        [Column("DepartmentFK", TypeName = "int")]
        public int DepartmentFK { get; set; }

        [Column("DateResumed", TypeName = "datetime")]
        public DateTime DateResumed { get; set; }

        [Column("RankFK", TypeName = "int")]
        public int? RankFK { get; set; }

        [Column("DateLeft", TypeName = "datetime")]
        public DateTime? DateLeft { get; set; }

        [Column("SeniorityPosition", TypeName = "int")]
        public int? SeniorityPosition { get; set; }

        [Column("ActivityReportEmails", TypeName = "varchar(255)")]
        public string ActivityReportEmails { get; set; }

        [Column("IsMainDeployment", TypeName = "bit")]
        public bool IsMainDeployment { get; set; }

        [Column("IsDailyReporting", TypeName = "bit")]
        public bool IsDailyReporting { get; set; }

        [Column("IsWeeklyReporting", TypeName = "bit")]
        public bool IsWeeklyReporting { get; set; }

        [Column("IsMonthlyReporting", TypeName = "bit")]
        public bool IsMonthlyReporting { get; set; }

        [Column("IsQuarterlyReporting", TypeName = "bit")]
        public bool IsQuarterlyReporting { get; set; }

        [Column("IsAnnualReporting", TypeName = "bit")]
        public bool IsAnnualReporting { get; set; }

        [Column("AddressLocationFK", TypeName = "int")]
        public int? AddressLocationFK { get; set; }

        [Column("CreatedBy", TypeName = "int")]
        public int? CreatedBy { get; set; }

        [Column("CreatedOn", TypeName = "datetime")]
        public DateTime? CreatedOn { get; set; }

        [Column("UpdatedBy", TypeName = "int")]
        public int? UpdatedBy { get; set; }

        [Column("UpdatedOn", TypeName = "datetime")]
        public DateTime? UpdatedOn { get; set; }

        [Column("IsDeleted", TypeName = "bit")]
        public bool IsDeleted { get; set; }

        [Column("SysRowVersion", TypeName = "bigint")]
        public long SysRowVersion { get; set; }

        [Column("SysRef", TypeName = "varchar(150)")]
        public string SysRef { get; set; }

		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
		public virtual async System.Threading.Tasks.Task<ICollection<BillHeader>> BillHeaderBillingOfficerFKs(string sqlFilter = "")
		{
			if (EntryID < 1 ) { return null; }

			return await DAL.SQLGetTyped<BillHeader>(
				 BillHeader.RefreshSelectSql
				+ @" 
WHERE BillHeader.BillingOfficerFK = " + EntryID.ToString()
				+ sqlFilter
				);
		}

		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
		public virtual async System.Threading.Tasks.Task<ICollection<DeploymentHours>> DeploymentHoursDeploymentFKs(string sqlFilter = "")
		{
			if (EntryID < 1 ) { return null; }

			return await DAL.SQLGetTyped<DeploymentHours>(
				 DeploymentHours.RefreshSelectSql
				+ @" 
WHERE DeploymentHours.DeploymentFK = " + EntryID.ToString()
				+ sqlFilter
				);
		}

		[InverseProperty("DeploymentEmployeeFKs")]
		[ForeignKey("EmployeeFK")]
		public virtual Employee EmployeeEmployeeFK
		{
			get { return EmployeeFK < 1 ? null : _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK).FirstOrDefault()); }
		}

		[InverseProperty("DeploymentSupervisorFKs")]
		[ForeignKey("SupervisorFK")]
		public virtual Employee EmployeeSupervisorFK
		{
			get { return SupervisorFK==null ? null : _EmployeeSupervisorFK ?? (_EmployeeSupervisorFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + SupervisorFK).FirstOrDefault()); }
		}

		[InverseProperty("DeploymentDepartmentFKs")]
		[ForeignKey("DepartmentFK")]
		public virtual Department DepartmentDepartmentFK
		{
			get { return DepartmentFK < 1 ? null : _DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + DepartmentFK).FirstOrDefault()); }
		}

		[InverseProperty("DeploymentRankFKs")]
		[ForeignKey("RankFK")]
		public virtual Rank RankRankFK
		{
			get { return RankFK==null ? null : _RankRankFK ?? (_RankRankFK = DTO.Rank_X("SELECT * FROM tbRank WHERE EntryID=" + RankFK).FirstOrDefault()); }
		}

		[InverseProperty("DeploymentAddressLocationFKs")]
		[ForeignKey("AddressLocationFK")]
		public virtual AddressLocation AddressLocationAddressLocationFK
		{
			get { return AddressLocationFK==null ? null : _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + AddressLocationFK).FirstOrDefault()); }
		}

        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
            return "EXEC dbo." + _SysDataSP
                +" @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                +", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                +", @_Search=" + Utils.valNull(search)
                +", @_PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                +", @_PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search="")
        {
            return "EXEC dbo." + _SysDataSP
                +" @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                +", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                +", @_Search=" + Utils.valNull(search)
                +", @_FirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search="")
        {
            return "EXEC dbo." + _SysDataSP
                +" @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                +", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                +", @_Search=" + Utils.valNull(search)
                +", @_LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search="")
        {
            return "EXEC dbo." + _SysDataSP
                +" @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                +", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                +", @_Search=" + Utils.valNull(search)
                +", @_PreviousToID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search="")
        {
            return "EXEC dbo." + _SysDataSP
                +" @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                +", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                +", @_Search=" + Utils.valNull(search)
                +", @_NextToID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public int Active { get; set; }
        public int AssessmentFrequencyFK { get; set; }
        public int KeyPerformanceIndicatorFK { get; set; }
        public string Notes { get; set; }
        public DateTime? TargetDate { get; set; }
        public int TargetQuantity { get; set; }
    }

	public partial class Deployment_Search
	{
		private string _SysDataSP = "Deployment_RetrieveLIKE";

		#if REPEAT // built in Deployment_Search.cs
		public Int32? EntryID_1 { get; set; }
		public Int32? EntryID_2 { get; set; }
		public Int32? EmployeeFK_1 { get; set; }
		public Int32? EmployeeFK_2 { get; set; }
		public Int32? SupervisorFK_1 { get; set; }
		public Int32? SupervisorFK_2 { get; set; }
		public Int32? DepartmentFK_1 { get; set; }
		public Int32? DepartmentFK_2 { get; set; }
		public DateTime? DateResumed_1 { get; set; }
		public DateTime? DateResumed_2 { get; set; }
		public Int32? RankFK_1 { get; set; }
		public Int32? RankFK_2 { get; set; }
		public DateTime? DateLeft_1 { get; set; }
		public DateTime? DateLeft_2 { get; set; }
		public Int32? SeniorityPosition_1 { get; set; }
		public Int32? SeniorityPosition_2 { get; set; }
		public String ActivityReportEmails_1 { get; set; }
		public String ActivityReportEmails_2 { get; set; }
		public Boolean? IsMainDeployment_1 { get; set; }
		public Boolean? IsMainDeployment_2 { get; set; }
		public Boolean? IsDailyReporting_1 { get; set; }
		public Boolean? IsDailyReporting_2 { get; set; }
		public Boolean? IsWeeklyReporting_1 { get; set; }
		public Boolean? IsWeeklyReporting_2 { get; set; }
		public Boolean? IsMonthlyReporting_1 { get; set; }
		public Boolean? IsMonthlyReporting_2 { get; set; }
		public Boolean? IsQuarterlyReporting_1 { get; set; }
		public Boolean? IsQuarterlyReporting_2 { get; set; }
		public Boolean? IsAnnualReporting_1 { get; set; }
		public Boolean? IsAnnualReporting_2 { get; set; }
		public Int32? AddressLocationFK_1 { get; set; }
		public Int32? AddressLocationFK_2 { get; set; }
		#endif

        public string Search()
        {
            return "EXEC dbo." + _SysDataSP
                + " @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : ", @_EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @_EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (EmployeeFK_1 == null ? "" : ", @_EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true))
                + (EmployeeFK_2 == null ? "" : ", @_EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true))
                + (SupervisorFK_1 == null ? "" : ", @_SupervisorFK_1=" + Utils.valNull(SupervisorFK_1.ToString(), true))
                + (SupervisorFK_2 == null ? "" : ", @_SupervisorFK_2=" + Utils.valNull(SupervisorFK_2.ToString(), true))
                + (DepartmentFK_1 == null ? "" : ", @_DepartmentFK_1=" + Utils.valNull(DepartmentFK_1.ToString(), true))
                + (DepartmentFK_2 == null ? "" : ", @_DepartmentFK_2=" + Utils.valNull(DepartmentFK_2.ToString(), true))
                + (DateResumed_1 == null ? "" : ", @_DateResumed_1=" + Utils.valNull(Utils.ToDateString(DateResumed_1)))
                + (DateResumed_2 == null ? "" : ", @_DateResumed_2=" + Utils.valNull(Utils.ToDateString(DateResumed_2)))
                + (RankFK_1 == null ? "" : ", @_RankFK_1=" + Utils.valNull(RankFK_1.ToString(), true))
                + (RankFK_2 == null ? "" : ", @_RankFK_2=" + Utils.valNull(RankFK_2.ToString(), true))
                + (DateLeft_1 == null ? "" : ", @_DateLeft_1=" + Utils.valNull(Utils.ToDateString(DateLeft_1)))
                + (DateLeft_2 == null ? "" : ", @_DateLeft_2=" + Utils.valNull(Utils.ToDateString(DateLeft_2)))
                + (SeniorityPosition_1 == null ? "" : ", @_SeniorityPosition_1=" + Utils.valNull(SeniorityPosition_1.ToString(), true))
                + (SeniorityPosition_2 == null ? "" : ", @_SeniorityPosition_2=" + Utils.valNull(SeniorityPosition_2.ToString(), true))
                + (ActivityReportEmails_1 == null ? "" : ", @_ActivityReportEmails_1=" + Utils.valNull(ActivityReportEmails_1))
                + (IsMainDeployment_1 == null ? "" : ", @_IsMainDeployment_1=" + Utils.valNull(IsMainDeployment_1.ToString(), true))
                + (IsDailyReporting_1 == null ? "" : ", @_IsDailyReporting_1=" + Utils.valNull(IsDailyReporting_1.ToString(), true))
                + (IsWeeklyReporting_1 == null ? "" : ", @_IsWeeklyReporting_1=" + Utils.valNull(IsWeeklyReporting_1.ToString(), true))
                + (IsMonthlyReporting_1 == null ? "" : ", @_IsMonthlyReporting_1=" + Utils.valNull(IsMonthlyReporting_1.ToString(), true))
                + (IsQuarterlyReporting_1 == null ? "" : ", @_IsQuarterlyReporting_1=" + Utils.valNull(IsQuarterlyReporting_1.ToString(), true))
                + (IsAnnualReporting_1 == null ? "" : ", @_IsAnnualReporting_1=" + Utils.valNull(IsAnnualReporting_1.ToString(), true))
                + (AddressLocationFK_1 == null ? "" : ", @_AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true))
                + (AddressLocationFK_2 == null ? "" : ", @_AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true))
                + "";
        }
	}
}
