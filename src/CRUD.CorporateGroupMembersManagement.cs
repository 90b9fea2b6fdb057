/*
 * Deletes one CorporateGroupMembersManagement row by EntryID and returns the int that M yields.
 * This happens only after validation and the shared version and ownership checks in
 * _CorporateGroupMembersManagement_Post.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<int> _CorporateGroupMembersManagement_Delete(CorporateGroupMembersManagement CorporateGroupMembersManagement)
        {
            // Validation and the stored-row check must both succeed first, and either one throwing
            // means no delete is attempted.
            await BusinessLogic.ValidateBeforePost(CorporateGroupMembersManagement, Utils.CrudAction.Delete);

            string Where = "";
            string Wh = "";
            
            // Check RowVersion
            await _CorporateGroupMembersManagement_Post(CorporateGroupMembersManagement);

            Wh = CorporateGroupMembersManagement.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(Wh))
                Wh = "null";

            // Substring(5) in the call below removes this leading " AND ", leaving "EntryID = n"
            // as the condition.
            Where = Where + " AND EntryID = " + Wh;

            return await Utils.M(
                    "dbo.CorporateGroupMembersManagement",
                    Where.Substring(5).Replace("DateLastPurchased = null,", "DateLastPurchased = Null,"));
        }

    }
}
