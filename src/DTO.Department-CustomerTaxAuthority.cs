using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Each method awaits query.V() and passes the result to the overload of the same name, so
        /// the list is built only after that call finishes; if it throws, the returned task faults
        /// and no mapping runs.
        /// </summary>
        public static async Task<List<Department>> DepartmentAsync(string query)
        {
            // Without ConfigureAwait(false), the mapping resumes on the captured ASP.NET request
            // context, so request code should await these methods, not block on .Result or
            // .Wait().
            return Department(await query.V());
        }
        public static async Task<List<DepartmentMapping>> DepartmentMappingAsync(string query)
        {
            return DepartmentMapping(await query.V());
        }
        public static async Task<List<DepartmentStandardName>> DepartmentStandardNameAsync(string query)
        {
            return DepartmentStandardName(await query.V());
        }
        public static async Task<List<DepartmentKpi>> DepartmentKpiAsync(string query)
        {
            return DepartmentKpi(await query.V());
        }
        public static async Task<List<DepartmentAppraisalCriteria>> DepartmentAppraisalCriteriaAsync(string query)
        {
            return DepartmentAppraisalCriteria(await query.V());
        }
        public static async Task<List<Deaths>> DeathsAsync(string query)
        {
            return Deaths(await query.V());
        }
        public static async Task<List<DeathsAttachment>> DeathsAttachmentAsync(string query)
        {
            return DeathsAttachment(await query.V());
        }
        public static async Task<List<DeathsAttachmentType>> DeathsAttachmentTypeAsync(string query)
        {
            return DeathsAttachmentType(await query.V());
        }
        #if REPEAT // built in DTO.CourseVenue-Currency.cs
        public static async Task<List<Currency>> CurrencyAsync(string query)
        {
            return Currency(await query.V());
        }
        #endif
        /// <summary>
        /// A new type needs both this async wrapper and a same-named overload that takes the
        /// awaited result.
        /// </summary>
        public static async Task<List<Customer>> CustomerAsync(string query)
        {
            return Customer(await query.V());
        }
        public static async Task<List<CustomerAttachment>> CustomerAttachmentAsync(string query)
        {
            return CustomerAttachment(await query.V());
        }
        public static async Task<List<CustomerAttachmentType>> CustomerAttachmentTypeAsync(string query)
        {
            return CustomerAttachmentType(await query.V());
        }
        public static async Task<List<CustomerBankAccount>> CustomerBankAccountAsync(string query)
        {
            return CustomerBankAccount(await query.V());
        }
        public static async Task<List<CustomerBankAccountBalance>> CustomerBankAccountBalanceAsync(string query)
        {
            return CustomerBankAccountBalance(await query.V());
        }
        public static async Task<List<CustomerMajorCustomers>> CustomerMajorCustomersAsync(string query)
        {
            return CustomerMajorCustomers(await query.V());
        }
        public static async Task<List<CustomerTaxAuthority>> CustomerTaxAuthorityAsync(string query)
        {
            return CustomerTaxAuthority(await query.V());
        }
    }
}
