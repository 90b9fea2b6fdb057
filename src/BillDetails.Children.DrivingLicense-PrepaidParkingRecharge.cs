/*
 * Returns, for the current BillDetails instance, the related rows of many entity types, each
 * fetched by a DTO method that takes a relative route string. Each public method checks an
 * optional SQL-style filter with CRUD.IsFilterCondition and adds a "Where " keyword when the
 * filter lacks one. It then folds the instance's EntryID and the filter into a route ending in
 * "/1st" and awaits the DTO method for the same entity. The methods only read EntryID and write no
 * field, and none calls another, so they need no order of calls.
 */
#pragma warning disable CS0108
#pragma warning disable CS0109 // Disable "new" keyword warning

using System;
using System.Collections.Generic;

using System.Threading.Tasks;

using System.Data.Entity;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;


namespace ErpWeb.Services.Models
{
    public partial class BillDetails
    {
        /// <summary>
        /// Each Get method below follows one pattern. It normalises the optional filter, then
        /// builds the relative route "api/BillDetails/{name}/{EntryID}{filter}/1st" and passes it
        /// to the DTO method of the same name. Only the entity name differs from one method to the
        /// next.
        /// </summary>
        public async Task<ICollection<DrivingLicense>> GetDrivingLicense(string Filters = "")
        {
            // The check runs on the raw text before any "Where " prefix is added, so
            // CRUD.IsFilterCondition judges the filter exactly as the caller wrote it. When it
            // rejects the text, a plain Exception with the message "Invalid filter" is thrown and
            // no route is built or requested.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            // Filters must not be null. The default is "", and an explicit null throws
            // NullReferenceException at Trim. The prefix test uses the trimmed, lower-cased text,
            // so "WHERE x", " where x" and "Where x" are all kept unchanged, leading space
            // included. A filter of just "where" has no trailing space, so it becomes "Where
            // where". A whitespace-only filter counts as empty and is appended as it is.
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                // Only the local parameter is reassigned. The caller's string is left as it was,
                // so a second call with the same argument builds the same route again.
                Filters = "Where " + Filters;
            }

