/*
 * Reads VehicleRegistration data and creates, edits and deletes CaseParty rows. Reads send SELECT
 * text, or ALL's text with extra text appended, to Utils.V and map the reader with
 * DTO.VehicleRegistration. The writes first await BusinessLogic.ValidateBeforePost with the
 * matching CrudAction, then build comma-led strings that are trimmed and passed to Utils.I, K or
 * M. Edit and Delete first await CRUD.Update(item). Edit compares the item with the object that
 * call returns and sends only the columns that differ.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Base CRUD Methods
        /// <summary>
        /// The id string goes through valNull with the flag true before it is put into the WHERE
        /// clause on tbVehicleRegistration.
        /// </summary>
        public static async Task<List<VehicleRegistration>> Details(string id)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM tbVehicleRegistration WHERE EntryID = " + ErpWeb.Services.MyCode.Utils.valNull(id, true));
            List<VehicleRegistration> dto = DTO.VehicleRegistration(dr);
            return dto;
        }
        /// <summary>
        /// Reads from the CaseParty table, while the rows are mapped as VehicleRegistration.
        /// </summary>
        public static async Task<List<VehicleRegistration>> VehicleRegistration(int id)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM CaseParty WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture));
            List<VehicleRegistration> dto = DTO.VehicleRegistration(dr);
            return dto;
        }
        /// <summary>
        /// EntryID must be an int or "null", which becomes IS NULL. StatusID must parse as a date
        /// under the current culture or be "null". StatusID is always quoted, so ("4","null") gives
        /// EntryID = 4 AND StatusID = 'null'.
        /// </summary>
        public static async Task<List<VehicleRegistration>> Details(string EntryID, string StatusID)
        {
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int ii))
            {
                throw new Exception("Error: Parameter EntryID is invalid");
            }
            if (StatusID.ToLower() != "null" && !DateTime.TryParse(StatusID, out DateTime dd))
            {
                throw new Exception("Error: Parameter StatusID is invalid");
            }
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM CaseParty WHERE EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : " = " + EntryID) + " AND StatusID = '" + StatusID + "'");
            List<VehicleRegistration> dto = DTO.VehicleRegistration(dr);
            return dto;
        }
        /// <summary>
        /// Only filterFox, param1 and param2 reach ALL.
        /// </summary>
        public static async Task<List<VehicleRegistration>> Create(int pageIndex, int pageSize, string filterFox, int param1, int param2)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Models.VehicleRegistration.ALL(filterFox, param1, param2));
            List<VehicleRegistration> dto = DTO.VehicleRegistration(dr);
            return dto;
        }
        public static async Task<List<VehicleRegistration>> Create(int pageIndex, int pageSize, string filterFox, string filterText, int filterId, int param1, int param2)
        {
            // filterText and filterId are appended with nothing in between. For example, " AND
            // CustomerFK=" followed by 9 yields " AND CustomerFK=9" after ALL's text.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Models.VehicleRegistration.ALL(filterFox, param1, param2) + "" + filterText + "" + filterId.ToString(CultureInfo.InvariantCulture));
            List<VehicleRegistration> dto = DTO.VehicleRegistration(dr);
            return dto;
        }
        public static async Task<List<VehicleRegistration>> Create(int pageIndex, int pageSize, string filterFox, int param1, int param2, string param3)
        {
            // param3 is rejected unless IsFilterCondition accepts it, and is then appended
            // directly after ALL's text.
            if (!IsFilterCondition(param3)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Models.VehicleRegistration.ALL(filterFox, param1, param2) + param3);
            List<VehicleRegistration> dto = DTO.VehicleRegistration(dr);
            return dto;
        }
        /// <summary>
        /// Create New
        /// </summary>
        public static async Task<List<CaseParty>> Create(CaseParty item)
        {
            // sql1 collects column names, defaultValues the values, sql2 the assignments, and
            // values the AND-joined criterion.
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string sql1 = "";
            string sql2 = "";
            string values = "";
            string defaultValues = "";

            string cPartyName = ErpWeb.Services.MyCode.Utils.valNull(item.PartyName);
            // PartyName is the only field placed in the criterion string.
            values = values + " AND PartyName = " + cPartyName;
            sql1 = sql1 + ", PartyName";
            defaultValues = defaultValues + ", " + cPartyName;
            sql2 = sql2 + ", PartyName = " + cPartyName;

            string cCustomerFK = ErpWeb.Services.MyCode.Utils.valNull(item.CustomerFK.ToString(), true);
            sql1 = sql1 + ", CustomerFK";
            defaultValues = defaultValues + ", " + cCustomerFK;
            sql2 = sql2 + ", CustomerFK = " + cCustomerFK;

            string cAddressLocationFK = ErpWeb.Services.MyCode.Utils.valNull(item.AddressLocationFK.ToString(), true);
            sql1 = sql1 + ", AddressLocationFK";
            defaultValues = defaultValues + ", " + cAddressLocationFK;
            sql2 = sql2 + ", AddressLocationFK = " + cAddressLocationFK;

            string cCreatedBy = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            sql1 = sql1 + ", CreatedBy";
            defaultValues = defaultValues + ", " + cCreatedBy;
            sql2 = sql2 + ", CreatedBy = " + cCreatedBy;

            string cCreatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            sql1 = sql1 + ", CreatedOn";
            defaultValues = defaultValues + ", " + cCreatedOn;
            sql2 = sql2 + ", CreatedOn = " + cCreatedOn;

            // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0.
            string cUpdatedBy = "null";
            sql1 = sql1 + ", UpdatedBy";
            defaultValues = defaultValues + ", " + cUpdatedBy;
            sql2 = sql2 + ", UpdatedBy = " + cUpdatedBy;

            string cUpdatedOn = "null";
            sql1 = sql1 + ", UpdatedOn";
            defaultValues = defaultValues + ", " + cUpdatedOn;
            sql2 = sql2 + ", UpdatedOn = " + cUpdatedOn;

            string cIsDeleted = "0";
            sql1 = sql1 + ", IsDeleted";
            defaultValues = defaultValues + ", " + cIsDeleted;
            sql2 = sql2 + ", IsDeleted = " + cIsDeleted;


            // Substring(2) strips the leading ", ". Substring(5) turns " AND PartyName = v" into
            // "PartyName = v".
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("CaseParty", sql1.Substring(2), defaultValues.Substring(2), sql2.Substring(2), values.Substring(5).Replace(" AND EntryID IS NULL", " AND EntryID IS NULL"));
            List<CaseParty> dto = DTO.CaseParty(dr);
            return dto;
        }
        public static async Task<List<CaseParty>> Edit(CaseParty item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string sql1 = "";
            string sql2 = "";

            // lastItem holds the object returned by CRUD.Update, and every later comparison is
            // between the item's value and this one.
            CaseParty currentItem = await CRUD.Update(item);
            CaseParty lastItem = currentItem;
            currentItem = null;

            string cEntryID = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // sql2 holds only EntryID and is passed to Utils.K alongside the changed columns.
            sql2 = sql2 + ", EntryID = " + cEntryID;
            string cPartyName = ErpWeb.Services.MyCode.Utils.valNull(item.PartyName);
            string lPartyName = ErpWeb.Services.MyCode.Utils.valNull(lastItem.PartyName);
            // Only differing columns are appended. CreatedBy and CreatedOn are never compared, so
            // this method cannot change them.
            if (cPartyName != lPartyName) sql1 = sql1 + ", PartyName = " + cPartyName;
            string cCustomerFK = ErpWeb.Services.MyCode.Utils.valNull(item.CustomerFK.ToString(), true);
            string lCustomerFK = ErpWeb.Services.MyCode.Utils.valNull(lastItem.CustomerFK.ToString(), true);
            if (cCustomerFK != lCustomerFK) sql1 = sql1 + ", CustomerFK = " + cCustomerFK;
            string cAddressLocationFK = ErpWeb.Services.MyCode.Utils.valNull(item.AddressLocationFK.ToString(), true);
            string lAddressLocationFK = ErpWeb.Services.MyCode.Utils.valNull(lastItem.AddressLocationFK.ToString(), true);
            if (cAddressLocationFK != lAddressLocationFK) sql1 = sql1 + ", AddressLocationFK = " + cAddressLocationFK;
            string cUpdatedBy = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            string lUpdatedBy = ErpWeb.Services.MyCode.Utils.valNull(lastItem.UpdatedBy.ToString(), true);
            if (cUpdatedBy != lUpdatedBy) sql1 = sql1 + ", UpdatedBy = " + cUpdatedBy;
            string cUpdatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
            string lUpdatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(lastItem.UpdatedOn));
            if (cUpdatedOn != lUpdatedOn) sql1 = sql1 + ", UpdatedOn = " + cUpdatedOn;
            string cIsDeleted = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string lIsDeleted = ErpWeb.Services.MyCode.Utils.valNull(lastItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (cIsDeleted != lIsDeleted) sql1 = sql1 + ", IsDeleted = " + cIsDeleted;

            // Null means no column differed and nothing was sent; callers must allow for it.
            if (sql1 == "") { return null; }
            // If only CustomerFK changed, sql1 ", CustomerFK = v" becomes "CustomerFK = v" and
            // sql2 becomes "EntryID = " plus the id.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("CaseParty", sql1.Substring(2), sql2.Substring(2).Replace(" AND EntryID IS NULL", " AND EntryID IS NULL"));
            List<CaseParty> dto = DTO.CaseParty(dr);
            return dto;
        }
        public static async Task<int> Delete(CaseParty item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string sql2 = "";

            // CRUD.Update is awaited before the delete is sent to Utils.M.
            CaseParty currentItem = await CRUD.Update(item);
            CaseParty lastItem = currentItem;
            currentItem = null;

            string EntryID = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = "null";
            }

            sql2 = sql2 + ", EntryID = " + EntryID;
            // The int from Utils.M is returned unchanged.
            int i = await ErpWeb.Services.MyCode.Utils.M("CaseParty", sql2.Substring(2).Replace(" AND EntryID IS NULL", " AND EntryID IS NULL"));
            return i;
        }
        #endregion


    }

}
