using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The InsurancePlanPremium rows of this EntryID whose key (when given) has that value, as CRUD.InsurancePlanBenefits-InsurancePlanPremium.cs reads
        /// them back before and after an update; hands on to InsurancePlanPremium(int).
        /// </summary>
        public static async Task<List<InsurancePlanPremium>> InsurancePlanPremium(Func<InsurancePlanPremium, int> key, int entryId)
        {
            List<InsurancePlanPremium> rows = await InsurancePlanPremium(entryId);
            return key == null || rows == null ? rows : rows.Where(r => key(r) == entryId).ToList();
        }

        /// <summary>
        /// Writes the changes of row over previous (the row as read before) and returns the row as saved, as
        /// CRUD.InsurancePlanBenefits-InsurancePlanPremium.cs calls it; hands on to InsurancePlanPremiumSave, which reads the previous row itself.
        /// </summary>
        public static async Task<InsurancePlanPremium> UpdateInsurancePlanPremium(InsurancePlanPremium previous, InsurancePlanPremium row)
        {
            List<InsurancePlanPremium> saved = await InsurancePlanPremiumSave(row);
            return saved?.FirstOrDefault();
        }

        /// <summary>
        /// The row as stored before a change, checked against the one changed (CRUD.PickupDetailsAttachment.cs); hands on to
        /// PickupDetailsAttachmentType(PickupDetailsAttachmentType) of CRUD.PickupDetailsAttachmentType-PickupDetailsExtra.cs.
        /// </summary>
        internal static Task<PickupDetailsAttachmentType> GetPrevData(PickupDetailsAttachmentType row)
        {
            return PickupDetailsAttachmentType(row);
        }

        /// <summary>
        /// Runs sql (a query or a procedure call) and returns its reader, as CRUD.RestrictedIp.cs reads the RestrictedIp rows through
        /// it; hands on to Utils.V.
        /// </summary>
        public static Task<System.Data.SqlClient.SqlDataReader> Q(string sql)
        {
            return MyCode.Utils.V(sql);
        }

        /// <summary>
        /// Runs the update procedure procedure with the assignments sets for the rows that where finds, and returns the
        /// rows (CRUD.RestrictedIp.cs); hands on to Utils.K.
        /// </summary>
        internal static Task<System.Data.SqlClient.SqlDataReader> DoQhAsync(string procedure, string sets, string where)
        {
            return MyCode.Utils.K(procedure, sets, where);
        }
    }
}
