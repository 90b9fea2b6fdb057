using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        #region Fleet Namework
        /// <summary>
        /// Each wrapper awaits Utils.V with f, then hands the awaited value to a method of the same
        /// name, which the compiler picks by argument type. The method name also matches its record
        /// type, so type and method names sit side by side. An exception from the await surfaces
        /// through the returned task, and the conversion never starts.
        /// </summary>
        #if REPEAT // built in DTO.EngineType-VesselCrewQualification.cs
        public static async Task<List<VesselCrew>> VesselCrew(string f) => VesselCrew(await Utils.V(f));
        public static async Task<List<VesselCrewCertification>> VesselCrewCertification(string f) => VesselCrewCertification(await Utils.V(f));
        public static async Task<List<VesselCrewCertificationAttachment>> VesselCrewCertificationAttachment(string f) => VesselCrewCertificationAttachment(await Utils.V(f));
        public static async Task<List<VesselCrewCertificationAttachmentType>> VesselCrewCertificationAttachmentType(string f) => VesselCrewCertificationAttachmentType(await Utils.V(f));
        public static async Task<List<VesselCrewQualification>> VesselCrewQualification(string f) => VesselCrewQualification(await Utils.V(f));
        #endif
        #if REPEAT // built in DTO.VesselCrewQualification-VesselNameAppnAttachment.cs
        public static async Task<List<VesselCrewRole>> VesselCrewRole(string f) => VesselCrewRole(await Utils.V(f));
        public static async Task<List<VesselCrewRoleQualification>> VesselCrewRoleQualification(string f) => VesselCrewRoleQualification(await Utils.V(f));
        public static async Task<List<VesselEngine>> VesselEngine(string f) => VesselEngine(await Utils.V(f));
        public static async Task<List<VesselFlag>> VesselFlag(string f) => VesselFlag(await Utils.V(f));
        public static async Task<List<VesselFlagAttachment>> VesselFlagAttachment(string f) => VesselFlagAttachment(await Utils.V(f));
        public static async Task<List<VesselFlagAttachmentType>> VesselFlagAttachmentType(string f) => VesselFlagAttachmentType(await Utils.V(f));
        public static async Task<List<VesselInsurance>> VesselInsurance(string f) => VesselInsurance(await Utils.V(f));
        public static async Task<List<VesselMaterial>> VesselMaterial(string f) => VesselMaterial(await Utils.V(f));
        public static async Task<List<VesselName>> VesselName(string f) => VesselName(await Utils.V(f));
        public static async Task<List<VesselNameAppn>> VesselNameAppn(string f) => VesselNameAppn(await Utils.V(f));
        public static async Task<List<VesselNameAppnAttachment>> VesselNameAppnAttachment(string f) => VesselNameAppnAttachment(await Utils.V(f));
        #endif
        #endregion


    }
}
