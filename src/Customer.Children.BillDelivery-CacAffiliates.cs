/*
 * Loads records linked to one customer, with one method per related entity type. Most methods
 * first check the caller's extra filter with CRUD.IsFilterCondition and throw "Invalid filter" if
 * it is rejected. They then prefix " and " to a non-empty filter that does not already start with
 * "and". The filter is placed after a key condition that ties the table's foreign-key column to
 * this customer's EntryID, and is followed by ORDER BY Entryid DESC. That text goes to the DTO
 * loader named after the result type, and its list is returned as an ICollection.
 */
using System.Collections.Generic;

namespace ErpWeb.Services.Models
{
    public partial class Customer
    {
        /// <summary>
        /// Matches deliveries on ClientFK. For example, EntryID 42 with filter "Status=1" sends
        /// "WHERE [ClientFK]=42 and Status=1 ORDER BY Entryid DESC" to DTO.BillDelivery.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<BillDelivery>> GetBillDeliveries(string strSQL)
        {
            // The check sees the caller's text exactly as passed, before any trimming or
            // prefixing. A rejected filter stops the method before any query text is built.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strSQL)) throw new System.Exception("Invalid filter");
            // Prefixing keeps the filter a continuation of the key condition, so "Status=1"
            // becomes " and Status=1". " AND Status=1" is left unchanged because the test
            // lowercases the trimmed text. An empty or all-space filter gets no prefix and adds
            // nothing to the condition.
            if (strSQL.Trim() != "" && !(strSQL.Trim().ToLower().StartsWith("and")))
            {
                strSQL = " and " + strSQL;
            }

            List<BillDelivery> deliveries = await DTO.BillDelivery("WHERE [ClientFK]=" + this.EntryID.ToString() + strSQL + " ORDER BY Entryid DESC");
            return deliveries;
        }

        /// <summary>
        /// Keyed on ParentFK. It also keeps only rows whose IsDeleted is 0 or NULL, because isnull
        /// turns NULL into 0, and it drops any non-zero value.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<BilledCustomer>> GetBilledCustomers(string strSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strSQL)) throw new System.Exception("Invalid filter");
            if (strSQL.Trim() != "" && !(strSQL.Trim().ToLower().StartsWith("and")))
            {
                strSQL = " and " + strSQL;
            }

            List<BilledCustomer> customers = await DTO.BilledCustomer("Where isnull(IsDeleted,0)=0 and ParentFK=" + this.EntryID.ToString() + strSQL + " ORDER BY Entryid DESC");
            return customers;
        }

        /// <summary>
        /// Uses the same ParentFK key and IsDeleted test as GetBilledCustomers, but loads meter
        /// customers.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<BilledMeterCustomer>> GetBilledMeterCustomers(string strSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strSQL)) throw new System.Exception("Invalid filter");
            if (strSQL.Trim() != "" && !(strSQL.Trim().ToLower().StartsWith("and")))
            {
                strSQL = " and " + strSQL;
            }

