/*
 * Reads, inserts, updates and removes rows of the [SupportAttachmentType] table by building SQL
 * text from a SupportAttachmentType object, with results shaped by DTO.SupportAttachmentType. Each
 * write first runs BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and Delete
 * then reload the stored row through GetBeforePost, which checks that it exists once, matches
 * SysRowVersion and, when the updater is not the creator, consults config, user and permission
 * queries. Edit compares new and stored values column by column, so only changed columns reach the
 * update text. The lookup by name string serves table validations.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        async public static Task<List<SupportAttachmentType>> SupportAttachmentType()
        {
            return DTO.SupportAttachmentType((await Utils.V(ErpWeb.Services.Models.SupportAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))));
        }
        async public static Task<List<SupportAttachmentType>> SupportAttachmentType(int identityKey)
        {
            // The key is formatted with the invariant culture so the digits carry no
            // culture-specific characters; GetBeforePost relies on this lookup by EntryID.
            return DTO.SupportAttachmentType((await Utils.V("select * from [SupportAttachmentType] where EntryID = " + identityKey.ToString(CultureInfo.InvariantCulture))));
        }
        async public static Task<List<SupportAttachmentType>> SupportAttachmentType(string strWhere, int pageIndex, int pageSize)
        {
            return DTO.SupportAttachmentType((await Utils.V(ErpWeb.Services.Models.SupportAttachmentType.ALL(strWhere, pageIndex, pageSize))));
        }
        // create section
        async public static Task<List<SupportAttachmentType>> Create(SupportAttachmentType SupportAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(SupportAttachmentType, Utils.CrudAction.Create);
            // Each builder gathers fragments that start with ", " or " and "; Substring(2) or
            // Substring(5) later cuts the leading separator, so " and [SupportAttachmentTypeName]
            // = 'X'" becomes "[SupportAttachmentTypeName] = 'X'".
            string insertKeys = "";
            string uniqueWhere = "";
            string av = "";
            string insertValues = "";
            string reportInsert = "";
            // The name is the only column added to uniqueWhere, so uniqueWhere always holds that
            // clause when Substring(5) runs.
            av = Utils.valNull(SupportAttachmentType.SupportAttachmentTypeName); uniqueWhere += " and [SupportAttachmentTypeName] = " + av; insertValues += ", " + av; insertKeys += ", [SupportAttachmentTypeName]"; reportInsert += ", [SupportAttachmentTypeName] = " + av;
            av = Utils.valNull(SupportAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); insertValues += ", " + av; insertKeys += ", [IsRequired]"; reportInsert += ", [IsRequired] = " + av;
            av = Utils.valNull(SupportAttachmentType.CreatedBy.ToString(), true); insertValues += ", " + av; insertKeys += ", [CreatedBy]"; reportInsert += ", [CreatedBy] = " + av;
            av = Utils.valNull(Utils.ToDateString(SupportAttachmentType.CreatedOn)); insertValues += ", " + av; insertKeys += ", [CreatedOn]"; reportInsert += ", [CreatedOn] = " + av;
            // A new row always starts with UpdatedBy and UpdatedOn set to null and IsDeleted set
            // to 0, whatever the object carries.
            av = "null"; insertValues += ", " + av; insertKeys += ", [UpdatedBy]"; reportInsert += ", [UpdatedBy] = " + av;
            av = "null"; insertValues += ", " + av; insertKeys += ", [UpdatedOn]"; reportInsert += ", [UpdatedOn] = " + av;
            av = "0"; insertValues += ", " + av; insertKeys += ", [IsDeleted]"; reportInsert += ", [IsDeleted] = " + av;
            // Replace turns a quoted 'null' in the where text into a bare SQL null.
            return DTO.SupportAttachmentType((await Utils.I("[SupportAttachmentType]", insertKeys.Substring(2), insertValues.Substring(2), reportInsert.Substring(2), uniqueWhere.Substring(5).Replace("'null'", "null"))));
        }
        // edit section
        async public static Task<List<SupportAttachmentType>> Edit(SupportAttachmentType SupportAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(SupportAttachmentType, Utils.CrudAction.Edit);
            //no child table
            string update = "";
            string whereKey = "";
            string av = "";
            string bv = "";
            // This runs before any update text is built, so a missing row, a changed SysRowVersion
            // or a denied permission throws first.
            SupportAttachmentType SupportAttachmentType_BeforePost = await GetBeforePost(SupportAttachmentType);
            // EntryID only forms the where key and is never part of the update.
            av = Utils.valNull(SupportAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true); whereKey += " and [EntryID] = " + av;
            // av is the new value and bv is the stored one; a column is added only when their
            // rendered text differs. CreatedBy and CreatedOn are never compared, so Edit cannot
            // change them.
            av = Utils.valNull(SupportAttachmentType.SupportAttachmentTypeName); bv = Utils.valNull(SupportAttachmentType_BeforePost.SupportAttachmentTypeName); if (av != bv) update += ", [SupportAttachmentTypeName] = " + av;
            av = Utils.valNull(SupportAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); bv = Utils.valNull(SupportAttachmentType_BeforePost.IsRequired.ToString(CultureInfo.InvariantCulture), true); if (av != bv) update += ", [IsRequired] = " + av;
            av = Utils.valNull(SupportAttachmentType.UpdatedBy.ToString(), true); bv = Utils.valNull(SupportAttachmentType_BeforePost.UpdatedBy.ToString(), true); if (av != bv) update += ", [UpdatedBy] = " + av;
            av = Utils.valNull(Utils.ToDateString(SupportAttachmentType.UpdatedOn)); bv = Utils.valNull(Utils.ToDateString(SupportAttachmentType_BeforePost.UpdatedOn)); if (av != bv) update += ", [UpdatedOn] = " + av;
            av = Utils.valNull(SupportAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); bv = Utils.valNull(SupportAttachmentType_BeforePost.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (av != bv) update += ", [IsDeleted] = " + av;
            // When nothing differs, the method returns null rather than an empty list, and callers
            // must handle that.
            if (update == "") { return null; }
            return DTO.SupportAttachmentType((await Utils.K("[SupportAttachmentType]", update.Substring(2), whereKey.Substring(5).Replace("'null'", "null"))));
        }
        // delete section
        async public static Task<int> Delete(SupportAttachmentType SupportAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(SupportAttachmentType, Utils.CrudAction.Delete);
            //no child table
            string getOldSQL = "";
            string tempKey = "";
            // The result is not used; the call matters because it throws for missing, changed or
            // unpermitted rows before the delete runs.
            SupportAttachmentType SupportAttachmentType_BeforePost = await GetBeforePost(SupportAttachmentType);
            tempKey = SupportAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(tempKey)) { tempKey = "null"; }
            getOldSQL += " and [EntryID] = " + tempKey;
            // Performing Delete Query
            return await Utils.M("[SupportAttachmentType]", getOldSQL.Substring(5).Replace("'null'", "null"));
        }
        async private static Task<SupportAttachmentType> GetBeforePost(SupportAttachmentType supportAttachmentType)
        {
            List<SupportAttachmentType> found = await SupportAttachmentType(supportAttachmentType.EntryID);
            // Zero matches and duplicate matches both throw.
            if (found == null || found.Count != 1) throw new Exception("The record could not be found.");
            SupportAttachmentType current = found[0];
            // A different SysRowVersion means the stored row changed after the caller read it.
            if (current.SysRowVersion != supportAttachmentType.SysRowVersion) throw new Exception("The record has been changed by another user.");
            // The ownership check runs only when UpdatedBy and CreatedBy both have values and
            // differ; otherwise the stored row is returned at once.
            if (supportAttachmentType.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != supportAttachmentType.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("config query for user " + supportAttachmentType.UpdatedBy.Value.ToString() + " ");
                // Any config row for the updater allows the change without the user and permission
                // checks.
                if (config != null && config.Count > 0) { return current; }
                List<UserData> users = await DTO.UserData("user query " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.GetSessionValue(Sessions.SessionID, "null") + ", " + current.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                // Permission is checked only when the creator is found, active and not deleted;
                // otherwise the change is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable permission = await Utils.GetDTAsync("permission query " + supportAttachmentType.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + " ", false, "", "");
                    // A null table, no rows, or "0" in the first cell all mean the change is
                    // denied.
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
            }
            return current;
        }
        async public static Task<List<SupportAttachmentType>> SupportAttachmentType(string id) // for table validations.
        {
            // The text "null", in any letter case, searches for IS NULL and skips the
            // 150-character limit; for example, "NULL" matches rows whose name is null.
            if (id.ToLower() != "null" && id.Length > 150)
            {
                throw new Exception("SupportAttachmentTypeName is too long.");
            }
            return DTO.SupportAttachmentType((await Utils.V("select * from [SupportAttachmentType]" + @" 
           where SupportAttachmentTypeName" + (id.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(id)))));
        }

    }
}
