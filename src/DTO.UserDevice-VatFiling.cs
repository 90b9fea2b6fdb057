using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Every loader below follows one pattern: await Utils.V with the query text passed
        /// unchanged, then hand the awaited result to the same-named overload, which builds the
        /// returned list.
        /// </summary>
        #if REPEAT // built in DTO.UserDataAttachmentType-VatFiling.cs
        public static async Task<List<UserDevice>> UserDevice(string query)
        {
            // Because this method is async, an exception from Utils.V is stored in the returned
            // task and is thrown when the caller awaits it, not when the method is called.
            var sqlDataReader = await Utils.V(query);
            // The overload is chosen by the argument's type. If Utils.V ever returned a string,
            // this call would bind to this same method and recurse, so keep the result's type
            // distinct from string.
            return UserDevice(sqlDataReader);
        }
        public static async Task<List<UserGroup>> UserGroup(string query)
        {
            var sqlDataReader = await Utils.V(query);
            return UserGroup(sqlDataReader);
        }
        public static async Task<List<UserRole>> UserRole(string query)
        {
            var sqlDataReader = await Utils.V(query);
            return UserRole(sqlDataReader);
        }
        public static async Task<List<UserSession>> UserSession(string query)
        {
            var sqlDataReader = await Utils.V(query);
            return UserSession(sqlDataReader);
        }
        public static async Task<List<UserTaxAuthority>> UserTaxAuthority(string query)
        {
            var sqlDataReader = await Utils.V(query);
            return UserTaxAuthority(sqlDataReader);
        }
        #endif
        public static async Task<List<UserData>> UserData(string query)
        {
            var sqlDataReader = await Utils.V(query);
            return UserData(sqlDataReader);
        }
        public static async Task<List<UserDataAttachment>> UserDataAttachment(string query)
        {
            var sqlDataReader = await Utils.V(query);
            return UserDataAttachment(sqlDataReader);
        }
        public static async Task<List<UserDataAttachmentType>> UserDataAttachmentType(string query)
        {
            var sqlDataReader = await Utils.V(query);
            return UserDataAttachmentType(sqlDataReader);
        }
        public static async Task<List<TruckRouting>> TruckRouting(string query)
        {
            var sqlDataReader = await Utils.V(query);
            return TruckRouting(sqlDataReader);
        }
        public static async Task<List<TypeOfConfidentialReport>> TypeOfConfidentialReport(string query)
        {
            var sqlDataReader = await Utils.V(query);
            return TypeOfConfidentialReport(sqlDataReader);
        }
        public static async Task<List<TypeOfCrime>> TypeOfCrime(string query)
        {
            var sqlDataReader = await Utils.V(query);
            return TypeOfCrime(sqlDataReader);
        }
        public static async Task<List<UnitsOfMeasure>> UnitsOfMeasure(string query)
        {
            var sqlDataReader = await Utils.V(query);
            return UnitsOfMeasure(sqlDataReader);
        }
        #if REPEAT // built in DTO.UserDataAttachmentType-VatFiling.cs
        public static async Task<List<Vacancy>> Vacancy(string query)
        {
            var sqlDataReader = await Utils.V(query);
            return Vacancy(sqlDataReader);
        }
        public static async Task<List<VacancyProcessing>> VacancyProcessing(string query)
        {
            var sqlDataReader = await Utils.V(query);
            return VacancyProcessing(sqlDataReader);
        }
        public static async Task<List<VacancyProcessingAction>> VacancyProcessingAction(string query)
        {
            var sqlDataReader = await Utils.V(query);
            return VacancyProcessingAction(sqlDataReader);
        }
        public static async Task<List<VatFiling>> VatFiling(string query)
        {
            var sqlDataReader = await Utils.V(query);
            return VatFiling(sqlDataReader);
        }
        #endif
    }
}