            List<BilledMeterCustomer> customers = await DTO.BilledMeterCustomer("Where isnull(IsDeleted,0)=0 and  ParentFK=" + this.EntryID.ToString() + strSQL + " ORDER BY Entryid DESC");
            return customers;
        }

        /// <summary>
        /// Uses the same ParentFK key and IsDeleted test as GetBilledCustomers, but loads property
        /// customers.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<BilledPropertyCustomer>> GetBilledPropertyCustomers(string strSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strSQL)) throw new System.Exception("Invalid filter");
            if (strSQL.Trim() != "" && !(strSQL.Trim().ToLower().StartsWith("and")))
            {
                strSQL = " and " + strSQL;
            }

            List<BilledPropertyCustomer> customers = await DTO.BilledPropertyCustomer("Where isnull(IsDeleted,0)=0 and ParentFK=" + this.EntryID.ToString() + strSQL + " ORDER BY Entryid DESC");
            return customers;
        }

        /// <summary>
        /// Keyed on ParentFK without the IsDeleted test used by the other billed-customer queries,
        /// so rows come back whatever their IsDeleted value.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<BilledVehicleCustomer>> GetBilledVehicleCustomers(string strSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strSQL)) throw new System.Exception("Invalid filter");
            if (strSQL.Trim() != "" && !(strSQL.Trim().ToLower().StartsWith("and")))
            {
                strSQL = " and " + strSQL;
            }

            List<BilledVehicleCustomer> customers = await DTO.BilledVehicleCustomer("WHERE [ParentFK]=" + this.EntryID.ToString() + strSQL + " ORDER BY Entryid DESC");
            return customers;
        }

        /// <summary>
        /// Matches bill headers whose [Customer] column equals this customer's EntryID.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<BillHeader>> GetBillHeaders(string strSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strSQL)) throw new System.Exception("Invalid filter");
            if (strSQL.Trim() != "" && !(strSQL.Trim().ToLower().StartsWith("and")))
            {
                strSQL = " and " + strSQL;
            }

            List<BillHeader> headers = await DTO.BillHeader("WHERE [Customer]=" + this.EntryID.ToString() + strSQL + " ORDER BY Entryid DESC");
            return headers;
        }

        /// <summary>
        /// Keyed on CustomerFK instead of Customer. It passes a full SELECT statement to
        /// DTO.BillHeader, while GetBillHeaders passes a bare WHERE clause to the same loader.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<BillHeader>> GetBillCustomerHeaders(string strSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strSQL)) throw new System.Exception("Invalid filter");
            if (strSQL.Trim() != "" && !(strSQL.Trim().ToLower().StartsWith("and")))
            {
                strSQL = " and " + strSQL;
            }

            List<BillHeader> headers = await DTO.BillHeader("SELECT * FROM tbBillHeader WHERE [CustomerFK]=" + this.EntryID.ToString() + strSQL + " ORDER BY Entryid DESC");
            return headers;
        }

        /// <summary>
        /// Keyed on [Client]. The nested ifs apply the same prefix rule as the single combined test
        /// in the other methods.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<BillingService>> GetBillingServices(string strSQL, string Type)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strSQL)) throw new System.Exception("Invalid filter");
            if (strSQL.Trim() != "")
            {
                if (!(strSQL.Trim().ToLower().StartsWith("and")))
                {
                    strSQL = " and " + strSQL;
                }
            }

            List<BillingService> headers = await DTO.BillingService("WHERE [Client]=" + this.EntryID.ToString() + strSQL + " ORDER BY Entryid DESC");
            return headers;
        }

        /// <summary>
        /// Builds the same [Client]-keyed query as the two-argument overload.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<BillingService>> GetBillingServices(string strSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strSQL)) throw new System.Exception("Invalid filter");
            if (strSQL.Trim() != "")
            {
                if (!(strSQL.Trim().ToLower().StartsWith("and")))
                {
                    strSQL = " and " + strSQL;
                }
            }

            List<BillingService> services = await DTO.BillingService("WHERE [Client]=" + this.EntryID.ToString() + strSQL + " ORDER BY Entryid DESC");
            return services;
        }

        /// <summary>
        /// Matches payment instructions whose ECityCustomerIdFK equals this customer's EntryID.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<BillingServicePaymentInstruction>> GetBillingServicePaymentInstructions(string strSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strSQL)) throw new System.Exception("Invalid filter");
            if (strSQL.Trim() != "" && !(strSQL.Trim().ToLower().StartsWith("and")))
            {
                strSQL = " and " + strSQL;
            }

            List<BillingServicePaymentInstruction> instructions = await DTO.BillingServicePaymentInstruction("WHERE [ECityCustomerIdFK]=" + this.EntryID.ToString() + strSQL + " ORDER BY Entryid DESC");
            return instructions;
        }

        /// <summary>
        /// Drops rows whose IsDeleted is 1, and counts NULL as not deleted. The filter is appended
        /// unchanged, so a non-empty one must start with its own connector, such as " and
        /// Amount&gt;0".
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<BillingServiceRecurring>> GetBillingServiceRecurrings(string strSQL)
        {
            List<BillingServiceRecurring> instructions = await DTO.BillingServiceRecurring("WHERE IsNull(IsDeleted,0)!=1 AND Customer=" + this.EntryID.ToString() + strSQL + "  ORDER BY Entryid DESC");
            return instructions;
        }

        /// <summary>
        /// Keyed on the client column. As in GetBillingServiceRecurrings, the filter is appended
        /// unchanged and must bring its own leading connector.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<BillingServiceRecurringMembers>> GetBillingServiceRecurringMembers(string strSQL)
        {
            List<BillingServiceRecurringMembers> recurrings = await DTO.BillingServiceRecurringMembers("WHERE client=" + this.EntryID.ToString() + strSQL + "  ORDER BY Entryid DESC");
            return recurrings;
        }

        /// <summary>
        /// Matches bill payment instructions on CustomerFK.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<BillPaymentInstruction>> GetBillPaymentInstructions(string strSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strSQL)) throw new System.Exception("Invalid filter");
            if (strSQL.Trim() != "" && !(strSQL.Trim().ToLower().StartsWith("and")))
            {
                strSQL = " and " + strSQL;
            }

            List<BillPaymentInstruction> instructions = await DTO.BillPaymentInstruction("WHERE [CustomerFK]=" + this.EntryID.ToString() + strSQL + " ORDER BY Entryid DESC");
            return instructions;
        }

        /// <summary>
        /// Returns births whose MotherFk equals this customer's EntryID.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<Births>> GetBirths(string strSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strSQL)) throw new System.Exception("Invalid filter");
            if (strSQL.Trim() != "" && !(strSQL.Trim().ToLower().StartsWith("and")))
            {
                strSQL = " and " + strSQL;
            }

            List<Births> births = await DTO.Births("WHERE [MotherFk]=" + this.EntryID.ToString() + strSQL + " ORDER BY Entryid DESC");
            return births;
        }

        /// <summary>
        /// Returns affiliates whose referrerMemberid is this customer's EntryID.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<CacAffiliates>> GetCacAffiliateMembers(string strSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strSQL)) throw new System.Exception("Invalid filter");
            if (strSQL.Trim() != "" && !(strSQL.Trim().ToLower().StartsWith("and")))
            {
                strSQL = " and " + strSQL;
            }

            List<CacAffiliates> affiliates = await DTO.CacAffiliates("WHERE referrerMemberid=" + this.EntryID.ToString() + strSQL + " ORDER BY Entryid DESC");
            return affiliates;
        }

        /// <summary>
        /// Returns the same CacAffiliates type as GetCacAffiliateMembers, but matches on
        /// referrerOrgid instead of referrerMemberid.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<CacAffiliates>> GetCacAffiliateOrganizations(string strSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strSQL)) throw new System.Exception("Invalid filter");
            if (strSQL.Trim() != "" && !(strSQL.Trim().ToLower().StartsWith("and")))
            {
                strSQL = " and " + strSQL;
            }

            List<CacAffiliates> affiliates = await DTO.CacAffiliates("WHERE referrerOrgid=" + this.EntryID.ToString() + strSQL + " ORDER BY Entryid DESC");
            return affiliates;
        }
    }
}
