/*
 * Holds one row of the tbVehicle table and turns it into text: a field-by-field string, JSON-like
 * and URL forms, and lookup strings for related records. ToStringUrlParameters is the single
 * builder, and ToString, ToStringJson and ToStringUrl only post-process its output by string
 * replacement, so a change there reaches all three. Single related records (type, model, colour,
 * currency, customs duty, parent vehicle) are fetched through DTO on first access and cached in
 * private fields. The collection methods call DTO on every use and return null while EntryID is
 * below 1. The static methods build paging and row-navigation strings from the shared SysDataSP
 * value, the current session and a search term.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    [Table("tbVehicle", Schema = "dbo")]
    public partial class Vehicle
    {
        /// <summary>
        /// Cache for VehicleTypeVehicleTypeFK; it stays null until the first successful lookup.
        /// Nothing in this class clears it, so a VehicleTypeFK changed after that keeps returning
        /// the object already loaded.
        /// </summary>
        private VehicleType vehicleType;
        private VehicleModel vehicleModel;
        private VehicleColor vehicleColor;
        private Currency currency;
        private CustomsDuty customsDuty;
        /// <summary>
        /// Cache for VehicleParentFK, filled the same way as the other lookup caches. It holds a
        /// whole Vehicle, which can have its own cached parent, so a loaded chain of ancestors
        /// stays reachable from this object.
        /// </summary>
        private Vehicle parentVehicle;
        /// <summary>
        /// Static and set once when the type initialises; SysDataSP reads and replaces it, so every
        /// instance and every static query builder shares one value.
        /// </summary>
        private static string sysDataSPName = A.OTWB.B(655093);
        /// <summary>
        /// Each of these three getters calls A.OTWB.B on every access rather than storing the
        /// result.
        /// </summary>
        public string _ModelName { get { return A.OTWB.B(653989); } }
        public string _TableName { get { return A.OTWB.B(654004); } }
        public string _SelectSQL { get { return A.OTWB.B(654023); } }
        /// <summary>
        /// Uses the flat form (withParents false) and applies three replacements in order. The last
        /// one removes every remaining A.OTWB.B(6461) fragment, which ToStringUrlParameters appends
        /// after each present value.
        /// </summary>
        public override string ToString()
        { return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), ""); }
        /// <summary>
        /// Defaults withParents to true, so related records are nested and may each trigger a DTO
        /// lookup. The five replacements run left to right and each sees the output of the ones
        /// before it, so reordering them can change the result.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        { return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079)); }
        /// <summary>
        /// Builds the text from fixed fragments wrapped around each column, opening with
        /// A.OTWB.B(8419) and closing with A.OTWB.B(16224). Strings and nullable values that are
        /// empty get an alternate fragment. Foreign keys that are absent are left out entirely.
        /// Booleans, IsDeleted and SysRowVersion always appear.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Example: with EntryID 0 the EntryID part is the fixed fragment A.OTWB.B(15109); with
            // EntryID 7 it is A.OTWB.B(15084) + "7" + A.OTWB.B(6461). VehicleTypeFK 3 gives
            // A.OTWB.B(654200) + "3" + A.OTWB.B(6461) when flat. When nested, the loaded
            // VehicleType's own output goes between A.OTWB.B(654237) and A.OTWB.B(3607). Nested
            // calls pass withParents on, so ParentFK recurses up the parent chain. Dates and
            // decimals use ToString() with the current culture.
            return A.OTWB.B(8419) +
            (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) +
            (string.IsNullOrEmpty(ChassisNumber) ? A.OTWB.B(654117) : A.OTWB.B(654080) + ChassisNumber + A.OTWB.B(6461)) +
            (string.IsNullOrEmpty(TagID) ? A.OTWB.B(654177) : A.OTWB.B(654156) + TagID + A.OTWB.B(6461)) +
            (VehicleTypeFK < 1 ? "" : withParents ? A.OTWB.B(654237) + VehicleTypeVehicleTypeFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(654200) + VehicleTypeFK.ToString() + A.OTWB.B(6461)) +
            (VehicleModelFK < 1 ? "" : withParents ? A.OTWB.B(184948) + VehicleModelVehicleModelFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(184909) + VehicleModelFK.ToString() + A.OTWB.B(6461)) +
            (!VehicleColorFK.HasValue ? "" : withParents ? A.OTWB.B(654313) + VehicleColorVehicleColorFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(654274) + VehicleColorFK.ToString() + A.OTWB.B(6461)) + A.OTWB.B(654352) +
            IsPrivateUse.ToString() + A.OTWB.B(6461) +
            (string.IsNullOrEmpty(RegistrationNumber) ? A.OTWB.B(654434) : A.OTWB.B(654387) + RegistrationNumber + A.OTWB.B(6461)) +
            (string.IsNullOrEmpty(EngineNumber) ? A.OTWB.B(654518) : A.OTWB.B(654483) + EngineNumber + A.OTWB.B(6461)) +
            (!SeatingCapacity.HasValue ? A.OTWB.B(360169) : A.OTWB.B(360128) + SeatingCapacity.ToString() + A.OTWB.B(6461)) +
            (!DateImported.HasValue ? A.OTWB.B(654590) : A.OTWB.B(654555) + DateImported.ToString() + A.OTWB.B(6461)) +
            (!CifValue.HasValue ? A.OTWB.B(654654) : A.OTWB.B(654627) + CifValue.ToString() + A.OTWB.B(6461)) +
            (!CurrencyFK.HasValue ? "" : withParents ? A.OTWB.B(189145) + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(189114) + CurrencyFK.ToString() + A.OTWB.B(6461)) +
            (!CustomsDutyFK.HasValue ? "" : withParents ? A.OTWB.B(654720) + CustomsDutyCustomsDutyFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(654683) + CustomsDutyFK.ToString() + A.OTWB.B(6461)) + A.OTWB.B(654757) +
            IsRightHandDrive.ToString() + A.OTWB.B(6461) +
            (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461)) +
            (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) +
            (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) +
            (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) +
            (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16108) +
            IsDeleted.ToString() + A.OTWB.B(16137) +
            SysRowVersion.ToString() + A.OTWB.B(6461) +
            (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) +
            (!YearOfManufacture.HasValue ? A.OTWB.B(654845) : A.OTWB.B(654800) + YearOfManufacture.ToString() + A.OTWB.B(6461)) +
            (!ParentFK.HasValue ? "" : withParents ? A.OTWB.B(196864) + VehicleParentFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(196837) + ParentFK.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16224);
        }
        /// <summary>
        /// Starts from the flat form and strips the opening fragment, the closing fragment and
        /// every A.OTWB.B(6461) fragment, leaving only the per-column parts.
        /// </summary>
        public string ToStringUrl()
        { return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), ""); }
        /// <summary>
        /// The query string is A.OTWB.B(655822) + EntryID + A.OTWB.B(655824) plus one of two
        /// endings. A non-empty sqlFilter is concatenated exactly as given between A.OTWB.B(655826)
        /// and A.OTWB.B(655828); a null or empty filter uses A.OTWB.B(654100) instead. The result
        /// comes from DTO.BilledVehicle_X and is not cached, so each call runs a new lookup. An
        /// unsaved record (EntryID 0 or negative) gets a task whose result is null, not an empty
        /// collection.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<BilledVehicle>> BilledVehicleVehicleFKs(string sqlFilter = "")
        {
            // Callers must check for null, because this early return happens before any DTO call.
            if (EntryID < 1) return null;
            return DTO.BilledVehicle_X(A.OTWB.B(655822) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        /// <summary>
        /// Follows the same pattern as BilledVehicleVehicleFKs. Only the leading fragment and the
        /// DTO method differ; the middle fragment and the filter handling are shared.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<EmployeeVehicle>> EmployeeVehicleVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.EmployeeVehicle_X(A.OTWB.B(655830) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<JobVehicleFuel>> JobVehicleFuelVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.JobVehicleFuel_X(A.OTWB.B(655839) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<JobVehicleMtce>> JobVehicleMtceVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.JobVehicleMtce_X(A.OTWB.B(655845) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<MissingVehicleReport>> MissingVehicleReportVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.MissingVehicleReport_X(A.OTWB.B(655851) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ParkingReservation>> ParkingReservationVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.ParkingReservation_X(A.OTWB.B(655857) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PrepaidParkingVehicle>> PrepaidParkingVehicleVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.PrepaidParkingVehicle_X(A.OTWB.B(655863) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<TrafficViolation>> TrafficViolationVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.TrafficViolation_X(A.OTWB.B(655875) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Trip>> TripVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.Trip_X(A.OTWB.B(655881) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        /// <summary>
        /// Returns Vehicle rows through DTO.Vehicle_X. The InverseProperty on VehicleParentFK names
        /// this member, pairing the single parent lookup with this collection.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Vehicle>> VehicleParentFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.Vehicle_X(A.OTWB.B(655887) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        /// <summary>
        /// Same shape as the other collection methods. It starts from A.OTWB.B(655899) and reads
        /// through DTO.VehicleAccidentReportInvolving_X.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleAccidentReportInvolving>> VehicleAccidentReportInvolvingVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehicleAccidentReportInvolving_X(A.OTWB.B(655899) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleAlert>> VehicleAlertVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehicleAlert_X(A.OTWB.B(655911) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleAttachment>> VehicleAttachmentVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehicleAttachment_X(A.OTWB.B(655917) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleDriver>> VehicleDriverVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehicleDriver_X(A.OTWB.B(655923) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleHackney>> VehicleHackneyVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehicleHackney_X(A.OTWB.B(655929) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleInspection>> VehicleInspectionVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehicleInspection_X(A.OTWB.B(655935) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleInsurance>> VehicleInsuranceVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehicleInsurance_X(A.OTWB.B(655941) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleLicense>> VehicleLicenseVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehicleLicense_X(A.OTWB.B(655947) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        /// <summary>
        /// Same shape as the other collection methods. It starts from A.OTWB.B(655953), and each
        /// call goes back to DTO.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleOwnershipChange>> VehicleOwnershipChangeVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehicleOwnershipChange_X(A.OTWB.B(655953) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleParking>> VehicleParkingVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehicleParking_X(A.OTWB.B(655959) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehiclePlateAssigned>> VehiclePlateAssignedVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehiclePlateAssigned_X(A.OTWB.B(655965) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehiclePlateNumberAppn>> VehiclePlateNumberAppnVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehiclePlateNumberAppn_X(A.OTWB.B(655971) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleRoadWorthiness>> VehicleRoadWorthinessVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehicleRoadWorthiness_X(A.OTWB.B(655977) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehiclesInvolved>> VehiclesInvolvedVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehiclesInvolved_X(A.OTWB.B(655983) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleTag>> VehicleTagVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehicleTag_X(A.OTWB.B(655989) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        /// <summary>
        /// Same shape as the other collection methods. Null is returned for EntryID below 1, and
        /// the filter wrapping is the same.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleTest>> VehicleTestVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehicleTest_X(A.OTWB.B(655995) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleUsage>> VehicleUsageVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.VehicleUsage_X(A.OTWB.B(656001) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<WasteTruck>> WasteTruckVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.WasteTruck_X(A.OTWB.B(656007) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<WsRegencyRequestTrans>> WsRegencyRequestTransVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.WsRegencyRequestTrans_X(A.OTWB.B(656013) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        /// <summary>
        /// Last of the collection methods and built the same way, starting from A.OTWB.B(656023).
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<WsUniversalRequestTrans>> WsUniversalRequestTransVehicleFKs(string sqlFilter = "")
        {
            if (EntryID < 1) return null;
            return DTO.WsUniversalRequestTrans_X(A.OTWB.B(656023) + EntryID + A.OTWB.B(655824) +
            (!string.IsNullOrEmpty(sqlFilter) ? A.OTWB.B(655826) + sqlFilter + A.OTWB.B(655828) : A.OTWB.B(654100)));
        }
        /// <summary>
        /// The attributes name the key column and the matching collection on VehicleType as mapping
        /// metadata. The getter itself loads through DTO. VehicleTypeFK below 1 yields null without
        /// a lookup. Otherwise the first DTO result is stored. If DTO finds nothing, the field
        /// stays null and the next access looks it up again.
        /// </summary>
        [ForeignKey("VehicleTypeFK")]
        [InverseProperty("VehicleVehicleTypeFKs")]
        public virtual VehicleType VehicleTypeVehicleTypeFK { get { return VehicleTypeFK < 1 ? null : vehicleType ?? (vehicleType = DTO.VehicleType_X(A.OTWB.B(654892) + VehicleTypeFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Same lazy pattern keyed on the non-nullable VehicleModelFK, where 0 or a negative value
        /// means no model.
        /// </summary>
        [ForeignKey("VehicleModelFK")]
        [InverseProperty("VehicleVehicleModelFKs")]
        public virtual VehicleModel VehicleModelVehicleModelFK { get { return VehicleModelFK < 1 ? null : vehicleModel ?? (vehicleModel = DTO.VehicleModel_X(A.OTWB.B(184987) + VehicleModelFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// The nullable key is tested only with HasValue. So VehicleColorFK = 0 still runs a lookup
        /// with "0", unlike the int keys above, where 0 is treated as absent.
        /// </summary>
        [ForeignKey("VehicleColorFK")]
        [InverseProperty("VehicleVehicleColorFKs")]
        public virtual VehicleColor VehicleColorVehicleColorFK { get { return !VehicleColorFK.HasValue ? null : vehicleColor ?? (vehicleColor = DTO.VehicleColor_X(A.OTWB.B(654941) + VehicleColorFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Loads the currency lazily as above. Any non-null CurrencyFK, including 0, runs a lookup.
        /// </summary>
        [InverseProperty("VehicleCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK { get { return !CurrencyFK.HasValue ? null : currency ?? (currency = DTO.Currency_X(A.OTWB.B(190021) + CurrencyFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Loads the customs duty lazily as above and caches it in customsDuty.
        /// </summary>
        [InverseProperty("VehicleCustomsDutyFKs")]
        [ForeignKey("CustomsDutyFK")]
        public virtual CustomsDuty CustomsDutyCustomsDutyFK { get { return !CustomsDutyFK.HasValue ? null : customsDuty ?? (customsDuty = DTO.CustomsDuty_X(A.OTWB.B(654992) + CustomsDutyFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Loads and caches the parent Vehicle. Because the cached parent has its own
        /// VehicleParentFK, walking upward triggers one DTO lookup per uncached ancestor.
        /// </summary>
        [InverseProperty("VehicleParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual Vehicle VehicleParentFK { get { return !ParentFK.HasValue ? null : parentVehicle ?? (parentVehicle = DTO.Vehicle_X(A.OTWB.B(210291) + ParentFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Builds the paging string from A.OTWB.B(5722), SysDataSP, the session user entry ID, the
        /// session ID, the search term passed through Utils.valNull, the page number and the page
        /// size. Session values fall back to A.OTWB.B(1525) when absent. Numbers use the invariant
        /// culture, so page 2 of 25 is always written "2" and "25" whatever the thread culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// Shares its prefix with ALL up to the search term, then appends A.OTWB.B(16506) and the
        /// id in invariant culture in place of the paging part.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// Same as RowFirst except the fragment before the id is A.OTWB.B(16535).
        /// </summary>
        public static string RowLast(int id, string search = "")
        { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// Same as RowFirst except the fragment before the id is A.OTWB.B(16562).
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// Same as RowFirst except the fragment before the id is A.OTWB.B(16597). All four row
        /// builders read SysDataSP at call time, so a later change to it affects them.
        /// </summary>
        public static string RowNext(int id, string search = "")
        { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture); }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string ChassisNumber { get; set; }
        /// <summary>
        /// Appended with the current culture's decimal format when present; absent values get
        /// A.OTWB.B(654654).
        /// </summary>
        public decimal? CifValue { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        public int? CustomsDutyFK { get; set; }
        public DateTime? DateImported { get; set; }
        public string EngineNumber { get; set; }
        /// <summary>
        /// Values below 1 mark the record as unsaved. The collection methods then return null, and
        /// the text forms use the EntryID-absent fragment.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Written into the text form unconditionally as True or False, between A.OTWB.B(16108) and
        /// A.OTWB.B(16137).
        /// </summary>
        public bool IsDeleted { get; set; }
        public bool IsPrivateUse { get; set; }
        public bool IsRightHandDrive { get; set; }
        public string Notes { get; set; }
        public int? ParentFK { get; set; }
        public string RegistrationNumber { get; set; }
        /// <summary>
        /// Nullable. An absent value gives A.OTWB.B(360169); a present one, such as 5, gives
        /// A.OTWB.B(360128) + "5" + A.OTWB.B(6461).
        /// </summary>
        public short? SeatingCapacity { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written into the text form, with no empty case, directly after IsDeleted.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string TagID { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Nullable key, so 0 counts as present in both the lookup and the text form.
        /// </summary>
        public int? VehicleColorFK { get; set; }
        /// <summary>
        /// Non-nullable key, where 0 means no model. It is dropped from the text form and the
        /// lookup returns null.
        /// </summary>
        public int VehicleModelFK { get; set; }
        /// <summary>
        /// Non-nullable key with the same rule: values below 1 are treated as absent everywhere in
        /// this class.
        /// </summary>
        public int VehicleTypeFK { get; set; }
        /// <summary>
        /// Nullable. Absent gives A.OTWB.B(654845), and a present value is appended with
        /// ToString(). In the flat text form it sits just before ParentFK.
        /// </summary>
        public short? YearOfManufacture { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get { return sysDataSPName; } set { sysDataSPName = value; } }
    } // end class Vehicle
} // end namespace 
