/*
 * Reads BilledVehicleItemSchedule rows through several overloads, and updates or deletes a single
 * row. Post and Delete both validate with BusinessLogic.ValidateBeforePost and then call Undo.
 * Undo fetches stored rows through the int overload and throws unless exactly one comes back with
 * the caller's SysRowVersion and the permission checks pass. Post sends only the changed fields to
 * Utils.K, and Delete sends a single EntryID condition to Utils.M. Every read maps the reader from
 * Utils.V through DTO.BilledVehicleItemSchedule.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // CRUD for BillingEntryDetail_tbl
    public partial class CRUD
    {
        // Get a list of BillingEntryDetail_tbl
        public static async Task<List<BilledVehicleItemSchedule>> BilledVehicleItemSchedule()
        {
            // Uses an empty first argument with Utils' default page number and page size.
            var dr = await Utils.V(ErpWeb.Services.Models.BilledVehicleItemSchedule.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.BilledVehicleItemSchedule(dr);
        }

        // Get a list of BillingEntryDetail_tbl With FK
        public static async Task<List<BilledVehicleItemSchedule>> BilledVehicleItemSchedule(int FK)
        {
            // FK is matched against the BilledVehicleFK column and formatted invariantly.
            var dr = await Utils.V("SELECT * FROM BilledVehicleItemSchedule where BilledVehicleFK=" + FK.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.BilledVehicleItemSchedule(dr);
        }

        // Search a list of BillingEntryDetail_tbl
        public static async Task<List<BilledVehicleItemSchedule>> BilledVehicleItemSchedule(string page, int skip, int take)
        {
            // page is passed as ALL's first argument, and skip and take as its paging values.
            var dr = await Utils.V(ErpWeb.Services.Models.BilledVehicleItemSchedule.ALL(page, skip, take));
            return DTO.BilledVehicleItemSchedule(dr);
        }
        public static async Task<List<BilledVehicleItemSchedule>> BilledVehicleItemSchedule(string customerId, string vendorId, string billId, string billDetailId)
        {
            // Each argument must be "null" in any letter case or parse as an int. Otherwise the
            // method throws a "Parameter error" that does not say which argument failed.
            if (customerId.ToLower() != "null" && !int.TryParse(customerId, out _))
            {
                throw new Exception("Parameter error");
            }

            if (vendorId.ToLower() != "null" && !int.TryParse(vendorId, out _))
            {
                throw new Exception("Parameter error");
            }

            if (billId.ToLower() != "null" && !int.TryParse(billId, out _))
            {
                throw new Exception("Parameter error");
            }

            if (billDetailId.ToLower() != "null" && !int.TryParse(billDetailId, out _))
            {
                throw new Exception("Parameter error");
            }

            // customerId filters CompanyFK, vendorId filters VendorFK, billId filters
            // BilledVehicleFK and billDetailId filters BilledVehicleItemFK. A "null" argument
            // produces IS NULL, and a number produces "=n". For example, billId "8" adds
            // BilledVehicleFK=8.
            var dr = await Utils.V(
                "[GET].BilledVehicleItemSchedule where " +
                "CompanyFK"+ (customerId.ToLower() == "null" ? " IS NULL" : "="+ customerId) + "and " +
                "VendorFK" + (vendorId.ToLower() == "null" ? " IS NULL" : "=" + vendorId) + "and " +
                "BilledVehicleFK" + (billId.ToLower() == "null" ? " IS NULL" : "=" + billId) + "and " +
                "BilledVehicleItemFK" + (billDetailId.ToLower() == "null" ? " IS NULL" : "=" + billDetailId) );
            return DTO.BilledVehicleItemSchedule(dr);
        }

        public static async Task<List<BilledVehicleItemSchedule>> BilledVehicleItemSchedule(string page, string where, int BilledVehicleFK,
            int skip, int take)
        {

            // where is inserted after a single space and followed by " and BilledVehicleFK=...",
            // so it must end in a condition that the added "and" can join.
            var dr = await Utils.V(ErpWeb.Services.Models.BilledVehicleItemSchedule.ALL(page, skip, take) + " " + where +
                " and BilledVehicleFK=" + BilledVehicleFK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BilledVehicleItemSchedule(dr);
        }


        // Post a BillingEntryDetail_tbl
        public static async Task<List<BilledVehicleItemSchedule>> Post(BilledVehicleItemSchedule  Entity)
        {
            // Validates as an Edit. Post only changes an existing row and returns null when no
            // field differs.
            await BusinessLogic.ValidateBeforePost(Entity, Utils.CrudAction.Edit);

            string SQL;
            SQL = "";
            string where;
            where = "";
            string newValue;
            newValue = "";
            string oldValue;
            oldValue = "";
            // Undo's checks must pass before any comparison, and the row it returns supplies every
            // old value.
            var dto = await CRUD.Undo(Entity);

            newValue = Utils.valNull((Entity.EntryID).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where = where + " and EntryID=" + newValue;

            newValue = Utils.valNull((Entity.BilledVehicleFK).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull((dto.BilledVehicleFK).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) SQL = SQL + ", BilledVehicleFK=" + newValue;

            newValue = Utils.valNull((Entity.BilledVehicleItemFK).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull((dto.BilledVehicleItemFK).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) SQL = SQL + ", BilledVehicleItemFK=" + newValue;

            // A null Amount becomes "" before valNull, so two null amounts compare equal and
            // produce no assignment.
            newValue = Utils.valNull((Entity.Amount)?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull((dto.Amount)?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue) SQL = SQL + ", Amount=" + newValue;

            newValue = Utils.valNull((Entity.BillYear).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull((dto.BillYear).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) SQL = SQL + ", BillYear=" + newValue;

            newValue = Utils.valNull((Entity.BillMonth).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull((dto.BillMonth).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) SQL = SQL + ", BillMonth=" + newValue;

            newValue = Utils.valNull((Entity.PostingChartFK).ToString(), true);
            oldValue = Utils.valNull((dto.PostingChartFK).ToString(), true);
            if (newValue != oldValue) SQL = SQL + ", PostingChartFK=" + newValue;

            newValue = Utils.valNull(Entity.Notes);
            oldValue = Utils.valNull(dto.Notes);
            if (newValue != oldValue) SQL = SQL + ", Notes=" + newValue;

            newValue = Utils.valNull((Entity.UpdatedBy).ToString(), true);
            oldValue = Utils.valNull((dto.UpdatedBy).ToString(), true);
            if (newValue != oldValue) SQL = SQL + ", UpdatedBy=" + newValue;

            newValue = Utils.valNull(Utils.ToDateString(Entity.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(dto.UpdatedOn));
            if (newValue != oldValue) SQL = SQL + ", UpdatedOn=" + newValue;

            // IsDeleted is compared like the other fields, so a soft delete also goes through
            // Post.
            newValue = Utils.valNull((Entity.IsDeleted).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull((dto.IsDeleted).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) SQL = SQL + ", IsDeleted=" + newValue;

            if (SQL == "")
            {
                return null;
            }
            // Substring(2) strips the leading ", " from the change list, and Substring(5) strips "
            // and " from the condition. For example, " and EntryID=12" becomes "EntryID=12". Any
            // "=null" is rewritten as " = NULL".
            var dr = await Utils.K("[USP].BilledVehicleItemSchedule", SQL.Substring(2), where.Substring(5).Replace("=null", " = NULL"));
            return DTO.BilledVehicleItemSchedule(dr);
        }

        /// <summary>
        /// Load the stored BillingEntryDetail_tbl and check that the caller may change it
        /// </summary>
        /// <param name="Entity">The Entity</param>
        public static async Task<BilledVehicleItemSchedule> Undo(BilledVehicleItemSchedule Entity)
        {
            var dtos = await CRUD.BilledVehicleItemSchedule(Entity.EntryID);

            // An empty result and a duplicate result both throw the same exception.
            if (dtos == null || dtos.Count != 1)
            {
                throw new Exception("D.B.R.I.");
            }

            var dto = dtos[0];
            // A different SysRowVersion means the stored row changed after the caller read it.
            if (dto.SysRowVersion != Entity.SysRowVersion)
            {
                throw new Exception("C.U.E.");
            }
            // Permission checks apply only when UpdatedBy and CreatedBy are both set and differ.
            if (Entity.UpdatedBy.HasValue && dto.CreatedBy.HasValue && dto.CreatedBy.Value != Entity.UpdatedBy.Value)
            {
                var vendorUsers = await DTO.Config(" where TypeName='BilledVehicleItemSetting' and EntryName in ('Vendor','Staff')and EntryName in (select Role from [GET].RoleUser where UserFK =" + Entity.UpdatedBy.Value.ToString() + ")");
                // A Config row of the BilledVehicleItemSetting type for one of the updater's roles
                // grants the change. The remaining checks run only when none is found.
                if (vendorUsers == null || vendorUsers.Count == 0)
                {
                    var dtUser = await DTO.UserData("where RoleUser.UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and RoleUser.SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "null") + " and UserData.EntryID = " + dto.CreatedBy.Value.ToString() + " and UserData.PageSkip=" + 1.ToString() + " and UserData.PageTake=" + 1.ToString());
                    // If the creator's user record is missing, inactive or deleted, the
                    // authorization call is skipped and the row is returned.
                    if (dtUser != null && dtUser.Count > 0 && dtUser[0].IsActive && !dtUser[0].IsDeleted)
                    {
                        var dtAuth = await Utils.GetDTAsync("select dbo.GetAuthorized('BilledVehicleItemSchedule'," + Entity.UpdatedBy.Value.ToString() + ",1," + dto.CreatedBy.Value.ToString() + ") as Auth",false,"","");
                        // Only a first cell of exactly "Y" from dbo.GetAuthorized allows the
                        // change. A missing table, no rows or any other value throws.
                        if (dtAuth == null || dtAuth.Rows.Count == 0 || dtAuth.Rows[0][0].ToString() != "Y")
                        {
                            throw new Exception("Your company (a vendor) cannot access data belonging to another Vendor.");
                        }

                    }
                }

            }
            return dto;
        }

        // Delete a BillingEntryDetail_tbl
        public static async Task<int> Delete(BilledVehicleItemSchedule Entity)
        {
            await BusinessLogic.ValidateBeforePost(Entity, Utils.CrudAction.Delete);
            string SQL;
            SQL = "";
            // The returned row is discarded. Undo runs only so that a missing, stale or
            // unauthorized row stops the delete.
            await CRUD.Undo(Entity);
            var EntryID = Entity.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = "null";
            }
            SQL = SQL + " and EntryID=" + EntryID;
            // " and EntryID=12" is cut to "EntryID=12" before Utils.M runs. The method returns
            // Utils.M's int result.
            var id = await Utils.M("[USP].BilledVehicleItemSchedule", SQL.Substring(5).Replace("=null", " = NULL"));
            return id;
        }
    }
}
