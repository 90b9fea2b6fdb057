/*
 * Builds the SQL pieces for creating, updating and deleting TaxRemittanceAccount rows, reads rows
 * back and turns each result into a list through DTO.TaxRemittanceAccount. Every write awaits
 * BusinessLogic.ValidateBeforePost before any SQL text is built. Update and Delete then call
 * GetForEdit, which reloads the stored row by EntryID and checks its row version and the acting
 * user. Create and Update format each field with invariant culture through Utils.valNull, so the
 * text built for the incoming item and for the stored row can be compared as plain strings.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TaxRemittanceAccount>> Create(TaxRemittanceAccount Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, Utils.CrudAction.Create);

            // Each field appends to parallel strings, each piece led by a separator that is
            // removed once at the end. For example, SqlFields grows to ", TaxTypeFK,
            // TaxAuthorityFK, …", and Substring(2) turns it into "TaxTypeFK, TaxAuthorityFK, …".
            String SqlValues = "", SqlFields = "", Value = "", SqlFilter = "", SqlAssignments = "";
            // Only the three foreign keys feed SqlFilter, so the filter sent with the new row is
            // keyed on that combination. The flags and audit fields stay out of it.
            Value = Utils.valNull(Item.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true); SqlFilter += global::A.OTWB.B(1634177) + Value; SqlValues += ", " + Value; SqlFields += ", TaxTypeFK"; SqlAssignments += ", TaxTypeFK=" + Value;
            Value = Utils.valNull(Item.TaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true); SqlFilter += global::A.OTWB.B(1561426) + Value; SqlValues += ", " + Value; SqlFields += ", TaxAuthorityFK"; SqlAssignments += ", TaxAuthorityFK=" + Value;
            Value = Utils.valNull(Item.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true); SqlFilter += global::A.OTWB.B(1494385) + Value; SqlValues += ", " + Value; SqlFields += ", CustomerBankAccountFK"; SqlAssignments += ", CustomerBankAccountFK=" + Value;
            Value = Utils.valNull(Item.IsPreferred.ToString(CultureInfo.InvariantCulture), true); SqlValues += ", " + Value; SqlFields += ", IsPreferred"; SqlAssignments += ", IsPreferred=" + Value;
            Value = Utils.valNull(Item.IsClosed.ToString(CultureInfo.InvariantCulture), true); SqlValues += ", " + Value; SqlFields += ", IsClosed"; SqlAssignments += ", IsClosed=" + Value;
            // CreatedBy and CreatedOn take a different assignment prefix than the other fields,
            // while their column names and values are added the same way.
            Value = Utils.valNull(Item.CreatedBy.ToString(), true); SqlValues += ", " + Value; SqlFields += ", CreatedBy"; SqlAssignments += global::A.OTWB.B(1492308) + Value;
            Value = Utils.valNull(Utils.ToDateString(Item.CreatedOn)); SqlValues += ", " + Value; SqlFields += ", CreatedOn"; SqlAssignments += global::A.OTWB.B(1492360) + Value;
            // UpdatedBy, UpdatedOn and IsDeleted ignore the item and always get fixed values on
            // create.
            Value = global::A.OTWB.B(1525); SqlValues += ", " + Value; SqlFields += ", UpdatedBy"; SqlAssignments += ", UpdatedBy=" + Value;
            Value = global::A.OTWB.B(1525); SqlValues += ", " + Value; SqlFields += ", UpdatedOn"; SqlAssignments += ", UpdatedOn=" + Value;
            Value = global::A.OTWB.B(1534); SqlValues += ", " + Value; SqlFields += ", IsDeleted"; SqlAssignments += ", IsDeleted=" + Value;

            // Substring(5) removes the first five characters of the filter, which is the separator
            // placed before the first foreign key.
            return DTO.TaxRemittanceAccount(await Utils.I("TaxRemittanceAccount", SqlFields.Substring(2), SqlValues.Substring(2), SqlAssignments.Substring(2), SqlFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public static async Task<List<TaxRemittanceAccount>> Update(TaxRemittanceAccount Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, Utils.CrudAction.Edit);

            String SqlValues = "", SqlFilter = "", Value = "", CurValue = "";

            // Reloads the stored row. This throws before any SQL is built if the row is missing,
            // its version is stale or the user check fails.
            TaxRemittanceAccount cltItem = await CRUD.GetForEdit(Item);
            Value = Utils.valNull(Item.EntryID.ToString(CultureInfo.InvariantCulture), true); SqlFilter += " AND EntryID=" + Value;
            // A field is written only when its formatted text differs from the stored row's.
            // CreatedBy and CreatedOn are never compared here, so Update never changes them.
            Value = Utils.valNull(Item.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true); CurValue = Utils.valNull(cltItem.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true); if (Value != CurValue) { SqlValues += ", TaxTypeFK=" + Value; }
            Value = Utils.valNull(Item.TaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true); CurValue = Utils.valNull(cltItem.TaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true); if (Value != CurValue) SqlValues += ", TaxAuthorityFK=" + Value;
            Value = Utils.valNull(Item.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true); CurValue = Utils.valNull(cltItem.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true); if (Value != CurValue) SqlValues += ", CustomerBankAccountFK=" + Value;
            Value = Utils.valNull(Item.IsPreferred.ToString(CultureInfo.InvariantCulture), true); CurValue = Utils.valNull(cltItem.IsPreferred.ToString(CultureInfo.InvariantCulture), true); if (Value != CurValue) SqlValues += ", IsPreferred=" + Value;
            Value = Utils.valNull(Item.IsClosed.ToString(CultureInfo.InvariantCulture), true); CurValue = Utils.valNull(cltItem.IsClosed.ToString(CultureInfo.InvariantCulture), true); if (Value != CurValue) SqlValues += ", IsClosed=" + Value;
            Value = Utils.valNull(Item.UpdatedBy.ToString(), true); CurValue = Utils.valNull(cltItem.UpdatedBy.ToString(), true); if (Value != CurValue) SqlValues += ", UpdatedBy=" + Value;
            Value = Utils.valNull(Utils.ToDateString(Item.UpdatedOn)); CurValue = Utils.valNull(Utils.ToDateString(cltItem.UpdatedOn)); if (Value != CurValue) SqlValues += ", UpdatedOn=" + Value;
            Value = Utils.valNull(Item.IsDeleted.ToString(CultureInfo.InvariantCulture), true); CurValue = Utils.valNull(cltItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (Value != CurValue) SqlValues += ", IsDeleted=" + Value;

            // With no changed field there is nothing to send, and the caller gets null rather than
            // an empty list.
            if (SqlValues == "")
                return null;
            else
                return DTO.TaxRemittanceAccount(await Utils.K("TaxRemittanceAccount", SqlValues.Substring(2), SqlFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public static async Task<int> Delete(TaxRemittanceAccount Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, Utils.CrudAction.Delete);

            String SqlFilter = "", Value = "";

            // Called for its checks only: it throws when the row is gone, when SysRowVersion
            // differs or when the user check fails. The returned row is not used afterwards.
            TaxRemittanceAccount cltItem = await CRUD.GetForEdit(Item);
            Value = Item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(Value)) { Value = global::A.OTWB.B(1525); } SqlFilter += " AND EntryID=" + Value;

            // For EntryID 42 the filter " AND EntryID=42" becomes "EntryID=42" after Substring(5).
            return await Utils.M("TaxRemittanceAccount", SqlFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        private static async Task<TaxRemittanceAccount> GetForEdit(TaxRemittanceAccount Item)
        {
            List<TaxRemittanceAccount> items = await CRUD.TaxRemittanceAccount(Item.EntryID);
            // The row must be found exactly once by EntryID, otherwise every edit or delete is
            // refused.
            if (items == null || items.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            TaxRemittanceAccount curItem = items[0];
            // A differing SysRowVersion means the row changed after the caller read it, so the
            // write is rejected instead of overwriting that change.
            if (!(curItem.SysRowVersion == Item.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));

            // The extra checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ. A user changing their own row, or a row without a creator, passes straight
            // through.
            if (Item.UpdatedBy.HasValue && curItem.CreatedBy.HasValue && curItem.CreatedBy.Value != Item.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + Item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row found for the updating user ends the check and allows the edit.
                if (configs != null && configs.Count > 0) return curItem;

                // The creator is looked up using the current session's user and session IDs. The
                // session lookups fall back to a fixed default when a value is absent.
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + curItem.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // Only an active, undeleted creator leads to the query on both user IDs. An
                // inactive or deleted creator lets the edit through.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + Item.UpdatedBy.Value.ToString() + ", " + curItem.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // The edit is refused when that query returns no row, or when its first cell
                    // equals the fixed value that Create writes to IsDeleted.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return curItem;
        }

        public static async Task<List<TaxRemittanceAccount>> Top(int Limit)
        {
            // Limit is formatted with invariant culture and appended directly to the query text.
            return DTO.TaxRemittanceAccount(await Utils.V(global::A.OTWB.B(2888383) + Limit.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<TaxRemittanceAccount>> TaxRemittanceAccount(int EntryID)
        {
            // EntryID is bound as a SQL parameter. GetForEdit relies on this query returning
            // exactly one row.
            return DTO.TaxRemittanceAccount(await Utils.V("SELECT * FROM [dbo].[tbTaxRemittanceAccount] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        public static async Task<List<TaxRemittanceAccount>> TaxRemittanceAccount()
        {
            // No paging is chosen by the caller: ALL always gets an empty first argument with the
            // default page number and page size.
            return DTO.TaxRemittanceAccount(await Utils.V(ErpWeb.Services.Models.TaxRemittanceAccount.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
    }
}
