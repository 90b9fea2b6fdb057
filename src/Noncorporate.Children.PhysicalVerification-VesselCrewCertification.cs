/*
 * Fetches lists of child records tied to this Noncorporate's EntryID, with one method per child
 * type. Every method cleans up the caller's filter the same way. It then joins a per-method
 * prefix, EntryID, the filter and a shared suffix into one string and passes it to the matching
 * DTO call, which returns the list. EntryID is the only shared state read, so it must be set
 * before any call. The string pieces come from global::A.OTWB.B by numeric key. Keys 1490789,
 * 1479106 and 1490921 are used by every method, while the prefix key differs per method.
 */
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Noncorporate
   {
        /// <summary>
        /// Returns the DTO list as an ICollection without copying or changing it. A null filter
        /// throws on Trim before any DTO call is made.
        /// </summary>
        public async Task<ICollection<PhysicalVerification>> GetPhysicalVerifications(string filter)
        {
            // The check uses a trimmed, lowercased copy, so case and surrounding spaces don't
            // affect it. An empty or whitespace-only filter skips the prepend and is passed on as
            // is. A non-empty filter keeps its original spacing and case.
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                // The prepend happens at most once, so a filter that already starts with the
                // B(1490789) text is not prefixed a second time.
                filter = global::A.OTWB.B(1479106) + filter;
            }
            // For example, EntryID 42 and filter F give B(4105173) + "42" + F + B(1490921).
            List<PhysicalVerification> items = await DTO.PhysicalVerification(global::A.OTWB.B(4105173) + EntryID.ToString() + filter + global::A.OTWB.B(1490921));
            return items;
        }

        public async Task<ICollection<ProjectReportCC>> GetProjectReportCCs(string filter)
        {
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                filter = global::A.OTWB.B(1479106) + filter;
            }
            List<ProjectReportCC> items = await DTO.ProjectReportCC(global::A.OTWB.B(4105628) + EntryID.ToString() + filter + global::A.OTWB.B(1490921));
            return items;
        }

        public async Task<ICollection<ProjectStaffing>> GetProjectStaffing(string filter)
        {
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                filter = global::A.OTWB.B(1479106) + filter;
            }
            // Uses the same DTO call as GetRelatedProjectStaffing, and only the prefix key differs
            // (4105741 here, 4105871 there).
            List<ProjectStaffing> items = await DTO.ProjectStaffing(global::A.OTWB.B(4105741) + EntryID.ToString() + filter + global::A.OTWB.B(1490921));
            return items;
        }

        public async Task<ICollection<ProjectStaffing>> GetRelatedProjectStaffing(string filter)
        {
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                filter = global::A.OTWB.B(1479106) + filter;
            }
            // The same filter handling as above, built around prefix key 4105871 instead.
            List<ProjectStaffing> items = await DTO.ProjectStaffing(global::A.OTWB.B(4105871) + EntryID.ToString() + filter + global::A.OTWB.B(1490921));
            return items;
        }

        public async Task<ICollection<StaffReportIssues>> GetStaffReportIssues(string filter)
        {
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                filter = global::A.OTWB.B(1479106) + filter;
            }
            List<StaffReportIssues> items = await DTO.StaffReportIssues(global::A.OTWB.B(4106237) + EntryID.ToString() + filter + global::A.OTWB.B(1490921));
            return items;
        }

        public async Task<ICollection<Teller>> GetTellers(string filter)
        {
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                filter = global::A.OTWB.B(1479106) + filter;
            }
            List<Teller> items = await DTO.Teller(global::A.OTWB.B(4106481) + EntryID.ToString() + filter + global::A.OTWB.B(1490921));
            return items;
        }

        public async Task<ICollection<VehicleAccidentReportVictims>> GetVehicleAccidentReportVictims(string filter)
        {
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                filter = global::A.OTWB.B(1479106) + filter;
            }
            List<VehicleAccidentReportVictims> items = await DTO.VehicleAccidentReportVictims(global::A.OTWB.B(4106689) + EntryID.ToString() + filter + global::A.OTWB.B(1490921));
            return items;
        }

        public async Task<ICollection<VesselCrew>> GetVesselCrews(string filter)
        {
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                filter = global::A.OTWB.B(1479106) + filter;
            }
            List<VesselCrew> items = await DTO.VesselCrew(global::A.OTWB.B(4106958) + EntryID.ToString() + filter + global::A.OTWB.B(1490921));
            return items;
        }

        public async Task<ICollection<VesselCrewCertification>> GetVesselCrewCertifications(string filter)
        {
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                filter = global::A.OTWB.B(1479106) + filter;
            }
            // Follows the same pattern with prefix key 4107073, and the list is returned without
            // any further filtering.
            List<VesselCrewCertification> items = await DTO.VesselCrewCertification(global::A.OTWB.B(4107073) + EntryID.ToString() + filter + global::A.OTWB.B(1490921));
            return items;
        }
    }
}
