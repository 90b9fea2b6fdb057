/*
 * Loads, for one corporate record, the rows of many related tables. Each method builds a SELECT
 * text from this instance's EntryID and an optional caller condition, then awaits the matching DTO
 * call to get typed results. Every method rewrites the filter the same way: a blank filter adds
 * nothing, and otherwise a leading where keyword is cut off and the rest is joined with And, so
 * callers may pass either 'where X=1' or 'X=1'. The child queries key on CorporateID and sort by
 * entryid, while the first method instead returns every tbCorporate row other than this one.
 * EntryID is read at call time, so it must be set before any of these are awaited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Corporate
    {
        /// <summary>
        /// Returns every tbCorporate row whose EntryID differs from this instance's, so with
        /// EntryID 7 and filter 'where Active=1' the text becomes 'SELECT * FROM tbCorporate where
        /// EntryID!=7 And  Active=1 Order By entryid'. The default empty string means no filter,
        /// while a null filter throws NullReferenceException on Trim.
        /// </summary>
        public async Task<ICollection<DuplicatedCorporate>> DuplicatedCorporatesAsync(string filter = "")
        {
            // Only a non-blank filter is rewritten; a whitespace-only filter fails this test and
            // is appended unchanged, which only adds spaces to the SQL.
            if (filter.Trim() != "")
            {
                // The prefix test runs on the trimmed, lower-cased text, and Substring(5) drops
                // the first five characters of the trimmed text, so '  WHERE Status=1' becomes '
                // And  Status=1'. A filter without the prefix keeps its original spacing, so
                // 'Status=1' becomes ' And Status=1'. The check is a plain prefix match, so any
                // filter whose first five letters spell where in any case loses them, whether or
                // not a space follows.
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            // The filter is joined with And and no parentheses, so under SQL precedence a filter
            // holding OR evaluates as (EntryID!=7 And A=1) OR B=2; conditions with OR need their
            // own parentheses to stay limited to this corporate.
            return await DTO.DuplicatedCorporate("SELECT * FROM tbCorporate where EntryID!=" + this.EntryID.ToString() + filter + " Order By entryid");
        }

        /// <summary>
        /// Officers are the tbCorporateOfficers rows whose CorporateID equals this EntryID, listed
        /// in ascending entryid order.
        /// </summary>
        public async Task<ICollection<CorporateOfficers>> CorporateOfficersAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.CorporateOfficers("SELECT * FROM tbCorporateOfficers where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }

        /// <summary>
        /// With EntryID 42 and no filter, the text is 'SELECT * FROM tbCorporateStaffing where
        /// CorporateID=42 Order By entryid '; the trailing space is harmless.
        /// </summary>
        public async Task<ICollection<CorporateStaffing>> CorporateStaffingAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.CorporateStaffing("SELECT * FROM tbCorporateStaffing where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }

        /// <summary>
        /// The method adds no handling of its own for zero rows, so an empty match yields whatever
        /// DTO.CorporateShareholders returns for an empty result.
        /// </summary>
        public async Task<ICollection<CorporateShareholders>> CorporateShareholdersAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.CorporateShareholders("SELECT * FROM tbCorporateShareholders where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }

        public async Task<ICollection<CorporateLink>> CorporateLinkAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.CorporateLink("SELECT * FROM tbCorporateLink where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }

        public async Task<ICollection<CorporateIndustryClassification>> CorporateIndustryClassificationAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.CorporateIndustryClassification("SELECT * FROM tbCorporateIndustryClassification where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }

        public async Task<ICollection<CorporateLocation>> CorporateLocationAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.CorporateLocation("SELECT * FROM tbCorporateLocation where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }

        public async Task<ICollection<CorporateTaxClassification>> CorporateTaxClassificationAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.CorporateTaxClassification("SELECT * FROM tbCorporateTaxClassification where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }

        public async Task<ICollection<CorporateTag>> CorporateTagAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.CorporateTag("SELECT * FROM tbCorporateTag where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }

        /// <summary>
        /// CourseRegistration, Court, CrimeReporting and the later methods here reuse the same
        /// CorporateID key and filter rule; only the table and the DTO call that shapes the rows
        /// differ.
        /// </summary>
        public async Task<ICollection<CourseRegistration>> CourseRegistrationAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.CourseRegistration("SELECT * FROM tbCourseRegistration where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }

        public async Task<ICollection<Court>> CourtAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.Court("SELECT * FROM tbCourt where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }

        public async Task<ICollection<CrimeReporting>> CrimeReportingAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.CrimeReporting("SELECT * FROM tbCrimeReporting where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }

        public async Task<ICollection<CustomerIdentification>> CustomerIdentificationAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.CustomerIdentification("SELECT * FROM tbCustomerIdentification where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }

        public async Task<ICollection<Deaths>> DeathsAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.Deaths("SELECT * FROM tbDeaths where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }

        public async Task<ICollection<Department>> DepartmentAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.Department("SELECT * FROM tbDepartment where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }

        public async Task<ICollection<DrivingLicense>> DrivingLicenseAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.DrivingLicense("SELECT * FROM tbDrivingLicense where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }

        public async Task<ICollection<DrivingLicenseAppn>> DrivingLicenseAppnAsyn(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            return await DTO.DrivingLicenseAppn("SELECT * FROM tbDrivingLicenseAppn where CorporateID=" + this.EntryID.ToString() + filter + " Order By entryid ");
        }
    }
}
