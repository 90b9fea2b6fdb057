/*
 * Each method returns the records of one related type for this Currency by joining a type-specific
 * leading piece, the EntryID, an optional caller condition and a shared closing piece into one
 * string, then awaiting the matching DTO method with it. All ten methods repeat the same prefix
 * rule for the condition, so a change to that rule must be made in each one. EntryID is the only
 * instance value read, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using A;

namespace ErpWeb.Services.Models
{
    public partial class Currency
    {

            /// <summary>
            /// Returns JobVehicleMtce records for this EntryID; a null whereCondition throws from
            /// Trim before any DTO call is made.
            /// </summary>
            public async Task<ICollection<JobVehicleMtce>> JobVehicleMtces(string whereCondition)
            {
                // The test runs on a trimmed, lower-cased copy, yet the untrimmed original is what
                // gets prefixed; a condition already beginning with the OTWB.B(1490789) text is
                // passed on as given.
                if (whereCondition.Trim() != "" && !whereCondition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
                {
                    // Example: a condition "x = 1" that fails the check becomes the
                    // OTWB.B(1479106) text followed directly by "x = 1".
                    whereCondition = OTWB.B(1479106) + whereCondition;
                }
                // The condition always sits right after EntryID, and OTWB.B(1490921) always closes
                // the string.
                return await DTO.JobVehicleMtce($"{OTWB.B(3927019)}{EntryID}{whereCondition}{OTWB.B(1490921)}");
            }

            /// <summary>
            /// Same shape as JobVehicleMtces; only the leading piece OTWB.B(3927261) and the DTO
            /// method differ, and each pair must stay matched.
            /// </summary>
            public async Task<ICollection<MedicalHospitalFee>> MedicalHospitalFees(string whereCondition)
            {
                if (whereCondition.Trim() != "" && !whereCondition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
                {
                    whereCondition = OTWB.B(1479106) + whereCondition;
                }
                return await DTO.MedicalHospitalFee($"{OTWB.B(3927261)}{EntryID}{whereCondition}{OTWB.B(1490921)}");
            }

            public async Task<ICollection<MembershipCategory>> MembershipCategories(string whereCondition)
            {
                if (whereCondition.Trim() != "" && !whereCondition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
                {
                    whereCondition = OTWB.B(1479106) + whereCondition;
                }
                return await DTO.MembershipCategory($"{OTWB.B(3927384)}{EntryID}{whereCondition}{OTWB.B(1490921)}");
            }

            public async Task<ICollection<MembershipNoncorporateBilling>> MembershipNoncorporateBillings(string whereCondition)
            {
                if (whereCondition.Trim() != "" && !whereCondition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
                {
                    whereCondition = OTWB.B(1479106) + whereCondition;
                }
                return await DTO.MembershipNoncorporateBilling($"{OTWB.B(3927647)}{EntryID}{whereCondition}{OTWB.B(1490921)}");
            }

            public async Task<ICollection<NuisanceType>> NuisanceTypes(string whereCondition)
            {
                if (whereCondition.Trim() != "" && !whereCondition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
                {
                    whereCondition = OTWB.B(1479106) + whereCondition;
                }
                return await DTO.NuisanceType($"{OTWB.B(3927916)}{EntryID}{whereCondition}{OTWB.B(1490921)}");
            }

            /// <summary>
            /// Whitespace-only input skips the prefix, but its spaces still reach DTO.OnlineJob
            /// between EntryID and the closing piece.
            /// </summary>
            public async Task<ICollection<OnlineJob>> OnlineJobs(string whereCondition)
            {
                if (whereCondition.Trim() != "" && !whereCondition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
                {
                    whereCondition = OTWB.B(1479106) + whereCondition;
                }
                return await DTO.OnlineJob($"{OTWB.B(3928050)}{EntryID}{whereCondition}{OTWB.B(1490921)}");
            }

            public async Task<ICollection<ParkingZoneRate>> ParkingZoneRates(string whereCondition)
            {
                if (whereCondition.Trim() != "" && !whereCondition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
                {
                    whereCondition = OTWB.B(1479106) + whereCondition;
                }
                return await DTO.ParkingZoneRate($"{OTWB.B(3928155)}{EntryID}{whereCondition}{OTWB.B(1490921)}");
            }

            public async Task<ICollection<PayrollFiling>> PayrollFilings(string whereCondition)
            {
                if (whereCondition.Trim() != "" && !whereCondition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
                {
                    whereCondition = OTWB.B(1479106) + whereCondition;
                }
                return await DTO.PayrollFiling($"{OTWB.B(3928638)}{EntryID}{whereCondition}{OTWB.B(1490921)}");
            }

            /// <summary>
            /// Like the others, an empty condition leaves just the leading piece, EntryID and the
            /// closing piece.
            /// </summary>
            public async Task<ICollection<PlotOwnershipChange>> PlotOwnershipChanges(string whereCondition)
            {
                if (whereCondition.Trim() != "" && !whereCondition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
                {
                    whereCondition = OTWB.B(1479106) + whereCondition;
                }
                return await DTO.PlotOwnershipChange($"{OTWB.B(3928878)}{EntryID}{whereCondition}{OTWB.B(1490921)}");
            }

            public async Task<ICollection<PrepaidParking>> PrepaidParkings(string whereCondition)
            {
                if (whereCondition.Trim() != "" && !whereCondition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
                {
                    whereCondition = OTWB.B(1479106) + whereCondition;
                }
                return await DTO.PrepaidParking($"{OTWB.B(3929003)}{EntryID}{whereCondition}{OTWB.B(1490921)}");
            }

            /// <summary>
            /// Every call awaits a fresh DTO request, and nothing here stores the collection on the
            /// Currency instance.
            /// </summary>
            public async Task<ICollection<PropertyOwnershipChange>> PropertyOwnershipChanges(string whereCondition)
            {
                if (whereCondition.Trim() != "" && !whereCondition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
                {
                    whereCondition = OTWB.B(1479106) + whereCondition;
                }
                return await DTO.PropertyOwnershipChange($"{OTWB.B(3929118)}{EntryID}{whereCondition}{OTWB.B(1490921)}");
            }

    }
}
