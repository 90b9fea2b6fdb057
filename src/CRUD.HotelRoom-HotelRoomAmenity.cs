/*
 * Reads hotel room and country rows, and creates, edits and deletes HotelRoomAmenity rows, all by
 * assembling SQL text. Readers validate caller-supplied pieces (IsFilterCondition, numeric and
 * length checks) before appending them to a base query, then map results with DTO.HotelRoom.
 * Writes run BusinessLogic.ValidateBeforePost first, and edit and delete then call
 * HotelRoomAmenityCheck for the stored row before building any SQL. Create builds four parallel
 * lists from one pass over the fields, while edit sends only the columns whose formatted value
 * differs from the stored one.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region Hotel Room Type
        /// <summary>
        /// CountryCode must parse as an Int32 and CountryName must be at most 50 characters, unless
        /// either is the text "null" in any letter case. The Configuration join is LEFT, so a
        /// country whose Status has no match still returns, with an empty Description.
        /// </summary>
        public static async Task<List<HotelRoom>> GetCountryByPartialValue(string CountryCode, string CountryName)
        {
            string sqlQuery;
            if (CountryCode.ToLower() != "null" && !Int32.TryParse(CountryCode, out int value)) throw new Exception("CountryCode parameter must be numeric");
            if (CountryName.ToLower() != "null" && CountryName.Length > 50) throw new Exception("CountryName parameter length cannot be more than 255 chars");

            sqlQuery = @"SELECT 
	                                CD.EntryID, 
			                        CD.CountryCode, 
			                        CD.CountryName,
			                        ISNULL(C.[Description], '') AS [Description], 
			                        CD.[Status] 
		                        FROM 
			                        Country_Details CD
			                        LEFT JOIN Support.dbo.Configuration C ON C.EntryID = CD.[Status]
		                        WHERE 
			                        CD.CountryCode = '" + CountryCode + "'  AND CK.CountryName LIKE " + Utils.SingleQuotesExceptNull(CountryName) + "";

            var result = await Utils.V(sqlQuery);
            return DTO.HotelRoom(result);
        }

        /// <summary>
        /// The base query comes from Models.HotelRoom.ALL with id, skip and top, and the other
        /// overloads append to this same text.
        /// </summary>
        public static async Task<List<HotelRoom>> GetHotelRoomDetail(string id, int skip, int top)
        {
            var result = await Utils.V(Models.HotelRoom.ALL(id, skip, top));
            return DTO.HotelRoom(result);
        }

        public static async Task<List<HotelRoom>> GetHotelRoomDetail(string id, int skip, int top, string filter)
        {
            // filter is appended as raw SQL text, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var result = await Utils.V(Models.HotelRoom.ALL(id, skip, top) + filter);
            return DTO.HotelRoom(result);
        }

        public static async Task<List<HotelRoom>> GetHotelRoomDetail(string id, string orderBy, int orderDirection, int skip, int top)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // orderBy goes through the same IsFilterCondition check. orderDirection is appended as
            // its number, formatted with the invariant culture.
            var result = await Utils.V(Models.HotelRoom.ALL(id, skip, top) + " ORDER BY " + orderBy + " " + orderDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.HotelRoom(result);
        }
        #endregion Hotel Room Type


        #region Hotel Room Amenities

        /// <summary>
        /// Builds four strings side by side: k holds the column names, s the values in the same
        /// order, e the "column = value" pairs, and v a match condition on HotelAmenityFK and
        /// DateSupplied only. Adding a column means appending to k, s and e together, or the lists
        /// fall out of step.
        /// </summary>
        public static async Task<List<HotelRoomAmenity>> CreateHotelRoomAmenity(HotelRoomAmenity Model)
        {
            await BusinessLogic.ValidateBeforePost(Model, Utils.CrudAction.Create);

            string k; string v; string e; string s;
            k = "";
            v = "";
            e = "";
            s = "";


            var valNull = "";


            // HotelRoomFK is left out of v, so it takes no part in the match condition.
            valNull = Utils.valNull(Model.HotelRoomFK.ToString(CultureInfo.InvariantCulture),true);
            s += " ,"+valNull;
            k += ",HotelRoomFK";
            e += " ,HotelRoomFK = " + valNull;

            valNull = Utils.valNull(Model.HotelAmenityFK.ToString(CultureInfo.InvariantCulture), true);
            v += " AND HotelAmenityFK = " + valNull;
            s += " ,"+valNull;
            k += ",HotelAmenityFK";
            e += " ,HotelAmenityFK = " + valNull;

            valNull = Utils.valNull(Utils.ToDateString(Model.DateSupplied));
            v += " AND DateSupplied = " + valNull;
            s += " ," + valNull;
            k += ",DateSupplied";
            e += " ,DateSupplied = " + valNull;


            valNull = Utils.valNull(Utils.ToDateString(Model.DateRemoved));
            s += " ," + valNull;
            k += ",DateRemoved";
            e += " ,DateRemoved = " + valNull;

            valNull = Utils.valNull(Model.Notes);
            s += " ," + valNull;
            k += ",Notes";
            e += " ,Notes = " + valNull;


            valNull = Utils.valNull(Model.CreatedBy.ToString(),true);
            s += " ," + valNull;
            k += ",CreatedBy";
            e += " ,CreatedBy = " + valNull;

            valNull = Utils.valNull(Utils.ToDateString(Model.CreatedOn));
            s += " ," + valNull;
            k += ",CreatedOn";
            e += " ,CreatedOn = " + valNull;

            // Audit fields are fixed for a new row: UpdatedBy and UpdatedOn are NULL and IsDeleted
            // is 0, whatever the model holds.
            valNull = "NULL";
            s += " ," + valNull;
            k += ",UpdatedBy";
            e += " ,UpdatedBy = " + valNull;

            valNull = "NULL";
            s += " ," + valNull;
            k += ",UpdatedOn";
            e += " ,UpdatedOn = " + valNull;

            valNull = "0";
            s += " ," + valNull;
            k += ",IsDeleted";
            e += " ,IsDeleted = " + valNull;

            // Each list starts with a separator that is cut here: k drops one comma, s and e drop
            // " ,", and v drops " AND ". E.g. v " AND HotelAmenityFK = 7 AND DateSupplied = d"
            // becomes "HotelAmenityFK = 7 AND DateSupplied = d". v always has two entries, so
            // Substring(5) cannot fail.
            var result = await Utils.I(Models.Config.CONNECTION_STRING_TH, k.Substring(1), s.Substring(2), e.Substring(2), v.Substring(5).Replace("NULL", "NULL"));


            return DTO.HotelRoomAmenity(result);
            
        }

        /// <summary>
        /// Returns null when no compared field differs. CreatedBy and CreatedOn are not compared.
        /// </summary>
        public static async Task<List<HotelRoomAmenity>> UpdateHotelRoomAmenity(HotelRoomAmenity Model)
        {

            await BusinessLogic.ValidateBeforePost(Model, Utils.CrudAction.Edit);


            string e; string sw;

            e = "";
            sw = "";

            var val = "";
            var old = "";


            // Supplies the stored values compared against below, and is awaited before any SQL
            // text is built.
            var CurrentItem = await HotelRoomAmenityCheck(Model);


            val = Utils.valNull(Model.EntryID.ToString(CultureInfo.InvariantCulture),true);
            sw += " AND EntryID = " + val;



            // Posted and stored values go through the same formatting, so a column is sent only
            // when its SQL text differs. E.g. unchanged Notes and a newly set DateRemoved give
            // only " ,DateRemoved = ...".
            val = Utils.valNull(Model.HotelRoomFK.ToString(CultureInfo.InvariantCulture),true);
            old = Utils.valNull(CurrentItem.HotelRoomFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != old) e += " ,HotelRoomFK = " + val;

            val = Utils.valNull(Model.HotelAmenityFK.ToString(CultureInfo.InvariantCulture),true);
            old = Utils.valNull(CurrentItem.HotelAmenityFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != old) e += " ,HotelAmenityFK = " + val;


            val = Utils.valNull(Utils.ToDateString(Model.DateSupplied));
            old = Utils.valNull(Utils.ToDateString(CurrentItem.DateSupplied));
            if (val != old) e += " ,DateSupplied = " + val;

            val = Utils.valNull(Utils.ToDateString(Model.DateRemoved));
            old = Utils.valNull(Utils.ToDateString(CurrentItem.DateRemoved));
            if (val != old) e += " ,DateRemoved = " + val;

            val = Utils.valNull(Model.Notes);
            old = Utils.valNull(CurrentItem.Notes);
            if (val != old) e += " ,Notes = " + val;


            val = Utils.valNull(Model.UpdatedBy.ToString(),true);
            old = Utils.valNull(CurrentItem.UpdatedBy.ToString(), true);
            if (val != old) e += " ,UpdatedBy = " + val;

            val = Utils.valNull(Utils.ToDateString(Model.UpdatedOn));
            old = Utils.valNull(Utils.ToDateString(CurrentItem.UpdatedOn));
            if (val != old) e += " ,UpdatedOn = " + val;

            val = Utils.valNull(Model.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            old = Utils.valNull(CurrentItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != old) e += " ,IsDeleted = " + val;

            if (e == "")
                return null;


            // Substring(2) drops the leading " ," of the change list, and Substring(5) drops the
            // leading " AND " of the filter.
            var result = await Utils.K(Models.Config.CONNECTION_STRING_TH, e.Substring(2), sw.Substring(5).Replace("NULL", "NULL"));
            
            return DTO.HotelRoomAmenity(result);
            
        }


        /// <summary>
        /// Returns the count from Utils.M. HotelRoomAmenityCheck runs first, so anything it throws
        /// stops the delete.
        /// </summary>
        public static async Task<int> DeleteHotelRoomAmenity(HotelRoomAmenity Model)
        {
            await BusinessLogic.ValidateBeforePost(Model, Utils.CrudAction.Delete);

            string sw; string val;

            sw = "";
            val = "";

            var CurrentItem = await HotelRoomAmenityCheck(Model);


            val = Model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = "NULL";
            sw += " AND EntryID = " + val;


            return await Utils.M(Models.Config.CONNECTION_STRING_TH, sw.Substring(5).Replace("NULL", "NULL"));

        }

        #endregion Hotel Room Amenities

    }

    
}
