using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Each method here passes the query text unchanged to Utils.V, awaits it, then maps the
        /// result with a same-named overload. Nothing is caught, so a failure in either step
        /// surfaces through the returned Task.
        /// </summary>
        #if REPEAT // built in DTO.BilledPropertyItem-BudgetItem.cs
        public static async Task<List<BudgetAnalysis>> BudgetAnalysis(string query)
        {
            // Without ConfigureAwait(false), the mapping below resumes on the captured ASP.NET
            // request context.
            var rdr = await Utils.V(query);
            // This call binds by the static type of rdr to the overload that returns the list
            // directly, not to this async one. A change to what Utils.V returns can change which
            // overload is chosen.
            return BudgetAnalysis(rdr);
        }
        public static async Task<List<BudgetItem>> BudgetItem(string query)
        {
            var rdr = await Utils.V(query);
            return BudgetItem(rdr);
        }
        #endif
        public static async Task<List<Building>> Building(string query)
        {
            var rdr = await Utils.V(query);
            return Building(rdr);
        }
        public static async Task<List<BuildingAttachment>> BuildingAttachment(string query)
        {
            var rdr = await Utils.V(query);
            return BuildingAttachment(rdr);
        }
        public static async Task<List<BuildingAttachmentType>> BuildingAttachmentType(string query)
        {
            var rdr = await Utils.V(query);
            return BuildingAttachmentType(rdr);
        }
        public static async Task<List<BuildingUnits>> BuildingUnits(string query)
        {
            var rdr = await Utils.V(query);
            return BuildingUnits(rdr);
        }
        public static async Task<List<CarriageMode>> CarriageMode(string query)
        {
            var rdr = await Utils.V(query);
            return CarriageMode(rdr);
        }
        public static async Task<List<Category>> Category(string query)
        {
            var rdr = await Utils.V(query);
            return Category(rdr);
        }
        public static async Task<List<CauseOfDeath>> CauseOfDeath(string query)
        {
            var rdr = await Utils.V(query);
            return CauseOfDeath(rdr);
        }
        public static async Task<List<CertificateType>> CertificateType(string query)
        {
            var rdr = await Utils.V(query);
            return CertificateType(rdr);
        }
        public static async Task<List<ChangeOfName>> ChangeOfName(string query)
        {
            var rdr = await Utils.V(query);
            return ChangeOfName(rdr);
        }
        public static async Task<List<ChangeOfNameAttachment>> ChangeOfNameAttachment(string query)
        {
            var rdr = await Utils.V(query);
            return ChangeOfNameAttachment(rdr);
        }
        public static async Task<List<ChangeOfNameAttachmentType>> ChangeOfNameAttachmentType(string query)
        {
            var rdr = await Utils.V(query);
            return ChangeOfNameAttachmentType(rdr);
        }
        public static async Task<List<ChangeOfNameCorporate>> ChangeOfNameCorporate(string query)
        {
            var rdr = await Utils.V(query);
            return ChangeOfNameCorporate(rdr);
        }
        public static async Task<List<ChangeOfNameCorporateAttachment>> ChangeOfNameCorporateAttachment(string query)
        {
            var rdr = await Utils.V(query);
            return ChangeOfNameCorporateAttachment(rdr);
        }
        public static async Task<List<ChangeOfNameCorporateAttachmentType>> ChangeOfNameCorporateAttachmentType(string query)
        {
            var rdr = await Utils.V(query);
            return ChangeOfNameCorporateAttachmentType(rdr);
        }
    }
}
