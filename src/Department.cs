/*
 * Extends the Department class with async getters that load records linked to one department,
 * alongside the department's own column properties. Every getter follows the same path: it checks
 * the caller's criteria through CRUD.IsFilterCondition, joins it to a filter on
 * [DepartmentEntryID] equal to this instance's EntryID, and passes the resulting string to the
 * matching DTO loader, returning its list as an ICollection. EntryID should be set before any
 * getter is called, since it forms the base of every filter. The getters change no instance state,
 * so they can be called in any order.
 */
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class Department
    {
        /// <summary>
        /// Returns bank accounts whose DepartmentEntryID equals EntryID, optionally narrowed by an
        /// extra condition; with the default empty criteria, every row for the department comes
        /// back.
        /// </summary>
        public async Task<ICollection<BankAccount>> GetBankAccounts(string criteria = "")
        {
            // Criteria rejected by CRUD.IsFilterCondition stops the call with a plain Exception
            // before any filter text is built, so no DTO loader runs.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            // Non-blank criteria is joined with AND so that it narrows the department filter
            // instead of running straight on from it. Text whose trimmed, lower-cased form begins
            // with select gets no prefix, and whitespace-only criteria is appended unchanged.
            if (criteria.Trim() != "" && !criteria.Trim().ToLower().StartsWith("select") ) { 
            criteria = " AND " + criteria;
            }
            // With EntryID 7 and criteria "IsDeleted = 0", the string passed on is "
            // [DepartmentEntryID] =7 AND IsDeleted = 0". No space follows the equals sign, so the
            // id sits right after it.
            List < BankAccount > TM = await DTO.BankAccount(" [DepartmentEntryID] =" + EntryID.ToString() + criteria );
            return TM;
        }

        /// <summary>
        /// Uses the same check, AND-joining and department filter as GetBankAccounts, but loads
        /// BillGroup rows through DTO.BillGroup.
        /// </summary>
        public async Task<ICollection<BillGroup>> GetBillGroups( string criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            if (criteria.Trim() != "" && !criteria.Trim().ToLower().StartsWith("select"))
            {
                criteria = " AND " + criteria;
            }
            // The criteria parameter was reassigned above, so here it already holds the
            // AND-prefixed text when a prefix was added.
            List< BillGroup > TM = await DTO.BillGroup(" [DepartmentEntryID] =" + EntryID.ToString() + criteria );
            return TM;
        }

        /// <summary>
        /// Loads bill items for this department. An empty criteria yields only the department
        /// filter, for example " [DepartmentEntryID] =7" when EntryID is 7.
        /// </summary>
        public async Task<ICollection<BillItem>> GetBillItems( string criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            if (criteria.Trim() != "" && !criteria.Trim().ToLower().StartsWith("select"))
            {
                criteria = " AND " + criteria;
            }
            List< BillItem > TM = await DTO.BillItem(" [DepartmentEntryID] =" + EntryID.ToString() + criteria );
            return TM;
        }

        /// <summary>
        /// The face, finger and iris getters differ only in the DTO loader they call and the
        /// element type they return; each still needs criteria that passes IsFilterCondition.
        /// </summary>
        public async Task<ICollection<BiometricFaceProcessingAction>> GetBiometricFaceProcessingActions( string criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            if (criteria.Trim() != "" && !criteria.Trim().ToLower().StartsWith("select"))
            {
                criteria = " AND " + criteria;
            }
            List< BiometricFaceProcessingAction > TM = await DTO.BiometricFaceProcessingAction(" [DepartmentEntryID] =" + EntryID.ToString() + criteria );
            return TM;
        }

        /// <summary>
        /// Loads finger processing actions. A criteria of "  " trims to empty, so it gets no AND
        /// and the filter ends with those two spaces after the id.
        /// </summary>
        public async Task<ICollection<BiometricFingerProcessingAction>> GetBiometricFingerProcessingActions( string criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            if (criteria.Trim() != "" && !criteria.Trim().ToLower().StartsWith("select"))
            {
                criteria = " AND " + criteria;
            }
            List< BiometricFingerProcessingAction > TM = await DTO.BiometricFingerProcessingAction(" [DepartmentEntryID] =" + EntryID.ToString() + criteria );
            return TM;
        }

        /// <summary>
        /// Loads iris processing actions using the same filter shape as the face and finger getters
        /// above.
        /// </summary>
        public async Task<ICollection<BiometricIrisProcessingAction>> GetBiometricIrisProcessingActions( string criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            if (criteria.Trim() != "" && !criteria.Trim().ToLower().StartsWith("select"))
            {
                criteria = " AND " + criteria;
            }
            List< BiometricIrisProcessingAction > TM = await DTO.BiometricIrisProcessingAction(" [DepartmentEntryID] =" + EntryID.ToString() + criteria );
            return TM;
        }

        /// <summary>
        /// Name reservation processing actions are filtered only by department and the optional
        /// criteria; nothing here restricts them by status.
        /// </summary>
        public async Task<ICollection<CacNameReservationAppnProcessingAction>> GetCacNameReservationAppnProcessingActions( string criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            if (criteria.Trim() != "" && !criteria.Trim().ToLower().StartsWith("select"))
            {
                criteria = " AND " + criteria;
            }
            List< CacNameReservationAppnProcessingAction > TM = await DTO.CacNameReservationAppnProcessingAction(" [DepartmentEntryID] =" + EntryID.ToString() + criteria );
            return TM;
        }

        /// <summary>
        /// Loads registration processing actions through DTO.CacRegistrationAppnProcessingAction
        /// with the shared department filter.
        /// </summary>
        public async Task<ICollection<CacRegistrationAppnProcessingAction>> GetCacRegistrationAppnProcessingActions( string criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            if (criteria.Trim() != "" && !criteria.Trim().ToLower().StartsWith("select"))
            {
                criteria = " AND " + criteria;
            }
            List< CacRegistrationAppnProcessingAction > TM = await DTO.CacRegistrationAppnProcessingAction(" [DepartmentEntryID] =" + EntryID.ToString() + criteria );
            return TM;
        }

        /// <summary>
        /// Loads chat groups attached to this department. The DTO loader receives only the filter
        /// text, never the Department instance itself.
        /// </summary>
        public async Task<ICollection<ChatGroup>> GetChatGroups( string criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            if (criteria.Trim() != "" && !criteria.Trim().ToLower().StartsWith("select"))
            {
                criteria = " AND " + criteria;
            }
            List< ChatGroup > TM = await DTO.ChatGroup(" [DepartmentEntryID] =" + EntryID.ToString() + criteria );
            return TM;
        }

        /// <summary>
        /// Loads client service managers. Any rejected criteria throws the same "Invalid filter"
        /// message as the other getters, so callers cannot tell which getter failed from the
        /// message alone.
        /// </summary>
        public async Task<ICollection<ClientServiceManager>> GetClientServiceManagers( string criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            if (criteria.Trim() != "" && !criteria.Trim().ToLower().StartsWith("select"))
            {
                criteria = " AND " + criteria;
            }
            List< ClientServiceManager > TM = await DTO.ClientServiceManager(" [DepartmentEntryID] =" + EntryID.ToString() + criteria );
            return TM;
        }

        /// <summary>
        /// Loads corporate groups for this department; the filter does not use CorporateFK, only
        /// EntryID.
        /// </summary>
        public async Task<ICollection<CorporateGroup>> GetCorporateGroups( string criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            if (criteria.Trim() != "" && !criteria.Trim().ToLower().StartsWith("select"))
            {
                criteria = " AND " + criteria;
            }
            List< CorporateGroup > TM = await DTO.CorporateGroup(" [DepartmentEntryID] =" + EntryID.ToString() + criteria );
            return TM;
        }

        /// <summary>
        /// Loads corporate group membership records using the department filter.
        /// </summary>
        public async Task<ICollection<CorporateGroupMembersManagement>> GetCorporateGroupMembersManagements( string criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            if (criteria.Trim() != "" && !criteria.Trim().ToLower().StartsWith("select"))
            {
                criteria = " AND " + criteria;
            }
            List< CorporateGroupMembersManagement > TM = await DTO.CorporateGroupMembersManagement(" [DepartmentEntryID] =" + EntryID.ToString() + criteria );
            return TM;
        }

        /// <summary>
        /// Loads customer groups; the ICollection is the List that DTO.CustomerGroup produced.
        /// </summary>
        public async Task<ICollection<CustomerGroup>> GetCustomerGroups( string criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            if (criteria.Trim() != "" && !criteria.Trim().ToLower().StartsWith("select"))
            {
                criteria = " AND " + criteria;
            }
            List< CustomerGroup > TM = await DTO.CustomerGroup(" [DepartmentEntryID] =" + EntryID.ToString() + criteria );
            return TM;
        }

        /// <summary>
        /// Loads customer group membership records using the department filter.
        /// </summary>
        public async Task<ICollection<CustomerGroupMembersManagement>> GetCustomerGroupMembersManagements( string criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            if (criteria.Trim() != "" && !criteria.Trim().ToLower().StartsWith("select"))
            {
                criteria = " AND " + criteria;
            }
            // The List from the loader is returned as is, so callers receive that same list
            // object.
            List< CustomerGroupMembersManagement > TM = await DTO.CustomerGroupMembersManagement(" [DepartmentEntryID] =" + EntryID.ToString() + criteria );
            return TM;
        }
        public string Abbreviation { get; set; }
        public int? AddressLocationFK { get; set; }
        public string AgencyCode { get; set; }
        public string AltCode { get; set; }
        public int? CorporateFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DepartmentName { get; set; }
        public string EmailAll { get; set; }
        public string EmailDhod { get; set; }
        public string EmailHod { get; set; }
        /// <summary>
        /// The key that every getter places after "[DepartmentEntryID] ="; if it is never set, its
        /// default of 0 is used in the filter.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// The getters do not check IsDeleted, so they still load linked rows for a department
        /// marked as deleted.
        /// </summary>
        public bool IsDeleted { get; set; }
        public bool IsInternal { get; set; }
        public int? JobFK { get; set; }
        public int? ParentFK { get; set; }
        /// <summary>
        /// Static, so a single value is shared by every Department instance, unlike the other
        /// properties.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
