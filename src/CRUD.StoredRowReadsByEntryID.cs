// CRUD members that brought-in CRUD files call in forms no file held; each names its caller.
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored RewardPointEarned of this id, or null (GET of CRUD.RewardPoint.cs).</summary>
        private static async Task<RewardPointEarned> GetByID(int EntryID)
        {
            List<RewardPointEarned> rows = DTO.RewardPointEarned(await Utils.V("SELECT * FROM RewardPointEarned WHERE EntryID=@EntryID", new SqlParameter("@EntryID", EntryID)));
            return rows != null && rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>The stored row of this LicensedCustomerRating, or null (UPDATE of CRUD.LicensedCustomerActivity-LicensedCustomerRating.cs).</summary>
        private static async Task<LicensedCustomerRating> _SELECT(LicensedCustomerRating row)
        {
            List<LicensedCustomerRating> rows = DTO.LicensedCustomerRating(await Utils.V("SELECT * FROM LicensedCustomerRating WHERE EntryID=@EntryID", new SqlParameter("@EntryID", row.EntryID)));
            return rows != null && rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>Deletes the LicensedCustomerRating of this id (DELETE of CRUD.LicensedCustomerActivity-LicensedCustomerRating.cs); returns how many rows went.</summary>
        private static Task<int> DELETE(int EntryID)
        {
            return Utils.M("LicensedCustomerRating", "EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>The stored row of obj, read by its EntryID (update and delete of CRUD.WsRmtValidateLinkAccountReqOut.cs); null if none.</summary>
        private static async Task<WsRmtValidateLinkAccountReqOut> GetDbObject(WsRmtValidateLinkAccountReqOut obj)
        {
            List<WsRmtValidateLinkAccountReqOut> rows = await WsRmtValidateLinkAccountReqOut(obj.EntryID);
            return rows != null && rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>The stored row of this PrepaidParkingAttachmentType, read by its EntryID (Edit of CRUD.PrepaidParkingAttachment.cs); null if none.</summary>
        public static async Task<PrepaidParkingAttachmentType> PrepaidParkingAttachmentType(PrepaidParkingAttachmentType row)
        {
            List<PrepaidParkingAttachmentType> rows = await PrepaidParkingAttachmentType(row.EntryID);
            return rows != null && rows.Count > 0 ? rows[0] : null;
        }
    }
}