            // No separator goes between EntryID and the filter. With EntryID 42 and Filters
            // "Amount > 0", the route is "api/BillDetails/DrivingLicense/42Where Amount > 0/1st".
            // With no filter, it is "api/BillDetails/DrivingLicense/42/1st". The filter text is
            // placed in the route exactly as written, with no encoding.
            string uuu = "api/BillDetails/DrivingLicense/" + this.EntryID.ToString() + Filters + "/1st";
            // The collection that DTO.DrivingLicense gives for the route is returned as it is. Any
            // exception it raises reaches the caller through the awaited task.
            return await DTO.DrivingLicense(uuu);
        }
        /// <summary>
        /// Same filter rule and route shape as GetDrivingLicense; only the entity name differs.
        /// </summary>
        public async Task<ICollection<DrivingLicenseAppn>> GetDrivingLicenseAppn(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            // The entity segment "DrivingLicenseAppn" and the DTO.DrivingLicenseAppn call must
            // name the same entity. The compiler checks only the return type, not whether the
            // route text matches the method it is sent to.
            string uuu = "api/BillDetails/DrivingLicenseAppn/" + this.EntryID.ToString() + Filters + "/1st";
            return await DTO.DrivingLicenseAppn(uuu);
        }
        public async Task<ICollection<EnvironmentalNuisanceComplaint>> GetEnvironmentalNuisanceComplaint(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            // A filter already written as "where Status = 1" keeps its lower-case keyword. With
            // EntryID 7 the route is "api/BillDetails/EnvironmentalNuisanceComplaint/7where Status
            // = 1/1st".
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/EnvironmentalNuisanceComplaint/" + this.EntryID.ToString() + Filters + "/1st";
            return await DTO.EnvironmentalNuisanceComplaint(uuu);
        }
        public async Task<ICollection<Formq>> GetFormq(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            // A whitespace-only filter such as three spaces skips the prefix. With EntryID 3 it
            // gives "api/BillDetails/Formq/3   /1st", with the spaces kept before the last
            // segment.
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/Formq/" + this.EntryID.ToString() + Filters + "/1st";
            return await DTO.Formq(uuu);
        }
        public async Task<ICollection<HealthInsurance>> GetHealthInsurance(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            // The route string is the only input this method passes to DTO.HealthInsurance, and no
            // other field of the instance is read. Two BillDetails objects with equal EntryID
            // values therefore build identical routes for the same filter.
            string uuu = "api/BillDetails/HealthInsurance/" + this.EntryID.ToString() + Filters + "/1st";
            return await DTO.HealthInsurance(uuu);
        }
        public async Task<ICollection<Hospital>> GetHospital(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/Hospital/" + this.EntryID.ToString() + Filters + "/1st";
            return await DTO.Hospital(uuu);
        }
        public async Task<ICollection<HospitalVisits>> GetHospitalVisits(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/HospitalVisits/" + this.EntryID.ToString() + Filters + "/1st";
            // GetHospital and this method differ only in the entity segment. For EntryID 8 and no
            // filter they send "api/BillDetails/Hospital/8/1st" and
            // "api/BillDetails/HospitalVisits/8/1st".
            return await DTO.HospitalVisits(uuu);
        }
        public async Task<ICollection<IcePayment>> GetIcePayment(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/IcePayment/" + this.EntryID.ToString() + Filters + "/1st";
            return await DTO.IcePayment(uuu);
        }
        public async Task<ICollection<TalviniaApplication>> GetTalviniaApplication(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/TalviniaApplication/" + this.EntryID.ToString() + Filters + "/1st";
            return await DTO.TalviniaApplication(uuu);
        }
        public async Task<ICollection<Inspection>> GetInspection(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/Inspection/" + this.EntryID.ToString() + Filters + "/1st";
            // With EntryID 10 and Filters "Where Id in (1,2)", the capitalised keyword passes the
            // prefix test and is kept. The route is "api/BillDetails/Inspection/10Where Id in
            // (1,2)/1st", with the parentheses and comma placed as written.
            return await DTO.Inspection(uuu);
        }
        public async Task<ICollection<LandFeeHeader>> GetLandFeeHeader(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/LandFeeHeader/" + this.EntryID.ToString() + Filters + "/1st";
            return await DTO.LandFeeHeader(uuu);
        }
        public async Task<ICollection<LicenseApplication>> GetLicenseApplication(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/LicenseApplication/" + this.EntryID.ToString() + Filters + "/1st";
            return await DTO.LicenseApplication(uuu);
        }
        public async Task<ICollection<LucCharge>> GetLucCharge(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/LucCharge/" + this.EntryID.ToString() + Filters + "/1st";
            return await DTO.LucCharge(uuu);
        }
        public async Task<ICollection<MembershipCorporateBilling>> GetMembershipCorporateBilling(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/MembershipCorporateBilling/" + this.EntryID.ToString() + Filters + "/1st";
            // GetMembershipNoncorporateBilling builds a route that differs from this one only in
            // its entity segment. The two methods share no state in this class, so they can be
            // awaited in either order or at the same time.
            return await DTO.MembershipCorporateBilling(uuu);
        }
        public async Task<ICollection<MembershipNoncorporateBilling>> GetMembershipNoncorporateBilling(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/MembershipNoncorporateBilling/" + this.EntryID.ToString() + Filters + "/1st";
            return await DTO.MembershipNoncorporateBilling(uuu);
        }
        public async Task<ICollection<ParkingReservation>> GetParkingReservation(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/ParkingReservation/" + this.EntryID.ToString() + Filters + "/1st";
            return await DTO.ParkingReservation(uuu);
        }
        public async Task<ICollection<PayrollFiling>> GetPayrollFiling(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/PayrollFiling/" + this.EntryID.ToString() + Filters + "/1st";
            // A filter with a tab before the keyword, such as "\twhere x = 1", is also kept
            // unchanged. Trim removes the tab before the prefix test, but the untrimmed text, tab
            // included, is what goes into the route.
            return await DTO.PayrollFiling(uuu);
        }
        public async Task<ICollection<PlotEncumberance>> GetPlotEncumberance(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/PlotEncumberance/" + this.EntryID.ToString() + Filters + "/1st";
            return await DTO.PlotEncumberance(uuu);
        }
        public async Task<ICollection<PlotOwnershipChange>> GetPlotOwnershipChange(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/PlotOwnershipChange/" + this.EntryID.ToString() + Filters + "/1st";
            return await DTO.PlotOwnershipChange(uuu);
        }
        public async Task<ICollection<PrepaidParking>> GetPrepaidParking(string Filters = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            string uuu = "api/BillDetails/PrepaidParking/" + this.EntryID.ToString() + Filters + "/1st";
            // The routes for PrepaidParking and PrepaidParkingRecharge begin with the same text
            // but end with different entity segments. With EntryID 4 they are
            // "api/BillDetails/PrepaidParking/4/1st" and
            // "api/BillDetails/PrepaidParkingRecharge/4/1st".
            return await DTO.PrepaidParking(uuu);
        }
        public async Task<ICollection<PrepaidParkingRecharge>> GetPrepaidParkingRecharge(string Filters = "")
        {
            // Filter checking and prefixing run before EntryID is read. An invalid filter
            // therefore fails with "Invalid filter" whatever the instance's EntryID is.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            if (Filters.Trim() != "" && (!Filters.Trim().ToLower().StartsWith("where ")))
            {
                Filters = "Where " + Filters;
            }

            // EntryID is concatenated here without an explicit ToString. String concatenation
            // converts it, so for a non-null value the route has the same form as in the other
            // methods.
            string uuu = "api/BillDetails/PrepaidParkingRecharge/" + this.EntryID + Filters + "/1st";
            // The awaited collection is returned without any copying or filtering in this method.
            // An empty result from DTO reaches the caller as it is.
            return await DTO.PrepaidParkingRecharge(uuu);
        }
    }
}
