/*
 * Updates a guest booking by comparing each field of the submitted item with the stored record and
 * collecting only the differing ones into a comma-separated change list. It first runs validation,
 * then loads the current record through FetchRecord. FetchRecord also checks the row version and
 * write access, so any failure there stops the edit before any change is sent. The key condition
 * is built from EntryID alone. If no field differs, the method returns null without a database
 * call. Otherwise it passes the table name, the change list and the key condition to Utils.K and
 * maps the returned reader with DTO.GuestBooking.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Aggregates the list of all changes to the record and saves them.
        /// The record is validated using <see cref="BusinessLogic.ValidateBeforePost(object, Utils.CrudAction)"/>.
        /// </summary>
        /// <param name="item"></param>
        /// <returns>the updated records, or null when nothing has changed</returns>
        public static async Task<List<GuestBooking>> Edit(GuestBooking item)
        {
            // validate that current values fulfills all requirements before making a db call
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            // valuesOnly holds the key condition with a leading " AND ", and textChanges holds the
            // changed fields, each with a leading ", "; both prefixes are cut off before the call
            // at the end, so every appended part must keep the same prefix.
            var valuesOnly = "";
            var textChanges = "";
            var V1 = "";
            var V2 = "";
            // Loading before any comparison matters: FetchRecord throws when the record is
            // missing, when its SysRowVersion differs from the item's, or when the access check
            // fails, so a stale or unauthorised edit never reaches the update.
            GuestBooking recordLoad = await FetchRecord(item);

            // EntryID only goes into the key condition and is never compared, so it cannot be
            // changed through this method.
            V1 = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            valuesOnly += " AND EntryID=" + V1;

            // Each field is turned into the same string form on both sides and appended only when
            // the two strings differ; for example, AdultCount stored as 2 and submitted as 3 adds
            // ", AdultCount changed to " followed by the valNull form of 3.
            V1 = Utils.valNull(item.BookedBy.ToString(CultureInfo.InvariantCulture), true);
            V2 = Utils.valNull(recordLoad.BookedBy.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) textChanges = textChanges + ", BookedBy changed to " + V1;

            V1 = Utils.valNull(item.AdultCount.ToString(CultureInfo.InvariantCulture), true);
            V2 = Utils.valNull(recordLoad.AdultCount.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) textChanges = textChanges + ", AdultCount changed to " + V1;

            // These fields are formatted without an explicit culture; the comparison still matches
            // like values because both sides use the same call.
            V1 = Utils.valNull(item.ChildrenCount.ToString(), true);
            V2 = Utils.valNull(recordLoad.ChildrenCount.ToString(), true);
            if (V1 != V2) textChanges = textChanges + ", ChildrenCount changed to " + V1;

            // Dates go through Utils.ToDateString and then valNull without the second argument
            // used for numeric fields, so the item and the stored value compare by that string
            // form rather than as DateTime values.
            V1 = Utils.valNull(Utils.ToDateString(item.ExpectedCheckin));
            V2 = Utils.valNull(Utils.ToDateString(recordLoad.ExpectedCheckin));
            if (V1 != V2) textChanges = textChanges + ", ExpectedCheckin changed to " + V1;

            V1 = Utils.valNull(Utils.ToDateString(item.ExpectedCheckout));
            V2 = Utils.valNull(Utils.ToDateString(recordLoad.ExpectedCheckout));
            if (V1 != V2) textChanges = textChanges + ", ExpectedCheckout changed to " + V1;

            V1 = Utils.valNull(item.RoomRate.ToString(CultureInfo.InvariantCulture), true);
            V2 = Utils.valNull(recordLoad.RoomRate.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) textChanges = textChanges + ", RoomRate changed to " + V1;

            V1 = Utils.valNull(item.BillingServiceItemFK.ToString(), true);
            V2 = Utils.valNull(recordLoad.BillingServiceItemFK.ToString(), true);
            if (V1 != V2) textChanges = textChanges + ", BillingServiceItemFK changed to " + V1;

            V1 = Utils.valNull(Utils.ToDateString(item.DateCancelled));
            V2 = Utils.valNull(Utils.ToDateString(recordLoad.DateCancelled));
            if (V1 != V2) textChanges = textChanges + ", DateCancelled changed to " + V1;

            V1 = Utils.valNull(item.Notes);
            V2 = Utils.valNull(recordLoad.Notes);
            if (V1 != V2) textChanges = textChanges + ", Notes changed to " + V1;

            V1 = Utils.valNull(item.HotelRoomFK.ToString(CultureInfo.InvariantCulture), true);
            V2 = Utils.valNull(recordLoad.HotelRoomFK.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) textChanges = textChanges + ", HotelRoomFK changed to " + V1;

            // UpdatedBy and UpdatedOn are compared like any other field, so a new UpdatedOn alone
            // is enough to produce a change list and an update.
            V1 = Utils.valNull(item.UpdatedBy.ToString(), true);
            V2 = Utils.valNull(recordLoad.UpdatedBy.ToString(), true);
            if (V1 != V2) textChanges = textChanges + ", UpdatedBy changed to " + V1;

            V1 = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            V2 = Utils.valNull(Utils.ToDateString(recordLoad.UpdatedOn));
            if (V1 != V2) textChanges = textChanges + ", UpdatedOn changed to " + V1;

            V1 = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            V2 = Utils.valNull(recordLoad.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) textChanges = textChanges + ", IsDeleted changed to " + V1;

            V1 = Utils.valNull(item.IsHourly.ToString(CultureInfo.InvariantCulture), true);
            V2 = Utils.valNull(recordLoad.IsHourly.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) textChanges = textChanges + ", IsHourly changed to " + V1;

            V1 = Utils.valNull(item.IsDaily.ToString(CultureInfo.InvariantCulture), true);
            V2 = Utils.valNull(recordLoad.IsDaily.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) textChanges = textChanges + ", IsDaily changed to " + V1;

            V1 = Utils.valNull(item.IsWeekly.ToString(CultureInfo.InvariantCulture), true);
            V2 = Utils.valNull(recordLoad.IsWeekly.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) textChanges = textChanges + ", IsWeekly changed to " + V1;

            V1 = Utils.valNull(item.IsMonthly.ToString(CultureInfo.InvariantCulture), true);
            V2 = Utils.valNull(recordLoad.IsMonthly.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) textChanges = textChanges + ", IsMonthly changed to " + V1;

            V1 = Utils.valNull(item.IsAnnual.ToString(CultureInfo.InvariantCulture), true);
            V2 = Utils.valNull(recordLoad.IsAnnual.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) textChanges = textChanges + ", IsAnnual changed to " + V1;

            // An empty textChanges means no field differs; null is returned and no update call is
            // made, so callers must handle null rather than an empty list.
            if (textChanges == "") return null;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND "; for
            // example, ", Notes changed to x, IsDaily changed to y" becomes "Notes changed to x,
            // IsDaily changed to y". Single quotes in the key condition are doubled before the
            // call.
            SqlDataReader dr = await Utils.K("tblGuestBookings", textChanges.Substring(2), valuesOnly.Substring(5).Replace("'", "''"));
            // The reader returned by the update call is mapped into the list handed back to the
            // caller.
            return DTO.GuestBooking(dr);
        }
    }
}
