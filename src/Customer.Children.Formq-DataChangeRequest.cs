/*
 * Loads form-queue records for a customer. Each method joins TbFormq to TbFormqlink on systemID =
 * formqSystemID, and all except Formq also join a per-form detail table on the link's systemID.
 * Every method checks the filter with CRUD.IsFilterCondition, throws on rejection, and prefixes "
 * where " to a non-empty filter that does not already start with "where". A fixed condition
 * requiring workflowStatus = 'During' follows the filter. TOP 1000 caps each call, and because
 * there is no ORDER BY, which rows are kept when more match is left to the database. The methods
 * are virtual, so a subclass may replace any of them.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class Customer
    {

        /// <summary>
        /// Returns the joined form and link rows with no detail table, and SELECT * brings back the
        /// columns of both tables.
        /// </summary>
        public virtual async Task<ICollection<Formq>> Formq(string filterWriteSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filterWriteSQL)) throw new Exception("Invalid filter");
            // "formType='A'" becomes " where formType='A'", while text already starting with
            // "where", in any case, is kept. The workflowStatus test is then attached with "and",
            // so it extends the caller's WHERE clause.
            if (filterWriteSQL.Trim() != "" && !filterWriteSQL.Trim().ToLower().StartsWith("where"))
            {
                filterWriteSQL = " where " + filterWriteSQL;
            }

            var models = (await DTO.Formq("Select top 1000 * from [TbFormq]" +
                " inner join [TbFormqlink]" +
                " on [tbFormq].systemID = [TbFormqlink].formqSystemID"
                + EntryID.ToString() + filterWriteSQL + " and workflowStatus = 'During'"));
            return models;
        }

        /// <summary>
        /// Uses a LEFT JOIN to TbFormqdAssessmentDtl, so links without assessment rows still
        /// appear, with NULL detail columns. The other detail methods use inner joins and return
        /// only links that have detail rows.
        /// </summary>
        public virtual async Task<ICollection<FormqDutyAssessment>> FormqDutyAssessment(string filterWriteSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filterWriteSQL)) throw new Exception("Invalid filter");
            if (filterWriteSQL.Trim() != "" && !filterWriteSQL.Trim().ToLower().StartsWith("where"))
            {
                filterWriteSQL = " where " + filterWriteSQL;
            }

            var models = (await DTO.FormqDutyAssessment("Select top 1000 * from [TbFormq]" +
                " inner join [TbFormqlink]" +
                " on [TbFormq].systemID = [TbFormqlink].formqSystemID" +
                " left join [TbFormqdAssessmentDtl]" +
                " on [TbFormqlink].systemID = [TbFormqdAssessmentDtl].formqlinkSystemID " +
                 EntryID.ToString() + filterWriteSQL + " and workflowStatus = 'During'"));
            return models;
        }

        /// <summary>
        /// Inner-joins TbCmTurnover, so only links with a turnover row are returned, with one
        /// result row per matching turnover row.
        /// </summary>
        public virtual async Task<ICollection<CustomerTurnover>> CustomerTurnover(string filterWriteSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filterWriteSQL)) throw new Exception("Invalid filter");
            if (filterWriteSQL.Trim() != "" && !filterWriteSQL.Trim().ToLower().StartsWith("where"))
            {
                filterWriteSQL = " where " + filterWriteSQL;
            }

            var models = (await DTO.CustomerTurnover("Select top 1000 * from [TbFormq]" +
                " inner join [TbFormqlink]" +
                " on [TbFormq].systemID = [TbFormqlink].formqSystemID" +
                " Inner Join [TbCmTurnover]" +
                " on [TbFormqlink].systemID = [TbCmTurnover].formqlinkSystemID " +
                EntryID.ToString() + filterWriteSQL + " and workflowStatus = 'During'"));
            return models;
        }

        /// <summary>
        /// Follows the same join pattern with TbFormqDeaths as the detail table, and loads the rows
        /// as Deaths.
        /// </summary>
        public virtual async Task<ICollection<Deaths>> Deaths(string filterWriteSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filterWriteSQL)) throw new Exception("Invalid filter");
            if (filterWriteSQL.Trim() != "" && !filterWriteSQL.Trim().ToLower().StartsWith("where"))
            {
                filterWriteSQL = " where " + filterWriteSQL;
            }

            var models = (await DTO.Deaths("Select top 1000 * from [TbFormq]" +
                " inner join [TbFormqlink]" +
                " on [TbFormq].systemID = [TbFormqlink].formqSystemID" +
                " Inner Join [TbFormqDeaths]" +
                " on [TbFormqlink].systemID = [TbFormqDeaths].formqlinkSystemID " +
                EntryID.ToString() + filterWriteSQL + " and workflowStatus = 'During'"));
            return models;
        }
        /// <summary>
        /// Inner-joins TbCmEmpId through the link's systemID, so only links with employee rows are
        /// returned.
        /// </summary>
        public virtual async Task<ICollection<EmployeeVerification>> EmployeeVerification(string filterWriteSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filterWriteSQL)) throw new Exception("Invalid filter");
            if (filterWriteSQL.Trim() != "" && !filterWriteSQL.Trim().ToLower().StartsWith("where"))
            {
                filterWriteSQL = " where " + filterWriteSQL;
            }

            var models = (await DTO.EmployeeVerification("Select top 1000 * from [TbFormq]" +
                " inner join [TbFormqlink]" +
                " on [TbFormq].systemID = [TbFormqlink].formqSystemID" +
                " Inner Join [TbCmEmpId]" +
                " on [TbFormqlink].systemID = [TbCmEmpId].formqlinkSystemID " +
                EntryID.ToString() + filterWriteSQL + " and workflowStatus = 'During'"));
            return models;
        }
        /// <summary>
        /// Uses TbFormqDealerPn as the detail table, with inner-join semantics and the same filter
        /// and status rules.
        /// </summary>
        public virtual async Task<ICollection<DealerPlateNumber>> DealerPlateNumber(string filterWriteSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filterWriteSQL)) throw new Exception("Invalid filter");
            if (filterWriteSQL.Trim() != "" && !filterWriteSQL.Trim().ToLower().StartsWith("where"))
            {
                filterWriteSQL = " where " + filterWriteSQL;
            }

            var models = (await DTO.DealerPlateNumber("Select top 1000 * from [TbFormq]" +
                " inner join [TbFormqlink]" +
                " on [TbFormq].systemID = [TbFormqlink].formqSystemID" +
                " Inner Join [TbFormqDealerPn]" +
                " on [TbFormqlink].systemID = [TbFormqDealerPn].formqlinkSystemID " +
                EntryID.ToString() + filterWriteSQL + " and workflowStatus = 'During'"));
            return models;
        }
        /// <summary>
        /// Uses TbFormqenvNuisanceComplaint as the detail table, and loads the rows as
        /// EnvironmentalNuisanceComplaint.
        /// </summary>
        public virtual async Task<ICollection<EnvironmentalNuisanceComplaint>> EnvironmentalNuisanceComplaint(string filterWriteSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filterWriteSQL)) throw new Exception("Invalid filter");
            if (filterWriteSQL.Trim() != "" && !filterWriteSQL.Trim().ToLower().StartsWith("where"))
            {
                filterWriteSQL = " where " + filterWriteSQL;
            }

            var models = (await DTO.EnvironmentalNuisanceComplaint("Select top 1000 * from [TbFormq]" +
                " inner join [TbFormqlink]" +
                " on [TbFormq].systemID = [TbFormqlink].formqSystemID" +
                " Inner Join [TbFormqenvNuisanceComplaint]" +
                " on [TbFormqlink].systemID = [TbFormqenvNuisanceComplaint].formqlinkSystemID " +
                EntryID.ToString() + filterWriteSQL + " and workflowStatus = 'During'"));
            return models;
        }
        /// <summary>
        /// Uses TbFormqEnuCustomer as the detail table, with one result row per matching detail
        /// row.
        /// </summary>
        public virtual async Task<ICollection<EnumerationCustomer>> EnumerationCustomer(string filterWriteSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filterWriteSQL)) throw new Exception("Invalid filter");
            if (filterWriteSQL.Trim() != "" && !filterWriteSQL.Trim().ToLower().StartsWith("where"))
            {
                filterWriteSQL = " where " + filterWriteSQL;
            }

            var models = (await DTO.EnumerationCustomer("Select top 1000 * from [TbFormq]" +
                " inner join [TbFormqlink]" +
                " on [TbFormq].systemID = [TbFormqlink].formqSystemID" +
                " Inner Join [TbFormqEnuCustomer]" +
                " on [TbFormqlink].systemID = [TbFormqEnuCustomer].formqlinkSystemID " +
                EntryID.ToString() + filterWriteSQL + " and workflowStatus = 'During'"));
            return models;
        }
        /// <summary>
        /// Uses TbFormqFADisposals as the detail table, with the same TOP 1000 cap and
        /// workflowStatus test.
        /// </summary>
        public virtual async Task<ICollection<FADisposals>> FADisposals(string filterWriteSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filterWriteSQL)) throw new Exception("Invalid filter");
            if (filterWriteSQL.Trim() != "" && !filterWriteSQL.Trim().ToLower().StartsWith("where"))
            {
                filterWriteSQL = " where " + filterWriteSQL;
            }

            var models = (await DTO.FADisposals("Select top 1000 * from [TbFormq]" +
                " inner join [TbFormqlink]" +
                " on [TbFormq].systemID = [TbFormqlink].formqSystemID" +
                " Inner Join [TbFormqFADisposals]" +
                " on [TbFormqlink].systemID = [TbFormqFADisposals].formqlinkSystemID " +
                EntryID.ToString() + filterWriteSQL + " and workflowStatus = 'During'"));
            return models;
        }
        /// <summary>
        /// Uses TbFormqDivorce as the detail table, and loads the rows as Divorce.
        /// </summary>
        public virtual async Task<ICollection<Divorce>> Divorce(string filterWriteSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filterWriteSQL)) throw new Exception("Invalid filter");
            if (filterWriteSQL.Trim() != "" && !filterWriteSQL.Trim().ToLower().StartsWith("where"))
            {
                filterWriteSQL = " where " + filterWriteSQL;
            }

            var models = (await DTO.Divorce("Select top 1000 * from [TbFormq]" +
                " inner join [TbFormqlink]" +
                " on [TbFormq].systemID = [TbFormqlink].formqSystemID" +
                " Inner Join [TbFormqDivorce]" +
                " on [TbFormqlink].systemID = [TbFormqDivorce].formqlinkSystemID " +
                EntryID.ToString() + filterWriteSQL + " and workflowStatus = 'During'"));
            return models;
        }
        /// <summary>
        /// Uses TbFormqCustomsDuty as the detail table, and loads the rows as CustomsDuty.
        /// </summary>
        public virtual async Task<ICollection<CustomsDuty>> CustomsDuty(string filterWriteSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filterWriteSQL)) throw new Exception("Invalid filter");
            if (filterWriteSQL.Trim() != "" && !filterWriteSQL.Trim().ToLower().StartsWith("where"))
            {
                filterWriteSQL = " where " + filterWriteSQL;
            }

            var models = (await DTO.CustomsDuty("Select top 1000 * from [TbFormq]" +
                " inner join [TbFormqlink]" +
                " on [TbFormq].systemID = [TbFormqlink].formqSystemID" +
                " Inner Join [TbFormqCustomsDuty]" +
                " on [TbFormqlink].systemID = [TbFormqCustomsDuty].formqlinkSystemID " +
                EntryID.ToString() + filterWriteSQL + " and workflowStatus = 'During'"));
            return models;
        }
        /// <summary>
        /// Joins TbFormqPersonalIncomeTaxQuery but loads through DTO.CustomsDuty and returns
        /// CustomsDuty objects. The tax-query columns are therefore mapped into that type's shape.
        /// </summary>
        public virtual async Task<ICollection<CustomsDuty>> PersonalIncomeTaxQuery(string filterWriteSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filterWriteSQL)) throw new Exception("Invalid filter");
            if (filterWriteSQL.Trim() != "" && !filterWriteSQL.Trim().ToLower().StartsWith("where"))
            {
                filterWriteSQL = " where " + filterWriteSQL;
            }

            var models = (await DTO.CustomsDuty("Select top 1000 * from [TbFormq]" +
                " inner join [TbFormqlink]" +
                " on [TbFormq].systemID = [TbFormqlink].formqSystemID" +
                " Inner Join [TbFormqPersonalIncomeTaxQuery]" +
                " on [TbFormqlink].systemID = [TbFormqPersonalIncomeTaxQuery].formqlinkSystemID " +
                EntryID.ToString() + filterWriteSQL + " and workflowStatus = 'During'"));
            return models;
        }
        /// <summary>
        /// Uses TbCmDatachg as the detail table, and loads the rows as DataChangeRequest.
        /// </summary>
        public virtual async Task<ICollection<DataChangeRequest>> DataChangeRequest(string filterWriteSQL)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filterWriteSQL)) throw new Exception("Invalid filter");
            if (filterWriteSQL.Trim() != "" && !filterWriteSQL.Trim().ToLower().StartsWith("where"))
            {
                filterWriteSQL = " where " + filterWriteSQL;
            }

            var models = (await DTO.DataChangeRequest("Select top 1000 * from [TbFormq]" +
                " inner join [TbFormqlink]" +
                " on [TbFormq].systemID = [TbFormqlink].formqSystemID" +
                " Inner Join [TbCmDatachg]" +
                " on [TbFormqlink].systemID = [TbCmDatachg].formqlinkSystemID " +
                EntryID.ToString() + filterWriteSQL + " and workflowStatus = 'During'"));
            return models;
        }
    }
}
