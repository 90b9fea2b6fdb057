/*
 * Loads the records tied to one AddressLocation through stored procedures, with one method per
 * record type, each calling the DTO method of that type's name. Every method first rejects a
 * filter that CRUD.IsFilterCondition does not accept. It then adds "and " to a non-blank filter
 * unless the filter already starts with "and " in any case. Finally it awaits DTO with "exec
 * spGet<Type>ByLocation " followed by EntryID, the filter, and the literal arguments 0 and 999999.
 * EntryID is the only instance state read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class AddressLocation
    {
        /// <summary>
        /// With EntryID 7 and an empty filter, the text is "exec spGetMissingPersonReportByLocation
        /// 7,0,999999", so the procedure receives EntryID and the two literals as its arguments.
        /// </summary>
        public async Task<ICollection<MissingPersonReport>> MissingPersonReportFiltered(string filter)
        {
            // A rejected filter throws before any text is built, so nothing reaches DTO. The
            // filter is checked in its raw form, before trimming or prefixing.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            // This test includes the trailing space, so "AND x" and " and x" count as already
            // prefixed, while "and(x)" does not and gets "and " added in front. Blank or
            // whitespace-only filters are left unchanged.
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and ")) filter = "and " + filter;
            // The filter is concatenated straight after EntryID and before ",0,999999", so those
            // two literals always close the argument list. The awaited DTO result is returned as
            // it is.
            return await DTO.MissingPersonReport("exec spGetMissingPersonReportByLocation " + this.EntryID.ToString() + filter + ",0,999999");
        }

        /// <summary>
        /// Each method keeps its own copy of the guard and prefix lines. A change to the filter
        /// rule has to be made in every method of this file, and in the sibling file whose prefix
        /// test omits the trailing space.
        /// </summary>
        public async Task<ICollection<MissingVehicleReport>> MissingVehicleReportFiltered(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and ")) filter = "and " + filter;
            return await DTO.MissingVehicleReport("exec spGetMissingVehicleReportByLocation " + this.EntryID.ToString() + filter + ",0,999999");
        }

        public async Task<ICollection<PropertyOwnershipChange>> PropertyOwnershipChangeFiltered(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and ")) filter = "and " + filter;
            return await DTO.PropertyOwnershipChange("exec spGetPropertyOwnershipChangeByLocation " + this.EntryID.ToString() + filter + ",0,999999");
        }

        public async Task<ICollection<PublicEventPermit>> PublicEventPermitFiltered(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and ")) filter = "and " + filter;
            return await DTO.PublicEventPermit("exec spGetPublicEventPermitByLocation " + this.EntryID.ToString() + filter + ",0,999999");
        }

        /// <summary>
        /// Route and the methods below repeat the same three steps; only the procedure name and the
        /// DTO method change. A new record type follows this pattern with its own
        /// spGet...ByLocation name.
        /// </summary>
        public async Task<ICollection<Route>> RouteFiltered(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and ")) filter = "and " + filter;
            return await DTO.Route("exec spGetRouteByLocation " + this.EntryID.ToString() + filter + ",0,999999");
        }

        public async Task<ICollection<SearchWarrant>> SearchWarrantFiltered(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and ")) filter = "and " + filter;
            return await DTO.SearchWarrant("exec spGetSearchWarrantByLocation " + this.EntryID.ToString() + filter + ",0,999999");
        }

        public async Task<ICollection<ShipmentTracking>> ShipmentTrackingFiltered(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and ")) filter = "and " + filter;
            return await DTO.ShipmentTracking("exec spGetShipmentTrackingByLocation " + this.EntryID.ToString() + filter + ",0,999999");
        }

        public async Task<ICollection<StaffActivityReport>> StaffActivityReportFiltered(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and ")) filter = "and " + filter;
            return await DTO.StaffActivityReport("exec spGetStaffActivityReportByLocation " + this.EntryID.ToString() + filter + ",0,999999");
        }

        public async Task<ICollection<TaxAudit>> TaxAuditFiltered(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and ")) filter = "and " + filter;
            return await DTO.TaxAudit("exec spGetTaxAuditByLocation " + this.EntryID.ToString() + filter + ",0,999999");
        }

        /// <summary>
        /// The procedure name follows the type name, so NoncorporateLocation calls
        /// spGetNoncorporateLocationByLocation; the same holds for ParkingLocation and PortLocation
        /// below.
        /// </summary>
        public async Task<ICollection<NoncorporateLocation>> NoncorporateLocationFiltered(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and ")) filter = "and " + filter;
            return await DTO.NoncorporateLocation("exec spGetNoncorporateLocationByLocation " + this.EntryID.ToString() + filter + ",0,999999");
        }

        public async Task<ICollection<ParkingLocation>> ParkingLocationFiltered(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and ")) filter = "and " + filter;
            return await DTO.ParkingLocation("exec spGetParkingLocationByLocation " + this.EntryID.ToString() + filter + ",0,999999");
        }

        public async Task<ICollection<PortLocation>> PortLocationFiltered(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and ")) filter = "and " + filter;
            return await DTO.PortLocation("exec spGetPortLocationByLocation " + this.EntryID.ToString() + filter + ",0,999999");
        }

        public async Task<ICollection<PropertyInsurance>> PropertyInsuranceFiltered(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and ")) filter = "and " + filter;
            return await DTO.PropertyInsurance("exec spGetPropertyInsuranceByLocation " + this.EntryID.ToString() + filter + ",0,999999");
        }

        public async Task<ICollection<School>> SchoolFiltered(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and ")) filter = "and " + filter;
            return await DTO.School("exec spGetSchoolByLocation " + this.EntryID.ToString() + filter + ",0,999999");
        }

        /// <summary>
        /// This is the last of the set. Like the others, it returns whatever collection
        /// DTO.MeetingRoles produces and passes the same 0 and 999999 literals whatever the filter.
        /// </summary>
        public async Task<ICollection<MeetingRoles>> MeetingRolesFiltered(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and ")) filter = "and " + filter;
            return await DTO.MeetingRoles("exec spGetMeetingRolesByLocation " + this.EntryID.ToString() + filter + ",0,999999");
        }
    }
}
