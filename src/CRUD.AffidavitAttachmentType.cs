/*
 * Lists, loads, edits and deletes awAffidavitAttachmentType rows by building SQL text for the
 * Utils helpers and mapping each reader through DTO.AffidavitAttachmentType.
 * SaveAffidavitAttachmentType is the shared guard: DeleteAffidavitAttachmentType and
 * UpdateAffidavitAttachmentType both call it after BusinessLogic.ValidateBeforePost and before any
 * write. A stale SysRowVersion or a refused permission check therefore stops the write. The
 * listing methods differ only in how they add filter, paging and sort text to the query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The order is fixed: business validation first, then the version and permission guard,
        /// and only then Utils.M with the EntryID key text. An exception from either earlier step
        /// means nothing is sent.
        /// </summary>
        public async static Task<int> DeleteAffidavitAttachmentType(AffidavitAttachmentType input)
        {
            await BusinessLogic.ValidateBeforePost(input, Utils.CrudAction.Delete);
            string FieldsForUpdate = "";
            string EntryId = "";
            AffidavitAttachmentType dr = await CRUD.SaveAffidavitAttachmentType(input);
            EntryId = input.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryId))
            {
                EntryId = "null";
            }

            FieldsForUpdate = FieldsForUpdate + ", EntryID:" + EntryId;

            return await Utils.M("awAffidavitAttachmentType", FieldsForUpdate.Substring(5).Replace("[IsDeleted]=1", "[IsDeleted]=1"));
        }

        async static public System.Threading.Tasks.Task<List<AffidavitAttachmentType>> AffidavitAttachmentType(int Id)
        {
            // The id is embedded as an invariant-culture integer, so the text can hold only a
            // number. SaveAffidavitAttachmentType needs exactly one row back.
            SqlDataReader ret = await Utils.V("SELECT * FROM awAffidavitAttachmentType WHERE EntryID = " + Id.ToString(CultureInfo.InvariantCulture));
            return DTO.AffidavitAttachmentType(ret);
        }

        /// <summary>
        /// Writes nothing: it reloads the stored row and returns it only if it still matches the
        /// caller's copy. Exactly one row must come back and its SysRowVersion must equal the
        /// input's, otherwise an exception is thrown.
        /// </summary>
        async static public System.Threading.Tasks.Task<AffidavitAttachmentType> SaveAffidavitAttachmentType(AffidavitAttachmentType input)
        {
            List<AffidavitAttachmentType> items = await CRUD.AffidavitAttachmentType(input.EntryID);
            if (items == null || items.Count != 1) throw new Exception("Could not retrieve entity");
            AffidavitAttachmentType dbEntry = items[0];
            if (dbEntry.SysRowVersion != input.SysRowVersion) throw new Exception("Changed occurred while you were editing");
            // The permission branch runs only when UpdatedBy and CreatedBy are both set and
            // differ, so editing one's own row skips it. The branch passes when the Config query
            // returns any row, or when the creator's UserData is missing, inactive or deleted.
            if (input.UpdatedBy.HasValue && dbEntry.CreatedBy.HasValue && dbEntry.CreatedBy.Value != input.UpdatedBy.Value)
            {
                // need administrator access
                List<Config> cfg = await DTO.Config("assa_AllowAdmin" + input.UpdatedBy.Value.ToString() + ",0");
                if (cfg == null || cfg.Count == 0)
                {
                    List<UserData> ud = await DTO.UserData("SELECT t.entryid as DealerEntryID, WebUserEntryID as UpdatedBy, 1 as IsAdmin, 1 as IsActive, ''"
                     + ", '" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "',' + '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' " + ", u.entrycode, u.displayname" + ", r.roledesc,t.EntryID as ReferenceID, t.datatypeentryID as RoleEntryID"
                     + " FROM awUserDealerTerritories t LEFT JOIN dbg_webusers u ON t.WebUserEntryID=u.entryid LEFT JOIN dbg_WebUserRoles ur ON u.entryid = ur.WebUserEntryID"
                     + " LEFT JOIN awWebUserCodes r ON ur.WebUserRoleEntryID = r.EntryId"
                     + " WHERE t.IsDeleted = 0 AND t.WebUserEntryID = " + dbEntry.CreatedBy.Value.ToString() + " AND 1 = " + 1.ToString() + " ORDER BY r.roledesc, " + 1.ToString());
                    if (ud != null && ud.Count > 0 && ud[0].IsActive != false && ud[0].IsDeleted != true)
                    {
                        // With an active creator, the territory query must return a row whose
                        // first cell is not "1". An empty result or "1" throws.
                        DataTable dt = await Utils.GetDTAsync("SELECT t.entryid as DealerEntryID FROM awUserDealerTerritories t WHERE t.IsDeleted = 0 AND t.WebUserEntryID = " + input.UpdatedBy.Value.ToString() + " AND t.DataTypeEntryID = " + dbEntry.CreatedBy.Value.ToString() + " ORDER BY t.entryid", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("You need to have administrator access for this operation");
                        }
                        else dt = null;
                    }
                }
            }

            return dbEntry;
        }

        async static public System.Threading.Tasks.Task<List<AffidavitAttachmentType>> UpdateAffidavitAttachmentType(AffidavitAttachmentType input)
        {
            await BusinessLogic.ValidateBeforePost(input, Utils.CrudAction.Edit);
            string WhatChanged = "";
            string FieldsForUpdate = "";
            string ActionDisplay = "";
            string ExistingDisplay = "";
            // The stored row from the guard is the baseline. Each field is rendered through
            // Utils.valNull on both sides and compared as text, and only differing values enter
            // WhatChanged as "Name: value" pairs.
            AffidavitAttachmentType existingItem = await CRUD.SaveAffidavitAttachmentType(input);
            // ActionDisplay first builds the EntryID key text here, then holds each new value for
            // the comparisons below.
            ActionDisplay = Utils.valNull(input.EntryID.ToString(CultureInfo.InvariantCulture), true);
            FieldsForUpdate = FieldsForUpdate + ", EntryID:" + ActionDisplay;
            ActionDisplay = Utils.valNull(input.DivorceAttachmentTypeName);
            ExistingDisplay = Utils.valNull(existingItem.DivorceAttachmentTypeName);
            if (ActionDisplay != ExistingDisplay) WhatChanged = WhatChanged + ", " + "DivorceAttachmentTypeName" + ": " + ActionDisplay;

            ActionDisplay = Utils.valNull(input.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            ExistingDisplay = Utils.valNull(existingItem.IsRequired.ToString(CultureInfo.InvariantCulture), true);

            if (ActionDisplay != ExistingDisplay) WhatChanged = WhatChanged + ", " + "IsRequired" + ": " + ActionDisplay;


            ActionDisplay = Utils.valNull(input.UpdatedBy.ToString(), true);
            ExistingDisplay = Utils.valNull(existingItem.UpdatedBy.ToString(), true);
            if (ActionDisplay != ExistingDisplay) WhatChanged = WhatChanged + ", " + "UpdatedBy" + ": " + ActionDisplay;
            ActionDisplay = Utils.valNull(Utils.ToDateString(input.UpdatedOn));
            ExistingDisplay = Utils.valNull(Utils.ToDateString(existingItem.UpdatedOn));
            if (ActionDisplay != ExistingDisplay) WhatChanged = WhatChanged + ", " + "UpdatedOn" + ": " + ActionDisplay;

            ActionDisplay = Utils.valNull(input.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ExistingDisplay = Utils.valNull(existingItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ActionDisplay != ExistingDisplay) WhatChanged = WhatChanged + ", " + "IsDeleted" + ": " + ActionDisplay;
            // When nothing differs, no database call is made and the result is null, not an empty
            // list.
            if (WhatChanged == "") return null;

            // Substring(2) removes the leading ", " from the change list before Utils.K receives
            // it along with the key text.
            SqlDataReader dr = await Utils.K("awAffidavitAttachmentType", WhatChanged.Substring(2), FieldsForUpdate.Substring(5).Replace("[IsDeleted]=1", "[IsDeleted]=1"));
            return DTO.AffidavitAttachmentType(dr);
        }

        async static public System.Threading.Tasks.Task<List<AffidavitAttachmentType>> GetAffidavitAttachmentTypeAll()
        {
            SqlDataReader ret = await Utils.V(ErpWeb.Services.Models.AffidavitAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AffidavitAttachmentType(ret);
        }

        async static public System.Threading.Tasks.Task<List<AffidavitAttachmentType>> GetAffidavitAttachmentTypeAllByWhere(string where)
        {
            // Filters longer than 150 characters are refused unless the value is the literal
            // "null" in any letter case. The text is then quoted by Utils.SingleQuotesExceptNull
            // and passed to sprc_AffidavitAttachmentTypeALL.
            if (where.ToLower() != "null" && where.Length > 150) throw new Exception("Filter Expression Too Long");
            SqlDataReader ret = await Utils.V("sprc_AffidavitAttachmentTypeALL " + Utils.SingleQuotesExceptNull(where));
            return DTO.AffidavitAttachmentType(ret);
        }

        async static public System.Threading.Tasks.Task<List<AffidavitAttachmentType>> GetAffidavitAttachmentTypeAllByWhere(string where, int pageIndex, int pageSize)
        {
            SqlDataReader ret = await Utils.V(ErpWeb.Services.Models.AffidavitAttachmentType.ALL(where, pageIndex, pageSize));
            return DTO.AffidavitAttachmentType(ret);
        }

        async static public System.Threading.Tasks.Task<List<AffidavitAttachmentType>> GetAffidavitAttachmentTypeAllByWhereOrderBy(string where, string orderby, int sortDirection, int pageIndex, int pageSize)
        {
            // A null orderby becomes empty, single quotes are doubled and the value is wrapped in
            // quotes, then sortDirection follows as an invariant integer. For example, O'Neil with
            // 1 appends , 'O''Neil', 1.
            SqlDataReader ret = await Utils.V(ErpWeb.Services.Models.AffidavitAttachmentType.ALL(where, pageIndex, pageSize) + ", '" + (orderby ?? "").Replace("'", "''") + "', " + sortDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.AffidavitAttachmentType(ret);
        }

        async static public System.Threading.Tasks.Task<List<AffidavitAttachmentType>> GetAffidavitAttachmentTypeAllByWhereOrderBy(string where, int pageIndex, int pageSize, string orderby)
        {
            // The order text is appended raw after ALL, so it must first pass IsFilterCondition or
            // the call throws before querying.
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            SqlDataReader ret = await Utils.V(ErpWeb.Services.Models.AffidavitAttachmentType.ALL(where, pageIndex, pageSize) + orderby);
            return DTO.AffidavitAttachmentType(ret);
        }
    }
}
