/*
 * Reads, creates, updates and deletes hotel records, and reads the guest stays for a hotel.
 * Create, update and delete first await BusinessLogic.ValidateBeforePost with the matching
 * CrudAction. Update and delete then call GetExistingHotel, which reloads the stored row, rejects
 * a stale SysRowVersion and checks whether an editor other than the creator is allowed. Create
 * passes column and value lists to Utils.I. Update passes only the fields whose text changed to
 * Utils.K, and returns null when none changed. Delete passes the EntryID to Utils.M and returns
 * its integer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The EntryID condition is appended straight after the ALL query text with no AND or WHERE
        /// added here. It relies on ALL's text ending where a bare condition can follow.
        /// </summary>
        public static async Task<List<Hotel>> Hotel(int EntryID)
        {
            SqlDataReader sqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.Hotel.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + "[HM].[EntryID]=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.Hotel(sqlDataReader);
        }

        /// <summary>
        /// Returns the stored copy of the hotel so Hotel_U can compare against it. It throws on a
        /// missing or duplicate row, on a SysRowVersion mismatch, or when a non-creator editor
        /// fails the access check.
        /// </summary>
        private static async Task<Hotel> GetExistingHotel(Hotel hotel)
        {
            List<Hotel> hotels = await CRUD.Hotel(hotel.EntryID);
            if (hotels == null || hotels.Count != 1) throw new Exception("ERROR [GetExistingHotel]: No record(s) found in the database.");
            Hotel oldHotel = hotels[0];
            if (oldHotel.SysRowVersion != hotel.SysRowVersion) throw new Exception("ERROR [GetExistingHotel]: Outdated request.");
            // The access checks run only when both ids are set and differ.
            if (hotel.UpdatedBy.HasValue && oldHotel.CreatedBy.HasValue && oldHotel.CreatedBy.Value != hotel.UpdatedBy.Value)
            {
                // A live ZZZ_Config row for the editor with ConfigType
                // _General.AFAA.CanEditHotelsCreatedBy skips all the later checks.
                List<Config> configs = await DTO.Config("SELECT * FROM ZZZ_Config WHERE IsDeleted=0 AND EntryID=" + hotel.UpdatedBy.Value.ToString() + " AND ConfigType='_General.AFAA.CanEditHotelsCreatedBy'");
                if (configs == null || configs.Count == 0)
                {
                    // Both session values default to the text NULL. Single quotes in the session
                    // id are doubled before it is wrapped in quotes. If no active, non-deleted row
                    // comes back for the creator, the edit is allowed without the access call.
                    List<UserData> userData = await DTO.UserData("SELECT * FROM _General_Auth_AccessedList(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",'" + ("" + Utils.GetSessionValue(Sessions.SessionID, "NULL")).Replace("'", "''") + "'," + oldHotel.CreatedBy.Value.ToString() + ",1,1)");
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        // Takes ResultFail from the row with the highest ID that
                        // _General_Auth_Access returns for the editor and creator. A missing row,
                        // or a value of "0", throws.
                        System.Data.DataTable dt = await Utils.GetDTAsync("SELECT TOP(1) X.ResultFail FROM _General_Auth_Access(" + hotel.UpdatedBy.Value.ToString() + "," + oldHotel.CreatedBy.Value.ToString() + ",0,1,0) X ORDER BY X.ID DESC");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("ERROR [GetHotel]: User does not have permission.");
                        dt = null;
                    }
                    userData = null;
                }
                configs = null;
            }
            return oldHotel;
        }

        public static async Task<List<Hotel>> Hotel_C(Hotel hotel)
        {
            await BusinessLogic.ValidateBeforePost(hotel, MyCode.Utils.CrudAction.Create);
            
            // Each field adds a leading separator, which is trimmed off at the end. xmlEl, sqlCols
            // and xmlCols get all ten fields, but sqlValues gets only HotelName,
            // AddressLocationFK, HotelOwnerFK and DepartmentFK.
            string sqlCols = "";
            string sqlValues = "";
            string xmlCols = "";
            string xmlEl = "";
            string xmlVal = "";

            xmlVal = Utils.valNull(hotel.HotelName);
            sqlValues = sqlValues + "," + xmlVal;
            xmlEl = xmlEl + "," + xmlVal;
            sqlCols += ",[HotelName]";
            xmlCols = xmlCols + "<HotelName>" + xmlVal;

            // valNull is called with true for numeric fields. The text field and the date fields
            // use the one-argument form.
            xmlVal = Utils.valNull(hotel.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlValues = sqlValues + "," + xmlVal;
            xmlEl = xmlEl + "," + xmlVal;
            sqlCols += ",[AddressLocationFK]";
            xmlCols = xmlCols + "<AddressLocationFK>" + xmlVal;

            xmlVal = Utils.valNull(hotel.HotelOwnerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlValues = sqlValues + "," + xmlVal;
            xmlEl = xmlEl + "," + xmlVal;
            sqlCols += ",[HotelOwnerFK]";
            xmlCols = xmlCols + "<HotelOwnerFK>" + xmlVal;

            xmlVal = Utils.valNull(hotel.RoomCapacity.ToString(), true);
            xmlEl = xmlEl + "," + xmlVal;
            sqlCols += ",[RoomCapacity]";
            xmlCols = xmlCols + "<RoomCapacity>" + xmlVal;

            xmlVal = Utils.valNull(hotel.CreatedBy.ToString(), true);
            xmlEl = xmlEl + "," + xmlVal;
            sqlCols += ",[CreatedBy]";
            xmlCols = xmlCols + "<CreatedBy>" + xmlVal;

            xmlVal = Utils.valNull(Utils.ToDateString(hotel.CreatedOn));
            xmlEl = xmlEl + "," + xmlVal;
            sqlCols += ",[CreatedOn]";
            xmlCols = xmlCols + "<CreatedOn>" + xmlVal;

            // A new row always starts with UpdatedBy and UpdatedOn as NULL and IsDeleted as 0,
            // whatever the incoming hotel holds.
            xmlVal = "NULL";
            xmlEl = xmlEl + "," + xmlVal;
            sqlCols += ",[UpdatedBy]";
            xmlCols = xmlCols + "<UpdatedBy>" + xmlVal;

            xmlVal = "NULL";
            xmlEl = xmlEl + "," + xmlVal;
            sqlCols += ",[UpdatedOn]";
            xmlCols = xmlCols + "<UpdatedOn>" + xmlVal;

            xmlVal = "0";
            xmlEl = xmlEl + "," + xmlVal;
            sqlCols += ",[IsDeleted]";
            xmlCols = xmlCols + "<IsDeleted>" + xmlVal;

            xmlVal = Utils.valNull(hotel.DepartmentFK.ToString(), true);
            sqlValues = sqlValues + "," + xmlVal;
            xmlEl = xmlEl + "," + xmlVal;
            sqlCols += ",[DepartmentFK]";
            xmlCols = xmlCols + "<DepartmentFK>" + xmlVal;

            // sqlCols and xmlEl lose their leading comma. xmlCols loses two characters and
            // sqlValues five, so a sqlValues shorter than five characters would throw. In
            // sqlValues, any >#NULL#< is then replaced by ><.
            SqlDataReader sqlDataReader = await Utils.I(ErpWeb.Services.Models.Hotel.Table, sqlCols.Substring(1), xmlEl.Substring(1), xmlCols.Substring(2), sqlValues.Substring(5).Replace(">#NULL#<", "><"));
            return DTO.Hotel(sqlDataReader);
        }

        /// <summary>
        /// Returns null without calling the database when no field changed.
        /// </summary>
        public static async Task<List<Hotel>> Hotel_U(Hotel hotel)
        {
            await BusinessLogic.ValidateBeforePost(hotel, MyCode.Utils.CrudAction.Edit);

            string xmlCols = "";
            string xmlEl = "";
            string xmlVal = "";
            // Reloads and authorises before comparing fields. Any failure throws, so nothing is
            // sent.
            Hotel oldHotel = await GetExistingHotel(hotel);

            // The key is written as "<int>" followed by the id. The later Substring(5) strips
            // exactly that five-character prefix.
            xmlVal = Utils.valNull(hotel.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            xmlEl = xmlEl + "<int>" + xmlVal;

            // Each field is compared with the stored row as valNull text and added to xmlCols only
            // if it differs. For example, if only RoomCapacity changes from 50 to 60, xmlCols
            // holds just "<RoomCapacity>" followed by the valNull text for 60.
            xmlVal = Utils.valNull(hotel.HotelName);
            if (xmlVal != Utils.valNull(oldHotel.HotelName)) xmlCols = xmlCols + "<HotelName>" + xmlVal;

            xmlVal = Utils.valNull(hotel.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (xmlVal != Utils.valNull(oldHotel.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) xmlCols = xmlCols + "<AddressLocationFK>" + xmlVal;

            xmlVal = Utils.valNull(hotel.HotelOwnerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (xmlVal != Utils.valNull(oldHotel.HotelOwnerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) xmlCols = xmlCols + "<HotelOwnerFK>" + xmlVal;

            xmlVal = Utils.valNull(hotel.RoomCapacity.ToString(), true);
            if (xmlVal != Utils.valNull(oldHotel.RoomCapacity.ToString(), true)) xmlCols = xmlCols + "<RoomCapacity>" + xmlVal;

            // UpdatedBy and UpdatedOn are compared like the other fields, so unchanged values are
            // not resent. CreatedBy and CreatedOn are never part of an update.
            xmlVal = Utils.valNull(hotel.UpdatedBy.ToString(), true);
            if (xmlVal != Utils.valNull(oldHotel.UpdatedBy.ToString(), true)) xmlCols = xmlCols + "<UpdatedBy>" + xmlVal;

            xmlVal = Utils.valNull(Utils.ToDateString(hotel.UpdatedOn));
            if (xmlVal != Utils.valNull(Utils.ToDateString(oldHotel.UpdatedOn))) xmlCols = xmlCols + "<UpdatedOn>" + xmlVal;

            xmlVal = Utils.valNull(hotel.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (xmlVal != Utils.valNull(oldHotel.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) xmlCols = xmlCols + "<IsDeleted>" + xmlVal;

            xmlVal = Utils.valNull(hotel.DepartmentFK.ToString(), true);
            if (xmlVal != Utils.valNull(oldHotel.DepartmentFK.ToString(), true)) xmlCols = xmlCols + "<DepartmentFK>" + xmlVal;

            // Callers must handle this null, which means nothing changed.
            if (xmlCols == "") return null;
            // The table name, the trimmed change list and the key text with its "<int>" prefix
            // removed are passed to Utils.K. The reader it returns is then mapped.
            SqlDataReader sqlDataReader = await Utils.K(ErpWeb.Services.Models.Hotel.Table, xmlCols.Substring(2), xmlEl.Substring(5).Replace(">#NULL#<", "><"));
            return DTO.Hotel(sqlDataReader);
        }

        public static async Task<int> Hotel_D(Hotel hotel)
        {
            await BusinessLogic.ValidateBeforePost(hotel, MyCode.Utils.CrudAction.Delete);

            string xmlEl = "";
            Hotel oldHotel = await GetExistingHotel(hotel);

            string EntryID = hotel.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "NULL";
            xmlEl = xmlEl + "<int>" + EntryID;
            // For an id of 17, "<int>17" becomes "17" and is passed to Utils.M with the table
            // name. Its integer is returned unchanged.
            int retVal = await Utils.M(ErpWeb.Services.Models.Hotel.Table, xmlEl.Substring(5).Replace(">#NULL#<", "><"));
            return retVal;
        }


        public static async Task<List<Hotel>> Hotel()
        {
            SqlDataReader sqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.Hotel.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Hotel(sqlDataReader);
        }

        /// <summary>
        /// The argument order differs from this method's own: ALL takes the search text first, then
        /// the page number, then the page size.
        /// </summary>
        public static async Task<List<Hotel>> Hotel(int pageNum, int pagesize, string searchValue)
        {
            SqlDataReader sqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.Hotel.ALL(searchValue, pageNum, pagesize));
            return DTO.Hotel(sqlDataReader);
        }

        public static async Task<List<GuestStay>> GuestStay(string HotelID, int pageNum, int pagesize, string searchValue)
        {
            // Only searchValue is checked by IsFilterCondition, and it is appended after the ALL
            // query. HotelID is passed to ALL as given.
            if (!IsFilterCondition(searchValue)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.GuestStay.ALL(HotelID, pageNum, pagesize)+ searchValue);
            return DTO.GuestStay(sqlDataReader);
        }

    }
}
