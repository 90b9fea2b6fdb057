using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbJob", Schema = "dbo")]
    public partial class Job
    {
        #if REPEAT // built in Job.Mapped.cs
        public String _ModelName { get { return "Job"; } }
        public String _TableName { get { return "tbJob"; } }
        public String _SelectSQL { get { return "SELECT * FROM tbJob "; } }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public override string ToString() => ToStringUrlParameters().Replace(@"""", "'").Replace("&", "&amp;").Replace("?", "");
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace(@"""", "'").Replace("&", "&amp;").Replace("'-1'", "null").Replace("'true'", "1").Replace("'false'", "0");
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + "?" +
                "EntryID=" + (EntryID >= 1 ? $"{EntryID}&" : "-1&") +
                (!this.ParentFK.HasValue ? "" : (withParents ? $"ParentFK={JobParentFK.ToStringUrlParameters(withParents)}&" : $"ParentFK={this.ParentFK}&")) +
                "JobName=" + (string.IsNullOrEmpty(this.JobName) ? "~&" : $"{this.JobName}&") +
                (!this.EmployeeFK.HasValue ? "" : (withParents ? $"EmployeeFK={EmployeeEmployeeFK.ToStringUrlParameters(withParents)}&" : $"EmployeeFK={this.EmployeeFK}&")) +
                (!this.DepartmentFK.HasValue ? "" : (withParents ? $"DepartmentFK={DepartmentDepartmentFK.ToStringUrlParameters(withParents)}&" : $"DepartmentFK={this.DepartmentFK}&")) +
                (!this.CustomerFK.HasValue ? "" : (withParents ? $"CustomerFK={CustomerCustomerFK.ToStringUrlParameters(withParents)}&" : $"CustomerFK={this.CustomerFK}&")) +
                "CreatedBy=" + (!this.CreatedBy.HasValue ? "-1&" : $"{this.CreatedBy}&") +
                "CreatedOn=" + (!this.CreatedOn.HasValue ? "-1&" : $"{this.CreatedOn}&") +
                "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "-1&" : $"{this.UpdatedBy}&") +
                "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "-1&" : $"{this.UpdatedOn}&") +
                "IsDeleted=" + $"{this.IsDeleted}&" +
                "SysRowVersion=" + $"{this.SysRowVersion}&" +
                "SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "~&" : $"{this.SysRef}&") +
                "PostedAmount=" + (!this.PostedAmount.HasValue ? "~&" : $"{this.PostedAmount}&") +
                (!this.ContractAwardFK.HasValue ? "" : (withParents ? $"ContractAwardFK={ContractAwardContractAwardFK.ToStringUrlParameters(withParents)}&" : $"ContractAwardFK={this.ContractAwardFK}&")) +
                "";
        }
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace(@"""", "");
        #endif

        #if REPEAT // built in Job.Mapped.cs
        [ForeignKey("ParentFK")]
        [InverseProperty("JobParentFKs")]
        public virtual Job JobParentFK { get { return (this.ParentFK.HasValue ? _JobParentFK ?? (_JobParentFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + this.ParentFK.ToString()).FirstOrDefault()) : null); } } private Job _JobParentFK;
        [ForeignKey("EmployeeFK")]
        [InverseProperty("JobEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK { get { return (this.EmployeeFK.HasValue ? _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + this.EmployeeFK.ToString()).FirstOrDefault()) : null); } } private Employee _EmployeeEmployeeFK;
        [ForeignKey("DepartmentFK")]
        [InverseProperty("JobDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK { get { return (this.DepartmentFK.HasValue ? _DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + this.DepartmentFK.ToString()).FirstOrDefault()) : null); } } private Department _DepartmentDepartmentFK;
        [ForeignKey("CustomerFK")]
        [InverseProperty("JobCustomerFKs")]
        public virtual Customer CustomerCustomerFK { get { return (this.CustomerFK.HasValue ? _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.CustomerFK.ToString()).FirstOrDefault()) : null); } } private Customer _CustomerCustomerFK;
        [ForeignKey("ContractAwardFK")]
        [InverseProperty("JobContractAwardFKs")]
        public virtual ContractAward ContractAwardContractAwardFK { get { return (this.ContractAwardFK.HasValue ? _ContractAwardContractAwardFK ?? (_ContractAwardContractAwardFK = DTO.ContractAward_X("SELECT * FROM tbContractAward WHERE EntryID=" + this.ContractAwardFK.ToString()).FirstOrDefault()) : null); } } private ContractAward _ContractAwardContractAwardFK;
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<BankDeposit>> BankDepositJobFKs(string sqlFilter = "")
        {
            return (ICollection<BankDeposit>)(await DTO.BankDeposit_X($"SELECT * FROM tbBankDeposit WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<BankTransaction>> BankTransactionJobFKs(string sqlFilter = "")
        {
            return (ICollection<BankTransaction>)(await DTO.BankTransaction_X($"SELECT * FROM tbBankTransaction WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<Budget>> BudgetJobFKs(string sqlFilter = "")
        {
            return (ICollection<Budget>)(await DTO.Budget_X($"SELECT * FROM tbBudget WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<CreditNotesTransaction>> CreditNotesTransactionJobFKs(string sqlFilter = "")
        {
            return (ICollection<CreditNotesTransaction>)(await DTO.CreditNotesTransaction_X($"SELECT * FROM tbCreditNotesTransaction WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<GLTrans>> GLTransJobFKs(string sqlFilter = "")
        {
            return (ICollection<GLTrans>)(await DTO.GLTrans_X($"SELECT * FROM tbGLTrans WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<GoodsIssuance>> GoodsIssuanceJobFKs(string sqlFilter = "")
        {
            return (ICollection<GoodsIssuance>)(await DTO.GoodsIssuance_X($"SELECT * FROM tbGoodsIssuance WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<Invoice>> InvoiceJobFKs(string sqlFilter = "")
        {
            return (ICollection<Invoice>)(await DTO.Invoice_X($"SELECT * FROM tbInvoice WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<InvoiceDetails>> InvoiceDetailsJobFKs(string sqlFilter = "")
        {
            return (ICollection<InvoiceDetails>)(await DTO.InvoiceDetails_X($"SELECT * FROM tbInvoiceDetails WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<InvoiceRequest>> InvoiceRequestJobFKs(string sqlFilter = "")
        {
            return (ICollection<InvoiceRequest>)(await DTO.InvoiceRequest_X($"SELECT * FROM tbInvoiceRequest WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<Job>> JobParentFKs(string sqlFilter = "")
        {
            return (ICollection<Job>)(await DTO.Job_X($"SELECT * FROM tbJob WHERE ParentFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobAccountingTaxFees>> JobAccountingTaxFeesJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobAccountingTaxFees>)(await DTO.JobAccountingTaxFees_X($"SELECT * FROM tbJobAccountingTaxFees WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobAdvancePayment>> JobAdvancePaymentJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobAdvancePayment>)(await DTO.JobAdvancePayment_X($"SELECT * FROM tbJobAdvancePayment WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobAdvancePayment>> JobAdvancePaymentSettlementJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobAdvancePayment>)(await DTO.JobAdvancePayment_X($"JobSettlementFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobAdvert>> JobAdvertJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobAdvert>)(await DTO.JobAdvert_X($"SELECT * FROM tbJobAdvert WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobAirfare>> JobAirfareJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobAirfare>)(await DTO.JobAirfare_X($"SELECT * FROM tbJobAirfare WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobAllowance>> JobAllowanceJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobAllowance>)(await DTO.JobAllowance_X($"SELECT * FROM tbJobAllowance WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobAuditFees>> JobAuditFeesJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobAuditFees>)(await DTO.JobAuditFees_X($"SELECT * FROM tbJobAuditFees WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobBandwidth>> JobBandwidthJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobBandwidth>)(await DTO.JobBandwidth_X($"SELECT * FROM tbJobBandwidth WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobBuildingInsurance>> JobBuildingInsuranceJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobBuildingInsurance>)(await DTO.JobBuildingInsurance_X($"SELECT * FROM tbJobBuildingInsurance WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobBuildingMtce>> JobBuildingMtceJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobBuildingMtce>)(await DTO.JobBuildingMtce_X($"SELECT * FROM tbJobBuildingMtce WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobContractPayment>> JobContractPaymentJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobContractPayment>)(await DTO.JobContractPayment_X($"SELECT * FROM tbJobContractPayment WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobCustomsClearance>> JobCustomsClearanceJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobCustomsClearance>)(await DTO.JobCustomsClearance_X($"SELECT * FROM tbJobCustomsClearance WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobDrivingLicense>> JobDrivingLicenseJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobDrivingLicense>)(await DTO.JobDrivingLicense_X($"SELECT * FROM tbJobDrivingLicense WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobElectricty>> JobElectrictyJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobElectricty>)(await DTO.JobElectricty_X($"SELECT * FROM tbJobElectricty WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobEntertainement>> JobEntertainementJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobEntertainement>)(await DTO.JobEntertainement_X($"SELECT * FROM tbJobEntertainement WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobEquipmentMtce>> JobEquipmentMtceJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobEquipmentMtce>)(await DTO.JobEquipmentMtce_X($"SELECT * FROM tbJobEquipmentMtce WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobFuelSupply>> JobFuelSupplyJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobFuelSupply>)(await DTO.JobFuelSupply_X($"SELECT * FROM tbJobFuelSupply WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobGenFuel>> JobGenFuelJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobGenFuel>)(await DTO.JobGenFuel_X($"SELECT * FROM tbJobGenFuel WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobGenMtce>> JobGenMtceJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobGenMtce>)(await DTO.JobGenMtce_X($"SELECT * FROM tbJobGenMtce WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobHotelStay>> JobHotelStayJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobHotelStay>)(await DTO.JobHotelStay_X($"SELECT * FROM tbJobHotelStay WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobLegalFees>> JobLegalFeesJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobLegalFees>)(await DTO.JobLegalFees_X($"SELECT * FROM tbJobLegalFees WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobMedical>> JobMedicalJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobMedical>)(await DTO.JobMedical_X($"SELECT * FROM tbJobMedical WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobSoftwareDevelopmentFees>> JobSoftwareDevelopmentFeesJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobSoftwareDevelopmentFees>)(await DTO.JobSoftwareDevelopmentFees_X($"SELECT * FROM tbJobSoftwareDevelopmentFees WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobSoftwareLicenseFees>> JobSoftwareLicenseFeesJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobSoftwareLicenseFees>)(await DTO.JobSoftwareLicenseFees_X($"SELECT * FROM tbJobSoftwareLicenseFees WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobSupplies>> JobSuppliesJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobSupplies>)(await DTO.JobSupplies_X($"SELECT * FROM tbJobSupplies WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobTax>> JobTaxJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobTax>)(await DTO.JobTax_X($"SELECT * FROM tbJobTax WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobTelephone>> JobTelephoneJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobTelephone>)(await DTO.JobTelephone_X($"SELECT * FROM tbJobTelephone WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobTradingLicensePermits>> JobTradingLicensePermitsJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobTradingLicensePermits>)(await DTO.JobTradingLicensePermits_X($"SELECT * FROM tbJobTradingLicensePermits WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobTraining>> JobTrainingJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobTraining>)(await DTO.JobTraining_X($"SELECT * FROM tbJobTraining WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobTransportFare>> JobTransportFareJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobTransportFare>)(await DTO.JobTransportFare_X($"JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobVehicleFuel>> JobVehicleFuelJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobVehicleFuel>)(await DTO.JobVehicleFuel_X($"SELECT * FROM tbJobVehicleFuel WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobVehicleInsurance>> JobVehicleInsuranceJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobVehicleInsurance>)(await DTO.JobVehicleInsurance_X($"SELECT * FROM tbJobVehicleInsurance WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobVehicleLicense>> JobVehicleLicenseJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobVehicleLicense>)(await DTO.JobVehicleLicense_X($"SELECT * FROM tbJobVehicleLicense WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public async virtual Task<ICollection<JobVehicleMtce>> JobVehicleMtceJobFKs(string sqlFilter = "")
        {
            return (ICollection<JobVehicleMtce>)(await DTO.JobVehicleMtce_X($"SELECT * FROM tbJobVehicleMtce WHERE JobFK={EntryID}{(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)}"));
        }
        #endif

        #if REPEAT // built in Job.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + Job.SysDataSP + " @Act='all'" +
                    ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search = " + Utils.valNull(search) +
                    ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                    ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) +
                    "";
        public static string RowFirst(int id, string search = "") => "EXEC " + Job.SysDataSP + " @Act='first'" +
                    ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search = " + Utils.valNull(search) +
                    ", @ID = " + id.ToString(CultureInfo.InvariantCulture) +
                    "";
        public static string RowLast(int id, string search = "") => "EXEC " + Job.SysDataSP + " @Act='last'" +
                    ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search = " + Utils.valNull(search) +
                    ", @ID = " + id.ToString(CultureInfo.InvariantCulture) +
                    "";
        public static string RowPrevious(int id, string search = "") => "EXEC " + Job.SysDataSP + " @Act='previous'" +
                    ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search = " + Utils.valNull(search) +
                    ", @ID = " + id.ToString(CultureInfo.InvariantCulture) +
                    "";
        public static string RowNext(int id, string search = "") => "EXEC " + Job.SysDataSP + " @Act='next'" +
                    ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search = " + Utils.valNull(search) +
                    ", @ID = " + id.ToString(CultureInfo.InvariantCulture) +
                    "";
        #endif
    }
}
