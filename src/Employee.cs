using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Employee.Mapped.cs
    [Table("tbEmployee", Schema = "dbo")]
    #endif
    public partial class Employee
    {
        #if REPEAT // built in Employee.Mapped.cs
        public int EntryID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public int? TitleFK { get; set; }
        public string StaffID { get; set; }
        public string Gender { get; set; }
        public DateTime BirthDate { get; set; }
        public DateTime DateEmployed { get; set; }
        public DateTime? DateTerminated { get; set; }
        public int? RankFK { get; set; }
        public string Notes { get; set; }
        public byte? secLevel { get; set; }
        public string Religion { get; set; }
        public int? BirthTownFK { get; set; }
        public int? StateOfResidenceFK { get; set; }
        public int? UserDataFK { get; set; }
        public string PencomID { get; set; }
        public decimal? ProcessingLimit { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? NoncorporateFK { get; set; }
        public int? EmployerFK { get; set; }
        public int? ReligionFK { get; set; }
        public DateTime? ExpectedRetirementDate { get; set; }
        public string RefID { get; set; }
        public DateTime? DateResumed { get; set; }
        public DateTime? DateConfirmed { get; set; }
        public string FileNo { get; set; }
        public int? EmploymentTypeFK { get; set; }
        public int? ParentFK { get; set; }
        #endif

        #if REPEAT // built in Employee.Mapped.cs
        public string _ModelName => "Employee";
        public string _TableName => "tbEmployee";
        public string _SelectSQL => @"SELECT [EntryID],[FirstName],[MiddleName],[LastName],[TitleFK],[StaffID],[Gender],[BirthDate],[DateEmployed],[DateTerminated],[RankFK],[Notes],[secLevel],[Religion],[BirthTownFK],[StateOfResidenceFK],[UserDataFK],[PencomID],[ProcessingLimit],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef],[NoncorporateFK],[EmployerFK],[ReligionFK],[ExpectedRetirementDate],[RefID],[DateResumed],[DateConfirmed],[FileNo],[EmploymentTypeFK],[ParentFK] FROM [dbo].[" + ErpWeb.Services.MyCode.Config.tbNamePrefix + "Employee]";
        #endif

        #if REPEAT // built in Employee.Mapped.cs
        public override string ToString()
        {
            return (this.ToStringUrlParameters().Replace("&", "TsProp").Replace("?", "TsName"));
        }
        public string ToStringJson(bool withParents = true)
        {
            return (this.ToStringUrlParameters(withParents).Replace("&", "TsProp").Replace("?", "TsName").Replace("=", "TsEQ").Replace(",", "TsCOMMA").Replace("%20", " "));
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (this.EntryID < 1 ? @"" : @"EntryID=" + this.EntryID.ToString() + "")
        + (string.IsNullOrEmpty(this.FirstName) ? @"" : @"&FirstName=" + this.FirstName + "")
        + (string.IsNullOrEmpty(this.MiddleName) ? @"" : @"&MiddleName=" + this.MiddleName + "")
        + (string.IsNullOrEmpty(this.LastName) ? @"" : @"&LastName=" + this.LastName + "")
        + (!this.TitleFK.HasValue ? "" : (withParents ? @"&TitleFK=(" + TitleTitleFK.ToStringUrlParameters(withParents) + ")" : @"&TitleFK=" + this.TitleFK.ToString() + ""))
        + (string.IsNullOrEmpty(this.StaffID) ? @"" : @"&StaffID=" + this.StaffID + "")
        + (string.IsNullOrEmpty(this.Gender) ? @"" : @"&Gender=" + this.Gender + "")
        + @"&BirthDate=" + this.BirthDate.ToString() + ""
        + @"&DateEmployed=" + this.DateEmployed.ToString() + ""
        + (!this.DateTerminated.HasValue ? @"" : @"&DateTerminated=" + this.DateTerminated.ToString() + "")
        + (!this.RankFK.HasValue ? "" : (withParents ? @"&RankFK=(" + RankRankFK.ToStringUrlParameters(withParents) + ")" : @"&RankFK=" + this.RankFK.ToString() + ""))
        + (string.IsNullOrEmpty(this.Notes) ? @"" : @"&Notes=" + this.Notes + "")
        + (!this.secLevel.HasValue ? @"" : @"&secLevel=" + this.secLevel.ToString() + "")
        + (string.IsNullOrEmpty(this.Religion) ? @"" : @"&Religion=" + this.Religion + "")
        + (!this.BirthTownFK.HasValue ? "" : (withParents ? @"&BirthTownFK=(" + AddressTownBirthTownFK.ToStringUrlParameters(withParents) +")" : @"&BirthTownFK=" + this.BirthTownFK.ToString() + ""))
        + (!this.StateOfResidenceFK.HasValue ? "" : (withParents ? @"&StateOfResidenceFK=(" + AddressStateStateOfResidenceFK.ToStringUrlParameters(withParents) +")" : @"&StateOfResidenceFK=" + this.StateOfResidenceFK.ToString() + ""))
        + (!this.UserDataFK.HasValue ? "" : (withParents ? @"&UserDataFK=(" + UserDataUserDataFK.ToStringUrlParameters(withParents) +")" : @"&UserDataFK=" + this.UserDataFK.ToString() + ""))
        + (string.IsNullOrEmpty(this.PencomID) ? @"" : @"&PencomID=" + this.PencomID + "")
        + (!this.ProcessingLimit.HasValue ? @"&ProcessingLimit=0" : @"&ProcessingLimit=" + this.ProcessingLimit.ToString() + "")
        + (!this.CreatedBy.HasValue ? @"" : @"&CreatedBy=" + this.CreatedBy.ToString() + "")
        + (!this.CreatedOn.HasValue ? @"" : @"&CreatedOn=" + this.CreatedOn.ToString() + "")
        + (!this.UpdatedBy.HasValue ? @"" : @"&UpdatedBy=" + this.UpdatedBy.ToString() + "")
        + (!this.UpdatedOn.HasValue ? @"" : @"&UpdatedOn=" + this.UpdatedOn.ToString() + "")
        + @"&IsDeleted=" + this.IsDeleted.ToString() + ""
        + @"&SysRowVersion=" + this.SysRowVersion.ToString() + ""
        + (string.IsNullOrEmpty(this.SysRef) ? @"" : @"&SysRef=" + this.SysRef + "")
        + (!this.NoncorporateFK.HasValue ? "" : (withParents ? @"&NoncorporateFK=(" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) +")" : @"&NoncorporateFK=" + this.NoncorporateFK.ToString() + ""))
        + (!this.EmployerFK.HasValue ? "" : (withParents ? @"&EmployerFK=(" + CorporateEmployerFK.ToStringUrlParameters(withParents) +")" : @"&EmployerFK=" + this.EmployerFK.ToString() + ""))
        + (!this.ReligionFK.HasValue ? "" : (withParents ? @"&ReligionFK=(" + ReligionReligionFK.ToStringUrlParameters(withParents) +")" : @"&ReligionFK=" + this.ReligionFK.ToString() + ""))
        + (!this.ExpectedRetirementDate.HasValue ? @"" : @"&ExpectedRetirementDate=" + this.ExpectedRetirementDate.ToString() + "")
        + (string.IsNullOrEmpty(this.RefID) ? @"" : @"&RefID=" + this.RefID + "")
        + (!this.DateResumed.HasValue ? @"" : @"&DateResumed=" + this.DateResumed.ToString() + "")
        + (!this.DateConfirmed.HasValue ? @"" : @"&DateConfirmed=" + this.DateConfirmed.ToString() + "")
        + (string.IsNullOrEmpty(this.FileNo) ? @"" : @"&FileNo=" + this.FileNo + "")
        + (!this.EmploymentTypeFK.HasValue ? "" : (withParents ? @"&EmploymentTypeFK=(" + EmploymentTypeEmploymentTypeFK.ToStringUrlParameters(withParents) +")" : @"&EmploymentTypeFK=" + this.EmploymentTypeFK.ToString() + ""))
        + (!this.ParentFK.HasValue ? "" : (withParents ? @"&ParentFK=(" + EmployeeParentFK.ToStringUrlParameters(withParents) +")" : @"&ParentFK=" + this.ParentFK.ToString() + ""))
        + @"&";
        }
        public string ToStringUrl()
        {
            return (this.ToStringUrlParameters().Replace("?", "").Replace("&", ""));
        }
        #region Parents
        private Title TitleTitleFKField;
        [ForeignKey("TitleFK")]
        [InverseProperty("EmployeeTitleFKs")]
        public virtual Title TitleTitleFK 
        { 
            get 
            {
                if (!TitleFK.HasValue) return null;
                return TitleTitleFKField ?? (TitleTitleFKField = DTO.Title_X(@"SELECT * FROM tbTitle WHERE EntryID = " + TitleFK.ToString()).FirstOrDefault());
            }
        }
        private Rank RankRankFKField;
        [ForeignKey("RankFK")]
        [InverseProperty("EmployeeRankFKs")]
        public virtual Rank RankRankFK 
        { 
            get 
            {
                if (!RankFK.HasValue) return null;
                return RankRankFKField ?? (RankRankFKField = DTO.Rank_X(@"SELECT * FROM tbRank WHERE EntryID = " + RankFK.ToString()).FirstOrDefault());
            }
        }
        private AddressTown AddressTownBirthTownFKField;
        [ForeignKey("BirthTownFK")]
        [InverseProperty("EmployeeBirthTownFKs")]
        public virtual AddressTown AddressTownBirthTownFK 
        { 
            get 
            {
                if (!BirthTownFK.HasValue) return null;
                return AddressTownBirthTownFKField ?? (AddressTownBirthTownFKField = DTO.AddressTown_X(@"SELECT * FROM tbAddressTown WHERE EntryID = " + BirthTownFK.ToString()).FirstOrDefault());
            }
        }
        private AddressState AddressStateStateOfResidenceFKField;
        [ForeignKey("StateOfResidenceFK")]
        [InverseProperty("EmployeeStateOfResidenceFKs")]
        public virtual AddressState AddressStateStateOfResidenceFK 
        { 
            get 
            {
                if (!StateOfResidenceFK.HasValue) return null;
                return AddressStateStateOfResidenceFKField ?? (AddressStateStateOfResidenceFKField = DTO.AddressState_X(@"SELECT * FROM tbAddressState WHERE EntryID = " + StateOfResidenceFK.ToString()).FirstOrDefault());
            }
        }
        private UserData UserDataUserDataFKField;
        [ForeignKey("UserDataFK")]
        [InverseProperty("EmployeeUserDataFKs")]
        public virtual UserData UserDataUserDataFK 
        { 
            get 
            {
                if (!UserDataFK.HasValue) return null;
                return UserDataUserDataFKField ?? (UserDataUserDataFKField = DTO.UserData_X(@"SELECT * FROM tbUserData WHERE EntryID = " + UserDataFK.ToString()).FirstOrDefault());
            }
        }
        private Noncorporate NoncorporateNoncorporateFKField;
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("EmployeeNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK 
        { 
            get 
            {
                if (!NoncorporateFK.HasValue) return null;
                return NoncorporateNoncorporateFKField ?? (NoncorporateNoncorporateFKField = DTO.Noncorporate_X(@"SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK.ToString()).FirstOrDefault());
            }
        }
        private Corporate CorporateEmployerFKField;
        [ForeignKey("EmployerFK")]
        [InverseProperty("EmployeeEmployerFKs")]
        public virtual Corporate CorporateEmployerFK 
        { 
            get 
            {
                if (!EmployerFK.HasValue) return null;
                return CorporateEmployerFKField ?? (CorporateEmployerFKField = DTO.Corporate_X(@"SELECT * FROM tbCorporate WHERE EntryID = " + EmployerFK.ToString()).FirstOrDefault());
            }
        }
        private Religion ReligionReligionFKField;
        [ForeignKey("ReligionFK")]
        [InverseProperty("EmployeeReligionFKs")]
        public virtual Religion ReligionReligionFK 
        { 
            get 
            {
                if (!ReligionFK.HasValue) return null;
                return ReligionReligionFKField ?? (ReligionReligionFKField = DTO.Religion_X(@"SELECT * FROM tbReligion WHERE EntryID = " + ReligionFK.ToString()).FirstOrDefault());
            }
        }
        private EmploymentType EmploymentTypeEmploymentTypeFKField;
        [ForeignKey("EmploymentTypeFK")]
        [InverseProperty("EmployeeEmploymentTypeFKs")]
        public virtual EmploymentType EmploymentTypeEmploymentTypeFK 
        { 
            get 
            {
                if (!EmploymentTypeFK.HasValue) return null;
                return EmploymentTypeEmploymentTypeFKField ?? (EmploymentTypeEmploymentTypeFKField = DTO.EmploymentType_X(@"SELECT * FROM tbEmploymentType WHERE EntryID = " + EmploymentTypeFK.ToString()).FirstOrDefault());
            }
        }
        private Employee EmployeeParentFKField;
        [ForeignKey("ParentFK")]
        [InverseProperty("EmployeeParentFKs")]
        public virtual Employee EmployeeParentFK 
        { 
            get 
            {
                if (!ParentFK.HasValue) return null;
                return EmployeeParentFKField ?? (EmployeeParentFKField = DTO.Employee_X(@"SELECT * FROM tbEmployee WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault());
            }
        }
        #endregion
        #region Children
        public virtual async Task<ICollection<AddressBookEmployee>> AddressBookEmployeeEmployeeFKs(string sqlFilter = "")
        {
            return DTO.AddressBookEmployee_X(@"SELECT * FROM tbAddressBookEmployee WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<AdmissionApplicationProcessing>> AdmissionApplicationProcessingActionBys(string sqlFilter = "")
        {
            return DTO.AdmissionApplicationProcessing_X(@"SELECT * FROM tbAdmissionApplicationProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<ApplicationSubmittedProcessing>> ApplicationSubmittedProcessingActionBys(string sqlFilter = "")
        {
            return DTO.ApplicationSubmittedProcessing_X(@"SELECT * FROM tbApplicationSubmittedProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<AppointmentRequest>> AppointmentRequestRequestForNames(string sqlFilter = "")
        {
            return DTO.AppointmentRequest_X(@"SELECT * FROM tbAppointmentRequest WHERE RequestForName = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<BailRequestProcessing>> BailRequestProcessingActionBys(string sqlFilter = "")
        {
            return DTO.BailRequestProcessing_X(@"SELECT * FROM tbBailRequestProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<BankPaymentBatch>> BankPaymentBatchReviewedBys(string sqlFilter = "")
        {
            return DTO.BankPaymentBatch_X(@"SELECT * FROM tbBankPaymentBatch WHERE ReviewedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<BankReconciliation>> BankReconciliationReconciledBys(string sqlFilter = "")
        {
            return DTO.BankReconciliation_X(@"SELECT * FROM tbBankReconciliation WHERE ReconciledBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<BankReconciliation>> BankReconciliationReviewedBys(string sqlFilter = "")
        {
            return DTO.BankReconciliation_X(@"SELECT * FROM tbBankReconciliation WHERE ReviewedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<BillComplaints>> BillComplaintsAssignedToStaffFKs(string sqlFilter = "")
        {
            return DTO.BillComplaints_X(@"SELECT * FROM tbBillComplaints WHERE [AssignedToStaffFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<BiometricFace>> BiometricFaceEnrolledBys(string sqlFilter = "")
        {
            return DTO.BiometricFace_X(@"SELECT * FROM tbBiometricFace WHERE EnrolledBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<BiometricFaceProcessing>> BiometricFaceProcessingActionBys(string sqlFilter = "")
        {
            return DTO.BiometricFaceProcessing_X(@"SELECT * FROM tbBiometricFaceProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<BiometricFinger>> BiometricFingerEnrolledBys(string sqlFilter = "")
        {
            return DTO.BiometricFinger_X(@" AND [EnrolledByFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<BiometricFingerProcessing>> BiometricFingerProcessingActionBys(string sqlFilter = "")
        {
            return DTO.BiometricFingerProcessing_X(@"SELECT * FROM tbBiometricFingerProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<BiometricIris>> BiometricIrisEnrolledBys(string sqlFilter = "")
        {
            return DTO.BiometricIris_X(@"SELECT * FROM tbBiometricIris WHERE EnrolledBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<BiometricIrisProcessing>> BiometricIrisProcessingActionBys(string sqlFilter = "")
        {
            return DTO.BiometricIrisProcessing_X(@"SELECT * FROM tbBiometricIrisProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<CacNameReservationAppnProcessing>> CacNameReservationAppnProcessingActionBys(string sqlFilter = "")
        {
            return DTO.CacNameReservationAppnProcessing_X(@"SELECT * FROM tbCacNameReservationAppnProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<CacRegistrationAppnProcessing>> CacRegistrationAppnProcessingActionBys(string sqlFilter = "")
        {
            return DTO.CacRegistrationAppnProcessing_X(@"SELECT * FROM tbCacRegistrationAppnProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<CaseInvestigatingPoliceOfficer>> CaseInvestigatingPoliceOfficerIpoFKs(string sqlFilter = "")
        {
            return DTO.CaseInvestigatingPoliceOfficer_X(@"SELECT * FROM tbCaseInvestigatingPoliceOfficer WHERE [IpoFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<CaseInvitation>> CaseInvitationInvitedBys(string sqlFilter = "")
        {
            return DTO.CaseInvitation_X(@"SELECT * FROM tbCaseInvitation WHERE InvitedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<CaseJudge>> CaseJudgeJudgeFKs(string sqlFilter = "")
        {
            return DTO.CaseJudge_X(@"SELECT * FROM tbCaseJudge WHERE [JudgeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<CaseRegistrar>> CaseRegistrarRegistrarFKs(string sqlFilter = "")
        {
            return DTO.CaseRegistrar_X(@"SELECT * FROM tbCaseRegistrar WHERE [RegistrarFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<Corporate>> CorporateAcctOfficers(string sqlFilter = "")
        {
            return DTO.Corporate_X(@"SELECT * FROM tbCorporate WHERE AcctOfficer = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<CorporateType>> CorporateTypeAcctOfficers(string sqlFilter = "")
        {
            return DTO.CorporateType_X(@"SELECT * FROM tbCorporateType WHERE AcctOfficer = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<CustomerMandateLimit>> CustomerMandateLimitApprovedBys(string sqlFilter = "")
        {
            return DTO.CustomerMandateLimit_X(@"SELECT * FROM tbCustomerMandateLimit WHERE ApprovedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<DataChangeRequestProcessing>> DataChangeRequestProcessingActionBys(string sqlFilter = "")
        {
            return DTO.DataChangeRequestProcessing_X(@"SELECT * FROM tbDataChangeRequestProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<Deployment>> DeploymentEmployeeFKs(string sqlFilter = "")
        {
            return DTO.Deployment_X(@"SELECT * FROM tbDeployment WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<Deployment>> DeploymentSupervisorFKs(string sqlFilter = "")
        {
            return DTO.Deployment_X(@"SELECT * FROM tbDeployment WHERE [SupervisorFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<DeploymentHours>> DeploymentHoursApprovedBys(string sqlFilter = "")
        {
            return DTO.DeploymentHours_X(@"SELECT * FROM tbDeploymentHours WHERE ApprovedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<DetentionRequestProcessing>> DetentionRequestProcessingActionBys(string sqlFilter = "")
        {
            return DTO.DetentionRequestProcessing_X(@"SELECT * FROM tbDetentionRequestProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<DrivingLicenseAppnProcessing>> DrivingLicenseAppnProcessingActionBys(string sqlFilter = "")
        {
            return DTO.DrivingLicenseAppnProcessing_X(@"SELECT * FROM tbDrivingLicenseAppnProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<Employee>> EmployeeParentFKs(string sqlFilter = "")
        {
            return DTO.Employee_X(@"SELECT * FROM tbEmployee WHERE [ParentFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeAgent>> EmployeeAgentEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeAgent_X(@"SELECT * FROM tbEmployeeAgent WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeAgent>> EmployeeAgentAgentFKs(string sqlFilter = "")
        {
            return DTO.EmployeeAgent_X(@"SELECT * FROM tbEmployeeAgent WHERE [AgentFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeAttachment>> EmployeeAttachmentEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeAttachment_X(@"SELECT * FROM tbEmployeeAttachment WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeAttendance>> EmployeeAttendanceEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeAttendance_X(@"SELECT * FROM tbEmployeeAttendance WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeBankAccount>> EmployeeBankAccountEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeBankAccount_X(@"SELECT * FROM tbEmployeeBankAccount WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeCv>> EmployeeCvEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeCv_X(@"SELECT * FROM tbEmployeeCv WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeEquipment>> EmployeeEquipmentEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeEquipment_X(@"SELECT * FROM tbEmployeeEquipment WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeGroupMembers>> EmployeeGroupMembersEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeGroupMembers_X(@"SELECT * FROM tbEmployeeGroupMembers WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeGuarantor>> EmployeeGuarantorEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeGuarantor_X(@"SELECT * FROM tbEmployeeGuarantor WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeKpi>> EmployeeKpiEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeKpi_X(@"SELECT * FROM tbEmployeeKpi WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeNetpay>> EmployeeNetpayEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeNetpay_X(@"SELECT * FROM tbEmployeeNetpay WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeePencom>> EmployeePencomEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeePencom_X(@"SELECT * FROM tbEmployeePencom WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeePreviousWorkHistory>> EmployeePreviousWorkHistoryEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeePreviousWorkHistory_X(@"SELECT * FROM tbEmployeePreviousWorkHistory WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeePromotions>> EmployeePromotionsEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeePromotions_X(@"SELECT * FROM tbEmployeePromotions WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeePromotionsProcessing>> EmployeePromotionsProcessingActionBys(string sqlFilter = "")
        {
            return DTO.EmployeePromotionsProcessing_X(@"SELECT * FROM tbEmployeePromotionsProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeQueries>> EmployeeQueriesEmployeeQueriedFKs(string sqlFilter = "")
        {
            return DTO.EmployeeQueries_X(@"SELECT * FROM tbEmployeeQueries WHERE [EmployeeQueriedFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeQueries>> EmployeeQueriesQueriedByFKs(string sqlFilter = "")
        {
            return DTO.EmployeeQueries_X(@"SELECT * FROM tbEmployeeQueries WHERE [QueriedByFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeRelatives>> EmployeeRelativesEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeRelatives_X(@"SELECT * FROM tbEmployeeRelatives WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeSuspended>> EmployeeSuspendedEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeSuspended_X(@"SELECT * FROM tbEmployeeSuspended WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeTaxAuthority>> EmployeeTaxAuthorityEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeTaxAuthority_X(@"SELECT * FROM tbEmployeeTaxAuthority WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeTerminated>> EmployeeTerminatedEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeTerminated_X(@"SELECT * FROM tbEmployeeTerminated WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeTerminatedProcessing>> EmployeeTerminatedProcessingActionBys(string sqlFilter = "")
        {
            return DTO.EmployeeTerminatedProcessing_X(@"SELECT * FROM tbEmployeeTerminatedProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeVehicle>> EmployeeVehicleEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeVehicle_X(@"SELECT * FROM tbEmployeeVehicle WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EmployeeVerification>> EmployeeVerificationEmployeeFKs(string sqlFilter = "")
        {
            return DTO.EmployeeVerification_X(@"SELECT * FROM tbEmployeeVerification WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<EnvironmentalNuisanceComplaint>> EnvironmentalNuisanceComplaintBookedBys(string sqlFilter = "")
        {
            return DTO.EnvironmentalNuisanceComplaint_X(@"SELECT * FROM tbEnvironmentalNuisanceComplaint WHERE BookedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<FADisposals>> FADisposalsEmployeeFKs(string sqlFilter = "")
        {
            return DTO.FADisposals_X(@"SELECT * FROM tbFADisposals WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<GoodsIssuance>> GoodsIssuanceIssuedBys(string sqlFilter = "")
        {
            return DTO.GoodsIssuance_X(@"SELECT * FROM tbGoodsIssuance WHERE IssuedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<GoodsIssuanceAuthorisation>> GoodsIssuanceAuthorisationAuthorisedBys(string sqlFilter = "")
        {
            return DTO.GoodsIssuanceAuthorisation_X(@"SELECT * FROM tbGoodsIssuanceAuthorisation WHERE AuthorisedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<GoodsIssuanceAuthorisation>> GoodsIssuanceAuthorisationApprovedBys(string sqlFilter = "")
        {
            return DTO.GoodsIssuanceAuthorisation_X(@"SELECT * FROM tbGoodsIssuanceAuthorisation WHERE ApprovedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<GoodsReceivedNotes>> GoodsReceivedNotesReceivedBys(string sqlFilter = "")
        {
            return DTO.GoodsReceivedNotes_X(@"SELECT * FROM tbGoodsReceivedNotes WHERE ReceivedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<TalviniaApplicationProcessing>> TalviniaApplicationProcessingActionBys(string sqlFilter = "")
        {
            return DTO.TalviniaApplicationProcessing_X(@"SELECT * FROM tbTalviniaApplicationProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<Inspection>> InspectionAssignedBys(string sqlFilter = "")
        {
            return DTO.Inspection_X(@"SELECT * FROM tbInspection WHERE AssignedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<InspectionTeamStaff>> InspectionTeamStaffEmployeeFKs(string sqlFilter = "")
        {
            return DTO.InspectionTeamStaff_X(@"SELECT * FROM tbInspectionTeamStaff WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<Interview>> InterviewInterviewers(string sqlFilter = "")
        {
            return DTO.Interview_X(@"SELECT * FROM tbInterview WHERE Interviewer = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<Invoice>> InvoiceToFromEmployeeFKs(string sqlFilter = "")
        {
            return DTO.Invoice_X(@"SELECT * FROM tbInvoice WHERE [ToFromEmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<InvoiceAdvancePayment>> InvoiceAdvancePaymentEmployeeRecipientFKs(string sqlFilter = "")
        {
            return DTO.InvoiceAdvancePayment_X(@"SELECT * FROM tbInvoiceAdvancePayment WHERE [EmployeeRecipientFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<InvoiceDetails>> InvoiceDetailsEmployeeFKs(string sqlFilter = "")
        {
            return DTO.InvoiceDetails_X(@"SELECT * FROM tbInvoiceDetails WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<InvoiceProcessing>> InvoiceProcessingActionBys(string sqlFilter = "")
        {
            return DTO.InvoiceProcessing_X(@"SELECT * FROM tbInvoiceProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<InvoiceRequest>> InvoiceRequestRequestedBys(string sqlFilter = "")
        {
            return DTO.InvoiceRequest_X(@"SELECT * FROM tbInvoiceRequest WHERE RequestedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<InvoiceRequestLpo>> InvoiceRequestLpoAuthorisedBys(string sqlFilter = "")
        {
            return DTO.InvoiceRequestLpo_X(@"SELECT * FROM tbInvoiceRequestLpo WHERE AuthorisedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<InvoiceRequestLpo>> InvoiceRequestLpoApprovedBys(string sqlFilter = "")
        {
            return DTO.InvoiceRequestLpo_X(@"SELECT * FROM tbInvoiceRequestLpo WHERE ApprovedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<InvoiceRequestProcessing>> InvoiceRequestProcessingActionBys(string sqlFilter = "")
        {
            return DTO.InvoiceRequestProcessing_X(@"SELECT * FROM tbInvoiceRequestProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<InvoiceRequestQuotes>> InvoiceRequestQuotesApprovedBys(string sqlFilter = "")
        {
            return DTO.InvoiceRequestQuotes_X(@"SELECT * FROM tbInvoiceRequestQuotes WHERE ApprovedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<InvoiceRequestQuotesDetails>> InvoiceRequestQuotesDetailsApprovedBys(string sqlFilter = "")
        {
            return DTO.InvoiceRequestQuotesDetails_X(@"SELECT * FROM tbInvoiceRequestQuotesDetails WHERE ApprovedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<InvoiceRequestQuotesProcessing>> InvoiceRequestQuotesProcessingActionBys(string sqlFilter = "")
        {
            return DTO.InvoiceRequestQuotesProcessing_X(@"SELECT * FROM tbInvoiceRequestQuotesProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<InvoiceRequestQuotesRanking>> InvoiceRequestQuotesRankingRankedBys(string sqlFilter = "")
        {
            return DTO.InvoiceRequestQuotesRanking_X(@"SELECT * FROM tbInvoiceRequestQuotesRanking WHERE RankedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<Job>> JobEmployeeFKs(string sqlFilter = "")
        {
            return DTO.Job_X(@"SELECT * FROM tbJob WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<LeaveSchedule>> LeaveScheduleEmployeeFKs(string sqlFilter = "")
        {
            return DTO.LeaveSchedule_X(@"SELECT * FROM tbLeaveSchedule WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<LeaveSchedule>> LeaveScheduleProposedReliefStaffs(string sqlFilter = "")
        {
            return DTO.LeaveSchedule_X(@"SELECT * FROM tbLeaveSchedule WHERE ProposedReliefStaff = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<LeaveScheduleProcessing>> LeaveScheduleProcessingActionBys(string sqlFilter = "")
        {
            return DTO.LeaveScheduleProcessing_X(@"SELECT * FROM tbLeaveScheduleProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<LeaveUtilization>> LeaveUtilizationEmployeeFKs(string sqlFilter = "")
        {
            return DTO.LeaveUtilization_X(@"SELECT * FROM tbLeaveUtilization WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<LeaveUtilization>> LeaveUtilizationActualReliefStaffs(string sqlFilter = "")
        {
            return DTO.LeaveUtilization_X(@"SELECT * FROM tbLeaveUtilization WHERE ActualReliefStaff = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<LeaveUtilization>> LeaveUtilizationIsConfirmedByFKs(string sqlFilter = "")
        {
            return DTO.LeaveUtilization_X(@"SELECT * FROM tbLeaveUtilization WHERE [IsConfirmedByFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<LicenseApplication>> LicenseApplicationApprovedBys(string sqlFilter = "")
        {
            return DTO.LicenseApplication_X(@"SELECT * FROM tbLicenseApplication WHERE ApprovedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<LicenseApplicationProcessing>> LicenseApplicationProcessingActionBys(string sqlFilter = "")
        {
            return DTO.LicenseApplicationProcessing_X(@"SELECT * FROM tbLicenseApplicationProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<MaritalProfile>> MaritalProfileEmployeeFKs(string sqlFilter = "")
        {
            return DTO.MaritalProfile_X(@"SELECT * FROM tbMaritalProfile WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<Medical>> MedicalEmployeeFKs(string sqlFilter = "")
        {
            return DTO.Medical_X(@"SELECT * FROM tbMedical WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<MeetingParticipants>> MeetingParticipantsEmployeeFKs(string sqlFilter = "")
        {
            return DTO.MeetingParticipants_X(@"SELECT * FROM tbMeetingParticipants WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<MeetingToDos>> MeetingToDosEmployeeFKs(string sqlFilter = "")
        {
            return DTO.MeetingToDos_X(@" AND [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<NfcCollector>> NfcCollectorApprovedBys(string sqlFilter = "")
        {
            return DTO.NfcCollector_X(@"SELECT * FROM tbNfcCollector WHERE ApprovedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<Noncorporate>> NoncorporateAcctOfficers(string sqlFilter = "")
        {
            return DTO.Noncorporate_X(@"SELECT * FROM tbNoncorporate WHERE AcctOfficer = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<NoncorporateType>> NoncorporateTypeAcctOfficers(string sqlFilter = "")
        {
            return DTO.NoncorporateType_X(@"SELECT * FROM tbNoncorporateType WHERE AcctOfficer = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<OverTime>> OverTimeEmployeeFKs(string sqlFilter = "")
        {
            return DTO.OverTime_X(@"SELECT * FROM tbOverTime WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<OverTimeProcessing>> OverTimeProcessingActionBys(string sqlFilter = "")
        {
            return DTO.OverTimeProcessing_X(@"SELECT * FROM tbOverTimeProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<PatientCare>> PatientCareCaregivers(string sqlFilter = "")
        {
            return DTO.PatientCare_X(@"SELECT * FROM tbPatientCare WHERE Caregiver = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<PatientTreatment>> PatientTreatmentAdministeredBys(string sqlFilter = "")
        {
            return DTO.PatientTreatment_X(@"SELECT * FROM tbPatientTreatment WHERE AdministeredBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<PayGradeEmployee>> PayGradeEmployeeEmployeeFKs(string sqlFilter = "")
        {
            return DTO.PayGradeEmployee_X(@"SELECT * FROM tbPayGradeEmployee WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<PayGradeEntitlementUtilised>> PayGradeEntitlementUtilisedEmployeeFKs(string sqlFilter = "")
        {
            return DTO.PayGradeEntitlementUtilised_X(@"SELECT * FROM tbPayGradeEntitlementUtilised WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<PayHistory>> PayHistoryEmployeeFKs(string sqlFilter = "")
        {
            return DTO.PayHistory_X(@"SELECT * FROM tbPayHistory WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<PayItemDeductionBeneficiary>> PayItemDeductionBeneficiaryEmployeeFKs(string sqlFilter = "")
        {
            return DTO.PayItemDeductionBeneficiary_X(@"SELECT * FROM tbPayItemDeductionBeneficiary WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<PayItemSchedule>> PayItemScheduleEmployeeFKs(string sqlFilter = "")
        {
            return DTO.PayItemSchedule_X(@"SELECT * FROM tbPayItemSchedule WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<PayrollPaymentInstruction>> PayrollPaymentInstructionEmployeeFKs(string sqlFilter = "")
        {
            return DTO.PayrollPaymentInstruction_X(@"SELECT * FROM tbPayrollPaymentInstruction WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<PayRollProcessProcessing>> PayRollProcessProcessingActionBys(string sqlFilter = "")
        {
            return DTO.PayRollProcessProcessing_X(@"SELECT * FROM tbPayRollProcessProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<PlotEncumberanceProcessing>> PlotEncumberanceProcessingActionBys(string sqlFilter = "")
        {
            return DTO.PlotEncumberanceProcessing_X(@"SELECT * FROM tbPlotEncumberanceProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<PlotOwnerShipChangeProcessing>> PlotOwnerShipChangeProcessingActionBys(string sqlFilter = "")
        {
            return DTO.PlotOwnerShipChangeProcessing_X(@"SELECT * FROM tbPlotOwnerShipChangeProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<PlotOwnerShipProcessing>> PlotOwnerShipProcessingActionBys(string sqlFilter = "")
        {
            return DTO.PlotOwnerShipProcessing_X(@"SELECT * FROM tbPlotOwnerShipProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<PropertyOwnershipChangeProcessing>> PropertyOwnershipChangeProcessingActionBys(string sqlFilter = "")
        {
            return DTO.PropertyOwnershipChangeProcessing_X(@"SELECT * FROM tbPropertyOwnershipChangeProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<PublicEventPermitProcessing>> PublicEventPermitProcessingActionBys(string sqlFilter = "")
        {
            return DTO.PublicEventPermitProcessing_X(@"SELECT * FROM tbPublicEventPermitProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<ReversalRequestProcessing>> ReversalRequestProcessingActionBys(string sqlFilter = "")
        {
            return DTO.ReversalRequestProcessing_X(@"SELECT * FROM tbReversalRequestProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<SearchWarrant>> SearchWarrantRequestedBys(string sqlFilter = "")
        {
            return DTO.SearchWarrant_X(@"SELECT * FROM tbSearchWarrant WHERE RequestedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<SearchWarrant>> SearchWarrantGrantedBys(string sqlFilter = "")
        {
            return DTO.SearchWarrant_X(@"SELECT * FROM tbSearchWarrant WHERE GrantedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<SearchWarrantProcessing>> SearchWarrantProcessingActionBys(string sqlFilter = "")
        {
            return DTO.SearchWarrantProcessing_X(@"SELECT * FROM tbSearchWarrantProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<SoftwareLicenseDeployed>> SoftwareLicenseDeployedAllocatedTos(string sqlFilter = "")
        {
            return DTO.SoftwareLicenseDeployed_X(@" AND [AllocatedToFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<StaffActivityReport>> StaffActivityReportEmployeeFks(string sqlFilter = "")
        {
            return DTO.StaffActivityReport_X(@"SELECT * FROM tbStaffActivityReport WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<StaffActivityReport>> StaffActivityReportReviewedBys(string sqlFilter = "")
        {
            return DTO.StaffActivityReport_X(@"SELECT * FROM tbStaffActivityReport WHERE ReviewedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<StaffIssueFeedback>> StaffIssueFeedbackFeedbackBys(string sqlFilter = "")
        {
            return DTO.StaffIssueFeedback_X(@"SELECT * FROM tbStaffIssueFeedback WHERE FeedbackBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<StaffIssuesMonitoring>> StaffIssuesMonitoringTrackingBys(string sqlFilter = "")
        {
            return DTO.StaffIssuesMonitoring_X(@"SELECT * FROM tbStaffIssuesMonitoring WHERE TrackingBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<StaffLoanRequest>> StaffLoanRequestEmployeeFKs(string sqlFilter = "")
        {
            return DTO.StaffLoanRequest_X(@"SELECT * FROM tbStaffLoanRequest WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<StaffLoanRequestProcessing>> StaffLoanRequestProcessingActionBys(string sqlFilter = "")
        {
            return DTO.StaffLoanRequestProcessing_X(@"SELECT * FROM tbStaffLoanRequestProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<StaffReportIssues>> StaffReportIssuesRaisedBys(string sqlFilter = "")
        {
            return DTO.StaffReportIssues_X(@"SELECT * FROM tbStaffReportIssues WHERE RaisedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<SupplierRating>> SupplierRatingRatedBys(string sqlFilter = "")
        {
            return DTO.SupplierRating_X(@" AND [RatedByFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<TaxAgentRating>> TaxAgentRatingRatedBys(string sqlFilter = "")
        {
            return DTO.TaxAgentRating_X(@"SELECT * FROM tbTaxAgentRating WHERE RatedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<TaxAudit>> TaxAuditAssignedBys(string sqlFilter = "")
        {
            return DTO.TaxAudit_X(@"SELECT * FROM tbTaxAudit WHERE AssignedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<TaxAuditComplaints>> TaxAuditComplaintsAssignedToStaffFKs(string sqlFilter = "")
        {
            return DTO.TaxAuditComplaints_X(@"SELECT * FROM tbTaxAuditComplaints WHERE [AssignedToStaffFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<TaxAuditProcessing>> TaxAuditProcessingActionBys(string sqlFilter = "")
        {
            return DTO.TaxAuditProcessing_X(@"SELECT * FROM tbTaxAuditProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<TaxAuditTeamStaff>> TaxAuditTeamStaffEmployeeFKs(string sqlFilter = "")
        {
            return DTO.TaxAuditTeamStaff_X(@"SELECT * FROM tbTaxAuditTeamStaff WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<TaxClearanceProcessing>> TaxClearanceProcessingActionBys(string sqlFilter = "")
        {
            return DTO.TaxClearanceProcessing_X(@"SELECT * FROM tbTaxClearanceProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<TaxFilingProcessing>> TaxFilingProcessingActionBys(string sqlFilter = "")
        {
            return DTO.TaxFilingProcessing_X(@"SELECT * FROM tbTaxFilingProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<TaxRegistrationProcessing>> TaxRegistrationProcessingActionBys(string sqlFilter = "")
        {
            return DTO.TaxRegistrationProcessing_X(@"SELECT * FROM tbTaxRegistrationProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<TitleDocValidationAppnProcessing>> TitleDocValidationAppnProcessingActionBys(string sqlFilter = "")
        {
            return DTO.TitleDocValidationAppnProcessing_X(@"SELECT * FROM tbTitleDocValidationAppnProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<TrafficViolation>> TrafficViolationBookedBys(string sqlFilter = "")
        {
            return DTO.TrafficViolation_X(@"SELECT * FROM tbTrafficViolation WHERE BookedBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<VacancyProcessing>> VacancyProcessingActionBys(string sqlFilter = "")
        {
            return DTO.VacancyProcessing_X(@"SELECT * FROM tbVacancyProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<VacancyRecruited>> VacancyRecruitedEmployeeFKs(string sqlFilter = "")
        {
            return DTO.VacancyRecruited_X(@"SELECT * FROM tbVacancyRecruited WHERE [EmployeeFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<VehicleAllocation>> VehicleAllocationAllocatedToFKs(string sqlFilter = "")
        {
            return DTO.VehicleAllocation_X(@"SELECT * FROM tbVehicleAllocation WHERE [AllocatedToFK] = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<VehicleOwnershipChangeProcessing>> VehicleOwnershipChangeProcessingActionBys(string sqlFilter = "")
        {
            return DTO.VehicleOwnershipChangeProcessing_X(@"SELECT * FROM tbVehicleOwnershipChangeProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<VehiclePlateNumberAppnProcessing>> VehiclePlateNumberAppnProcessingActionBys(string sqlFilter = "")
        {
            return DTO.VehiclePlateNumberAppnProcessing_X(@"SELECT * FROM tbVehiclePlateNumberAppnProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<VesselNameAppnProcessing>> VesselNameAppnProcessingActionBys(string sqlFilter = "")
        {
            return DTO.VesselNameAppnProcessing_X(@"SELECT * FROM tbVesselNameAppnProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<VesselOwnershipAppnProcessing>> VesselOwnershipAppnProcessingActionBys(string sqlFilter = "")
        {
            return DTO.VesselOwnershipAppnProcessing_X(@"SELECT * FROM tbVesselOwnershipAppnProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<VesselRegisterAppnProcessing>> VesselRegisterAppnProcessingActionBys(string sqlFilter = "")
        {
            return DTO.VesselRegisterAppnProcessing_X(@"SELECT * FROM tbVesselRegisterAppnProcessing WHERE ActionBy = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<VisitorFeedback>> VisitorFeedbackVisitedEmployees(string sqlFilter = "")
        {
            return DTO.VisitorFeedback_X(@"SELECT * FROM tbVisitorFeedback WHERE VisitedEmployee = " + this.EntryID + sqlFilter);
        }
        #endregion
        #region SP Call String
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "DECLARE	@return_value int		EXEC	@return_value = [dbo].[" + SysDataSP + @"]			@" + ErpWeb.Services.MyCode.Config.Token_EntryID + @" = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @",			@" + ErpWeb.Services.MyCode.Config.Token_UserToken + @" = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @",			@Employee = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",			@" + ErpWeb.Services.MyCode.Config.Token_PageNo + @" = " + pageNo.ToString(CultureInfo.InvariantCulture) + @",			@" + ErpWeb.Services.MyCode.Config.Token_PageSize + @" = " + pageSize.ToString(CultureInfo.InvariantCulture) + @"";
        }
        /// <summary>
        /// Get the sql dataset fragment containing the first entry in the table.
        /// </summary>
        /// <param name="search">List of comma separated string list values to select. E.G. x=1,z=3 ...strict matching .. more like sql equals</param>
        /// <param name="id">ID of the current display employee</param>
        /// <returns>SQL stored proc call with list of entries from tables and extra information about links in list</returns> 
        public static string RowFirst(int id, string search = "")
        {
            return "DECLARE	@return_value int		EXEC	@return_value = [dbo].[" + SysDataSP + @"]			@" + ErpWeb.Services.MyCode.Config.Token_EntryID + @" = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @",			@" + ErpWeb.Services.MyCode.Config.Token_UserToken + @" = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @",			@Employee = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",			@allEntryID = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
        /// <summary>
        /// Get the sql dataset fragment containing the last entry in the table.
        /// </summary>
        /// <param name="search">List of comma separated string list values to select. E.G. x=1,z=3 ...strict matching .. more like sql equals</param>
        /// <param name="id">ID of the current display employee</param>
        /// <returns>SQL stored proc call with list of entries from tables and extra information about links in list</returns> 
        public static string RowLast(int id, string search = "")
        {
            return "DECLARE	@return_value int		EXEC	@return_value = [dbo].[" + SysDataSP + @"]			@" + ErpWeb.Services.MyCode.Config.Token_EntryID + @" = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @",			@" + ErpWeb.Services.MyCode.Config.Token_UserToken + @" = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @",			@Employee = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",			@allEntryID = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
        /// <summary>
        /// Get the sql dataset fragment containing the previous entry in the table.
        /// </summary>
        /// <param name="search">List of comma separated string list values to select. E.G. x=1,z=3 ...strict matching .. more like sql equals</param>
        /// <param name="id">ID of the current display employee</param>
        /// <returns>SQL stored proc call with list of entries from tables and extra information about links in list</returns> 
        public static string RowPrevious(int id, string search = "")
        {
            return "DECLARE	@return_value int		EXEC	@return_value = [dbo].[" + SysDataSP + @"]			@" + ErpWeb.Services.MyCode.Config.Token_EntryID + @" = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @",			@" + ErpWeb.Services.MyCode.Config.Token_UserToken + @" = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @",			@Employee = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",			@previousEntryID = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
        /// <summary>
        /// Get the sql dataset fragment containing the next entry in the table.
        /// </summary>
        /// <param name="search">List of comma separated string list values to select. E.G. x=1,z=3 ...strict matching .. more like sql equals</param>
        /// <param name="id">ID of the current display employee</param>
        /// <returns>SQL stored proc call with list of entries from tables and extra information about links in list</returns> 
        public static string RowNext(int id, string search = "")
        {
            return "DECLARE	@return_value int		EXEC	@return_value = [dbo].[" + SysDataSP + @"]			@" + ErpWeb.Services.MyCode.Config.Token_EntryID + @" = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @",			@" + ErpWeb.Services.MyCode.Config.Token_UserToken + @" = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @",			@Employee = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",			@nextEntryID = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
        #endregion
        #region AllChildren
        private UserData AllUserDataUserDataFKField;
        [InverseProperty("EmployeeUserDataFKs")]
        [ForeignKey("UserDataFK")]
        public virtual UserData AllUserDataUserDataFK 
        { 
            get 
            {
                return this.UserDataFK == null ? null : AllUserDataUserDataFKField ?? (AllUserDataUserDataFKField = DTO.UserData(@"AND [UserDataFK] = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @" AND [Token] = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + @" And [Un].EntryID=" + this.UserDataFK.ToString()).Result.FirstOrDefault());
            }
        }
        #endregion

        public string Address { get; set; }
        public DateTime? DOB { get; set; }
        public string EmailAddress { get; set; }
        public string MobileNo { get; set; }
        public int? NonCorporateFK { get; set; }
        public string SMSPhoneNumber { get; set; }
        public static string SysDataSP { get; set; }
        public int? TitleID_FK { get; set; }
        public string UserName { get; set; }
        public string PencomID2 { get; set; }
        /// <summary>The employee's first and last name, as BusinessLogic.EmployeeAttendance-Formq.cs writes it into its mail.</summary>
        public string FullName => FirstName + " " + LastName;
    }
}
