using System.Linq;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

/// <summary>
/// This Model was generated. Don't make any changes.
/// Please use your "Partial" classes to create extra Properties or Methods.
/// </summary>
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Department.Children.PayRollProcessProcessingAction-TaxClearanceProcessingAction.cs
    [Table("tbDepartment", Schema="dbo")]
    #endif
    public partial class Department
    {
        public string _ModelName { get { return "Department"; } }
        public string _TableName { get { return "tbDepartment"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbDepartment"; } }

        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("?", "{").Replace("&", ",").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "{")
                                                            .Replace("&", ",")
                                                            .Replace("=", ":")
                                                            .Replace("\"{", "{")
                                                            .Replace("}\"", "}")
;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                   $"{(EntryID < 1 ? "NullID=1" : "EntryID=" + EntryID + "")}" +
                   $"{(ParentFK == null ? "" : (withParents ? "&ParentFKObj={" + DepartmentParentFK.ToStringUrlParameters(withParents) + "}" : "&ParentFK=" + ParentFK + ""))}" +
                   $"{(string.IsNullOrEmpty(DepartmentName) ? "&NullDepartmentName=1" : "&DepartmentName=" + DepartmentName + "")}" +
                   $"&IsInternal=" + IsInternal + "" +
                   $"{(string.IsNullOrEmpty(AgencyCode) ? "&NullAgencyCode=1" : "&AgencyCode=" + AgencyCode + "")}" +
                   $"{(string.IsNullOrEmpty(AltCode) ? "&NullAltCode=1" : "&AltCode=" + AltCode + "")}" +
                   $"{(string.IsNullOrEmpty(Abbreviation) ? "&NullAbbreviation=1" : "&Abbreviation=" + Abbreviation + "")}" +
                   $"{(string.IsNullOrEmpty(EmailHod) ? "&NullEmailHod=1" : "&EmailHod=" + EmailHod + "")}" +
                   $"{(string.IsNullOrEmpty(EmailDhod) ? "&NullEmailDhod=1" : "&EmailDhod=" + EmailDhod + "")}" +
                   $"{(string.IsNullOrEmpty(EmailAll) ? "&NullEmailAll=1" : "&EmailAll=" + EmailAll + "")}" +
                   $"{(AddressLocationFK == null ? "" : (withParents ? "&AddressLocationFKObj={" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "}" : "&AddressLocationFK=" + AddressLocationFK + ""))}" +
                   $"{(CorporateFK == null ? "" : (withParents ? "&CorporateFKObj={" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "}" : "&CorporateFK=" + CorporateFK + ""))}" +
                   $"{(CreatedBy == null ? "&NullCreatedBy=1" : "&CreatedBy=" + CreatedBy + "")}" +
                   $"{(CreatedOn == null ? "&NullCreatedOn=1" : "&CreatedOn=" + CreatedOn + "")}" +
                   $"{(UpdatedBy == null ? "&NullUpdatedBy=1" : "&UpdatedBy=" + UpdatedBy + "")}" +
                   $"{(UpdatedOn == null ? "&NullUpdatedOn=1" : "&UpdatedOn=" + UpdatedOn + "")}" +
                   $"&IsDeleted=" + IsDeleted + "" +
                   $"&SysRowVersion=" + SysRowVersion + "" +
                   $"{(string.IsNullOrEmpty(SysRef) ? "&NullSysRef=1" : "&SysRef=" + SysRef + "")}" +
                   $"{(JobFK == null ? "" : (withParents ? "&JobFKObj={" + JobJobFK.ToStringUrlParameters(withParents) + "}" : "&JobFK=" + JobFK + ""))}" +
                   "";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("&", "").Replace("?", "");
        }

        /// <summary>Retrieve the collection of AddressGroup filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<AddressGroup>> AddressGroupDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbAddressGroup WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.AddressGroup(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of AddressLocationGroup filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<AddressLocationGroup>> AddressLocationGroupDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbAddressLocationGroup WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.AddressLocationGroup(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of AddressLocationGroupMembersManagement filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<AddressLocationGroupMembersManagement>> AddressLocationGroupMembersManagementDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbAddressLocationGroupMembersManagement WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.AddressLocationGroupMembersManagement(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of AdmissionApplicationProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<AdmissionApplicationProcessingAction>> AdmissionApplicationProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbAdmissionApplicationProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.AdmissionApplicationProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of ApplicationProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<ApplicationProcessingAction>> ApplicationProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbApplicationProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.ApplicationProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of Appraisal filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<Appraisal>> AppraisalDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbAppraisal WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.Appraisal(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of BailRequestProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<BailRequestProcessingAction>> BailRequestProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbBailRequestProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.BailRequestProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of BankAccount filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<BankAccount>> BankAccountDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbBankAccount WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.BankAccount(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of BillGroup filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<BillGroup>> BillGroupDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbBillGroup WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.BillGroup(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of BillItem filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<BillItem>> BillItemDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbBillItem WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.BillItem(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of BiometricFaceProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<BiometricFaceProcessingAction>> BiometricFaceProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbBiometricFaceProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.BiometricFaceProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of BiometricFingerProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<BiometricFingerProcessingAction>> BiometricFingerProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbBiometricFingerProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.BiometricFingerProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of BiometricIrisProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<BiometricIrisProcessingAction>> BiometricIrisProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbBiometricIrisProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.BiometricIrisProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of CacNameReservationAppnProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<CacNameReservationAppnProcessingAction>> CacNameReservationAppnProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbCacNameReservationAppnProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.CacNameReservationAppnProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of CacRegistrationAppnProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<CacRegistrationAppnProcessingAction>> CacRegistrationAppnProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbCacRegistrationAppnProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.CacRegistrationAppnProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of ChatGroup filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<ChatGroup>> ChatGroupDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbChatGroup WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.ChatGroup(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of ClientServiceManager filtered by: ClientFK</summary>
        public virtual async Task<ICollection<ClientServiceManager>> ClientServiceManagerClientFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbClientServiceManager WHERE [ClientFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.ClientServiceManager(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of CorporateGroup filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<CorporateGroup>> CorporateGroupDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbCorporateGroup WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.CorporateGroup(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of CorporateGroupMembersManagement filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<CorporateGroupMembersManagement>> CorporateGroupMembersManagementDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbCorporateGroupMembersManagement WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.CorporateGroupMembersManagement(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of CustomerGroup filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<CustomerGroup>> CustomerGroupDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbCustomerGroup WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.CustomerGroup(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of CustomerGroupMembersManagement filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<CustomerGroupMembersManagement>> CustomerGroupMembersManagementDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbCustomerGroupMembersManagement WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.CustomerGroupMembersManagement(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of DataChangeRequestProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<DataChangeRequestProcessingAction>> DataChangeRequestProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbDataChangeRequestProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.DataChangeRequestProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of Department filtered by: ParentFK</summary>
        public virtual async Task<ICollection<Department>> DepartmentParentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbDepartment WHERE [ParentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.Department(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of DepartmentAppraisalCriteria filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<DepartmentAppraisalCriteria>> DepartmentAppraisalCriteriaDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbDepartmentAppraisalCriteria WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.DepartmentAppraisalCriteria(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of DepartmentKpi filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<DepartmentKpi>> DepartmentKpiDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbDepartmentKpi WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.DepartmentKpi(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of DepartmentMapping filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<DepartmentMapping>> DepartmentMappingDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbDepartmentMapping WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.DepartmentMapping(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of Deployment filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<Deployment>> DeploymentDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbDeployment WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.Deployment(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of DetentionRequestProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<DetentionRequestProcessingAction>> DetentionRequestProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbDetentionRequestProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.DetentionRequestProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of DrivingLicenseAppnProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<DrivingLicenseAppnProcessingAction>> DrivingLicenseAppnProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbDrivingLicenseAppnProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.DrivingLicenseAppnProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of EmployeeGroup filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<EmployeeGroup>> EmployeeGroupDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbEmployeeGroup WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.EmployeeGroup(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of EmployeePromotionsProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<EmployeePromotionsProcessingAction>> EmployeePromotionsProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbEmployeePromotionsProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.EmployeePromotionsProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of EmployeeTerminatedProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<EmployeeTerminatedProcessingAction>> EmployeeTerminatedProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbEmployeeTerminatedProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.EmployeeTerminatedProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of GoodsReceivedNotes filtered by: WarehouseFK</summary>
        public virtual async Task<ICollection<GoodsReceivedNotes>> GoodsReceivedNotesWarehouseFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbGoodsReceivedNotes WHERE [WarehouseFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.GoodsReceivedNotes(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of Hotel filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<Hotel>> HotelDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbHotel WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.Hotel(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of TalviniaApplicationProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbTalviniaApplicationProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.TalviniaApplicationProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of IndustryClassificationManagement filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<IndustryClassificationManagement>> IndustryClassificationManagementDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbIndustryClassificationManagement WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.IndustryClassificationManagement(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of InsuranceBroker filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<InsuranceBroker>> InsuranceBrokerDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbInsuranceBroker WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.InsuranceBroker(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of InsuranceCompany filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<InsuranceCompany>> InsuranceCompanyDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbInsuranceCompany WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.InsuranceCompany(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of InvoiceItem filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<InvoiceItem>> InvoiceItemDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbInvoiceItem WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.InvoiceItem(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of InvoiceProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<InvoiceProcessingAction>> InvoiceProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbInvoiceProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.InvoiceProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of InvoiceRequestProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<InvoiceRequestProcessingAction>> InvoiceRequestProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbInvoiceRequestProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.InvoiceRequestProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of InvoiceRequestQuotesProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<InvoiceRequestQuotesProcessingAction>> InvoiceRequestQuotesProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbInvoiceRequestQuotesProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.InvoiceRequestQuotesProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of Job filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<Job>> JobDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbJob WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.Job(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of JudicialCourt filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<JudicialCourt>> JudicialCourtDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbJudicialCourt WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.JudicialCourt(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of LeaveScheduleProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<LeaveScheduleProcessingAction>> LeaveScheduleProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbLeaveScheduleProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.LeaveScheduleProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of LicenseApplicationProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<LicenseApplicationProcessingAction>> LicenseApplicationProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbLicenseApplicationProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.LicenseApplicationProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of MedicalHospital filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<MedicalHospital>> MedicalHospitalDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbMedicalHospital WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.MedicalHospital(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of NoncorporateGroup filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<NoncorporateGroup>> NoncorporateGroupDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbNoncorporateGroup WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.NoncorporateGroup(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of NoncorporateGroupMembersManagement filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<NoncorporateGroupMembersManagement>> NoncorporateGroupMembersManagementDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbNoncorporateGroupMembersManagement WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.NoncorporateGroupMembersManagement(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of OnlineJob filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<OnlineJob>> OnlineJobDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbOnlineJob WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.OnlineJob(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of OverTimeProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<OverTimeProcessingAction>> OverTimeProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbOverTimeProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.OverTimeProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of PayGrade filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<PayGrade>> PayGradeDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbPayGrade WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.PayGrade(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of PayGroup filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<PayGroup>> PayGroupDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbPayGroup WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.PayGroup(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of PayRollProcess filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<PayRollProcess>> PayRollProcessDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbPayRollProcess WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.PayRollProcess(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of PayRollProcessProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<PayRollProcessProcessingAction>> PayRollProcessProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbPayRollProcessProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.PayRollProcessProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of Pensioner filtered by: AgencyLastWorkedFK</summary>
        public virtual async Task<ICollection<Pensioner>> PensionerAgencyLastWorkedFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbPensioner WHERE [AgencyLastWorkedFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.Pensioner(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of PensionGroup filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<PensionGroup>> PensionGroupDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbPensionGroup WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.PensionGroup(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of PlotEncumberanceProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbPlotEncumberanceProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.PlotEncumberanceProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of PlotOwnerShipChangeProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbPlotOwnerShipChangeProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.PlotOwnerShipChangeProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of PlotOwnerShipProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbPlotOwnerShipProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.PlotOwnerShipProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of Project filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<Project>> ProjectDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbProject WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.Project(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of PropertyOwnershipChangeProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<PropertyOwnershipChangeProcessingAction>> PropertyOwnershipChangeProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbPropertyOwnershipChangeProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.PropertyOwnershipChangeProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of PublicEventPermitProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<PublicEventPermitProcessingAction>> PublicEventPermitProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbPublicEventPermitProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.PublicEventPermitProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of ReportNameUser filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<ReportNameUser>> ReportNameUserDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbReportNameUser WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.ReportNameUser(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of Revenue filtered by: AgencyCode</summary>
        public virtual async Task<ICollection<Revenue>> RevenueAgencyCodes(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbRevenue WHERE [AgencyCode] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.Revenue(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of ReversalRequestProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<ReversalRequestProcessingAction>> ReversalRequestProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbReversalRequestProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.ReversalRequestProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of School filtered by: DepartmentFK</summary>
        public virtual async Task<ICollection<School>> SchoolDepartmentFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbSchool WHERE [DepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.School(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of SearchWarrantProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<SearchWarrantProcessingAction>> SearchWarrantProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbSearchWarrantProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.SearchWarrantProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of StaffLoanRequestProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<StaffLoanRequestProcessingAction>> StaffLoanRequestProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbStaffLoanRequestProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.StaffLoanRequestProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of Support filtered by: ClientFK</summary>
        public virtual async Task<ICollection<Support>> SupportClientFKs(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbSupport WHERE [ClientFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.Support(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of TaxAuditProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<TaxAuditProcessingAction>> TaxAuditProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbTaxAuditProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.TaxAuditProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of TaxClearanceProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<TaxClearanceProcessingAction>> TaxClearanceProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbTaxClearanceProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.TaxClearanceProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of TaxFilingProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<TaxFilingProcessingAction>> TaxFilingProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbTaxFilingProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.TaxFilingProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of TaxRegistrationProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<TaxRegistrationProcessingAction>> TaxRegistrationProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbTaxRegistrationProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.TaxRegistrationProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of TitleDocValidationAppnProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<TitleDocValidationAppnProcessingAction>> TitleDocValidationAppnProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbTitleDocValidationAppnProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.TitleDocValidationAppnProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of VacancyProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<VacancyProcessingAction>> VacancyProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbVacancyProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.VacancyProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of VehicleOwnershipChangeProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<VehicleOwnershipChangeProcessingAction>> VehicleOwnershipChangeProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbVehicleOwnershipChangeProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.VehicleOwnershipChangeProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of VehiclePlateNumberAppnProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<VehiclePlateNumberAppnProcessingAction>> VehiclePlateNumberAppnProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbVehiclePlateNumberAppnProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.VehiclePlateNumberAppnProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of VesselNameAppnProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<VesselNameAppnProcessingAction>> VesselNameAppnProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbVesselNameAppnProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.VesselNameAppnProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of VesselOwnershipAppnProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<VesselOwnershipAppnProcessingAction>> VesselOwnershipAppnProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbVesselOwnershipAppnProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.VesselOwnershipAppnProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        /// <summary>Retrieve the collection of VesselRegisterAppnProcessingAction filtered by: ActionByDepartmentFK</summary>
        public virtual async Task<ICollection<VesselRegisterAppnProcessingAction>> VesselRegisterAppnProcessingActionActionBys(string sqlFilter = "")
        {
            string sqlCommand = @"SELECT * FROM dbo.tbVesselRegisterAppnProcessingAction WHERE [ActionByDepartmentFK] = @EntryID and IsDeleted=0 " + sqlFilter;
            SqlParameter entryIdParam = new SqlParameter("@EntryID", EntryID); entryIdParam.DbType = System.Data.DbType.Int32;

            return DTO.VesselRegisterAppnProcessingAction(await Utils.V(sqlCommand, entryIdParam));
        }

        private Department parentFK;

        [ForeignKey("ParentFK")]
        [InverseProperty("DepartmentParentFKs")]
        public virtual Department DepartmentParentFK  // DepartmentParentFK
        {
            get
            {
                if (ParentFK == null)
                    return null;

                if (parentFK == null)
                    parentFK = DTO.Department_X("SELECT * FROM dbo.tbDepartment WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault(); 

                return parentFK;
            }
        }

        private AddressLocation addressLocationFK;

        [ForeignKey("AddressLocationFK")]
        [InverseProperty("DepartmentAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK  // AddressLocationAddressLocationFK
        {
            get
            {
                if (AddressLocationFK == null)
                    return null;

                if (addressLocationFK == null)
                    addressLocationFK = DTO.AddressLocation_X("SELECT * FROM dbo.tbAddressLocation WHERE EntryID = " + AddressLocationFK.ToString()).FirstOrDefault(); 

                return addressLocationFK;
            }
        }

        private Corporate corporateFK;

        [ForeignKey("CorporateFK")]
        [InverseProperty("DepartmentCorporateFKs")]
        public virtual Corporate CorporateCorporateFK  // CorporateCorporateFK
        {
            get
            {
                if (CorporateFK == null)
                    return null;

                if (corporateFK == null)
                    corporateFK = DTO.Corporate_X("SELECT * FROM dbo.tbCorporate WHERE EntryID = " + CorporateFK.ToString()).FirstOrDefault(); 

                return corporateFK;
            }
        }

        private Job jobFK;

        [ForeignKey("JobFK")]
        [InverseProperty("DepartmentJobFKs")]
        public virtual Job JobJobFK  // JobJobFK
        {
            get
            {
                if (JobFK == null)
                    return null;

                if (jobFK == null)
                    jobFK = DTO.Job_X("SELECT * FROM dbo.tbJob WHERE EntryID = " + JobFK.ToString()).FirstOrDefault(); 

                return jobFK;
            }
        }


        private static string SqlStringLiteral(object value)
        {
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)?.Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + @"
                @_UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"',
                @_SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + @",
                @_Search='" + SqlStringLiteral(search) + @"',
                @_Action='ALL',
                @_PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @",
                @_PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @"
                @_UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"',
                @_SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + @",
                @_Search='" + SqlStringLiteral(search) + @"',
                @_Action='ROW-FIRST',
                @_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @"
                @_UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"',
                @_SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + @",
                @_Search='" + SqlStringLiteral(search) + @"',
                @_Action='ROW-LAST',
                @_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @"
                @_UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"',
                @_SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + @",
                @_Search='" + SqlStringLiteral(search) + @"',
                @_Action='ROW-PREVIOUS',
                @_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @"
                @_UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"',
                @_SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + @",
                @_Search='" + SqlStringLiteral(search) + @"',
                @_Action='ROW-NEXT',
                @_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
