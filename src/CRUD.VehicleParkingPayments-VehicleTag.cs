/*
 * Reads VehicleParkingPayments rows in several shapes (all, by key, filtered and sorted, paged, by
 * one column) and adds or edits VehicleTag rows. Each read builds SQL text, passes it to Utils.V
 * and maps the reader with DTO.VehicleParkingPayments. Both writes run
 * BusinessLogic.ValidateBeforePost first. Edit also reloads and verifies the stored tag, then
 * sends only the changed fields. VehicleParkingPaymentsCheck reloads a payment by EntryID and
 * applies the row-version and cross-user checks before returning the stored record.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        private static async Task<VehicleParkingPayments> VehicleParkingPaymentsCheck(VehicleParkingPayments record)
        {
            List<VehicleParkingPayments> found = await CRUD.VehicleParkingPayments(record.EntryID);
            // Throws Tip.RecordNotFound unless exactly one row matches the key, so both zero and
            // duplicate rows are rejected.
            if (found == null || found.Count != 1) throw new Exception(Tip.RecordNotFound);
            VehicleParkingPayments existing = found[0];
            // Optimistic concurrency: a posted SysRowVersion that differs from the stored one
            // means the row changed since it was read, and Tip.RecordModifiedBySomeoneElse is
            // thrown.
            if (existing.SysRowVersion != record.SysRowVersion) throw new Exception(Tip.RecordModifiedBySomeoneElse);

            // The scope check applies only when the posted UpdatedBy and the stored CreatedBy are
            // both set and differ.
            if (record.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != record.UpdatedBy.Value)
            {
                // The session user and session ID come from GetSessionValue with "null" as the
                // default argument, and the stored creator's id is the EntryID being looked up.
                List<UserData> users = await DTO.UserData("exec UserData @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                    + ", @EntryID=" + existing.CreatedBy.Value.ToString()
                    + ", @IsActive=" + 1.ToString()
                    + ", @PageIndex=" + 1.ToString());
                // If the lookup gives no active, non-deleted user, no further check runs and the
                // stored record is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Asks dbo.SubUsers for a count over the updating and creating user ids; no
                    // rows, or a count of "0", throws Tip.HasSubUser.
                    DataTable table = await Utils.GetDTAsync("select count(*) c from dbo.SubUsers(" + record.UpdatedBy.Value.ToString() + ", " + existing.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception(Tip.HasSubUser);
                    }
                }
            }
            return existing;
        }

        /// <summary>获取数据列表.</summary>
        /// <returns>数据列表对象.</returns>
        public static async Task<List<VehicleParkingPayments>> VehicleParkingPayments()
        {
            // The filter is empty and the page arguments are the defaults, so every call returns
            // the same first window.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleParkingPayments.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.VehicleParkingPayments(reader);
        }

        public static async Task<List<VehicleParkingPayments>> VehicleParkingPayments(int entryID)
        {
            // entryID is an int rendered with invariant culture, so the concatenated text holds
            // only digits and an optional minus sign.
            SqlDataReader reader = await Utils.V("select * from vw1_VehicleParkingPayments where EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));

            return DTO.VehicleParkingPayments(reader);
        }

        public static async Task<List<VehicleParkingPayments>> VehicleParkingPayments(string where, string orderBy)
        {
            // Only orderBy is screened by IsFilterCondition. where is appended verbatim right
            // after the view name, so it must begin with a space, for example " where EntryID=5".
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V("select * from vw1_VehicleParkingPayments" + where + " order by " + orderBy);

            return DTO.VehicleParkingPayments(reader);
        }

        public static async Task<List<VehicleParkingPayments>> VehicleParkingPayments(string filter, int page, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleParkingPayments.ALL(filter, page, pageSize));

            return DTO.VehicleParkingPayments(reader);
        }

        public static async Task<List<VehicleParkingPayments>> VehicleParkingPayments(string filter, string fieldName, int fieldValue, int page, int pageSize)
        {
            // fieldName must pass IsColumnName or an ArgumentException naming the parameter is
            // thrown; for example, "VehicleFK" and 7 append " where VehicleFK=7" to the paged
            // query.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleParkingPayments.ALL(filter, page, pageSize) + " where " + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.VehicleParkingPayments(reader);
        }

        public static async Task<List<VehicleParkingPayments>> VehicleParkingPayments(string filter, int page, int pageSize, string suffix)
        {
            // suffix is appended verbatim after the paged query once IsFilterCondition accepts it.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleParkingPayments.ALL(filter, page, pageSize) + suffix);

            return DTO.VehicleParkingPayments(reader);
        }

        /// <summary>添加</summary>
        /// <param name="record">记录数据对象.</param>
        public static async Task<List<VehicleTag>> Add(VehicleTag record)
        {
            // Validation runs before any SQL is built, so a rejection stops the insert.
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Create);

            string columns = "";
            string uniqueCheck = "";
            string value = "";
            string values = "";
            string assignments = "";

             // Same parallel-list pattern as the fee insert: each field feeds values, columns and
             // assignments with a leading ", ". Only NfcCardFK also joins uniqueCheck, so the
             // tag's card is the match condition.
             value = Utils.valNull(record.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
             values += ", " + value; columns += ", VehicleFK"; assignments += ", VehicleFK=" + value;
             value = Utils.valNull(record.NfcCardFK.ToString(CultureInfo.InvariantCulture), true);
             uniqueCheck += " and NfcCardFK=" + value; values += ", " + value; columns += ", NfcCardFK"; assignments += ", NfcCardFK=" + value;
             value = Utils.valNull(record.CreatedBy.ToString(), true);
             values += ", " + value; columns += ", CreatedBy"; assignments += ", CreatedBy=" + value;
             value = Utils.valNull(Utils.ToDateString(record.CreatedOn));
             values += ", " + value; columns += ", CreatedOn"; assignments += ", CreatedOn=" + value;
             // UpdatedBy and UpdatedOn are sent as null and IsDeleted as 0, regardless of the
             // record.
             value = "null";
             values += ", " + value; columns += ", UpdatedBy"; assignments += ", UpdatedBy=" + value;
             value = "null";
             values += ", " + value; columns += ", UpdatedOn"; assignments += ", UpdatedOn=" + value;
             value = "0";
             values += ", " + value; columns += ", IsDeleted"; assignments += ", IsDeleted=" + value;

            // Substring(2) drops each leading ", ", and Substring(5) drops the leading " and " of
            // uniqueCheck; for example, NfcCardFK 12 gives " and NfcCardFK=12" and then
            // "NfcCardFK=12".
            SqlDataReader reader = await Utils.I("VehicleTag", columns.Substring(2), values.Substring(2), assignments.Substring(2), uniqueCheck.Substring(5).Replace(",", "] and ["));

            return DTO.VehicleTag(reader);
        }

        /// <summary>修改.</summary>
        /// <param name="record">记录数据对象.</param>
        public static async Task<List<VehicleTag>> Edit(VehicleTag record)
        {
            // Validation as an edit runs first, then VerifyVehicleTag reloads the stored tag;
            // either can throw and stop the save.
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Edit);

            string changes = "";
            string where = "";
            string newValue = "";
            string oldValue = "";

             VehicleTag existing = await CRUD.VerifyVehicleTag(record);
             newValue = Utils.valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true);
             where += " and EntryID=" + newValue;
             // Each field is formatted the same way on both sides and added to changes only when
             // the text differs.
             newValue = Utils.valNull(record.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
             oldValue = Utils.valNull(existing.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
             if (newValue != oldValue) changes += ", VehicleFK=" + newValue;
             newValue = Utils.valNull(record.NfcCardFK.ToString(CultureInfo.InvariantCulture), true);
             oldValue = Utils.valNull(existing.NfcCardFK.ToString(CultureInfo.InvariantCulture), true);
             if (newValue != oldValue) changes += ", NfcCardFK=" + newValue;
             newValue = Utils.valNull(record.UpdatedBy.ToString(), true);
             oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
             if (newValue != oldValue) changes += ", UpdatedBy=" + newValue;
             newValue = Utils.valNull(Utils.ToDateString(record.UpdatedOn));
             oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
             if (newValue != oldValue) changes += ", UpdatedOn=" + newValue;
             newValue = Utils.valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
             oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
             if (newValue != oldValue) changes += ", IsDeleted=" + newValue;

            // Returns null without calling the database when nothing changed; otherwise the
            // leading ", " and " and " are stripped before the call.
            return changes == "" ? null : DTO.VehicleTag(await Utils.K("VehicleTag", changes.Substring(2), where.Substring(5).Replace(",", "] and [")));
        }
    }
}
