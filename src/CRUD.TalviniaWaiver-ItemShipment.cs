/*
 * Reads, creates, updates and deletes ItemShipment rows in [tms].[ItemShipment], and pages
 * TalviniaWaiver rows with an extra filter. Writes first go through
 * BusinessLogic.ValidateBeforePost. Update and delete then call GetExistingEntityAsync, which
 * loads the stored row through ItemShipment(int), checks the row version and runs the cross-user
 * authorization queries, throwing on any failure. Create and update build comma-separated column,
 * value and assignment strings whose leading separators are cut off just before Utils.I or Utils.K
 * receives them, and update sends only fields whose formatted value changed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async System.Threading.Tasks.Task<List<TalviniaWaiver>> GetTalviniaWaiversAsync(string coreLogic, int buEntryID, int recPerPage = 25
            , string additionalSql = "")
        {
            // additionalSql is appended right after the generated paging query, and only once
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(additionalSql)) throw new Exception("Invalid filter");
            var sqlReader = await Utils.V(Models.TalviniaWaiver.ALL(coreLogic, buEntryID, recPerPage) + additionalSql);
            var list = DTO.TalviniaWaiver(sqlReader);
            return list;
        }

        public async System.Threading.Tasks.Task<List<ItemShipment>> CreateAsync(ItemShipment itemShipment)
        {
            await BusinessLogic.ValidateBeforePost(itemShipment, Utils.CrudAction.Create);
            #region gorilla
            // comma holds column names and values the matching values in the same order, setParams
            // holds name=value pairs and where the key condition; every piece starts with ", " or
            // " and " so that one leading separator can be cut off at the end.
            var comma = "";
            var where = "";
            var parameters = "";
            var values = "";
            var setParams = "";
            #region shipmentFK
            parameters = Utils.valNull(itemShipment.ShipmentFK.ToString(CultureInfo.InvariantCulture), true);
            where += @" and ShipmentFK = " + parameters;
            comma += @", ShipmentFK";
            values += @", " + parameters;
            setParams += @", ShipmentFK=" + parameters;
            #endregion shipmentFK
            #region shipmentItemsFK
            parameters = Utils.valNull(itemShipment.ShipmentItemsFK.ToString(CultureInfo.InvariantCulture), true);
            where += @" and ShipmentItemsFK = " + parameters;
            comma += @", ShipmentItemsFK";
            values += @", " + parameters;
            setParams += @", ShipmentItemsFK=" + parameters;
            #endregion shipmentItemsFK
            #region CifValue
            // A null CifValue reaches valNull as an empty string instead of causing ToString to be
            // called on null.
            parameters = Utils.valNull(itemShipment.CifValue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            comma += @", CifValue";
            values += @", " + parameters;
            setParams += @", CifValue=" + parameters;
            #endregion CifValue
            #region currencyFK
            parameters = Utils.valNull(itemShipment.CurrencyFK.ToString(), true);
            comma += @", currencyFK";
            values += @", " + parameters;
            setParams += @", CurrencyFK=" + parameters;
            #endregion currencyFK
            #region CreatedBy
            parameters = Utils.valNull(itemShipment.CreatedBy.ToString(), true);
            comma += @", CreatedBy";
            values += @", " + parameters;
            setParams += @", CreatedBy=" + parameters;
            #endregion CreatedBy
            #region CreatedOn
            parameters = Utils.valNull(Utils.ToDateString(itemShipment.CreatedOn));
            comma += @", CreatedOn";
            values += @", " + parameters;
            setParams += @", CreatedOn=" + parameters;
            #endregion CreatedOn
            #region UpdatedBy
            // UpdatedBy and UpdatedOn are forced to NULL and IsDeleted to 0 on creation, whatever
            // the incoming object holds.
            parameters = "NULL";
            comma += @", UpdatedBy";
            values += @", " + parameters;
            setParams += @", UpdatedBy=" + parameters;
            #endregion UpdatedBy
            #region UpdatedOn
            parameters = "NULL";
            comma += @", UpdatedOn";
            values += @", " + parameters;
            setParams += @", UpdatedOn=" + parameters;
            #endregion UpdatedOn
            #region IsDeleted
            parameters = "0";
            comma += @", IsDeleted";
            values += @", " + parameters;
            setParams += @", IsDeleted=" + parameters;
            #endregion IsDeleted
            #endregion gorilla

            // Substring(2) strips the leading ", " of each list and Substring(5) the leading " and
            // " of where, so the condition begins at ShipmentFK.
            var sqlReader = await Utils.I("[tms].[ItemShipment]", comma.Substring(2), values.Substring(2)
                , setParams.Substring(2)
                , where.Substring(5).Replace(" and", "")
            );
            var list = DTO.ItemShipment(sqlReader);

            return list;
        }
        public async System.Threading.Tasks.Task<List<ItemShipment>> UpdateAsync(ItemShipment itemShipment)
        {
            await BusinessLogic.ValidateBeforePost(itemShipment, Utils.CrudAction.Edit);
            #region gorilla
            // ColumnFromTable holds the stored value and ColumnFromBER the incoming one; both are
            // formatted the same way, so a plain string comparison detects a change.
            string ColumnValue = "", ColumnFromTable = "", ColumnFromBER = "";
            string join = "", parameters = "";

            /// provjera 1 - record postoji u tabeli
            var existingEntity = await GetExistingEntityAsync(itemShipment);

            #region setUpdateParams
            // existingEntity, loaded and checked by GetExistingEntityAsync above, is the baseline
            // for every comparison below; that call throws before any SQL is built if a check
            // fails.
            ColumnValue = Utils.valNull((itemShipment.EntryID.ToString(CultureInfo.InvariantCulture)), true);
            join += @" and EntryID = "+ ColumnValue;

            ColumnFromTable = Utils.valNull(existingEntity.ShipmentFK.ToString(CultureInfo.InvariantCulture), true);
            ColumnFromBER = Utils.valNull(itemShipment.ShipmentFK.ToString(CultureInfo.InvariantCulture), true);
            // Only fields whose formatted values differ are appended. CreatedBy and CreatedOn are
            // never compared, so they cannot change here.
            if (ColumnFromTable != ColumnFromBER) parameters += @", ShipmentFK=" + ColumnFromBER;

            ColumnFromTable = Utils.valNull(existingEntity.ShipmentItemsFK.ToString(CultureInfo.InvariantCulture), true);
            ColumnFromBER = Utils.valNull(itemShipment.ShipmentItemsFK.ToString(CultureInfo.InvariantCulture), true);
            if (ColumnFromTable != ColumnFromBER) parameters += @", ShipmentItemsFK=" + ColumnFromBER;

            ColumnFromTable = Utils.valNull(existingEntity.CifValue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            ColumnFromBER = Utils.valNull(itemShipment.CifValue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (ColumnFromTable != ColumnFromBER) parameters += @", CifValue=" + ColumnFromBER;

            ColumnFromTable = Utils.valNull(existingEntity.CurrencyFK.ToString(), true);
            ColumnFromBER = Utils.valNull(itemShipment.CurrencyFK.ToString(), true);
            if (ColumnFromTable != ColumnFromBER) parameters += @", CurrencyFK=" + ColumnFromBER;

            ColumnFromTable = Utils.valNull(existingEntity.UpdatedBy.ToString(), true);
            ColumnFromBER = Utils.valNull(itemShipment.UpdatedBy.ToString(), true);
            if (ColumnFromTable != ColumnFromBER) parameters += @", UpdatedBy=" + ColumnFromBER;

            ColumnFromTable = Utils.valNull(Utils.ToDateString(existingEntity.UpdatedOn));
            ColumnFromBER = Utils.valNull(Utils.ToDateString(itemShipment.UpdatedOn));
            if (ColumnFromTable != ColumnFromBER) parameters += @", UpdatedOn=" + ColumnFromBER;


            ColumnFromTable = Utils.valNull(existingEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ColumnFromBER = Utils.valNull(itemShipment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ColumnFromTable != ColumnFromBER) parameters += @", IsDeleted=" + ColumnFromBER;

            #endregion setUpdateParams
            // With nothing changed the method returns null rather than an empty list, and no write
            // is issued.
            if (parameters == "") return null;

            // join holds a single condition, so Substring(5) removes its " and " and leaves a
            // condition starting at EntryID, with nothing left for Replace to remove.
            var sqlReader = await Utils.K("[tms].[ItemShipment]", parameters.Substring(2)
                , join.Substring(5).Replace(" and", "")
            );
            var list = DTO.ItemShipment(sqlReader);

            #endregion gorilla

            return list;
        }
        public async System.Threading.Tasks.Task<int> DeleteAsync(ItemShipment itemShipment)
        {
            await BusinessLogic.ValidateBeforePost(itemShipment, Utils.CrudAction.Delete);
            #region gorilla
            var ColumnValue = "";

            /// provjera 1 - record postoji u tabeli
            var existingEntity = await GetExistingEntityAsync(itemShipment);

            #region delieteParams
            // GetExistingEntityAsync above runs only for its checks: a missing row, a changed row
            // version or a refused cross-user edit throws before the delete is reached.
            ColumnValue = itemShipment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ColumnValue)) ColumnValue = "NULL";
            var where = " and EntryID = " + ColumnValue;

            #endregion deleteParams

            #endregion gorilla
            return await Utils.M("[tms].[ItemShipment]" , where.Substring(5).Replace(" and", ""));

        }
        public static async System.Threading.Tasks.Task<List<ItemShipment>> ItemShipment()
        {
            
            // Uses an empty search and the Utils default page number and size.
            var sqlReader = await Utils.V(Models.ItemShipment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var list = DTO.ItemShipment(sqlReader);

            return list;
        }

        public static async System.Threading.Tasks.Task<List<ItemShipment>> ItemShipment(int entryID)
        {
            // entryID is an int formatted with the invariant culture, so only digits and an
            // optional minus sign enter the query text.
            var sqlReader = await Utils.V("SELECT * FROM [tms].[ItemShipment] WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            var list = DTO.ItemShipment(sqlReader);

            return list;
        }

        /// <summary>
        /// Shared guard for UpdateAsync and DeleteAsync. It requires exactly one stored row with
        /// the same SysRowVersion as the incoming object, applies the organization and user checks
        /// below when the editor differs from the creator, and returns the stored row on success.
        /// </summary>
        private static async System.Threading.Tasks.Task<ItemShipment> GetExistingEntityAsync(ItemShipment itemShipment)
        {
            var records = await ItemShipment(itemShipment.EntryID);
            if (!(records != null && records.Count == 1)) throw new Exception ("Row does not exist.");
            var existingEntity = records[0];

            /// provjera 2 - row version se slaze, da niko nije update-ovao u medjuvremenu
            if (!(existingEntity.SysRowVersion == itemShipment.SysRowVersion)) throw new Exception("Red podataka je mijenjan. Molimo vas osvježite trenutnu stranicu i pokušajte ponovo.");

            /// provjera 3 - korisnik koji mijenja nije kreirao zapis, provjera tenant to tenant
            if (itemShipment.UpdatedBy.HasValue && existingEntity.CreatedBy.HasValue && existingEntity.CreatedBy.Value != itemShipment.UpdatedBy.Value)
            {
                // These checks run only when UpdatedBy and CreatedBy are both set and differ. If
                // the updating business user resolves to any organization row, the method returns
                // at once and skips the rest.
                var buOrgEntity = await DTO.Config("select Org.EntryID from sec.BusinessUsers BU join org.Organization Org on BU.OrganizationFK = Org.EntryID WHERE BU.EntryID =" + itemShipment.UpdatedBy.Value.ToString() + " ");
                if (buOrgEntity != null && buOrgEntity.Count > 0) return existingEntity;

                var core_organizationFK = await DTO.UserData("EXEC core.pUserDataGet&USN=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    "&SID=" + Utils.GetSessionValue(Sessions.SessionID, "") +
                    "&BFE=" + existingEntity.CreatedBy.Value.ToString() +
                    "&jsi=" + 1.ToString() + "&jtStartIndex=" + 1.ToString());
                // The final authorization query runs only when the creator's user data row exists,
                // is active and is not deleted; otherwise the stored row is returned without it.
                if (core_organizationFK != null && core_organizationFK.Count > 0 && core_organizationFK[0].IsActive && !core_organizationFK[0].IsDeleted)
                {
                    var auditUser = await Utils.GetDTAsync("pur_isFM&UBFE=" + itemShipment.UpdatedBy.Value.ToString() +
                                    "&BFE=" + existingEntity.CreatedBy.Value.ToString() + "&sysOrganizationFK=");
                    // No row, or a first cell rendered as "False", throws; any other value allows
                    // the edit.
                    if (auditUser == null || auditUser.Rows.Count == 0 || auditUser.Rows[0][0].ToString() == "False")
                    {
                        throw new Exception("Not authorized. Tenant to Tenant operation not allowed ...");
                    }
                }
            }

            return existingEntity;
        }

    }
}
