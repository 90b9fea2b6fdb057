/*
 * Reads and writes AddressLocationAmenity rows for the partial CRUD class by building SQL text for
 * Utils.V, Utils.K and Utils.M and shaping every result list with DTO.AddressLocationAmenity. The
 * reads differ only in the text they pass: one EntryID, the paged ALL query, ALL plus one field
 * condition, or four key columns. Delete and Put share one order of steps:
 * BusinessLogic.ValidateBeforePost, then GetSavedAddressLocationAmenity to reload the row and
 * enforce the row-version and ownership rules, then the write. Put compares the incoming object
 * with that reloaded copy and sends only the changed columns.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Globalization;
using System.Data;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    //// <summary>
    ///     does most of the CRUD operations, Create, Read, Update, Delete.
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        ///     Gets the AddressLocationAmenity async.
        /// </summary>
        /// <param name="AutoID">The auto identifier.</param>
        /// <returns></returns>
        public static async Task<List<AddressLocationAmenity>> AddressLocationAmenity(int AutoID)
        {
            // GEt the saved version of the AddressLocationAmenity
            string strSQL = "AddressLocationFK, AmenityFK, Capacity, OwnedBy, DateInstalled, DateRemoved, BillDetailsFK, Notes, SerialNo, RowVersion, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsActive, IsDeleted FROM AddressLocationAmenity WHERE EntryID=" + AutoID.ToString(CultureInfo.InvariantCulture);
            SqlDataReader dr = await Utils.V(strSQL);
            return DTO.AddressLocationAmenity(dr);
        }

        //// <summary>
        ///     Alls the address location amenity.
        /// </summary>
        /// <returns></returns>
        public static async Task<List<AddressLocationAmenity>> AllAddressLocationAmenity()
        {
            // An empty filter with the default page number and size returns only the default page,
            // not every row.
            SqlDataReader dr = await Utils.V(Models.AddressLocationAmenity.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AddressLocationAmenity(dr);
        }

        //// <summary>
        ///     Alls the address location amenity.
        /// </summary>
        /// <param name="Batch">The batch.</param>
        /// <param name="LastRowVersion">The last row version.</param>
        /// <param name="MaxRows">The maximum rows.</param>
        /// <returns></returns>
        public static async Task<List<AddressLocationAmenity>> AllAddressLocationAmenity(string Batch, int LastRowVersion, int MaxRows)
        {
            // Batch, LastRowVersion and MaxRows fill the same ALL positions that the overload
            // above fills with the empty filter and the default page values.
            SqlDataReader dr = await Utils.V(Models.AddressLocationAmenity.ALL(Batch, LastRowVersion, MaxRows));
            return DTO.AddressLocationAmenity(dr);
        }

        //// <summary>
        ///     Alls the address location amenity filtered on one field.
        /// </summary>
        /// <param name="Batch">The batch.</param>
        /// <param name="FieldName">The field name.</param>
        /// <param name="FieldValue">The field value.</param>
        /// <param name="LastRowVersion">The last row version.</param>
        /// <param name="MaxRows">The maximum rows.</param>
        /// <returns></returns>
        public static async Task<List<AddressLocationAmenity>> AllAddressLocationAmenityByField(string Batch, string FieldName, int FieldValue, int LastRowVersion, int MaxRows)
        {
            // FieldName enters the SQL text as written, so it must start with a letter or
            // underscore and continue with letters, digits, underscores or dots:
            // "Amenity.AmenityFK" passes, "Amenity FK" fails, and a null name is tested as an
            // empty string, which also fails.
            if (!Regex.IsMatch(FieldName ?? "", @"^[A-Za-z_][A-Za-z0-9_\.]*$"))
            {
                // A rejected name yields an empty list, not an exception, so it looks the same as
                // a filter that matched nothing.
                return new List<AddressLocationAmenity>();
            }
            // The condition follows the ALL text with a leading AND; FieldName AmenityFK with
            // FieldValue 7 adds " AND AmenityFK=7".
            SqlDataReader dr = await Utils.V(Models.AddressLocationAmenity.ALL(Batch, LastRowVersion, MaxRows) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressLocationAmenity(dr);
        }

        //// <summary>
        ///     Gets the address location amenity by its key fields.
        /// </summary>
        /// <param name="AddressLocationFK">The address location FK.</param>
        /// <param name="AmenityFK">The amenity FK.</param>
        /// <param name="OwnedBy">The owner.</param>
        /// <param name="DateInstalled">The installation date.</param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static async Task<List<AddressLocationAmenity>> GetAddressLocationAmenity(string AddressLocationFK, string AmenityFK, string OwnedBy, string DateInstalled)
        {
            int iTmp;
            DateTime dTmp;
            // Each key must be the literal "-1" or parse as an int (as a date for DateInstalled),
            // otherwise an exception names it; a null argument fails at ToLower. "-1" is placed in
            // the WHERE clause unchanged, so it matches the value -1 rather than acting as a
            // wildcard.
            if (AddressLocationFK.ToLower() != "-1" && !int.TryParse(AddressLocationFK, out iTmp))
            {
                throw new Exception("AddressLocationFK must be a number");
            }
            if (AmenityFK.ToLower() != "-1" && !int.TryParse(AmenityFK, out iTmp))
            {
                throw new Exception("AmenityFK must be a number");
            }
            if (OwnedBy.ToLower() != "-1" && !int.TryParse(OwnedBy, out iTmp))
            {
                throw new Exception("OwnedBy must be a number");
            }
            if (DateInstalled.ToLower() != "-1" && !DateTime.TryParse(DateInstalled, out dTmp))
            {
                throw new Exception("DateInstalled must be a date");
            }
            // All four conditions are joined with AND, so a row is returned only when every key
            // column matches.
            SqlDataReader dr = await Utils.V("AddressLocationFK, AmenityFK, Capacity, OwnedBy, DateInstalled, DateRemoved, BillDetailsFK, Notes, SerialNo, RowVersion, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsActive, IsDeleted FROM AddressLocationAmenity WHERE AddressLocationFK=" + AddressLocationFK + " AND AmenityFK=" + AmenityFK + " AND OwnedBy=" + OwnedBy + " AND DateInstalled=" + DateInstalled);
            return DTO.AddressLocationAmenity(dr);
        }

        //// <summary>
        ///     Gets the saved version of the address location amenity and checks that it may be changed.
        /// </summary>
        /// <param name="o">The AddressLocationAmenity.</param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static async Task<AddressLocationAmenity> GetSavedAddressLocationAmenity(AddressLocationAmenity o)
        {
            // A null list or any count other than one stops the edit or delete with a not-found
            // exception.
            List<AddressLocationAmenity> ol = await AddressLocationAmenity(o.EntryID);
            if (ol == null || ol.Count != 1)
            {
                throw new Exception("The AddressLocationAmenity record could not be found");
            }
            AddressLocationAmenity o2 = ol[0];
            // A caller whose SysRowVersion differs from the stored one read the row before another
            // save and must reload it before changing it.
            if (!(o2.SysRowVersion == o.SysRowVersion))
            {
                throw new Exception("The AddressLocationAmenity record was changed by another user");
            }
            // The ownership rules apply only when the incoming UpdatedBy and the stored CreatedBy
            // are both set and differ; users changing their own records, or rows missing either
            // id, go straight to the return.
            if (o.UpdatedBy.HasValue && o2.CreatedBy.HasValue && o2.CreatedBy.Value != o.UpdatedBy.Value)
            {
                // An AdminOverride config entry for the updating user allows the change with no
                // further checks.
                List<Config> cl = await DTO.Config("UserFK=" + o.UpdatedBy.Value.ToString() + " AND Name='AdminOverride'");
                if (cl != null && cl.Count > 0)
                {
                    return o2;
                }
                // The creator is looked up with the caller's session user and session id, "-1"
                // when either is absent; only an active, undeleted creator is protected, so a
                // missing or inactive creator lets the change through.
                List<UserData> ul = await DTO.UserData("@CallerUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @EntryID=" + o2.CreatedBy.Value.ToString() + ", @LastRowVersion=" + 1.ToString() + ", @MaxRows=" + 1.ToString());
                if (ul != null && ul.Count > 0 && ul[0].IsActive && !ul[0].IsDeleted)
                {
                    // Requires an active UserManagers row that makes the updater the creator's
                    // manager; a null table, no rows or a count of "0" refuses the change.
                    DataTable dt = await Utils.GetDTAsync("SELECT COUNT(*) FROM UserManagers WHERE ManagerFK=" + o.UpdatedBy.Value.ToString() + " AND UserFK=" + o2.CreatedBy.Value.ToString() + " AND IsActive=1", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user");
                    }
                }
            }
            return o2;
        }

        //// <summary>
        ///     Deletes the address locationamenity.
        /// </summary>
        /// <param name="o">The AddressLocationAmenity.</param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static async Task<int> DeleteAddressLocationAmenity(AddressLocationAmenity o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);

            string strParamValues = "";

            // GEt the saved version of the AddressLocationAmenity
            AddressLocationAmenity o2 = await GetSavedAddressLocationAmenity(o);

            string strEntryID = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryID))
            {
                strEntryID = "-1";
            }
            strParamValues += " AND EntryID=" + strEntryID;

            // strParamValues starts empty, so for EntryID 42 it holds " AND EntryID=42";
            // Substring(5) drops " AND " to leave "EntryID=42", and any run of four single quotes
            // becomes null before the text goes to Utils.M, whose int is returned as is.
            var abrv = await Utils.M("AddressLocationAmenity", strParamValues.Substring(5).Replace("''''", "null"));
            return abrv;
        }

        //// <summary>
        ///     Puts the AddressLocationAmenity.
        /// </summary>
        /// <param name="o">The o.</param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static async Task<List<AddressLocationAmenity>> PutAddressLocationAmenity(AddressLocationAmenity o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);

            // ColNames gathers ", Column=value" fragments for changed columns only; strParamValues
            // holds the key condition built from EntryID, which is never compared.
            string ColNames = "";
            string strParamValues = "";

            // GEt the saved version of the AddressLocationAmenity
            AddressLocationAmenity o2 = await GetSavedAddressLocationAmenity(o);

            // we will update only the changed fields using these vars
            string str1 = "";
            string str2 = "";

            str1 = Utils.valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strParamValues += " AND EntryID=" + str1;

            str1 = Utils.valNull(o.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            str2 = Utils.valNull(o2.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (str1 != str2) { ColNames += ", AddressLocationFK=" + str1; }

            str1 = Utils.valNull(o.AmenityFK.ToString(CultureInfo.InvariantCulture), true);
            str2 = Utils.valNull(o2.AmenityFK.ToString(CultureInfo.InvariantCulture), true);
            if (str1 != str2) { ColNames += ", AmenityFK=" + str1; }

            str1 = Utils.valNull(o.Capacity.ToString(), true);
            str2 = Utils.valNull(o2.Capacity.ToString(), true);
            if (str1 != str2) { ColNames += ", Capacity=" + str1; }

            {
                str1 = Utils.valNull(o.OwnedBy.ToString(CultureInfo.InvariantCulture), true);
                str2 = Utils.valNull(o2.OwnedBy.ToString(CultureInfo.InvariantCulture), true);
                if (str1 != str2) { ColNames += ", OwnedBy=" + str1; }
            }

            str1 = Utils.valNull(Utils.ToDateString(o.DateInstalled));
            str2 = Utils.valNull(Utils.ToDateString(o2.DateInstalled));
            if (str1 != str2) { ColNames += ", DateInstalled=" + str1; }

            str1 = Utils.valNull(Utils.ToDateString(o.DateRemoved));
            str2 = Utils.valNull(Utils.ToDateString(o2.DateRemoved));
            if (str1 != str2) { ColNames += ", DateRemoved=" + str1; }

            {
                str1 = Utils.valNull(o.BillDetailsFK.ToString(), true);
                str2 = Utils.valNull(o2.BillDetailsFK.ToString(), true);
                if (str1 != str2) { ColNames += ", BillDetailsFK=" + str1; }
            }

            str1 = Utils.valNull(o.Notes);
            str2 = Utils.valNull(o2.Notes);
            if (str1 != str2) { ColNames += ", Notes=" + str1; }

            str1 = Utils.valNull(o.SerialNo);
            str2 = Utils.valNull(o2.SerialNo);
            if (str1 != str2) { ColNames += ", SerialNo=" + str1; }

            // UpdatedBy and UpdatedOn are written only when they differ from the stored values, so
            // the caller must set them for these columns to change.
            str1 = Utils.valNull(o.UpdatedBy.ToString(), true);
            str2 = Utils.valNull(o2.UpdatedBy.ToString(), true);
            if (str1 != str2) { ColNames += ", UpdatedBy=" + str1; }

            str1 = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            str2 = Utils.valNull(Utils.ToDateString(o2.UpdatedOn));
            if (str1 != str2) { ColNames += ", UpdatedOn=" + str1; }

            {
                // IsDeleted is the only status flag compared; IsActive and the Created columns are
                // never written by this method.
                str1 = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                str2 = Utils.valNull(o2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (str1 != str2) { ColNames += ", IsDeleted=" + str1; }
            }

            // With no difference the method returns null rather than an empty list. Otherwise
            // Substring(2) drops the first ", ": if only Capacity changed from 4 to 6, the set
            // text is "Capacity=" followed by the formatted 6.
            if (ColNames == "") return null; else
            {
                SqlDataReader dr = await Utils.K("AddressLocationAmenity", ColNames.Substring(2), strParamValues.Substring(5).Replace("''''", "null"));
                return DTO.AddressLocationAmenity(dr);
            }
        }
    }
}
