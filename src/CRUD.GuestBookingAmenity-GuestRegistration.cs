/*
 * Builds and sends SQL text for guest amenity bookings and guest registrations. The amenity
 * methods assemble SELECT or exec statements, some preceded by the text from
 * GuestBookingAmenity.ALL, send them through Utils.V and map the reader with
 * DTO.GuestBookingAmenity. The registration methods share one pattern: validate with
 * BusinessLogic.ValidateBeforePost, turn each field into a SQL literal with Utils.valNull, and
 * join the pieces into column, value, set and condition lists. The leading separators of those
 * lists are cut off before the lists are passed to Utils.I, Utils.K or Utils.M.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class CRUD   // Execute CRUD Operations related to data access
    {

        /// ---------------------------------------------------------
        ///         GUEST APPLICATION - AMENITIES
        /// ---------------------------------------------------------


        public async Task<List<GuestBookingAmenity>> GuestBookingAmenityAll()
            => DTO.GuestBookingAmenity(await Utils.V(GuestBookingAmenity.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        /// <summary>
        /// Lists the non-deleted amenities of one group. The group description falls back to 'None'
        /// when the group row is absent or deleted, and UOM is null when no unit row matches
        /// UnitOfMeasureFK.
        /// </summary>
        public async Task<List<GuestBookingAmenity>> GetAmenity(int GroupFK)
            => DTO.GuestBookingAmenity(await Utils.V(
                "SELECT A.EntryID, A.AmenityId, A.Name, "
                + "A.Groups as GroupFK, "
                + "isnull(R.GroupDescription, 'None') as Groups, "
                + "A.UnitPrice, A.UnitOfMeasureFK, A.StockPile, A.ConversionId, A.LapsePeriod, A.ConversionRate, A.IsSeaside, A.IsDeleted, "
                + "A.CreatedBy, A.CreatedOn, A.UpdatedBy, A.UpdatedOn, "
                + "B.Description as UOM "
                + "FROM [CRDTAmenity] A (NOLOCK) Left JOIN (Select * from CRDTAmenity_Group where IsDeleted = 0) R on a.Groups=r.GroupId "
                + " Left Join CRDTAmenity_UOM B (NOLOCK) on A.UnitOfMeasureFK = B.UOMId WHERE A.IsDeleted = 0"
                + " and A.Groups=" + GroupFK.ToString(CultureInfo.InvariantCulture)
                ));



        // FILTER AMENITY APPLICATIONS
        public async Task<List<GuestBookingAmenity>> FilterAmenityBooking(string GuestBookingFK, string AmenityFK, string BookingDate)
        {
            int iTemp;
            DateTime dTemp;

            // Each argument is either the text "null" in any letter case or must parse, as an int
            // for the two keys and as a date for BookingDate; otherwise an exception stops the
            // call before any SQL is built.
            if (GuestBookingFK.ToLower() != "null" && !int.TryParse(GuestBookingFK, out iTemp))
                throw new Exception("Invalid guest booking");
            if (AmenityFK.ToLower() != "null" && !int.TryParse(AmenityFK, out iTemp))
                throw new Exception("Invalid amenity");
            if (BookingDate.ToLower() != "null" && !DateTime.TryParse(BookingDate, out dTemp))
                throw new Exception("Invalid date");

            // The arguments go in as given, so "null" reaches the procedure as SQL NULL; only the
            // date is passed through Utils.SingleQuotesExceptNull.
            return DTO.GuestBookingAmenity(await Utils.V(
                " exec crdGetAmenityBooking " + GuestBookingFK
                + ", " + AmenityFK
                + ", " + Utils.SingleQuotesExceptNull(BookingDate)));
        }



        // ADD NEW AMENITY APPLICATION
        public async Task<List<GuestBookingAmenity>> AddAmenityBooking(string AddAction, string GuestBookingFK, int RequestedBy, int AddItem, int AddQuantity)
            => DTO.GuestBookingAmenity(await Utils.V(
                GuestBookingAmenity.ALL(AddAction, AddItem, AddQuantity)
                + " exec crdPostAmenity " + (GuestBookingFK.ToLower() == "null" ? "null" : int.Parse(GuestBookingFK, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture))
                + ", " + RequestedBy.ToString(CultureInfo.InvariantCulture)
                ));



        // UPDATE EXISTING ADD AMENITY APPLICATION
        public async Task<List<GuestBookingAmenity>> UpdateAmenityBooking(string UpdateItem, int UpdateQuantity, int UpdateSelectItem)
            => DTO.GuestBookingAmenity(await Utils.V(
                GuestBookingAmenity.ALL(UpdateItem, UpdateQuantity, UpdateSelectItem)));


        // UPDATE EXISTING POST / ADD TO BILLING
        public async Task<List<GuestBookingAmenity>> PostAmenityBooking(string UpdateItem, int UpdateQuantity, int UpdateSelectItem, string PostStatement)
            => DTO.GuestBookingAmenity(await Utils.V(
                GuestBookingAmenity.ALL(UpdateItem, UpdateQuantity, UpdateSelectItem)
                + PostStatement));



        // CHECK IF EXISTING BOOKING EXIST
        public async Task<List<GuestRegistration>> CreateOrJoin(GuestRegistration _entity)
        {
            // The entity is validated as a create, even though Utils.I also receives a set list
            // and a match condition built from the same entity.
            await BusinessLogic.ValidateBeforePost(_entity, Utils.CrudAction.Create);

            // wCol, wVal and wSet get one entry per field, each with a leading ", ". wSql gets
            // only GuestBookingFK and Guest, each with a leading " and ". These prefixes are what
            // the Substring calls at the end remove, so new fields must use the same ones.
            string wCol = "", wSql = "", sTemp = "", wVal = "", wSet = "";

            sTemp = Utils.valNull(_entity.GuestBookingFK.ToString(CultureInfo.InvariantCulture), true);
            wSql = wSql + @" and GuestBookingFK = " + sTemp;
            wVal = wVal + @", " + sTemp;
            wCol += @", GuestBookingFK";
            wSet = wSet + @", GuestBookingFK = " + sTemp;

            sTemp = Utils.valNull(_entity.Guest.ToString(CultureInfo.InvariantCulture), true);
            wSql = wSql + @" and Guest = " + sTemp;
            wVal = wVal + @", " + sTemp;
            wCol += @", Guest";
            wSet = wSet + @", Guest = " + sTemp;

            sTemp = Utils.valNull(_entity.GuestIdentification.ToString(), true);
            wVal = wVal + @", " + sTemp;
            wCol += @", GuestIdentification";
            wSet = wSet + @", GuestIdentification = " + sTemp;

            sTemp = Utils.valNull(_entity.BillTo.ToString(), true);
            wVal = wVal + @", " + sTemp;
            wCol += @", BillTo";
            wSet = wSet + @", BillTo = " + sTemp;

            sTemp = Utils.valNull(_entity.Notes);
            wVal = wVal + @", " + sTemp;
            wCol += @", Notes";
            wSet = wSet + @", Notes = " + sTemp;

            sTemp = Utils.valNull(_entity.CreatedBy.ToString(), true);
            wVal = wVal + @", " + sTemp;
            wCol += @", CreatedBy";
            wSet = wSet + @", CreatedBy = " + sTemp;

            sTemp = Utils.valNull(Utils.ToDateString(_entity.CreatedOn));
            wVal = wVal + @", " + sTemp;
            wCol += @", CreatedOn";
            wSet = wSet + @", CreatedOn = " + sTemp;

            // UpdatedBy, UpdatedOn and IsDeleted ignore the entity and are always written as null,
            // null and 0, in both the value list and the set list.
            sTemp = @"null";
            wVal = wVal + @", " + sTemp;
            wCol += @", UpdatedBy";
            wSet = wSet + @", UpdatedBy = " + sTemp;

            sTemp = @"null";
            wVal = wVal + @", " + sTemp;
            wCol += @", UpdatedOn";
            wSet = wSet + @", UpdatedOn = " + sTemp;

            sTemp = @"0";
            wVal = wVal + @", " + sTemp;
            wCol += @", IsDeleted";
            wSet = wSet + @", IsDeleted = " + sTemp;

            // Substring(2) turns ", GuestBookingFK, Guest, ..." into "GuestBookingFK, Guest, ...",
            // and Substring(5) turns " and GuestBookingFK = x and Guest = y" into "GuestBookingFK
            // = x and Guest = y".
            return DTO.GuestRegistration(
                        await Utils.I("GuestRegistration",
                        wCol.Substring(2),
                        wVal.Substring(2),
                        wSet.Substring(2),
                        wSql.Substring(5))
                        );
        }





        // UPDATE GUEST REGISTRATION
        public async Task<List<GuestRegistration>> Update(GuestRegistration _entity)
        {
            // Only fields whose SQL literal differs from the stored record go into wSet; CreatedBy
            // and CreatedOn are never compared, so they keep their stored values.
            await BusinessLogic.ValidateBeforePost(_entity, Utils.CrudAction.Edit);

            string wSet = "", wSql = "", sTemp1, sTemp2;

            // Retrieving the old record
            GuestRegistration E = await GuestRegistration(_entity);

            // EntryID only forms the key condition and is not compared, so it cannot be changed
            // here.
            sTemp1 = Utils.valNull(_entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            wSql = wSql + @" and EntryID = " + sTemp1;

            sTemp1 = Utils.valNull(_entity.GuestBookingFK.ToString(CultureInfo.InvariantCulture), true);
            sTemp2 = Utils.valNull(E.GuestBookingFK.ToString(CultureInfo.InvariantCulture), true);
            if (sTemp1 != sTemp2) wSet = wSet + @", GuestBookingFK = " + sTemp1;

            sTemp1 = Utils.valNull(_entity.Guest.ToString(CultureInfo.InvariantCulture), true);
            sTemp2 = Utils.valNull(E.Guest.ToString(CultureInfo.InvariantCulture), true);
            if (sTemp1 != sTemp2) wSet = wSet + @", Guest = " + sTemp1;

            sTemp1 = Utils.valNull(_entity.GuestIdentification.ToString(), true);
            sTemp2 = Utils.valNull(E.GuestIdentification.ToString(), true);
            if (sTemp1 != sTemp2) wSet = wSet + @", GuestIdentification = " + sTemp1;

            sTemp1 = Utils.valNull(_entity.BillTo.ToString(), true);
            sTemp2 = Utils.valNull(E.BillTo.ToString(), true);
            if (sTemp1 != sTemp2) wSet = wSet + @", BillTo = " + sTemp1;

            sTemp1 = Utils.valNull(_entity.Notes);
            sTemp2 = Utils.valNull(E.Notes);
            if (sTemp1 != sTemp2) wSet = wSet + @", Notes = " + sTemp1;

            sTemp1 = Utils.valNull(_entity.UpdatedBy.ToString(), true);
            sTemp2 = Utils.valNull(E.UpdatedBy.ToString(), true);
            if (sTemp1 != sTemp2) wSet = wSet + @", UpdatedBy = " + sTemp1;

            sTemp1 = Utils.valNull(Utils.ToDateString(_entity.UpdatedOn));
            sTemp2 = Utils.valNull(Utils.ToDateString(E.UpdatedOn));
            if (sTemp1 != sTemp2) wSet = wSet + @", UpdatedOn = " + sTemp1;

            sTemp1 = Utils.valNull(_entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sTemp2 = Utils.valNull(E.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sTemp1 != sTemp2) wSet = wSet + @", IsDeleted = " + sTemp1;


            // When no field differs, null is returned and no update call is made.
            if (wSet == "") return null;

            // Substring(2) drops the first ", " from the set list, and Substring(5) drops the
            // leading " and ", leaving "EntryID = " followed by the key literal.
            return DTO.GuestRegistration(
                        await Utils.K("GuestRegistration", wSet.Substring(2),
                        wSql.Substring(5).Replace(@"and", @" where "))
                        );
        }

        // DELETE

        public async Task<int> Delete(GuestRegistration _entity)
        {
            await BusinessLogic.ValidateBeforePost(_entity, Utils.CrudAction.Delete);

            string wSql = "", wWh = "";
            GuestRegistration E = await GuestRegistration(_entity);

            wWh = _entity.EntryID.ToString(CultureInfo.InvariantCulture);
            // If the formatted EntryID is empty, the text null is used instead, so the condition
            // still has a right-hand side.
            if (string.IsNullOrEmpty(wWh)) wWh = "null";
            wSql = wSql + @" and EntryID = " + wWh;

            // The integer from Utils.M is returned as it is.
            return await Utils.M("GuestRegistration",
                    wSql.Substring(5).Replace(@"and", @" where "));
        }
    }
}
