/*
 * Reads pickup requests and inserts, updates or deletes their pickup schedules. The read methods
 * build query text, either a call to ErpWebCheck.PickupRequest_GetAll or the PickupRequest.ALL
 * text with extra conditions, run it through Utils.V and map the reader with DTO.PickupRequest.
 * The write methods validate with BusinessLogic.ValidateBeforePost and assemble SQL fragments that
 * begin with ", " or " and ". They trim that prefix before calling Utils.I, Utils.K or Utils.M on
 * ErpWebCheck.PickupRequestSchedule. Update and delete first load the stored schedule through
 * PickupSelectSingleData.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// read, save new or update db data
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// get request pickup
        /// </summary>
        /// <param name="Id"> single id</param>
        /// <param name="date"> sigle pickup date</param>
        /// <returns></returns>
        public async Task<List<PickupRequest>> getRequestPickup(string Id, string date)
        {
            // Either argument may be the literal "null" in any case, which reaches the procedure
            // as the SQL NULL keyword. Otherwise Id must parse as an int and date as a DateTime,
            // so "abc" in either throws before any query runs.
            if (Id.ToLower() != "null" && !int.TryParse(Id, out _))
                throw new Exception("Id not valid");

            if (date.ToLower() != "null" && !DateTime.TryParse(date, out _))
                throw new Exception("Date not valid");

            // Id goes in unquoted because it has been checked to be numeric or "null"; the date
            // goes through SingleQuotesExceptNull.
            string q = "Execute ErpWebCheck.PickupRequest_GetAll " + Id + ", " + MyCode.Utils.SingleQuotesExceptNull(date);

            var rdr = await ErpWeb.Services.MyCode.Utils.V(q);
            return DTO.PickupRequest(rdr);
        }

        /// <summary>
        /// method for used to display pickup details based on perimeter provided
        /// </summary>
        /// <param name="type"></param>
        /// <param name="EntryID"></param>
        /// <param name="senderFK"></param>
        /// <returns></returns>
        public async Task<List<PickupRequest>> getRequestPickup_V1(string type, int EntryID, int senderFK)
        {
            // type, EntryID and senderFK are handed to PickupRequest.ALL, and no further condition
            // is added.
            var rdr = await ErpWeb.Services.MyCode.Utils.V(PickupRequest.ALL(type, EntryID, senderFK));
            return DTO.PickupRequest(rdr);
        }

        /// <summary>
        /// method for used to display pickup details based on perimeter provided
        /// </summary>
        /// <param name="type"></param>
        /// <param name="supplierWarehouseAddressId"></param>
        /// <param name="pickupType"></param>
        /// <param name="EntryID"></param>
        /// <param name="accountID"></param>
        /// <returns></returns>
        public async Task<List<PickupRequest>> getRequestPickup_V1(string type, string supplierWarehouseAddressId, int pickupType, int EntryID, int accountID)
        {
            // A null supplierWarehouseAddressId becomes an empty string. The value is lower-cased
            // with the invariant culture, its single quotes are doubled, and it is compared with
            // the lower-cased SupplierWarehouseAddressId read from the AdditionalField JSON. The
            // appended text refers to alias a, so it depends on the query PickupRequest.ALL
            // returns.
            var rdr = await ErpWeb.Services.MyCode.Utils.V(PickupRequest.ALL(type, EntryID, accountID) +
                " and LOWER(JSON_VALUE(AdditionalField, '$.SupplierWarehouseAddressId')) = '" + (supplierWarehouseAddressId ?? "").ToLowerInvariant().Replace("'", "''") +
                "' and a.PickupType = " + pickupType.ToString(CultureInfo.InvariantCulture));
            return DTO.PickupRequest(rdr);
        }

        /// <summary>
        /// method for used to display pickup details based on perimeter provided
        /// </summary>
        /// <param name="type"></param>
        /// <param name="EntryID"></param>
        /// <param name="accountID"></param>
        /// <param name="condition">additional where condition</param>
        /// <returns></returns>
        public async Task<List<PickupRequest>> getRequestPickup_V1(string type, int EntryID, int accountID, string condition)
        {
            // The caller's condition is appended straight after the ALL text, so it must pass
            // IsFilterCondition or the method throws "Invalid filter".
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var rdr = await ErpWeb.Services.MyCode.Utils.V(PickupRequest.ALL(type, EntryID, accountID) + condition);
            return DTO.PickupRequest(rdr);
        }

        public async Task<List<PickupRequestSchedule>> PickupInsert(PickupRequestSchedule Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, MyCode.Utils.CrudAction.Create);

            // Each column adds to col, values and param in the same order: the name, the bare
            // value, and a "name=value" pair. Only PickupRequestFK also adds to the colWhere
            // filter.
            string col = "";
            string colWhere = "";
            string val = "";
            string values = "";
            string param = "";

            val = MyCode.Utils.valNull(Data.PickupRequestFK.ToString(CultureInfo.InvariantCulture), true);
            colWhere += " and PickupRequestFK=" + val;
            values += ", " + val;
            col += ", PickupRequestFK";
            param += ", PickupRequestFK=" + val;

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Data.PickupDate));
            values += ", " + val;
            col += ", PickupDate";
            param += ", PickupDate=" + val;

            val = MyCode.Utils.valNull(Data.PickupScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            values += ", " + val;
            col += ", PickupScheduleFK";
            param += ", PickupScheduleFK=" + val;

            val = MyCode.Utils.valNull(Data.SenderFK.ToString(CultureInfo.InvariantCulture), true);
            values += ", " + val;
            col += ", SenderFK";
            param += ", SenderFK=" + val;

            val = MyCode.Utils.valNull(Data.CreatedBy.ToString(), true);
            values += ", " + val;
            col += ", CreatedBy";
            param += ", CreatedBy=" + val;

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Data.CreatedOn));
            values += ", " + val;
            col += ", CreatedOn";
            param += ", CreatedOn=" + val;

            // UpdatedBy and UpdatedOn are always inserted as null, regardless of Data.
            val = "null";
            values += ", " + val;
            col += ", UpdatedBy";
            param += ", UpdatedBy=" + val;

            val = "null";
            values += ", " + val;
            col += ", UpdatedOn";
            param += ", UpdatedOn=" + val;

            val = MyCode.Utils.valNull(Data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            values += ", " + val;
            col += ", IsDeleted";
            param += ", IsDeleted=" + val;

            // Substring(2) cuts the leading ", " from the lists and Substring(5) cuts the leading
            // " and " from the filter, leaving "PickupRequestFK=" plus the value. Backticks are
            // then removed from the filter.
            var rdr = await ErpWeb.Services.MyCode.Utils.I("ErpWebCheck.PickupRequestSchedule", col.Substring(2), values.Substring(2), param.Substring(2), colWhere.Substring(5).Replace("`", ""));

            return DTO.PickupRequestSchedule(rdr);
        }

        /// <summary>
        /// update pickup
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public async Task<List<PickupRequestSchedule>> PickupUpdate(PickupRequestSchedule Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, MyCode.Utils.CrudAction.Edit);

            string qry = "";
            string colWhere = "";

            PickupRequestSchedule dataBeforeUpdate = await PickupSelectSingleData(Data);

            // Despite its name, dataAfterUpdate holds the stored row as it was before this update.
            // Every incoming field is compared with it.
            PickupRequestSchedule dataAfterUpdate = dataBeforeUpdate;
            dataBeforeUpdate = null;

            string vAft = MyCode.Utils.valNull(Data.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // EntryID only selects the row through colWhere and is never part of the SET list.
            colWhere += " and EntryID=" + vAft;

            vAft = MyCode.Utils.valNull(Data.PickupRequestFK.ToString(CultureInfo.InvariantCulture), true);

            String vBefore = MyCode.Utils.valNull(dataAfterUpdate.PickupRequestFK.ToString(CultureInfo.InvariantCulture), true);

            // A column joins the SET list only when its formatted incoming value differs from the
            // stored one. CreatedBy and CreatedOn are never compared, so an update cannot change
            // them.
            if (vAft != vBefore)
                qry += ", PickupRequestFK=" + vAft;

            vAft = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Data.PickupDate));

            vBefore = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dataAfterUpdate.PickupDate));

            if (vAft != vBefore)
                qry += ", PickupDate=" + vAft;

            vAft = MyCode.Utils.valNull(Data.PickupScheduleFK.ToString(CultureInfo.InvariantCulture), true);

            vBefore = MyCode.Utils.valNull(dataAfterUpdate.PickupScheduleFK.ToString(CultureInfo.InvariantCulture), true);

            if (vAft != vBefore)
                qry += ", PickupScheduleFK=" + vAft;

            vAft = MyCode.Utils.valNull(Data.SenderFK.ToString(CultureInfo.InvariantCulture), true);

            vBefore = MyCode.Utils.valNull(dataAfterUpdate.SenderFK.ToString(CultureInfo.InvariantCulture), true);

            if (vAft != vBefore)
                qry += ", SenderFK=" + vAft;

            vAft = MyCode.Utils.valNull(Data.UpdatedBy.ToString(), true);

            vBefore = MyCode.Utils.valNull(dataAfterUpdate.UpdatedBy.ToString(), true);

            if (vAft != vBefore)
                qry += ", UpdatedBy=" + vAft;

            vAft = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Data.UpdatedOn));

            vBefore = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dataAfterUpdate.UpdatedOn));

            if (vAft != vBefore)
                qry += ", UpdatedOn=" + vAft;

            vAft = MyCode.Utils.valNull(Data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            vBefore = MyCode.Utils.valNull(dataAfterUpdate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (vAft != vBefore)
                qry += ", IsDeleted=" + vAft;

            // With no differences the method returns null and never calls Utils.K.
            if (qry == "") return null;
            var rdr = await ErpWeb.Services.MyCode.Utils.K("ErpWebCheck.PickupRequestSchedule", qry.Substring(2), colWhere.Substring(5).Replace("`", ""));

            return DTO.PickupRequestSchedule(rdr);
        }

        /// <summary>
        /// pickup delete
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public async Task<int> PickupDelete(PickupRequestSchedule Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, MyCode.Utils.CrudAction.Delete);

            // The row is loaded so that PickupSelectSingleData can refuse a missing, duplicated or
            // changed row before the delete. The result itself is then dropped.
            PickupRequestSchedule dataBeforeDelete = await PickupSelectSingleData(Data);

            dataBeforeDelete = null;

            string entryID = Data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) entryID = "null";

            string colWhere = " and EntryID=" + entryID;

            // Utils.M gets the filter without its leading " and ", for example "EntryID=5". Its
            // integer result is returned unchanged.
            int retVal = await MyCode.Utils.M("ErpWebCheck.PickupRequestSchedule", colWhere.Substring(5).Replace("`", ""));
            return retVal;

        }
    }

    public partial class CRUD
    {
        /// <summary>
        /// The stored PickupRequestSchedule that item changes: it must still be there once, and unchanged since item was read
        /// (the row-version check of the other CRUD checks).
        /// </summary>
        private static async System.Threading.Tasks.Task<PickupRequestSchedule> PickupSelectSingleData(PickupRequestSchedule item)
        {
            // Loads by item.EntryID through CRUD.PickupRequestSchedule. Zero rows and several rows
            // both throw, so callers never act on an arbitrary row.
            System.Collections.Generic.List<PickupRequestSchedule> rows = await CRUD.PickupRequestSchedule(item.EntryID);
            if (rows == null || rows.Count != 1)
                throw new System.Exception(global::A.OTWB.B(1492669));
            PickupRequestSchedule row = rows[0];
            // Only equality of the two version values is tested; the values themselves are not
            // interpreted.
            if (row.SysRowVersion != item.SysRowVersion)
                throw new System.Exception(global::A.OTWB.B(1492740));
            return row;
        }
    }
}
