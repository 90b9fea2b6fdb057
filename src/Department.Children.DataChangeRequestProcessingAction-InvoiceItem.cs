/*
 * Gives a Department record methods that load its related child rows, each narrowing the query to
 * rows whose department column equals this department's EntryID. Every method runs the same steps
 * in order. It throws when CRUD.IsFilterCondition refuses the Criteria, and it makes sure
 * non-blank Criteria begins with "and". It then passes the department condition, the Criteria and
 * a fixed ORDER BY clause as one string to the matching DTO method and returns the awaited
 * collection. The methods share no state beyond reading EntryID and differ only in the DTO method,
 * column names and sort order.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Department
    {
        /// <summary>
        /// Loads data-change-request processing actions for this department, newest EntryDate
        /// first; Criteria is an optional extra condition appended after the department test.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<DataChangeRequestProcessingAction>> GetDataChangeRequestProcessingAction(string Criteria = "")
        {
            // Validation comes before any rewriting, so the check sees Criteria exactly as the
            // caller passed it. A rejected value ends the call with an Exception before any DTO
            // call is made.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            // Trim and ToLower apply only to this test. Criteria that already starts with "and" in
            // any case, even after leading spaces, is kept unchanged, while "Status=1" becomes
            // "and Status=1". Null or blank Criteria skips this step.
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = ("and " + Criteria);
            }
            // The department test always comes first in the string, so Criteria can only add
            // further conditions. With EntryID 12 and blank Criteria, the string is "and
            // A.Department=12 order by A.EntryDate desc", since concatenation treats null as
            // empty.
            var ListofDataChangeRequestProcessingAction = await DTO.DataChangeRequestProcessingAction((("and A.Department=" + this.EntryID) + Criteria) + " order by A.EntryDate desc");
            return ListofDataChangeRequestProcessingAction;
        }

        /// <summary>
        /// Loads appraisal criteria of this department, with the same Criteria handling and
        /// newest-first EntryDate order.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<DepartmentAppraisalCriteria>> GetDepartmentAppraisalCriteria(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = ("and " + Criteria);
            }
            var ListofDepartmentAppraisalCriteria = await DTO.DepartmentAppraisalCriteria((("and A.Department=" + this.EntryID) + Criteria) + " order by A.EntryDate desc");
            return ListofDepartmentAppraisalCriteria;
        }

        /// <summary>
        /// Loads detention request processing actions filtered by A.Department and sorted by
        /// EntryDate descending.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<DetentionRequestProcessingAction>> GetDetentionRequestProcessingAction(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = ("and " + Criteria);
            }
            var ListofDetentionRequestProcessingAction = await DTO.DetentionRequestProcessingAction((("and A.Department=" + this.EntryID) + Criteria) + " order by A.EntryDate desc");
            return ListofDetentionRequestProcessingAction;
        }

        /// <summary>
        /// Loads KPI rows for this department; the returned collection is whatever
        /// DTO.DepartmentKpi produces for the combined condition.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<DepartmentKpi>> GetDepartmentKpi(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = ("and " + Criteria);
            }
            var ListofDepartmentKpi = await DTO.DepartmentKpi((("and A.Department=" + this.EntryID) + Criteria) + " order by A.EntryDate desc");
            return ListofDepartmentKpi;
        }

        /// <summary>
        /// Loads department mapping rows, built with the same department condition and EntryDate
        /// ordering.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<DepartmentMapping>> GetDepartmentMapping(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = ("and " + Criteria);
            }
            var ListofDepartmentMapping = await DTO.DepartmentMapping((("and A.Department=" + this.EntryID) + Criteria) + " order by A.EntryDate desc");
            return ListofDepartmentMapping;
        }

        /// <summary>
        /// Deployment rows differ from the other loaders: the query uses the tblA alias and orders
        /// by From_Date, latest first.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<Deployment>> GetDeployment(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = ("and " + Criteria);
            }
            // Both the department column and the sort column are qualified with tblA here instead
            // of A.
            var ListofDeployment = await DTO.Deployment((("and tblA.Department=" + this.EntryID) + Criteria) + " order by tblA.From_Date desc");
            return ListofDeployment;
        }

        /// <summary>
        /// Loads DrivingLicenseAppnProcessingAction rows for this department, newest EntryDate
        /// first.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<DrivingLicenseAppnProcessingAction>> GetDrivingLicenseAppnProcessingAction(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = ("and " + Criteria);
            }
            var ListofDrivingLicenseAppnProcessingAction = await DTO.DrivingLicenseAppnProcessingAction((("and A.Department=" + this.EntryID) + Criteria) + " order by A.EntryDate desc");
            return ListofDrivingLicenseAppnProcessingAction;
        }

        /// <summary>
        /// Employee groups are sorted by A.Name ascending instead of by date.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<EmployeeGroup>> GetEmployeeGroup(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = ("and " + Criteria);
            }
            var ListofEmployeeGroup = await DTO.EmployeeGroup((("and A.Department=" + this.EntryID) + Criteria) + " order by A.Name asc");
            return ListofEmployeeGroup;
        }

        /// <summary>
        /// Loads EmployeePromotionsProcessingAction rows of this department, newest EntryDate
        /// first.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<EmployeePromotionsProcessingAction>> GetEmployeePromotionsProcessingAction(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = ("and " + Criteria);
            }
            var ListofEmployeePromotionsProcessingAction = await DTO.EmployeePromotionsProcessingAction((("and A.Department=" + this.EntryID) + Criteria) + " order by A.EntryDate desc");
            return ListofEmployeePromotionsProcessingAction;
        }

        /// <summary>
        /// Loads EmployeeTerminatedProcessingAction rows of this department, with the same filter
        /// and order.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<EmployeeTerminatedProcessingAction>> GetEmployeeTerminatedProcessingAction(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = ("and " + Criteria);
            }
            var ListofEmployeeTerminatedProcessingAction = await DTO.EmployeeTerminatedProcessingAction((("and A.Department=" + this.EntryID) + Criteria) + " order by A.EntryDate desc");
            return ListofEmployeeTerminatedProcessingAction;
        }

        /// <summary>
        /// Loads goods received notes. This method and GetInvoiceItem drop the extra parentheses
        /// used elsewhere, which gives the same string because + joins left to right.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<GoodsReceivedNotes>> GetGoodsReceivedNotes(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = "and " + Criteria;
            }
            var ListofGoodsReceivedNotes = await DTO.GoodsReceivedNotes("and A.Department=" + this.EntryID + Criteria + " order by A.EntryDate desc");
            return ListofGoodsReceivedNotes;
        }

        /// <summary>
        /// Loads hotel rows linked to this department, ordered by EntryDate descending.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<Hotel>> GetHotel(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = ("and " + Criteria);
            }
            var ListofHotel = await DTO.Hotel((("and A.Department=" + this.EntryID) + Criteria) + " order by A.EntryDate desc");
            return ListofHotel;
        }

        /// <summary>
        /// Loads TalviniaApplicationProcessingAction rows for this department, newest first.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<TalviniaApplicationProcessingAction>> GetTalviniaApplicationProcessingAction(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = ("and " + Criteria);
            }
            var ListofTalviniaApplicationProcessingAction = await DTO.TalviniaApplicationProcessingAction((("and A.Department=" + this.EntryID) + Criteria) + " order by A.EntryDate desc");
            return ListofTalviniaApplicationProcessingAction;
        }

        /// <summary>
        /// Industry classification entries are ordered by A.Date rather than A.EntryDate.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<IndustryClassificationManagement>> GetIndustryClassificationManagement(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = ("and " + Criteria);
            }
            var ListofIndustryClassificationManagement = await DTO.IndustryClassificationManagement((("and A.Department=" + this.EntryID) + Criteria) + " order by A.Date desc");
            return ListofIndustryClassificationManagement;
        }

        /// <summary>
        /// Insurance brokers are listed alphabetically by A.Name.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<InsuranceBroker>> GetInsuranceBroker(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = ("and " + Criteria);
            }
            var ListofInsuranceBroker = await DTO.InsuranceBroker((("and A.Department=" + this.EntryID) + Criteria) + " order by A.Name asc");
            return ListofInsuranceBroker;
        }

        /// <summary>
        /// Insurance companies match on the A.Dept column instead of A.Department, still ordered by
        /// EntryDate descending.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<InsuranceCompany>> GetInsuranceCompany(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = ("and " + Criteria);
            }
            var ListofInsuranceCompany = await DTO.InsuranceCompany((("and A.Dept=" + this.EntryID) + Criteria) + " order by A.EntryDate desc");
            return ListofInsuranceCompany;
        }

        /// <summary>
        /// Loads invoice items of this department, newest EntryDate first, built the same way as
        /// GetGoodsReceivedNotes.
        /// </summary>
        public async Task<System.Collections.Generic.ICollection<InvoiceItem>> GetInvoiceItem(string Criteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            if (!string.IsNullOrWhiteSpace(Criteria) && !Criteria.Trim().ToLower().StartsWith("and"))
            {
                Criteria = "and " + Criteria;
            }
            var ListofInvoiceItem = await DTO.InvoiceItem("and A.Department=" + this.EntryID + Criteria + " order by A.EntryDate desc");
            return ListofInvoiceItem;
        }
    }

}
