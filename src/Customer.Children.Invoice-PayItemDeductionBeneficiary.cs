using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public partial class Customer
    {
        /// <summary>
        /// Each lookup method in this class reads the child rows whose FK column holds this
        /// customer's EntryID. A null or empty filter reads them all, so callers may pass either.
        /// Any other text is added to the SQL as a condition on the child table's columns.
        /// It is combined with the customer match, so it can narrow the rows but
        /// never widen them past this customer. A customer with no matching rows gets an empty
        /// list, not null.
        /// </summary>
        public virtual async Task<ICollection<Invoice>> InvoiceToFromCustomerFKs(string sqlFilter = "")
        {
            // No sort is applied, so the rows come back in whatever order the database yields.
            // Callers that need a stable order must sort the list themselves.
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.Invoices
                            .Where(i => i.InvoiceToId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.Invoices
                            .Where(i => i.InvoiceToId == CustomerId)
                            .OrderBy(i => i.InvoiceToId).ToListAsync();
#else
            return DTO.Invoice(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbInvoice] WHERE [ToFromCustomerFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Matches advance payments where this customer is the recipient. The result is read into a
        /// list before returning, so each call runs a fresh query.

        /// </summary>
        public virtual async Task<ICollection<InvoiceAdvancePayment>> InvoiceAdvancePaymentCustomerRecipientFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.InvoiceAdvancePayments
                            .Where(i => i.CustomerRecipientId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.InvoiceAdvancePayments
                            .Where(i => i.CustomerRecipientId == CustomerId)
                            .OrderBy(i => i.CustomerRecipientId).ToListAsync();
#else
            return DTO.InvoiceAdvancePayment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbInvoiceAdvancePayment] WHERE [CustomerRecipientFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Matches rows where this customer is the main customer of the invoice item deduction. The
        /// next method reads the same table through DeductionBeneficiaryId, so one row can appear
        /// in both lists when the two ids are equal.
        /// </summary>
        public virtual async Task<ICollection<InvoiceItemDeductionBeneficiary>> InvoiceItemDeductionBeneficiaryCustomerFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.InvoiceItemDeductionBeneficiaries
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.InvoiceItemDeductionBeneficiaries
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
#else
            return DTO.InvoiceItemDeductionBeneficiary(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbInvoiceItemDeductionBeneficiary] WHERE [CustomerFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Same table as the method above, keyed on the beneficiary side instead of CustomerId.
        /// </summary>
        public virtual async Task<ICollection<InvoiceItemDeductionBeneficiary>> InvoiceItemDeductionBeneficiaryDeductionBeneficiaryFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.InvoiceItemDeductionBeneficiaries
                            .Where(i => i.DeductionBeneficiaryId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.InvoiceItemDeductionBeneficiaries
                            .Where(i => i.DeductionBeneficiaryId == CustomerId)
                            .OrderBy(i => i.DeductionBeneficiaryId).ToListAsync();
#else
            return DTO.InvoiceItemDeductionBeneficiary(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbInvoiceItemDeductionBeneficiary] WHERE [DeductionBeneficiaryFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Matches payment instructions where this customer is the payee.
        /// </summary>
        public virtual async Task<ICollection<InvoicePaymentInstruction>> InvoicePaymentInstructionPayeeFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.InvoicePaymentInstructions
                            .Where(i => i.PayeeId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.InvoicePaymentInstructions
                            .Where(i => i.PayeeId == CustomerId)
                            .OrderBy(i => i.PayeeId).ToListAsync();
#else
            return DTO.InvoicePaymentInstruction(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbInvoicePaymentInstruction] WHERE [PayeeFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Quote requests are linked through InvoiceToId, the same column name used for invoices,
        /// but they are read from a separate set.
        /// </summary>
        public virtual async Task<ICollection<InvoiceRequestQuotes>> InvoiceRequestQuotesFromCustomerFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.InvoiceRequestQuotes
                            .Where(i => i.InvoiceToId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.InvoiceRequestQuotes
                            .Where(i => i.InvoiceToId == CustomerId)
                            .OrderBy(i => i.InvoiceToId).ToListAsync();
#else
            return DTO.InvoiceRequestQuotes(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbInvoiceRequestQuotes] WHERE [FromCustomerFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Funding accounts owned by this customer.
        /// </summary>
        public virtual async Task<ICollection<IppFundingAccount>> IppFundingAccountCustomerFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.IppFundingAccounts
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.IppFundingAccounts
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
#else
            return DTO.IppFundingAccount(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbIppFundingAccount] WHERE [CustomerFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Jobs raised for this customer. The job charge lists that follow match this customer in a
        /// supplier-side role instead.
        /// </summary>
        public virtual async Task<ICollection<Job>> JobCustomerFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.Jobs
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.Jobs
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
#else
            return DTO.Job(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJob] WHERE [CustomerFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Rows where this customer is the accountant.
        /// </summary>
        public virtual async Task<ICollection<JobAccountingTaxFees>> JobAccountingTaxFeesAccountants(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobAccountingTaxFees
                            .Where(i => i.AccountantId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobAccountingTaxFees
                            .Where(i => i.AccountantId == CustomerId)
                            .OrderBy(i => i.AccountantId).ToListAsync();
#else
            return DTO.JobAccountingTaxFees(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobAccountingTaxFees] WHERE [Accountant] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Rows where this customer is the publisher.
        /// </summary>
        public virtual async Task<ICollection<JobAdvert>> JobAdvertPublisherFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobAdverts
                            .Where(i => i.PublisherId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobAdverts
                            .Where(i => i.PublisherId == CustomerId)
                            .OrderBy(i => i.PublisherId).ToListAsync();
#else
            return DTO.JobAdvert(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobAdvert] WHERE [PublisherFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Rows where this customer is the auditor.
        /// </summary>
        public virtual async Task<ICollection<JobAuditFees>> JobAuditFeesAuditorss(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobAuditFees
                            .Where(i => i.AuditorId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobAuditFees
                            .Where(i => i.AuditorId == CustomerId)
                            .OrderBy(i => i.AuditorId).ToListAsync();
#else
            return DTO.JobAuditFees(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobAuditFees] WHERE [Auditors] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Each ServiceProviderId lookup below targets its own table, so a provider appears once in
        /// each table it serves.
        /// </summary>
        public virtual async Task<ICollection<JobBandwidth>> JobBandwidthServiceProviderFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobBandwidths
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobBandwidths
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
#else
            return DTO.JobBandwidth(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobBandwidth] WHERE [ServiceProviderFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Building maintenance rows where this customer is the service provider.
        /// </summary>
        public virtual async Task<ICollection<JobBuildingMtce>> JobBuildingMtceServiceProviderFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobBuildingMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobBuildingMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
#else
            return DTO.JobBuildingMtce(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobBuildingMtce] WHERE [ServiceProviderFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Rows where this customer is the clearing agent.
        /// </summary>
        public virtual async Task<ICollection<JobCustomsClearance>> JobCustomsClearanceClearingAgents(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobCustomsClearances
                            .Where(i => i.ClearingAgentId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobCustomsClearances
                            .Where(i => i.ClearingAgentId == CustomerId)
                            .OrderBy(i => i.ClearingAgentId).ToListAsync();
#else
            return DTO.JobCustomsClearance(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobCustomsClearance] WHERE [ClearingAgent] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Electricity rows where this customer is the service provider. The method and set names
        /// keep their spelling because callers bind to them.
        /// </summary>
        public virtual async Task<ICollection<JobElectricty>> JobElectrictyServiceProviderFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobElectricties
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobElectricties
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
#else
            return DTO.JobElectricty(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobElectricty] WHERE [ServiceProviderFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Equipment maintenance rows where this customer is the service provider.
        /// </summary>
        public virtual async Task<ICollection<JobEquipmentMtce>> JobEquipmentMtceServiceProviderFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobEquipmentMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobEquipmentMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
#else
            return DTO.JobEquipmentMtce(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobEquipmentMtce] WHERE [ServiceProviderFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Fuel supply rows match on SupplierId, while the generator fuel rows below match on
        /// ServiceProviderId.
        /// </summary>
        public virtual async Task<ICollection<JobFuelSupply>> JobFuelSupplySupplierFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobFuelSupplies
                            .Where(i => i.SupplierId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobFuelSupplies
                            .Where(i => i.SupplierId == CustomerId)
                            .OrderBy(i => i.SupplierId).ToListAsync();
#else
            return DTO.JobFuelSupply(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobFuelSupply] WHERE [SupplierFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Generator fuel rows where this customer is the service provider.
        /// </summary>
        public virtual async Task<ICollection<JobGenFuel>> JobGenFuelServiceProviderFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobGenFuels
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobGenFuels
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
#else
            return DTO.JobGenFuel(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobGenFuel] WHERE [ServiceProviderFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Generator maintenance rows where this customer is the service provider.
        /// </summary>
        public virtual async Task<ICollection<JobGenMtce>> JobGenMtceServiceProviderFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobGenMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobGenMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
#else
            return DTO.JobGenMtce(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobGenMtce] WHERE [ServiceProviderFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Rows where this customer is the lawyer.
        /// </summary>
        public virtual async Task<ICollection<JobLegalFees>> JobLegalFeesLawyerFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobLegalFees
                            .Where(i => i.LawyerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobLegalFees
                            .Where(i => i.LawyerId == CustomerId)
                            .OrderBy(i => i.LawyerId).ToListAsync();
#else
            return DTO.JobLegalFees(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobLegalFees] WHERE [LawyerFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Rows where this customer is the developer.
        /// </summary>
        public virtual async Task<ICollection<JobSoftwareDevelopmentFees>> JobSoftwareDevelopmentFeesDevelopers(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobSoftwareDevelopmentFees
                            .Where(i => i.DeveloperId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobSoftwareDevelopmentFees
                            .Where(i => i.DeveloperId == CustomerId)
                            .OrderBy(i => i.DeveloperId).ToListAsync();
#else
            return DTO.JobSoftwareDevelopmentFees(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobSoftwareDevelopmentFees] WHERE [Developer] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Supplies rows where this customer is the supplier.
        /// </summary>
        public virtual async Task<ICollection<JobSupplies>> JobSuppliesSupplierFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobSupplies
                            .Where(i => i.SupplierId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobSupplies
                            .Where(i => i.SupplierId == CustomerId)
                            .OrderBy(i => i.SupplierId).ToListAsync();
#else
            return DTO.JobSupplies(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobSupplies] WHERE [SupplierFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Telephone rows where this customer is the service provider.
        /// </summary>
        public virtual async Task<ICollection<JobTelephone>> JobTelephoneServiceProviderFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobTelephones
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobTelephones
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
#else
            return DTO.JobTelephone(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobTelephone] WHERE [ServiceProviderFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Vehicle maintenance rows where this customer is the service provider.
        /// </summary>
        public virtual async Task<ICollection<JobVehicleMtce>> JobVehicleMtceServiceProviderFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobVehicleMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobVehicleMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
#else
            return DTO.JobVehicleMtce(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobVehicleMtce] WHERE [ServiceProviderFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Land fee headers linked directly through CustomerId.
        /// </summary>
        public virtual async Task<ICollection<LandFeeHeader>> LandFeeHeaderCustomerFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LandFeeHeaders
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LandFeeHeaders
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
#else
            return DTO.LandFeeHeader(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbLandFeeHeader] WHERE [CustomerFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Rows where this customer is the surveyor.
        /// </summary>
        public virtual async Task<ICollection<LandSurveyors>> LandSurveyorsSurveyorFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LandSurveyorss
                            .Where(i => i.SurveyorId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LandSurveyorss
                            .Where(i => i.SurveyorId == CustomerId)
                            .OrderBy(i => i.SurveyorId).ToListAsync();
#else
            return DTO.LandSurveyors(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbLandSurveyors] WHERE [SurveyorFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Proceedings this customer started. Proceedings where the customer is only a party come
        /// from the next method.
        /// </summary>
        public virtual async Task<ICollection<LegalProceeding>> LegalProceedingInitiatedBys(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LegalProceedings
                            .Where(i => i.InitiatedById == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LegalProceedings
                            .Where(i => i.InitiatedById == CustomerId)
                            .OrderBy(i => i.InitiatedById).ToListAsync();
#else
            return DTO.LegalProceeding(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbLegalProceeding] WHERE [InitiatedBy] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Reads the set named LegalProceedingParty, matching this customer as a party.
        /// </summary>
        public virtual async Task<ICollection<LegalProceedingParty>> LegalProceedingPartyPartys(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LegalProceedingParty
                            .Where(i => i.PartyId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LegalProceedingParty
                            .Where(i => i.PartyId == CustomerId)
                            .OrderBy(i => i.PartyId).ToListAsync();
#else
            return DTO.LegalProceedingParty(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbLegalProceedingParty] WHERE [Party] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// License applications where this customer is the applicant.
        /// </summary>
        public virtual async Task<ICollection<LicenseApplication>> LicenseApplicationApplicantFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LicenseApplications
                            .Where(i => i.ApplicantId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LicenseApplications
                            .Where(i => i.ApplicantId == CustomerId)
                            .OrderBy(i => i.ApplicantId).ToListAsync();
#else
            return DTO.LicenseApplication(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbLicenseApplication] WHERE [ApplicantFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// License links for this customer.
        /// </summary>
        public virtual async Task<ICollection<LicensedCustomer>> LicensedCustomerCustomerFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LicensedCustomers
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LicensedCustomers
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
#else
            return DTO.LicensedCustomer(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbLicensedCustomer] WHERE [CustomerFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Location service provider rows linked through CustomerId.
        /// </summary>
        public virtual async Task<ICollection<LocationServiceProvider>> LocationServiceProviderCustomerFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LocationServiceProviders
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LocationServiceProviders
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
#else
            return DTO.LocationServiceProvider(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbLocationServiceProvider] WHERE [CustomerFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Buildings where this customer is the owner.
        /// </summary>
        public virtual async Task<ICollection<LucBuilding>> LucBuildingOwnerFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LucBuildings
                            .Where(i => i.OwnerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LucBuildings
                            .Where(i => i.OwnerId == CustomerId)
                            .OrderBy(i => i.OwnerId).ToListAsync();
#else
            return DTO.LucBuilding(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbLucBuilding] WHERE [OwnerFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Charges where this customer is the occupant.
        /// </summary>
        public virtual async Task<ICollection<LucCharge>> LucChargeOccupantFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LucCharges
                            .Where(i => i.OccupantId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LucCharges
                            .Where(i => i.OccupantId == CustomerId)
                            .OrderBy(i => i.OccupantId).ToListAsync();
#else
            return DTO.LucCharge(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbLucCharge] WHERE [OccupantFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Schedules that name this customer as the preferred maintenance provider. Schedules that
        /// name someone else are not returned.
        /// </summary>
        public virtual async Task<ICollection<MaintenanceSchedule>> MaintenanceSchedulePreferredMaintenanceProviders(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.MaintenanceSchedules
                            .Where(i => i.PreferredMaintenanceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.MaintenanceSchedules
                            .Where(i => i.PreferredMaintenanceProviderId == CustomerId)
                            .OrderBy(i => i.PreferredMaintenanceProviderId).ToListAsync();
#else
            return DTO.MaintenanceSchedule(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbMaintenanceSchedule] WHERE [PreferredMaintenanceProvider] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Hospitals where this customer is the hospital owner.
        /// </summary>
        public virtual async Task<ICollection<MedicalHospital>> MedicalHospitalHospitalOwnerFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.MedicalHospitals
                            .Where(i => i.HospitalOwnerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.MedicalHospitals
                            .Where(i => i.HospitalOwnerId == CustomerId)
                            .OrderBy(i => i.HospitalOwnerId).ToListAsync();
#else
            return DTO.MedicalHospital(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbMedicalHospital] WHERE [HospitalOwnerFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Rows where this customer is the specialist.
        /// </summary>
        public virtual async Task<ICollection<MedicalSpecialists>> MedicalSpecialistsSpecialistFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.MedicalSpecialistss
                            .Where(i => i.SpecialistId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.MedicalSpecialistss
                            .Where(i => i.SpecialistId == CustomerId)
                            .OrderBy(i => i.SpecialistId).ToListAsync();
#else
            return DTO.MedicalSpecialists(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbMedicalSpecialists] WHERE [SpecialistFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Meeting participant rows for this customer.
        /// </summary>
        public virtual async Task<ICollection<MeetingParticipants>> MeetingParticipantsCustomerFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.MeetingParticipants
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.MeetingParticipants
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
#else
            return DTO.MeetingParticipants(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbMeetingParticipants] WHERE [CustomerFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Meeting resources provided by this customer.
        /// </summary>
        public virtual async Task<ICollection<MeetingResource>> MeetingResourceProvidedBys(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.MeetingResources
                            .Where(i => i.ProvidedById == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.MeetingResources
                            .Where(i => i.ProvidedById == CustomerId)
                            .OrderBy(i => i.ProvidedById).ToListAsync();
#else
            return DTO.MeetingResource(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbMeetingResource] WHERE [ProvidedBy] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// NFC cards linked to this customer.
        /// </summary>
        public virtual async Task<ICollection<NfcCard>> NfcCardCustomerFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.NfcCards
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.NfcCards
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
#else
            return DTO.NfcCard(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbNfcCard] WHERE [CustomerFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Locations whose cost this customer pays. The next method reads the same set through
        /// PremisesOwnerId, so one location can appear in both lists.
        /// </summary>
        public virtual async Task<ICollection<NoncorporateLocation>> NoncorporateLocationCostPaidBys(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.NoncorporateLocations
                            .Where(i => i.CostPaidById == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.NoncorporateLocations
                            .Where(i => i.CostPaidById == CustomerId)
                            .OrderBy(i => i.CostPaidById).ToListAsync();
#else
            return DTO.NoncorporateLocation(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbNoncorporateLocation] WHERE [CostPaidBy] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Matches on PremisesOwnerId, which is the landlord role named by this method.
        /// </summary>
        public virtual async Task<ICollection<NoncorporateLocation>> NoncorporateLocationLandlordFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.NoncorporateLocations
                            .Where(i => i.PremisesOwnerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.NoncorporateLocations
                            .Where(i => i.PremisesOwnerId == CustomerId)
                            .OrderBy(i => i.PremisesOwnerId).ToListAsync();
#else
            return DTO.NoncorporateLocation(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbNoncorporateLocation] WHERE [LandlordFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Parking rows where this customer is the owner or manager.
        /// </summary>
        public virtual async Task<ICollection<ParkingLocationOwner>> ParkingLocationOwnerOwnerManagers(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.ParkingLocationOwners
                            .Where(i => i.OwnerManagerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.ParkingLocationOwners
                            .Where(i => i.OwnerManagerId == CustomerId)
                            .OrderBy(i => i.OwnerManagerId).ToListAsync();
#else
            return DTO.ParkingLocationOwner(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbParkingLocationOwner] WHERE [OwnerManager] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Rows where this customer is the payer only. Payee-side rows are not included here.
        /// </summary>
        public virtual async Task<ICollection<PayerPayee>> PayerPayeePayers(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.PayerPayees
                            .Where(i => i.PayerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.PayerPayees
                            .Where(i => i.PayerId == CustomerId)
                            .OrderBy(i => i.PayerId).ToListAsync();
#else
            return DTO.PayerPayee(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPayerPayee] WHERE [Payer] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Pay history lines whose deduction goes to this customer.
        /// </summary>
        public virtual async Task<ICollection<PayHistory>> PayHistoryDeductionBeneficiaryFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.PayHistories
                            .Where(i => i.DeductionBeneficiaryId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.PayHistories
                            .Where(i => i.DeductionBeneficiaryId == CustomerId)
                            .OrderBy(i => i.DeductionBeneficiaryId).ToListAsync();
#else
            return DTO.PayHistory(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPayHistory] WHERE [DeductionBeneficiaryFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }

        /// <summary>
        /// Pay item deductions whose beneficiary is this customer. They are read from their own
        /// set, separate from the invoice item beneficiaries above.
        /// </summary>
        public virtual async Task<ICollection<PayItemDeductionBeneficiary>> PayItemDeductionBeneficiaryDeductionBeneficiaryFKs(string sqlFilter = "")
        {
#if ENTITY_FRAMEWORK // no DbContext (_context) in this project: the rows are read with the DTO reader
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.PayItemDeductionBeneficiaries
                            .Where(i => i.DeductionBeneficiaryId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.PayItemDeductionBeneficiaries
                            .Where(i => i.DeductionBeneficiaryId == CustomerId)
                            .OrderBy(i => i.DeductionBeneficiaryId).ToListAsync();
#else
            return DTO.PayItemDeductionBeneficiary(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPayItemDeductionBeneficiary] WHERE [DeductionBeneficiaryFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
        }
    }
}
