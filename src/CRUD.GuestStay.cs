/*
 * Gives the shared CRUD class its GuestStay reads, the ownership check used before writes, and the
 * edit and delete entry points. Reads send a select on [Acct].[GuestStay], the model's ALL query
 * or the sp_GuestStay_Search call to Utils.V, then map the reader with DTO.GuestStay. Edit and
 * Delete both validate and then call Modified, which reloads the stored row, checks its row
 * version and the creator rules, and throws to stop the write. Edit compares each field with that
 * stored copy and sends only the changed assignments, plus the EntryID key, to Utils.K; Delete
 * sends only the key to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models {

    public partial class CRUD {

        public async static Task<List<GuestStay>> GuestStay(int id) {
            var l = await Utils.V("SELECT * FROM [Acct].[GuestStay] WHERE EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.GuestStay(l);
        }

        /// <summary>
        /// itemsPerPage comes before currentPage here, but ALL takes the page first, so
        /// GuestStay("", 25, 2) calls ALL("", 2, 25).
        /// </summary>
        public async static Task<List<GuestStay>> GuestStay(string filters, int itemsPerPage, int currentPage) {
            var l = await Utils.V(Models.GuestStay.ALL(filters, currentPage, itemsPerPage));
            return DTO.GuestStay(l);
        }

        public async static Task<List<GuestStay>> GuestStay(string filters, string orderBy, int ascending, int itemsPerPage, int currentPage) {
            // orderBy and ascending are appended after the ALL text as ", orderBy, ascending", for
            // example ", Checkin, 1".
            var l = await Utils.V(Models.GuestStay.ALL(filters, currentPage, itemsPerPage) + ", " + orderBy + ", " + ascending.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.GuestStay(l);
        }

        public async static Task<List<GuestStay>> GuestStay(string hotelID, string guestRegistrationID, string entryID) {
            // Each key must be the literal x in any case or an integer, and the search procedure
            // receives them unchanged, separated by commas. Despite the wording of the messages,
            // an empty string fails Int32.TryParse and throws, and a null key throws on ToLower.
            if (hotelID.ToLower() != "x" && !Int32.TryParse(hotelID, out int converted)) {
                throw new Exception("\"hotelID\" must be a valid integer or empty.");
            }
            if (guestRegistrationID.ToLower() != "x" && !Int32.TryParse(guestRegistrationID, out converted)) {
                throw new Exception("\"guestRegistrationID\" must be a valid integer or empty.");
            }
            if (entryID.ToLower() != "x" && !Int32.TryParse(entryID, out converted)) {
                throw new Exception("\"entryID\" must be a valid integer or empty.");
            }
            var l = await Utils.V("EXEC [Acct].[sp_GuestStay_Search] " + hotelID + ", " + guestRegistrationID + ", " + entryID);
            return DTO.GuestStay(l);
        }

        /// <summary>Gets typed data from database.</summary>
        public async static Task<List<GuestStay>> TheGuestStays() {
            // Unfiltered read using the default page number and page size from Utils.
            var l = await Utils.V(Models.GuestStay.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.GuestStay(l);
        }

        /// <summary>
        /// Permission check shared by Edit and Delete. It writes nothing and returns the stored
        /// row, which Edit then compares against.
        /// </summary>
        private async static Task<GuestStay> Modified(GuestStay ModifiedGuestStay) {
            var l = await GuestStay(ModifiedGuestStay.EntryID);
            // Both zero matches and duplicate matches throw.
            if (l == null || l.Count != 1) throw new Exception("Can't edit the record becuase it was not found in the database.");
            var originalGuestStay = l[0];
            // A row-version mismatch means the record changed after it was read, so the caller
            // must reload and start the edit again.
            if (originalGuestStay.SysRowVersion != ModifiedGuestStay.SysRowVersion) throw new Exception("Similar data has been recorded before. Please restart editing.");

            // as an example lets say that a user can only edit his own records - is not an admin
            if (ModifiedGuestStay.UpdatedBy.HasValue && originalGuestStay.CreatedBy.HasValue && originalGuestStay.CreatedBy.Value != ModifiedGuestStay.UpdatedBy.Value) {
                // A config row for the updater returns the stored row at once, allowing the edit
                // without the user and admin checks.
                var config = await DTO.Config("UserEntryID=" + ModifiedGuestStay.UpdatedBy.Value.ToString() + " AND CanOnlyEdit='Own Record'");
                if (config != null && config.Count > 0) return originalGuestStay;
                // The creator's user data is fetched using the session's user and session values.
                // An empty, inactive or deleted result skips the admin check and allows the edit.
                var users = await DTO.UserData("Entries={'UsersData':{'Where':[{'Field':'UserEntryID','Value':'" + Utils.GetSessionValue(Sessions.UserEntryID, "x") + "'},{'Field':'SessionID','Value':'" + Utils.GetSessionValue(Sessions.SessionID, "x") + "'},{'Field':'UserID','Value':'" + originalGuestStay.CreatedBy.Value.ToString() + "'},{'Field':'IsActive','Value':'" + 1 + "'},{'Field':'IsDeleted','Value':'" + 0);
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted) {
                    // The CASE yields 1 when AdminsCollection is empty, 'Empty' or equal to the
                    // updater's id, and 0 otherwise. No rows, or a 0, refuses the edit.
                    var l1 = await Utils.GetDTAsync("SELECT CAST(CASE AdminsCollection WHEN '' THEN 1 WHEN 'Empty' THEN 1 WHEN Null THEN 1 WHEN " + ModifiedGuestStay.UpdatedBy.Value + " THEN 1 ELSE 0 END AS bit) AS InSection FROM [Replicated].Users_ZAdmins WHERE Id=" + originalGuestStay.CreatedBy.Value + " AND IsActive=0 AND IsDeleted=1", false, "", "");
                    if (l1 == null || l1.Rows.Count == 0 || l1.Rows[0][0].ToString() == "0") {
                        throw new Exception("Access Denied! The record is not owned by this account.");
                    }
                }
            }
            return originalGuestStay;
        }

        /// <summary>
        /// Returns null when no field differs from the stored row, so callers must read null as
        /// nothing written rather than as a failure.
        /// </summary>
        public async static Task<List<GuestStay>> Edit(GuestStay GuestStay) {
            await BusinessLogic.ValidateBeforePost(GuestStay, Utils.CrudAction.Edit);
            var query = ""; var queryParameters = "";

            // check for orginal value and build the query
                var ModifiedGuestStay = await Modified(GuestStay);
                
                    // query holds only the key, "EntryID = n", which is sent separately from the
                    // changed values.
                    queryParameters = valNull(GuestStay.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                    query += ", EntryID = " + queryParameters;
                var queryValue = ""; var tempQueryValue = "";
                // Each field is formatted the same way for the incoming and the stored object, and
                // only differing text adds an assignment. Example: stored RoomRate 100, new 120,
                // all else equal, gives ", RoomRate = " plus the formatted 120, which Substring(2)
                // trims later. CreatedBy and CreatedOn are not compared, so Edit never changes
                // them.
                queryParameters = valNull(GuestStay.GuestRegistrationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                tempQueryValue = valNull(ModifiedGuestStay.GuestRegistrationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (queryParameters != tempQueryValue) queryValue += ", GuestRegistrationFK = " + queryParameters;
                queryParameters = valNull(GuestStay.HotelRoomFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                tempQueryValue = valNull(ModifiedGuestStay.HotelRoomFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (queryParameters != tempQueryValue) queryValue += ", HotelRoomFK = " + queryParameters;
                queryParameters = valNull(Utils.ToDateString(GuestStay.Checkin));
                tempQueryValue = valNull(Utils.ToDateString(ModifiedGuestStay.Checkin));
                if (queryParameters != tempQueryValue) queryValue += ", Checkin = " + queryParameters;
                queryParameters = valNull(GuestStay.RoomRate.ToString(), true);
                tempQueryValue = valNull(ModifiedGuestStay.RoomRate.ToString(), true);
                if (queryParameters != tempQueryValue) queryValue += ", RoomRate = " + queryParameters;
                queryParameters = valNull(Utils.ToDateString(GuestStay.Checkout));
                tempQueryValue = valNull(Utils.ToDateString(ModifiedGuestStay.Checkout));
                if (queryParameters != tempQueryValue) queryValue += ", Checkout = " + queryParameters;
                queryParameters = valNull(GuestStay.IsExtendedCheckout.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                tempQueryValue = valNull(ModifiedGuestStay.IsExtendedCheckout.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (queryParameters != tempQueryValue) queryValue += ", IsExtendedCheckout = " + queryParameters;
                queryParameters = valNull(GuestStay.BillingServiceItemFK.ToString(), true);
                tempQueryValue = valNull(ModifiedGuestStay.BillingServiceItemFK.ToString(), true);
                if (queryParameters != tempQueryValue) queryValue += ", BillingServiceItemFK = " + queryParameters;
                queryParameters = valNull(GuestStay.BillTo.ToString(), true);
                tempQueryValue = valNull(ModifiedGuestStay.BillTo.ToString(), true);
                if (queryParameters != tempQueryValue) queryValue += ", BillTo = " + queryParameters;
                queryParameters = valNull(GuestStay.Notes);
                tempQueryValue = valNull(ModifiedGuestStay.Notes);
                if (queryParameters != tempQueryValue) queryValue += ", Notes = " + queryParameters;
                queryParameters = valNull(GuestStay.UpdatedBy.ToString(), true);
                tempQueryValue = valNull(ModifiedGuestStay.UpdatedBy.ToString(), true);
                if (queryParameters != tempQueryValue) queryValue += ", UpdatedBy = " + queryParameters;
                queryParameters = valNull(Utils.ToDateString(GuestStay.UpdatedOn));
                tempQueryValue = valNull(Utils.ToDateString(ModifiedGuestStay.UpdatedOn));
                if (queryParameters != tempQueryValue) queryValue += ", UpdatedOn = " + queryParameters;
                queryParameters = valNull(GuestStay.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                tempQueryValue = valNull(ModifiedGuestStay.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (queryParameters != tempQueryValue) queryValue += ", IsDeleted = " + queryParameters;
                // if there is any parameter to update then a query will be executed
                if (queryValue != "") {
                    // Double quotes are removed from the key text before Utils.K receives the
                    // procedure name, the assignments and the key.
                    var myDataReader = await Utils.K("[Acct].sp_GuestStay_Edit", queryValue.Substring(2), query.Substring(2).Replace("\"", ""));
                    return DTO.GuestStay(myDataReader);
                } else {
                    // lets save one database request when there aren't any new values to record
                    return null;
                }
        }

        /// <summary>Deletes to the database using the Stored Procedures by using the key.</summary>
        public async static Task<int> Delete(GuestStay GuestStay) {
            await BusinessLogic.ValidateBeforePost(GuestStay, Utils.CrudAction.Delete);
            var query = ""; var queryParameters = "";
                // Modified runs the ownership and version checks, and a throw from it, or from
                // validation, stops the delete before Utils.M.
                var CurrentGuestStay = await Modified(GuestStay);
            
                queryParameters = GuestStay.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(queryParameters)) queryParameters = "NULL";
                query += ", EntryID = " + queryParameters;

            // Utils.M receives the edit procedure name and "EntryID = n", and its integer result
            // is returned.
            return await Utils.M("[Acct].sp_GuestStay_Edit", query.Substring(2).Replace("\"", ""));
        }


    } // end of CRUD class
}
