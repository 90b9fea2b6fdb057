/*
 * Edits a CorporateGroupMembersManagement row by writing only the columns whose formatted value
 * differs from the stored one. Validation runs first, then _CorporateGroupMembersManagement_Post
 * loads the stored row and applies the version and ownership checks. Only after that are the SET
 * list and the EntryID condition built and passed to K.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<CorporateGroupMembersManagement>> _CorporateGroupMembersManagement_Edit(CorporateGroupMembersManagement Submitted)
        {
            await BusinessLogic.ValidateBeforePost(Submitted, Utils.CrudAction.Edit);

            string Values = "";
            string Where = "";
            string Wh = "";

            // This call throws on a missing row, a stale SysRowVersion or a refused user, so
            // nothing below runs for such input. Its return value is the stored row used for every
            // comparison.
            var CorporateGroupMembersManagement = await _CorporateGroupMembersManagement_Post(Submitted);

            Wh = Utils.valNull(Submitted.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Where += " AND EntryID = " + Wh;
            Wh = Utils.valNull(Submitted.CorporateGroupMembersFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same valNull formatting, and a column is added only when
            // the texts differ; for example, stored 4 and submitted 4 add nothing.
            if (Wh != Utils.valNull(CorporateGroupMembersManagement.CorporateGroupMembersFK.ToString(CultureInfo.InvariantCulture), true))
                Values += ", CorporateGroupMembersFK = " + Wh;
            Wh = Utils.valNull(Submitted.DepartmentFK.ToString(), true);
            if (Wh != Utils.valNull(CorporateGroupMembersManagement.DepartmentFK.ToString(), true))
                Values += ", DepartmentFK = " + Wh;
            Wh = Utils.valNull(Utils.ToDateString(Submitted.DateStarted));
            if (Wh != Utils.valNull(Utils.ToDateString(CorporateGroupMembersManagement.DateStarted)))
                Values += ", DateStarted = " + Wh;
            Wh = Utils.valNull(Utils.ToDateString(Submitted.DateStopped));
            if (Wh != Utils.valNull(Utils.ToDateString(CorporateGroupMembersManagement.DateStopped)))
                Values += ", DateStopped = " + Wh;
            // CreatedBy and CreatedOn are never compared, so an edit cannot change them.
            Wh = Utils.valNull(Submitted.UpdatedBy.ToString(), true);
            if (Wh != Utils.valNull(CorporateGroupMembersManagement.UpdatedBy.ToString(), true))
                Values += ", UpdatedBy = " + Wh;
            Wh = Utils.valNull(Utils.ToDateString(Submitted.UpdatedOn));
            if (Wh != Utils.valNull(Utils.ToDateString(CorporateGroupMembersManagement.UpdatedOn)))
                Values += ", UpdatedOn = " + Wh;
            Wh = Utils.valNull(Submitted.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Wh != Utils.valNull(CorporateGroupMembersManagement.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
                Values += ", IsDeleted = " + Wh;

            // With no changed column the method returns null instead of an empty list, and no
            // update is sent.
            if (Values == "") return null;
            else
                return 
                    DTO.CorporateGroupMembersManagement(
                        await Utils.K(
                            "dbo.CorporateGroupMembersManagement",
                            Values.Substring(2),
                            Where.Substring(5).Replace("DateLastPurchased = null,", "DateLastPurchased = Null,")));
        }
    }
}
